namespace DravoVia.Properties
{
    /// <summary>
    /// The program's resource strings, not shipped: each hands its number on to StringDecryptor (linked from 009)
    /// with an empty value, so a read comes back empty.
    /// </summary>
    internal static class Resources
    {
        internal static string string_131 => StringDecryptor.Decrypt(string.Empty, 131);
        internal static string string_132 => StringDecryptor.Decrypt(string.Empty, 132);

        /// <summary>Command icon names (Command.IconLarge, under /Resources/Icons/).</summary>
        internal static string ico_Drawings => "ico_Drawings.png";
    }
}
