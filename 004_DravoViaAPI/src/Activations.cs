using RestSharp;
using RestSharp.Authenticators;
using RestSharp.Serializers.NewtonsoftJson;
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using DravoVia.API.Common.Models;

namespace DravoVia.API
{
    /// <summary>
    /// Contains methods to access activations
    /// </summary>
    public static class Activations
    {
        static readonly string path = Initialization.Path;
        static string relativePath = @"api/activations";

        static string token;
        static RestClient client;

        public static void Initialize()
        {
            token = Initialization.Token;
            client = new RestClient(path)
            {
                Authenticator = new JwtAuthenticator(token)
            }.UseNewtonsoftJson();
        }

        #region Query

        /// <summary>
        /// Returns all the activations present on the database
        /// Async friendly
        /// </summary>
        /// <returns>A list of activations</returns>
        public static async Task<List<Activation>> GetActivationsAsync()
        {
            var request = new RestRequest(relativePath, DataFormat.Json);
            var response = await client.GetAsync<List<Activation>>(request);

            return response;
        }

        /// <summary>
        /// Returns all the activations present on the database
        /// </summary>
        /// <returns>A list of activations</returns>
        public static List<Activation> GetActivations()
        {
            var request = new RestRequest(relativePath, Method.GET);
            var response = client.Get<List<Activation>>(request);

            return response.Data;
        }


        /// <summary>
        /// Returns the active activations of a company
        /// Async friendly
        /// </summary>
        /// <returns>A list of activations</returns>
        public static async Task<List<Activation>> GetActiveActivationsForCompanyAsync(Guid companyGuid)
        {
            IRestRequest request = new RestRequest(relativePath + @"/active", DataFormat.Json).AddParameter("companyguid", companyGuid, ParameterType.UrlSegment);
            var response = await client.GetAsync<List<Activation>>(request);

            return response;
        }

        /// <summary>
        /// Returns the active activations of a company
        /// </summary>
        /// <returns>A list of activations</returns>
        public static List<Activation> GetActiveActivationsForCompany(Guid companyGuid)
        {
            IRestRequest request = new RestRequest(relativePath + @"/active", DataFormat.Json).AddParameter("companyguid", companyGuid, ParameterType.UrlSegment);
            var response = client.Get<List<Activation>>(request);

            return response.Data;
        }

        /// <summary>
        /// Returns a list of activations specified by this username and computer name
        /// This method utilizes the Web API's core functionalities
        /// </summary>
        /// <param name="username">The exact username</param>
        /// <param name="computername">The computer name</param>
        /// <returns></returns>
        public static List<Activation> GetActivationsForUser(string username, string computername)
        {
            var hash = username + "," + computername;

            var request = new RestRequest(relativePath + "/query", Method.POST);
            request.AddJsonBody(hash);
            var response = client.Post<List<Activation>>(request);

            return response.Data;
        }


        /// <summary>
        /// Returns a list of activations specified by this user hash
        /// This method utilizes the Web API's core functionalities
        /// Async friendly
        /// </summary>
        /// <param name="userHash">The username and computer name, separated by a comma</param>
        /// <returns></returns>
        public static async Task<List<Activation>> GetActivationsForUserAsync(string userHash)
        {

            var request = new RestRequest(relativePath + "/query", Method.POST);
            request.AddJsonBody(userHash);
            var response = await client.PostAsync<List<Activation>>(request);

            return response;
        }

        #endregion


        #region Add

        /// <summary>
        /// Adds an internal activation to the database
        /// </summary>
        /// <param name="activation"></param>
        /// <returns></returns>
        public static async Task<Activation> AddActivationAsync(Activation activation)
        {
            var request = new RestRequest(relativePath, Method.POST);
            request.AddJsonBody(activation);
            var response = await client.PostAsync<Activation>(request);

            return response;
        }

        /// <summary>
        /// Adds an internal activation to the database
        /// </summary>
        /// <param name="activation"></param>
        /// <returns></returns>
        public static Activation AddActivation(Activation activation)
        {
            var request = new RestRequest(relativePath, Method.POST);
            request.AddJsonBody(activation);
            var response = client.Post<Activation>(request);

            return response.Data;
        }

        #endregion

        #region Delete

        /// <summary>
        /// Deletes an activation with a certain guid
        /// </summary>
        /// <param name="guid">The activation `Guid` of the activation to be deleted</param>
        /// <returns></returns>
        public static async Task<Activation> DeleteActivationAsync(Guid guid)
        {
            using (var wc = new WebClient())
            {
                wc.Headers.Add("Authorization", "Bearer " + token);
                await wc.UploadValuesTaskAsync(string.Format("{0}{1}?activationguid={2}", path, relativePath, guid), "DELETE", new System.Collections.Specialized.NameValueCollection());
            }

            return null;
        }

        /// <summary>
        /// Deletes a list of activations
        /// </summary>
        /// <param name="activations"></param>
        /// <returns></returns>
        public static async Task<int> DeleteActivationsAsync(IEnumerable<Activation> activations)
        {
            string guidStrings = "";
            foreach (var act in activations)
            {
                guidStrings += act.Guid.ToString();
                guidStrings += ",";
            }
            if (guidStrings.Length > 0)
                guidStrings = guidStrings.Remove(guidStrings.Length - 1);

            var encodedBase64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(guidStrings));

            var request = new RestRequest(relativePath + @"/deleteall", Method.POST);
            request.AddJsonBody(encodedBase64);
            var response = await client.PostAsync<int>(request);

            return response;
        }

        /// <summary>
        /// Deletes a list of activations
        /// </summary>
        /// <param name="activations"></param>
        /// <returns></returns>
        public static int DeleteActivations(IEnumerable<Activation> activations)
        {
            string guidStrings = "";
            foreach (var act in activations)
            {
                guidStrings += act.Guid.ToString();
                guidStrings += ",";
            }
            if (guidStrings.Length > 0)
                guidStrings = guidStrings.Remove(guidStrings.Length - 1);
            var encodedBase64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(guidStrings));

            var request = new RestRequest(relativePath + @"/deleteall", Method.POST);
            request.AddJsonBody(encodedBase64);
            var response = client.Post<int>(request);

            return response.Data;
        }

        /// <summary>
        /// Deletes an activation with a certain guid
        /// </summary>
        /// <param name="guid">The activation `Guid` of the activation to be deleted</param>
        /// <returns></returns>
        public static Activation DeleteActivation(Guid guid)
        {
            using (var wc = new WebClient())
            {
                wc.Headers.Add("Authorization", "Bearer " + token);
                wc.UploadValues(string.Format("{0}{1}?activationguid={2}", path, relativePath, guid), "DELETE", new System.Collections.Specialized.NameValueCollection());
            }

            return null;
        }

        #endregion

        #region Update

        /// <summary>
        /// Update the activation on the database with this
        /// The activation is identified with its activation `Guid`
        /// </summary>
        /// <param name="activation"></param>
        /// <returns></returns>
        public static async Task<Activation> UpdateActivationAsync(Activation activation)
        {
            using (var wc = new WebClient())
            {
                wc.Headers.Add("Authorization", "Bearer " + token);
                wc.Headers.Add(HttpRequestHeader.ContentType, "application/json");
                await wc.UploadStringTaskAsync(new Uri(string.Format("{0}{1}?activationguid={2}", path, relativePath, activation.Guid)), "PUT", Newtonsoft.Json.JsonConvert.SerializeObject(activation));
            }

            return activation;
        }

        /// <summary>
        /// Update the activation on the database with this
        /// The activation is identified with its activation `Guid`
        /// </summary>
        /// <param name="activation"></param>
        /// <returns></returns>
        public static Activation UpdateActivation(Activation activation)
        {
            using (var wc = new WebClient())
            {
                wc.Headers.Add("Authorization", "Bearer " + token);
                wc.Headers.Add(HttpRequestHeader.ContentType, "application/json");
                wc.UploadString(string.Format("{0}{1}?activationguid={2}", path, relativePath, activation.Guid), "PUT", Newtonsoft.Json.JsonConvert.SerializeObject(activation));
            }

            return activation;
        }

        #endregion
    }
}
