namespace DravoVia
{
    public partial class ConcreteInfo
    {
        /// <summary>
        /// A hidden string of the program (object type names); handed on to the StringDecryptor linked from 009.
        /// No key ships, so the call throws at run time.
        /// </summary>
        private static string GetString(int index)
        {
            return StringDecryptor.Decrypt(string.Empty, index);
        }
    }
}
