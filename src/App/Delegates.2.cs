namespace App
{
    public delegate void genericClickDelegateForWSUSActions(string script);

    /// <summary>
    /// Row picks the display line to overwrite; colour is passed as text.
    /// </summary>
    public delegate void updateLastBootTimeColumnDelegate(string text, int row, string color);
}
