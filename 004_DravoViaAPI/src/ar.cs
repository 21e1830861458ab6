namespace DravoVia.API
{
    /// <summary>
    /// The NSwag client's hidden strings: each call hands on to StringDecryptor (linked from 009). No key or
    /// resource ships, so the strings are not decoded and a call that rests on one fails there.
    /// </summary>
    internal static class ar
    {
        internal static string ael(string value, int index)
        {
            return StringDecryptor.Decrypt(value, index);
        }
    }
}
