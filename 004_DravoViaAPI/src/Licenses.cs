/*
 * Wraps a REST licenses resource in static calls that list, create, delete and update License
 * records, each in a synchronous and a Task-based form. Initialize stores the shared token and
 * builds one JWT-authenticated RestClient over the base path. List and create go through that
 * client, while delete and update open a fresh WebClient per call and set the bearer header from
 * the stored token. Initialize must run before any other call, because until then the client and
 * token are unset.
 */
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Authenticators;
using RestSharp.Serializers.NewtonsoftJson;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Threading.Tasks;
using DravoVia.API.Common.Models;

namespace DravoVia.API
{
    public static class Licenses
    {
        /// <summary>
        /// Read once when the class is first touched. The WebClient calls append endpoint directly
        /// to it, so it must end with its path separator.
        /// </summary>
        private static readonly string baseUrl = Initialization.Path;

        private static string jwtToken;

        private static string endpoint = "licenses";
        private static RestClient client;

        public static void Initialize()
        {
            jwtToken = Initialization.Token;
            // Calling Initialize again replaces the client, so every method picks up a renewed
            // token.
            client = (RestClient)new RestClient(baseUrl)
            {
                Authenticator = new JwtAuthenticator(jwtToken)
            }.UseNewtonsoftJson();
        }

        #region get
        public static async Task<List<License>> GetLicensesAsync()
        {
            var request = new RestRequest(endpoint, DataFormat.Json);
            // Returns the deserialized list directly, whereas the synchronous form below unwraps
            // Data from the response.
            var response = await client.GetAsync<List<License>>(request);
            return response;
        }

        public static List<License> GetLicenses()
        {
            var request = new RestRequest(endpoint, DataFormat.Json);
            var response = client.Get<List<License>>(request);
            return response.Data;
        }
        #endregion

        #region add
        public static async Task<License> AddLicenseAsync(License license)
        {
            var request = new RestRequest(endpoint, Method.POST);
            // The license becomes the JSON body, and the reply is read back as the created
            // License.
            request.AddJsonBody(license);
            var response = await client.PostAsync<License>(request);
            return response;
        }

        public static License AddLicense(License license)
        {
            var request = new RestRequest(endpoint, Method.POST);
            request.AddJsonBody(license);
            var response = client.Post<License>(request);
            return response.Data;
        }
        #endregion

        #region delete
        public static async Task<License> DeleteLicenseAsync(Guid guid)
        {
            using (WebClient webClient = new WebClient())
            {
                webClient.Headers.Add("Authorization", $"Bearer {jwtToken}");
                // Sends an empty form with the DELETE verb and discards the reply, so the caller
                // gets null whatever the server returns.
                var res = await webClient.UploadValuesTaskAsync($"{baseUrl}{endpoint}/{guid}", "DELETE", new NameValueCollection());
            }
            return null;
        }

        public static License DeleteLicense(Guid guid)
        {
            using (WebClient webClient = new WebClient())
            {
                webClient.Headers.Add("Authorization", $"Bearer {jwtToken}");
                var res = webClient.UploadValues($"{baseUrl}{endpoint}/{guid}", "DELETE", new NameValueCollection() {});
            }
            return null;
        }
        #endregion

        #region update
        public static async Task<License> UpdateLicenseAsync(License license)
        {
            using (WebClient webClient = new WebClient())
            {
                webClient.Headers.Add("content-type", "application/json");
                webClient.Headers.Add("Authorization", $"Bearer {jwtToken}");
                // Posts the Newtonsoft JSON to the item address, for example licenses/{Guid}. The
                // argument itself is returned, not the server's copy.
                await webClient.UploadStringTaskAsync(new Uri($"{baseUrl}{endpoint}/{license.Guid}"), "POST", JsonConvert.SerializeObject(license));
            }
            return license;
        }

        public static License UpdateLicense(License license)
        {
            using (WebClient webClient = new WebClient())
            {
                webClient.Headers.Add("content-type", "application/json");
                webClient.Headers.Add("Authorization", $"Bearer {jwtToken}");
                webClient.UploadString($"{baseUrl}{endpoint}/{license.Guid}", "POST", JsonConvert.SerializeObject(license));
            }
            return license;
        }
        #endregion
    }
}
