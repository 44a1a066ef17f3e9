namespace App
{
    public delegate void ScriptHandler(string script);

    /// <summary>
    /// Row picks the display line to overwrite; colour is passed as text.
    /// </summary>
    public delegate void TextWriteHandler(string text, int row, string color);
}
