// The program's hidden-string lookups (ale.jnh, AAb.ajX, Caldarix.jnh): each hands on to StringDecryptor (linked from
// 009). No key or resource ships: an empty value (all of AAb's, most of ale's) comes back empty, a non-empty one throws.
internal static class ale
{
    public static string jnh(string value, int index)
    {
        return StringDecryptor.Decrypt(value, index);
    }
}

internal static class AAb
{
    public static string ajX(int index)
    {
        return StringDecryptor.Decrypt("", index);
    }
}

internal static class Caldarix
{
    public static string jnh(string value, int index)
    {
        return StringDecryptor.Decrypt(value, index);
    }
}
