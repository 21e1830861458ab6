/*
 * Encrypts text to Base64 Rijndael CBC ciphertext and turns it back, building the key from a
 * password and the IV from the UTF-8 bytes of a string. Encrypt and Decrypt must get the same
 * password and iv for a round trip. Encrypt lets exceptions through, while Decrypt returns an
 * empty string on any failure.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DravoVia.API.Common
{
    public static class EncryptionUtils
    {

        /// <summary>
        /// Encrypt plain text
        /// </summary>
        public static string Encrypt(string password, string toEncrypt, string iv)
        {
            Byte[] IV = Encoding.UTF8.GetBytes(iv);

            Byte[] toEncryptArray = System.Text.Encoding.UTF8.GetBytes(toEncrypt);

            // The key is 32 bytes, so Rijndael runs with a 256-bit key, and the salt is null, so
            // the same password always gives the same key, which lets Decrypt rebuild it.
            Byte[] key = new PasswordDeriveBytes(password, null).GetBytes(32);

            // With the default 128-bit block, iv must encode to exactly 16 UTF-8 bytes or
            // CreateEncryptor throws.
            ICryptoTransform encryptor = new RijndaelManaged() { Mode = CipherMode.CBC }.CreateEncryptor(key, IV);

            MemoryStream msEncrypt = new MemoryStream();
            CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write);

            csEncrypt.Write(toEncryptArray, 0, toEncryptArray.Length);
            // This writes the last padded block: 5 bytes of text become one 16-byte block,
            // returned as 24 Base64 characters.
            csEncrypt.FlushFinalBlock();

            byte[] returnArray = msEncrypt.ToArray();

            msEncrypt.Close();
            csEncrypt.Close();

            return (Convert.ToBase64String(returnArray));
        }

        /// <summary>
        /// Decrypt encrypted text
        /// </summary>
        public static string Decrypt(string password, string toDecrypt, string iv)
        {
            // The result stays empty if anything throws (bad Base64, wrong key or IV, bad
            // padding), because the catch below swallows it.
            string result = "";
            try
            {

                Byte[] IV = Encoding.UTF8.GetBytes(iv);

                Byte[] toDecryptArray = Convert.FromBase64String(toDecrypt);

                Byte[] key = new PasswordDeriveBytes(password, null).GetBytes(32);

                ICryptoTransform decryptor = new RijndaelManaged() { Mode = CipherMode.CBC }.CreateDecryptor(key, IV);

                MemoryStream msDecrypt = new MemoryStream(toDecryptArray);
                CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);

                // The ciphertext length is an upper bound for the plaintext, since padding is
                // stripped while reading.
                var fromEncrypt = new byte[toDecryptArray.Length];

                int offset = 0;

                var readBytes = csDecrypt.Read(fromEncrypt, 0, fromEncrypt.Length);

                // Read may return fewer bytes than asked for, so the loop runs until it returns
                // zero, and offset ends as the count of decoded bytes.
                while (readBytes > 0)
                {
                    offset += readBytes;
                    readBytes = csDecrypt.Read(fromEncrypt, offset, fromEncrypt.Length - offset);
                }

                msDecrypt.Close();
                csDecrypt.Close();

                result = Encoding.UTF8.GetString(fromEncrypt, 0, offset);
            }
            catch { }

            return result;
        }
    }
}
