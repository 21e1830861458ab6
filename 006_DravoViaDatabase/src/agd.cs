namespace DravoVia.Database
{
    /// <summary>
    /// Hidden-string lookup of the generated client; hands on to StringDecryptor (no key ships: an empty value comes back
    /// empty, a non-empty one throws).
    /// </summary>
    internal static class agd
    {
        public static string anns(string value, int index)
        {
            return StringDecryptor.Decrypt(value, index);
        }
    }
}
