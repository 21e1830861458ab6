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
        public async Task TheProgramsLicenceCallsAreRefusedByTheServer()
        {
            using var server = new RefusingServer();
            var client = NewClient(server);

            var time = await Assert.ThrowsAsync<ApiException>(() => client.ApiTimeAsync(Guid.NewGuid()));
            var licenses = await Assert.ThrowsAsync<ApiException>(() => client.ApiLicensesByCompanyAsync(Guid.NewGuid()));
            var company = await Assert.ThrowsAsync<ApiException>(() => client.ApiCompaniesValidateAsync("credentials"));

            Assert.All(new[] { time, licenses, company }, e => Assert.Equal(401, e.StatusCode));
            Assert.Equal(3, server.RequestCount);
            Assert.Equal(APIUtils.ETokenResponse.Success, client.ClientStatus);
        }

        [Fact]
        public async Task TheRestServicesComeBackRefusedWithNoData()
        {
            using var server = new RefusingServer();
            Initialization.Path = server.Url;
            Initialization.EndpointUrl = server.Url;
            Initialization.BaseUrl = server.Url.TrimEnd('/');
            Initialization.Initialize("token");

            Assert.Null(Activations.GetActivations());
            Assert.Null(Companies.GetCompanies());
            Assert.Null(Licenses.GetLicenses());
            Assert.Null(Tickets.GetTickets());
            Assert.Null(await UsageRecords.GetUsageRecordsAsync());
            Assert.Null(await Companies.ValidateCompany("user", "password"));
            Assert.Equal(6, server.RequestCount);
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
