using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using System.Net;
using System.Net.Sockets;
using DravoVia.Database;
using Xunit;

namespace DravoVia.Tests.Database
{
    public class CyteRelServiceTests
    {
        // A port on 127.0.0.1 where nothing listens: taken from the system, then let go.
        static int ClosedPort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void LegacyBackendReportsAServerItCannotReachThroughItsResult()
        {
            ICyteRelService service = new CyteRelService();

            var result = service.Connect(new[] { "Server=127.0.0.1," + ClosedPort() + ";Database=PT;User Id=pt;Password=pt;Connect Timeout=2;TrustServerCertificate=True" });

            Assert.False(result.Success);
            Assert.Contains("Could not", result.Message);
            Assert.False(service.IsConnected);
            Assert.Equal(eCyteRelType.Legacy, service.CyteRelType);
            // Reads on a service that didn't connect fail through the result too.
            Assert.False(service.ReadJobs(new List<PtJob>()).Success);
            Assert.False(service.ReadPours(new PtJob(), new List<PtPour>()).Success);
        }

        [Fact]
        public void CloudBackendReportsAServerItCannotReachThroughItsResult()
        {
            ICyteRelService service = new CyteRelCloudService();

            int port = ClosedPort();
            var result = service.Connect(new[] { "http://127.0.0.1:" + port + "/", "userpass", "tenant", "user", "password" });

            Assert.False(result.Success);
            // The first request (the tenant lookup) went to the given server, which refused it.
            Assert.Contains("127.0.0.1:" + port, result.Message);
            Assert.False(service.IsConnected);
            Assert.Equal(eCyteRelType.Cloud, service.CyteRelType);
            Assert.False(service.ReadJobs(new List<PtJob>()).Success);
        }

        [Fact]
        public void CloudBackendSignsInAndReadsJobsFromTheTrackingServer()
        {
            // A stand-in for the tracking server: each answer wrapped as the server wraps it ({"result": ..., "success": true}).
            var answers = new Dictionary<string, string>
            {
                ["/api/services/app/Account/IsTenantAvailable"] = "{\"tenantId\":4}",
                ["/api/TokenAuth/Authenticate"] = "{\"accessToken\":\"token-1\",\"userId\":7}",
                ["/api/services/app/PTDocumentObjectAdministration/GetDocumentObjectAdministration"] = "[]",
                ["/api/services/app/PTAdministration/GetAdministration"] = "{\"defaultDocumentObjectAdministrationId\":3}",
                ["/api/services/app/PTJob/Get"] = "[{\"id\":5,\"number\":\"P-2001\",\"jobNumberName\":\"2001 Sample\",\"pieceDrawingPath\":\"drawings\"}]",
            };
            var jobQueries = new List<string>();
            int port = ClosedPort();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            var server = Task.Run(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); } catch (System.Exception) { return; }
                    string path = context.Request.Url.AbsolutePath;
                    if (path == "/api/services/app/PTJob/Get")
                        jobQueries.Add(context.Request.Headers["Abp.TenantId"] + " " + context.Request.Headers["Authorization"] + " " + context.Request.Url.Query);
                    bool known = answers.TryGetValue(path, out string result);
                    context.Response.StatusCode = known ? 200 : 404;
                    byte[] body = Encoding.UTF8.GetBytes(known ? "{\"result\":" + result + ",\"success\":true,\"error\":null}" : "");
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            });
            try
            {
                ICyteRelService service = new CyteRelCloudService();

                var connected = service.Connect(new[] { "http://127.0.0.1:" + port + "/", "userpass", "tenant", "user", "password" });
                Assert.True(connected.Success, connected.Message);
                Assert.True(service.IsConnected);
                Assert.Equal(3, service.DefaultDataStore);

                var jobs = new List<PtJob>();
                Assert.True(service.ReadJobs(jobs).Success);
                var job = Assert.Single(jobs);
                Assert.Equal(5, job.Id);
                Assert.Equal("P-2001", job.Number);
                Assert.Equal("2001 Sample", job.DisplayName);
                Assert.Equal("4 Bearer token-1 ?activeState=Active&isDeleted=false&selectType=Default&tenantId=4&userId=7", Assert.Single(jobQueries));
            }
            finally
            {
                listener.Stop();
                server.Wait();
            }
        }
    }
}
