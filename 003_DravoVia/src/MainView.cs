namespace DravoVia
{
    /// <summary>
    /// The states SupportTool keeps in its support window's Tag (each value is its name).
    /// </summary>
    internal static class MainView
    {
        public const string CLOSED = nameof(CLOSED);
        public const string OPENING = nameof(OPENING);
    }
}
