namespace DravoVia
{
    public partial class ConcreteInfo
    {
        /// <summary>
        /// A hidden string of the program (object type names); handed on to the StringDecryptor linked from 009 with an
        /// empty value, so it comes back empty: a piece with no object type matches every name, one with a type none, and
        /// every piece name contains the empty one.
        /// </summary>
        private static string GetString(int index)
        {
            return StringDecryptor.Decrypt(string.Empty, index);
        }
    }
}
