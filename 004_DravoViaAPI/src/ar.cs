namespace DravoVia.API
{
    /// <summary>
    /// The NSwag client's hidden strings: each call hands on to StringDecryptor (linked from 009). No key or
    /// resource ships; every value is empty and comes back empty, so a request's HTTP method or content type is refused.
    /// </summary>
    internal static class ar
    {
        internal static string ael(string value, int index)
        {
            return StringDecryptor.Decrypt(value, index);
        }
    }
}
