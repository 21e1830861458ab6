// The hidden-string lookup UnitConverter calls: hands each call on to the StringDecryptor linked into this project
// (009's). No key ships, so a lookup throws at run time.
internal static class az
{
    public static string aaf(string value, int index)
    {
        return StringDecryptor.Decrypt(value, index);
    }
}
