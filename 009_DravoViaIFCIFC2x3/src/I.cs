using System;
using System.Reflection;
using System.Runtime.InteropServices;

internal sealed class StringHash
{
    /// <summary>
    /// Computes the 32-bit FNV-1a hash using the offset basis 2166136261 and the prime 16777619. A
    /// null input returns 0, and an empty string returns the offset basis.
    /// </summary>
    internal static uint Compute(string s)
    {
        uint hash2 = 0;

        if (s != null)
        {
            // FNV hash function
            hash2 = 2166136261;
            for (int i = 0; i < s.Length; i++)
                hash2 = (s[i] ^ hash2) * 16777619;
        }

        return hash2;
    }
}

internal sealed class IntegrityCheck
{
    /// <summary>
    /// Walks the PE section table of this module, hashes the selected sections, and ends the
    /// process when the result differs from the value stored in the image.
    /// </summary>
    internal static unsafe void Verify()
    {
        Module module = typeof(IntegrityCheck).Module;
        var ptr = (byte*)(void*)Marshal.GetHINSTANCE(module);
        // GetHINSTANCE returns -1 when the module has no native image, and the check is then
        // skipped.
        if ((nint)ptr == -1) return;

        var name = module.FullyQualifiedName;
        // When the module was loaded from memory its name starts with '<'. In that case the image
        // keeps the file layout, so raw-data offsets are used instead of virtual addresses.
        var isMem = name.Length > 0 && name[0] == '<';

        // The value at offset 0x3C is e_lfanew. NumberOfSections sits at 0x06,
        // SizeOfOptionalHeader at 0x14, and the section table starts 0x18 plus that size past the
        // headers.
        var nt = ptr + *(uint*)(ptr + 0x3C);
        var sections = *(ushort*)(nt + 0x06);
        var optionalSize = *(ushort*)(nt + 0x14);
        var section = (uint*)(nt + 0x18 + optionalSize);

        uint n = 2018671556, n1 = 2138405373, n2 = 256444375, hash = 1677041131;
        uint stored = 0;

        for (var i = 0; i < sections; i++)
        {
            // The 8-byte section name, read as two uints, is multiplied into a key that selects
            // the sections to hash.
            uint key = section[0] * section[1];
            section += 2;

            if (key == 2381882584 || key == 1118119882)
            {
                // Here section[0] is VirtualSize, counted in 4-byte words. section[1] is
                // VirtualAddress, and section[3] is PointerToRawData.
                uint count = section[0] >> 2;
                var rawData = (uint*)(ptr + (isMem ? section[3] : section[1]));

                if (key == 2381882584)
                {
                    rawData += 2;
                    // In the section that holds the stored value, the first 2 words and 27 further
                    // words are left out of the hash: 2 + 27 = 29.
                    count -= 29;
                }

                for (uint j = 0; j < count; j++)
                {
                    uint c = (n ^ *rawData++) + (n1 + n2) + hash;
                    n = n1;
                    n1 = n2;
                    n2 = hash;
                    hash = c;
                }

                if (key == 2381882584)
                {
                    // Reads the 27 words that follow the hashed range. Only the last one remains
                    // in stored, and if that section is absent stored stays 0.
                    for (var j = 0; j < 27; j++)
                        stored = *rawData++;
                }
            }

            // Each section header is 40 bytes, which is 10 uints. Two were consumed above, so 8
            // more reach the next header.
            section += 8;
        }

        if (stored != hash) Fail();
    }

    internal static void Fail()
    {
        // FailFast ends the process at once, without running finally blocks or other cleanup.
        Environment.FailFast(null);
    }
}
