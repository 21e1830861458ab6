// The string lookups the generated code calls; they hand on to StringDecryptor (no key ships: e.cy's values are empty and
// come back empty, EbEkN.jqj's are not and throw).
internal static class e
{
    public static string cy(string value, int index)
    {
        return StringDecryptor.Decrypt(value, index);
    }
}

internal static class EbEkN
{
    public static string jqj(string value, int index)
    {
        return StringDecryptor.Decrypt(value, index);
    }
}
