namespace DravoVia
{
    /// <summary>
    /// The properties window's hidden strings: m.r(i) hands index i on to StringDecryptor.
    /// Neither the encrypted texts nor the key are shipped: the value is empty, so each comes back empty.
    /// </summary>
    internal static class m
    {
        internal static string r(int index) => StringDecryptor.Decrypt(string.Empty, index);
    }
}
