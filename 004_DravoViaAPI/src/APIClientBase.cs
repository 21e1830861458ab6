/*
 * Holds one shared HttpClient with a fixed base address for every API client, and builds request
 * messages that carry the configured token. CreateHttpRequestMessageAsync reads the token from the
 * second item of the config's ClientStatusAndToken pair. When the token is present it sets an
 * Authorization header with the "Hearth" scheme; with a null token the request has no such header.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System;

namespace DravoVia.API
{
    public class APIClientBase
    {
        /// <summary>
        /// Static, so every instance and APIUtils reuse one client and its connections.
        /// </summary>
        private static readonly HttpClient _apiHttpClient = new HttpClient
        {
            BaseAddress = new Uri("https://api.xceleray.xyz")
        };

        public static HttpClient ApiHttpClient => _apiHttpClient;

        public APIClientBase(XceleRAYtorClientConfig config)
        {
            _config = config;
        }

        protected Task<HttpRequestMessage> CreateHttpRequestMessageAsync(CancellationToken cancellationToken)
        {
            var request = new HttpRequestMessage();

            if (_config.ClientStatusAndToken.Item2 is null)
            {
                return Task.FromResult(request);
            }


            request.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue(
                scheme: "Hearth",
                parameter: _config.ClientStatusAndToken.Item2); ;

            return Task.FromResult(request);
        }

        /// <summary>
        /// Reads the first item of the same pair, so the status and token always come from one
        /// config value.
        /// </summary>
        public APIUtils.ETokenResponse ClientStatus => _config.ClientStatusAndToken.Item1;

        private XceleRAYtorClientConfig _config;
    }
}
