/*
 * Wraps the ticket endpoints of a remote API in static synchronous and asynchronous calls.
 * Initialize must run first: it copies the shared token and builds the RestClient that the list,
 * add and image calls use. The per-user, single-ticket, delete and update calls instead open a
 * WebClient per call and attach the same token as a Bearer header themselves. Responses are JSON
 * and are turned into Ticket objects or Guids.
 */
using Newtonsoft.Json;
using System;
using System.Net;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using RestSharp.Serializers.NewtonsoftJson;
using RestSharp.Authenticators;
using DravoVia.API.Common.Models;

namespace DravoVia.API
{
    public static class Tickets
    {
        public static void Initialize()
        {
            // Set only here; the WebClient calls read this field, so before Initialize they send a
            // Bearer header with no token.
            _token = Initialization.Token;
            // The JWT authenticator puts the token on every RestSharp request, so these calls add
            // no header themselves.
            _client = (RestClient)new RestClient(BaseUrl)
            {
                Authenticator = new JwtAuthenticator(_token)
            }.UseNewtonsoftJson();
        }

        #region HTTP

        public static async Task<List<Ticket>> GetTicketsAsync() => await
            _client.GetAsync<List<Ticket>>(new RestRequest(Path, DataFormat.Json));

        /// <summary>
        /// Returns only the deserialized Data; the response's status and error details are
        /// discarded.
        /// </summary>
        public static List<Ticket> GetTickets() => _client.Get<List<Ticket>>(new RestRequest(Path, DataFormat.Json)).Data;

        public static async Task<List<Ticket>> GetTicketsAsync(string username)
        {
            using WebClient wc = new WebClient();
            wc.Headers.Add(HttpRequestHeader.Authorization, "Bearer " + _token);
            // BaseUrl and Path are joined by plain concatenation, so BaseUrl must end with a
            // slash, e.g. "…/" + "api/Tickets" + "/ByUsername/ann".
            return JsonConvert.DeserializeObject<List<Ticket>>(await
                 wc.DownloadStringTaskAsync(BaseUrl + Path + $"/ByUsername/{username}"));
        }

        public static List<Ticket> GetTickets(string username)
        {
            List<Ticket> tickets;
            using WebClient wc = new WebClient();
            wc.Headers.Add(HttpRequestHeader.Authorization, "Bearer " + _token);
            tickets = JsonConvert.DeserializeObject<List<Ticket>>
                (wc.DownloadString(BaseUrl + Path + $"/ByUsername/{username}"));
            return tickets;
        }

        /// <summary>
        /// Uses a fixed route under api/Tickets rather than Path; the server's reply is read as the
        /// Guid of the stored image.
        /// </summary>
        public static async Task<Guid> AddImageAsync(string base64) => await
            _client.PostAsync<Guid>(new RestRequest($"api/Tickets/UploadTicketImage", Method.POST)
                .AddJsonBody(new TicketMessageImage() { Base64 = base64 }));

        public static async Task<Ticket> AddTicketAsync(Ticket ticket) => await
            _client.PostAsync<Ticket>(new RestRequest(Path, Method.POST).AddJsonBody(ticket));

        public static Ticket AddTicket(Ticket ticket) => _client.Post<Ticket>(new RestRequest(Path, Method.POST)
            .AddJsonBody(ticket)).Data;

        public static async Task<Ticket> GetTicketAsync(Guid guid)
        {
            using WebClient wc = new WebClient();
            wc.Headers.Add(HttpRequestHeader.Authorization, "Bearer " + _token);
            return JsonConvert.DeserializeObject<Ticket>(await wc.DownloadStringTaskAsync($"{BaseUrl}{Path}/{guid}"));
        }

        public static Ticket GetTicket(Guid guid)
        {
            string jsonResponse;
            using (WebClient wc = new WebClient())
            {      
                wc.Headers.Add(HttpRequestHeader.Authorization, "Bearer " + _token);
                jsonResponse = wc.DownloadString($"{BaseUrl}{Path}/{guid}");
            }
            return JsonConvert.DeserializeObject<Ticket>(jsonResponse);
        }

        public static async Task<Ticket> DeleteTicketAsync(Guid guid)
        {
            using WebClient wc = new WebClient();
            wc.Headers.Add(HttpRequestHeader.Authorization, "Bearer " + _token);
            // An empty form body is sent just so UploadValues can issue the DELETE verb; the
            // response body is ignored.
            await wc.UploadValuesTaskAsync($"{BaseUrl}{Path}/{guid}", "DELETE", new NameValueCollection());
            // Always null, whatever the server returned.
            return null;
        }

        public static Ticket DeleteTicket(Guid guid)
        {
            using (WebClient wc = new WebClient())
            {
                wc.Headers.Add(HttpRequestHeader.Authorization, "Bearer " + _token);
                wc.UploadValues($"{BaseUrl}{Path}/{guid}", "DELETE", new NameValueCollection());
            }

            return null;
        }

        public static async Task<Ticket> UpdateTicketAsync(Ticket ticket)
        {
            using WebClient wc = new WebClient();
            wc.Headers.Add(HttpRequestHeader.Authorization, "Bearer " + _token);
            // Without this header the serialized ticket would go out without a JSON content type.
            wc.Headers.Add("Content-Type", "application/json");
            await wc.UploadStringTaskAsync(new Uri($"{BaseUrl}{Path}/{ticket.Guid}"), "PATCH",
                JsonConvert.SerializeObject(ticket));
            
            // Returns the caller's own object; nothing from the PATCH response is read back.
            return ticket;
        }

        public static Ticket UpdateTicket(Ticket ticket)
        {
            using (WebClient wc = new WebClient())
            {
                wc.Headers.Add(HttpRequestHeader.Authorization, "Bearer " + _token);
                wc.Headers.Add("Content-Type", "application/json");
                wc.UploadString($"{BaseUrl}{Path}/{ticket.Guid}", "PATCH", JsonConvert.SerializeObject(ticket));
            }
            return ticket;
        }
        #endregion
        private static string _token;
        /// <summary>
        /// Null until Initialize runs, so the RestSharp-based calls need Initialize first.
        /// </summary>
        private static RestClient _client;
        /// <summary>
        /// Read when the type's static fields are initialized, not in Initialize.
        /// </summary>
        private static readonly string BaseUrl = Initialization.EndpointUrl;
        private static string Path = "api/Tickets";

    }
}
