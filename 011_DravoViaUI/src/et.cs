namespace DravoVia.UI
{
    /// <summary>
    /// Holder of the hidden strings of this library: hands each on to the shared StringDecryptor.
    /// </summary>
    internal static class et
    {
        public static string kh(string value, int index)
        {
            return StringDecryptor.Decrypt(value, index);
        }
    }
}
