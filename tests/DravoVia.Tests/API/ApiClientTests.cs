using System;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using DravoVia.API;
using DravoVia.API.Common.Models;
using LicenseServer;
using Xunit;

namespace DravoVia.Tests.API
{
    // The API's settings are static, so these tests run one after another.
    [Collection("DravoVia.API settings")]
    public class ApiClientTests
    {
        private static string ClosedUrl()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return $"http://127.0.0.1:{port}/";
        }

        private static XceleRAYtorClient NewClient(RefusingServer server)
        {
            var config = new XceleRAYtorClientConfig { ClientStatusAndToken = (APIUtils.ETokenResponse.Success, "token") };
            return new XceleRAYtorClient(config, new HttpClient { BaseAddress = new Uri(server.Url) });
        }

        [Fact]
        public void GetTokenAnswersNoInternetOrNoServerAsTheChecksDecide()
        {
            string internet = NetworkUtils.InternetUrl, health = NetworkUtils.ServerUrl;
            using var server = new RefusingServer();
            try
            {
                NetworkUtils.InternetUrl = ClosedUrl();
                NetworkUtils.ServerUrl = server.Url;
                Assert.Equal((APIUtils.ETokenResponse.NoInternet, null), APIUtils.GetToken());

                NetworkUtils.InternetUrl = server.Url;
                NetworkUtils.ServerUrl = ClosedUrl();
                Assert.Equal((APIUtils.ETokenResponse.NoServer, null), APIUtils.GetToken("user", "password"));
                Assert.Equal(1, server.RequestCount);
            }
            finally
            {
                NetworkUtils.InternetUrl = internet;
                NetworkUtils.ServerUrl = health;
            }
        }

        [Fact]
        public async Task TheLicenceLoginIsRefusedByTheServer()
        {
            // the licensing window's login validates the company first: the refusal comes back with the server's status
            using var server = new RefusingServer();
            var client = NewClient(server);

            var refused = await Assert.ThrowsAsync<ApiException>(() => client.ApiCompaniesValidateAsync("credentials"));

            Assert.Equal(401, refused.StatusCode);
        }

        [Fact]
        public void EncryptionUtilsRoundTripsAText()
        {
            const string iv = "0123456789abcdef";
            string sealedText = EncryptionUtils.Encrypt("password", "user,secret", iv);

            Assert.NotEqual("user,secret", sealedText);
            Assert.Equal("user,secret", EncryptionUtils.Decrypt("password", sealedText, iv));
            Assert.Equal("", EncryptionUtils.Decrypt("password", "not base64!", iv));
        }
    }
}
