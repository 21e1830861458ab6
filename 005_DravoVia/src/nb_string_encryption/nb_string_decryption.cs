/*
 * Turns a stored string back into text by XOR-ing each of its chars with one key value. The key
 * comes from the first 16 bytes of a manifest resource of the executing assembly, read once when
 * the nested nb_string_info is first used. The resource name is itself rebuilt by XOR-ing the
 * chars of a literal with 110. Callers go through nb_decrypt_string, passing the stored string and
 * an index that picks the key byte.
 */
using System.IO;
using System.Reflection;

namespace nb_string_encryption
{
    internal sealed class nb_string_decryption
    {
        public static string nb_decrypt_string(string nb_encrypted_string, int nb_st_index)
        {
            return nb_string_info.nb_string_info_inst.nb_load_string(nb_encrypted_string, nb_st_index);
        }

        public static string nb_resource_name()
        {
            char[] chArray = "\t;\b\u001B".ToCharArray();
            int l = chArray.Length;
            while (--l >= 0)
            {
                chArray[l] ^= (char)110;
            }

            return new string(chArray);
        }

        private sealed class nb_string_info
        {
            private static readonly nb_string_delegate nb_string_delegate_inst;
            public static readonly nb_string_info nb_string_info_inst;
            private byte[] nb_byte_array;

            static nb_string_info()
            {
                // The delegate is assigned before the instance is built, because the instance
                // constructor calls it to get the resource name; reversed, it would call a null
                // delegate.
                nb_string_delegate_inst = new nb_string_delegate(nb_resource_name);
                nb_string_info_inst = new nb_string_info();
            }

            private nb_string_info()
            {
                Stream nb_resource_stream = (Assembly.GetExecutingAssembly()).GetManifestResourceStream(nb_string_delegate_inst());
                if (nb_resource_stream != null)
                {
                    this.nb_byte_array = new byte[16];
                    nb_resource_stream.Read(this.nb_byte_array, 0, this.nb_byte_array.Length);
                }
                else
                {
                    // Without the resource the key stays null, so a later nb_load_string call throws
                    // on a non-empty string (an empty one comes back empty).
                    this.nb_byte_array = null;
                }
            }

            public string nb_load_string(string nb_encrypted_string, int nb_st_index)
            {
                int l = nb_encrypted_string.Length;
                char[] chArray = nb_encrypted_string.ToCharArray();
                while (--l >= 0)
                {
                    // The key value depends only on the index, so every char gets the same mask:
                    // for index 0x13 it is key byte 3 OR 0x13. The & 0x0F keeps the byte position
                    // between 0 and 15, even for a negative index.
                    chArray[l] ^= (char)(this.nb_byte_array[nb_st_index & 0x0F] | nb_st_index);
                }

                return new string(chArray);
            }
        }

        private delegate string nb_string_delegate();
    }
}
