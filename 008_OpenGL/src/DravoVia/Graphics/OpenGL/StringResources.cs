namespace DravoVia.Graphics.OpenGL
{
    /// <summary>
    /// Holder of the hidden strings of this library: hands each on to the shared StringDecryptor.
    /// </summary>
    internal static class StringResources
    {
        public static string LookupString(int index)
        {
            return StringDecryptor.Decrypt("", index);
        }
    }
}
