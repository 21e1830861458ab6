/*
 * Gets an access token by username and password and provides the symmetric encryption helpers the
 * login uses. GetToken encrypts "username|password" with SetJsonHeader, checks internet and server
 * reachability through NetworkUtils, sends the payload through ApiTokenAsync on a shared
 * XceleRAYtorClient, reads the whole response and decrypts it with GetJsonHeader to get the token.
 * SetJsonHeader and GetJsonHeader are inverses when given the same title and arg2: title becomes a
 * 32-byte AES key and the first 16 bytes of arg2 become the CBC IV.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System;
using System.Threading;

namespace DravoVia.API
{
    public static class APIUtils
    {
        /// <summary>
        /// Success is the first member and so has the value 0, which means a default ETokenResponse
        /// reads as Success. Each alias shares the value of Success or NoInternet, so value
        /// comparisons treat them as equal, and one switch cannot list both as separate cases.
        /// </summary>
        public enum ETokenResponse
        {
            Success,
            NoInternet,
            NoServer,
            InvalidToken,
            InvalidTime,
            // The names other versions of the program give the same answers
            ValidTime = Success,
            Valid = Success,
            SUCCESSFUL = Success,
            NoConnection = NoInternet
        }

        /// <summary>
        /// Where the server serves the images that ApiImagesAsync uploads (followed by the image's Guid).
        /// </summary>
        public static string _apiURL => APIClientBase.ApiHttpClient.BaseAddress + "api/Images/";

        /// <summary>
        /// Built once with InvalidToken and a null token on the shared ApiHttpClient, and reused by
        /// every GetToken call.
        /// </summary>
        private static XceleRAYtorClient _client = new(new XceleRAYtorClientConfig
        {
            ClientStatusAndToken = (ETokenResponse.InvalidToken, null)
        }, APIClientBase.ApiHttpClient);

        public static (ETokenResponse, string?) GetToken(string username, string password)
        {
            var auth = SetJsonHeader("XCELERAY", username + "|" + password, "00000000000000000000000000000000");

            // Each check blocks on a GET; if either fails, a status with a null token is returned
            // before any token request is sent.
            if (!NetworkUtils.CanConnectToInternet()){
                return (ETokenResponse.NoInternet, null);
            }

            if (!NetworkUtils.CanConnectToServer())
            {
                return (ETokenResponse.NoServer, null);
            }

            // .Result blocks the calling thread until the response arrives; a failed request
            // surfaces as an AggregateException.
            FileResponse file = _client.ApiTokenAsync(auth, CancellationToken.None).Result;

            // Copies the response stream into memory in 1024-byte chunks, so a response of any
            // length is read in full before it is decoded.
            using (MemoryStream ms = new MemoryStream())
            {
                Stream stream = file.Stream;
                byte[] buffer = new byte[1024];
                int bytesRead;
                while ((bytesRead = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, bytesRead);
                }

                var result = Encoding.UTF8.GetString(ms.ToArray());

                // Success is returned whenever a response arrives, even if decryption fails,
                // because GetJsonHeader then returns an empty string.
                return (ETokenResponse.Success, GetJsonHeader("Login response", result, "00000000000000000000000000000000"));
            }
        }

        /// <summary>
        /// Overload that logs in with a fixed built-in account.
        /// </summary>
        public static (ETokenResponse, string?) GetToken()
        {
            return GetToken("xceleray", "discount");
        }

        /// <summary>
        /// Same scheme as the login payload but with a different key title and IV string; the
        /// result is Base64 text.
        /// </summary>
        public static string EncryptToken(string token)
        {
            return SetJsonHeader("encrypt response", token, "7d656d487a95a2f79f232d50a675c3dc");
        }

        /// <summary>
        /// The key comes from title, not from arg2: PasswordDeriveBytes with no salt turns title
        /// into 32 bytes, so AES runs with a 256-bit key. arg2 must encode to at least 16 UTF-8
        /// bytes, or the range slice throws; bytes past the first block are ignored. Output is
        /// padded to whole blocks, so a 5-byte input gives 16 bytes, or 24 Base64 characters.
        /// </summary>
        public static string SetJsonHeader(string title, string arg1, string arg2)
        {
            byte[] passwordKey = Encoding.UTF8.GetBytes(arg2);
            byte[] encryptedData = Encoding.UTF8.GetBytes(arg1);

            // Derive key from password
            byte[] key = new PasswordDeriveBytes(title, null).GetBytes(32);

            // Use AES encryption algorithm
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;

            // Encrypt data
            // The IV is the first block of the given bytes
            var encryptor = aes.CreateEncryptor(key, passwordKey[..(aes.BlockSize / 8)]);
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
        /// Reverses SetJsonHeader when given the same title and arg2. Any failure, such as bad
        /// Base64, a short arg2, a wrong key or bad padding, is caught and yields an empty string,
        /// so a caller cannot tell an empty plaintext from an error.
        /// </summary>
        public static string GetJsonHeader(string title, string arg1, string arg2)
        {
            string result = "";
            try
            {
                byte[] passwordKey = Encoding.UTF8.GetBytes(arg2);
                byte[] encryptedByte = Convert.FromBase64String(arg1);

                // Derive key from password
                byte[] key = new PasswordDeriveBytes(title, null).GetBytes(32);

                // Use AES encryption algorithm
                Aes aes = Aes.Create();
                aes.Mode = CipherMode.CBC;

                // Decrypt data
                // The IV is the first block of the given bytes
                var decryptor = aes.CreateDecryptor(key, passwordKey[..(aes.BlockSize / 8)]);
                var ms = new MemoryStream(encryptedByte);
                var cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read);
                // The ciphertext length bounds the plaintext length, since padding only adds
                // bytes. Reading repeats until Read returns 0 because one call may return fewer
                // bytes than asked for.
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
            }
            catch { }
            return result;
        }
    }
}
