/*
 * Encrypts and decrypts UTF-8 strings with AES in CBC mode and passes the ciphertext as Base64.
 * Both methods derive a 32-byte key from the password through PasswordDeriveBytes with no salt,
 * and both use the full UTF-8 bytes of iv as the IV. A value therefore round-trips only when both
 * calls get the same password and iv. Unlike the APIUtils helpers, iv is not sliced, so it must
 * encode to exactly 16 bytes.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DravoVia.API;

public static class EncryptionUtils
{
    public static string Encrypt(string password, string toEncrypt, string iv)
    {
        byte[] passwordKey = Encoding.UTF8.GetBytes(iv);
        byte[] encryptedData = Encoding.UTF8.GetBytes(toEncrypt);

        // Derive key from password
        byte[] key = new PasswordDeriveBytes(password, null).GetBytes(32);

        // Use AES encryption algorithm
        Aes aes = Aes.Create();
        aes.Mode = CipherMode.CBC;

        // Encrypt data
        var encryptor = aes.CreateEncryptor(key, passwordKey);
        var stream = new MemoryStream();
        var cryptoStream = new CryptoStream(stream, encryptor, CryptoStreamMode.Write);
        cryptoStream.Write(encryptedData, 0, encryptedData.Length);
        cryptoStream.FlushFinalBlock();
        byte[] encryptedBytes = stream.ToArray();
        stream.Close();
        cryptoStream.Close();

        // Return base64 string of encrypted data
        return Convert.ToBase64String(encryptedBytes);
    }
    
    /// <summary>
    /// Returns an empty string on any failure, including a wrong iv length, bad Base64 or a padding
    /// error, because the catch swallows every exception.
    /// </summary>
    public static string Decrypt(string password, string toDecrypt, string iv)
    {
        string result = "";
        try
        {
            byte[] passwordKey = Encoding.UTF8.GetBytes(iv);
            byte[] encryptedByte = Convert.FromBase64String(toDecrypt);

            // Derive key from password
            byte[] key = new PasswordDeriveBytes(password, null).GetBytes(32);

            // Use AES encryption algorithm
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;

            // Decrypt data
            var decryptor = aes.CreateDecryptor(key, passwordKey);
            var ms = new MemoryStream(encryptedByte);
            var cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read);
            byte[] decryptedBytes = new byte[encryptedByte.Length];
            int totalBytesRead = 0;
            int bytesRead = cs.Read(decryptedBytes, 0, decryptedBytes.Length);
            while (bytesRead > 0)
            {
                totalBytesRead += bytesRead;
                bytesRead = cs.Read(decryptedBytes, totalBytesRead, decryptedBytes.Length - totalBytesRead);
            }

            ms.Close();
            cs.Close();

            // Return string
            result = Encoding.UTF8.GetString(decryptedBytes, 0, totalBytesRead);
        } catch{}
        return result;
    }
}
