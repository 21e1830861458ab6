using System.IO;
using System.Reflection;

internal sealed class StringDecryptor
{
    /// <summary>
    /// The lookup goes through the lazily created Data singleton, so the resource is read on first
    /// use only.
    /// </summary>
    public static string Decrypt(string value, int index)
    {
        return Data.Instance.Decrypt(value, index);
    }

    public static string GetResourceName()
    {
        char[] composite_data = "ÉÞÆõõ".ToCharArray();
        int i = composite_data.Length;
        while (--i >= 0)
        {
            // Each char of the resource name is XORed with 0x84 when the name is requested.
            composite_data[i] = (char)(composite_data[i] ^ 0x84);
        }
        return new string(composite_data);
    }

    private delegate string ResourceNameProvider();

    private sealed class Data
    {
        private static readonly ResourceNameProvider GetResourceFilename;

        public static readonly Data Instance;

        private byte[] xorMasks;

        /// <summary>
        /// GetResourceFilename must be assigned before Instance is created, because the Data
        /// constructor calls it.
        /// </summary>
        static Data()
        {
            GetResourceFilename = new ResourceNameProvider(GetResourceName);
            Instance = new Data();
        }

        private Data()
        {
            Stream resource = Assembly.GetExecutingAssembly().GetManifestResourceStream(GetResourceFilename());
            // If the resource is missing, xorMasks stays null and Decrypt throws a
            // NullReferenceException for a non-empty value (an empty one comes back empty).
            if (resource != null)
            {
                xorMasks = new byte[16];
                // If the stream yields fewer than 16 bytes, the remaining mask entries stay zero.
                resource.Read(xorMasks, 0, xorMasks.Length);
            }
        }

        public string Decrypt(string value, int index)
        {
            int i = value.Length;
            char[] composite_data = value.ToCharArray();
            while (--i >= 0)
            {
                // The mask is xorMasks[index & 15] | index. For example, index 17 uses entry 1
                // ORed with 17. The result is truncated to 16 bits, and since XOR is its own
                // inverse, the same call both encodes and decodes.
                composite_data[i] = (char)(composite_data[i] ^ (xorMasks[index & 15] | index));
            }
            return new string(composite_data);
        }
    }
}
