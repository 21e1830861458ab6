/*
 * Wraps the server's company endpoints in static methods, with synchronous and asynchronous
 * variants that hit the same URLs. Initialize must run before any call: it copies the token from
 * Initialization and builds one shared RestSharp client with JWT authentication and Newtonsoft
 * JSON. Validation, listing and adding go through that shared client. Trial checks, deletes and
 * updates instead open a fresh WebClient per call and attach the same stored token as a Bearer
 * header.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using RestSharp;
using RestSharp.Authenticators;
using RestSharp.Serializers.NewtonsoftJson;
using DravoVia.API.Common;
using DravoVia.API.Common.Models;
using Newtonsoft.Json;

namespace DravoVia.API
{
    public static class Companies
    {
        /// <summary>
        /// Captured once, when the type is initialized, so a later change to Initialization.BaseUrl
        /// is not picked up by this class.
        /// </summary>
        private static readonly string ServerUrl = Initialization.BaseUrl;
        private static string UrlPart = "/api/Companies";

        private static string Token;
        private static RestClient Client;

        public static void Initialize()
        {
            // The token is copied rather than read on each call, so if Initialization.Token
            // changes, Initialize must be called again for both the shared client and the
            // WebClient-based methods.
            Token = Initialization.Token;
            Client = (RestClient)new RestClient(ServerUrl)
            { Authenticator = new JwtAuthenticator(Token) }
                .UseNewtonsoftJson();
        }
        #region authentication async
        /// <summary>
        /// Joins the credentials as "username,password" and encrypts the result. The encrypted text
        /// is then posted as the JSON body, so the server receives a JSON string rather than an
        /// object, and the reply is deserialized into a Company.
        /// </summary>
        public static async Task<Company> ValidateCompany(string companyUsername, string companyPassword)
        {
            string plainTextCompanyUsernameandPassword = companyUsername + "," + companyPassword;
            string data = EncryptionUtils.Encrypt("<validation-type>", plainTextCompanyUsernameandPassword, "<encryption-key>");
            var request = new RestRequest(UrlPart + "/ValidateCompany", Method.POST);
            request.AddJsonBody(data);
            var response = await Client.PostAsync<Company>(request);
            return response;
        }
        #endregion

        #region Company async
        /// <summary>
        /// Requests CheckCompanyTrial/{guid} and parses the body as a JSON boolean; an HTTP error
        /// status surfaces as a WebException thrown by WebClient.
        /// </summary>
        public static async Task<bool> IsCompanyTrialValidAsync(Guid guid)
        {
            using (WebClient client = new WebClient())
            {
                client.Headers.Add("Authorization", "Bearer " + Token);
                string json = await client.DownloadStringTaskAsync(string.Format("{0}/api/Companies/CheckCompanyTrial/{1}", ServerUrl, guid));
                return JsonConvert.DeserializeObject<bool>(json);
            }
        }
        public static async Task<List<Company>> GetCompaniesAsync()
        {
            var request = new RestRequest(UrlPart, DataFormat.Json);
            var response = await Client.GetAsync<List<Company>>(request);
            return response;
        }

        /// <summary>
        /// Returns response.Data, which RestSharp leaves null when the request fails or the body
        /// cannot be deserialized, so a null result gives no failure detail.
        /// </summary>
        public static List<Company> GetCompanies()
        {
            var request = new RestRequest(UrlPart, DataFormat.Json);
            var response = Client.Get<List<Company>>(request);
            return response.Data;
        }


        public static async Task<Company> AddCompanyAsync(Company company)
        {
            var request = new RestRequest(UrlPart, Method.POST);
            request.AddJsonBody(company);
            var response = await Client.PostAsync<Company>(request);
            return response;
        }

        public static Company AddCompany(Company company)
        {
            var request = new RestRequest(UrlPart, Method.POST);
            request.AddJsonBody(company);
            var response = Client.Post<Company>(request);
            return response.Data;
        }

        /// <summary>
        /// Sends an HTTP DELETE with an empty form body to {UrlPart}/{guid}. The return value is
        /// always null, so callers can only learn of a failure from the thrown WebException.
        /// </summary>
        public static async Task<Company> DeleteCompanyAsync(Guid guid)
        {
            using (var client = new WebClient())
            {
                client.Headers.Add("Authorization", "Bearer " + Token);
                await client.UploadValuesTaskAsync(string.Format("{0}{1}/{2}", ServerUrl, UrlPart, guid), "DELETE", new System.Collections.Specialized.NameValueCollection());
            }
            return null;
        }

        public static Company DeleteCompany(Guid guid)
        {
            using (var client = new WebClient())
            {
                client.Headers.Add("Authorization", "Bearer " + Token);
                client.UploadValues(string.Format("{0}{1}/{2}", ServerUrl, UrlPart, guid), "DELETE", new System.Collections.Specialized.NameValueCollection());
            }
            return null;
        }
        #region update company async
        /// <summary>
        /// Serializes the whole company and PUTs it to {UrlPart}/{Guid}; the server's reply is
        /// discarded and the same instance that was passed in is returned.
        /// </summary>
        public static async Task<Company> UpdateCompanyAsync(Company company)
        {
            using (var client = new WebClient())
            {
                client.Headers.Add("Authorization", "Bearer " + Token);
                client.Headers.Add("Content-Type", "application/json");
                await client.UploadStringTaskAsync(new Uri(string.Format("{0}{1}/{2}", ServerUrl, UrlPart, company.Guid)), "PUT", JsonConvert.SerializeObject(company));
            }
            return company;
        }
        #endregion
        #region update company
        /// <summary>
        /// Synchronous twin of UpdateCompanyAsync, with the same URL, headers and return of the
        /// caller's own instance.
        /// </summary>
        public static Company UpdateCompany(Company company)
        {
            using (var client = new WebClient())
            {
                client.Headers.Add("Authorization", "Bearer " + Token);
                client.Headers.Add("Content-Type", "application/json");
                client.UploadString(string.Format("{0}{1}/{2}", ServerUrl, UrlPart, company.Guid), "PUT", JsonConvert.SerializeObject(company));

            }
            return company;
        }
        #endregion
        #endregion

    }
}
