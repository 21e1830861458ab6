using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using CyteRelCloudServer;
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
            // Reads on a service that didn't connect fail through the result too.
            Assert.False(service.ReadJobs(new List<PtJob>()).Success);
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
            Assert.False(service.ReadJobs(new List<PtJob>()).Success);
        }

        [Fact]
        public void CloudBackendSignsInReadsJobsAndWritesAMarkThroughTheTrackingServer()
        {
            using var server = TrackingServer.Start("url=http://127.0.0.1:0", "tenant=plant", "user=anna,secret",
                "job=5,P-2001,Sample", "job=6,P-2002,Garage", "product=51,5,DT,Double tee");
            ICyteRelService service = new CyteRelCloudService();

            var connected = service.Connect(new[] { server.Url, "userpass", "plant", "anna", "secret" });
            Assert.True(connected.Success, connected.Message);
            Assert.True(service.IsConnected);
            Assert.Equal(TrackingServer.DataStoreId, service.DefaultDataStore);

            var jobs = new List<PtJob>();
            Assert.True(service.ReadJobs(jobs).Success);
            Assert.Equal(new[] { "P-2001", "P-2002" }, jobs.ConvertAll(j => j.Number));
            Assert.Equal("P-2001 Sample", jobs[0].DisplayName);

            // A new mark written against the job's product is read back with the job's marks.
            var written = service.ExportMark(new PtMark { MarkNumber = "DT101", JobProductId = 51, PieceCount = 4, LengthStr = "40'", WidthStr = "12'" });
            Assert.True(written.Success, written.Message);
            var marks = new List<PtMark>();
            Assert.True(service.ReadMarks(jobs[0], marks).Success);
            var mark = Assert.Single(marks);
            Assert.Equal((long.Parse(written.Message), "DT101", "DT", 4), (mark.Id, mark.MarkNumber, mark.Code, mark.PieceCount));
        }
    }
}
