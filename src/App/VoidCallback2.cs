namespace App
{
    /// <summary>
    /// Same signature as autoSizeColumnWidthsDelegate, yet C# won't assign one delegate type to the other.
    /// </summary>
    public delegate void VoidCallback2();
}
