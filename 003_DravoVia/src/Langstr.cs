namespace DravoVia
{
    /// <summary>
    /// The language keys NormalToJig shows. No translations were shipped: a text is its key, as with CustomLocale.
    /// </summary>
    internal static class Langstr
    {
        public static string LanKey_SelectFace => nameof(LanKey_SelectFace);
    }
}
