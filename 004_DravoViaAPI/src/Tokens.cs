/*
 * Requests a token: each method joins the username and password, encrypts them with
 * EncryptionUtils.Encrypt, posts the result as a JSON body to the tokens resource, and returns the
 * response decrypted with EncryptionUtils.Decrypt. Both methods share one static RestClient, whose
 * base URL is read from Initialization.Path once, when the class is first used.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using RestSharp.Serializers;
using System.Collections.Concurrent;
using RestSharp.Serializers.NewtonsoftJson;
using DravoVia.API.Common;
using Newtonsoft.Json;

namespace DravoVia.API
{
    public static class Tokens
    {
        private static readonly string URL = Initialization.Path + new string(new char[] { 'a', 'p', 'i', '/' });
        /// <summary>
        /// Newtonsoft handles both the JSON request body and the string response.
        /// </summary>
        private static RestClient client = (RestClient)new RestClient(URL).UseNewtonsoftJson();
        private static string resource = new string(new char[] { 't', 'o', 'k', 'e', 'n', 's' });

        public static async Task<string> GetTokenAsync(string username, string password)
        {
            // Username and password are joined with "_---_" before encryption, so "ann" and "pw"
            // become "ann_---_pw".
            string body = EncryptionUtils.Encrypt(new string(new char[] { 'u', 's', 'e', 'r', 'n', 'a', 'm', 'e' }), username + new string(new char[] { '_', '-', '-', '-', '_' }) + password, new string(new char[] { 'e', 'n', 'c', 'D', 'a', 't', 'a' }));

            var request = new RestRequest(resource, DataFormat.Json).AddJsonBody(body);
            // PostAsync returns the deserialized string directly.
            string res = await client.PostAsync<string>(request);

            return EncryptionUtils.Decrypt(new string(new char[] { 's', 'e', 'c', 'u', 'r', 'e', 'D', 'a', 't', 'a' }), res, new string(new char[] { 'e', 'n', 'c', 'D', 'a', 't', 'a' }));
        }

        public static string GetToken(string username, string password)
        {
            string body = EncryptionUtils.Encrypt(new string(new char[] { 'u', 's', 'e', 'r', 'n', 'a', 'm', 'e' }), username + new string(new char[] { '_', '-', '-', '-', '_' }) + password, new string(new char[] { 'e', 'n', 'c', 'D', 'a', 't', 'a' }));

            var request = new RestRequest(resource, DataFormat.Json).AddJsonBody(body);
            // Post returns a response object, so the string to decrypt is taken from its Data.
            var res = client.Post<string>(request);

            return EncryptionUtils.Decrypt(new string(new char[] { 's', 'e', 'c', 'u', 'r', 'e', 'D', 'a', 't', 'a' }), res.Data, new string(new char[] { 'e', 'n', 'c', 'D', 'a', 't', 'a' }));
        }
    }
}
