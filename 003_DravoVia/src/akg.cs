namespace DravoVia
{
    /// <summary>
    /// The licence view model's hidden strings: ((_1_1)akg.bkj[0]).bkh[i] hands index i on to StringDecryptor.
    /// Neither the table's encrypted texts nor the key are shipped: the value is empty, so each comes back empty.
    /// </summary>
    internal static class akg
    {
        internal static readonly object[] bkj = { new _1_1() };
    }

    internal sealed class _1_1
    {
        internal readonly HiddenStringTable bkh = new HiddenStringTable();
    }

    internal sealed class HiddenStringTable
    {
        public string this[int index] => StringDecryptor.Decrypt(string.Empty, index);
    }
}
