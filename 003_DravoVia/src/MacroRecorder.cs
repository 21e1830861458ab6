namespace DravoVia
{
    /// <summary>
    /// Delimiters of the open command's recorded data: the path, then the file's times, as App writes it for a
    /// file given on the command line ("path$modified$modified").
    /// </summary>
    public static class MacroRecorder
    {
        public const string OpenDelimiter = "$";
        public const string OpenDelimiter2 = "$";
    }
}
