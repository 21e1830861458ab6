using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using SytaVex;
using SytaVexService;
using sytavex.thrift;
using Xunit;

namespace DravoVia.Tests.SytaVex
{
    // The laser service's client (ZlpClient) against the service's stand-in on 127.0.0.1, on a free port.
    public class ZlpClientTests : IDisposable
    {
        private readonly SytaVexServiceStub service = new SytaVexServiceStub(0);
        private readonly ZlpClient client = new ZlpClient();
        private readonly BlockingCollection<KeyValuePair<string, string>> changes = new BlockingCollection<KeyValuePair<string, string>>();

        public ZlpClientTests()
        {
            service.AddProjector("ZLP-100", "127.0.0.10");
            service.AddProjector("ZLP-200", "127.0.0.20");
            service.Start();
            client.Connect("127.0.0.1", service.Port);
            client.SetPropertyChangedCallback((name, value) => changes.Add(new KeyValuePair<string, string>(name, value)));
        }

        public void Dispose()
        {
            if (service.EventChannelConnected)
                client.Disconnect();
            service.Stop();
        }

        [Fact]
        public void ConnectOpensTheEventChannelAndDisconnectClosesIt()
        {
            Assert.True(service.EventChannelConnected);

            client.Disconnect();

            Assert.False(service.EventChannelConnected);
        }

        [Fact]
        public void ScanListsTheProjectorsInReach()
        {
            Assert.Equal(new[] { "ZLP-100", "ZLP-200" }, client.ScanProjectors());
            Assert.Equal(new[] { "ZLP-200" }, client.ScanProjectors("127.0.0.20"));
            Assert.Equal(new[] { "ZLP-100" }, client.ScanProjectorRange("127.0.0.1", "127.0.0.15"));
            Assert.Equal("127.0.0.10", client.GetProperty(SytaVexServiceStub.ProjectorBranch + ".ZLP-100.BldcDriver.linkName"));
        }

        [Fact]
        public void ActivateAndDeactivateAScannedProjector()
        {
            client.ScanProjectors();
            string state = SytaVexServiceStub.ProjectorBranch + ".ZLP-100.State";

            client.ActivateProjector("ZLP-100");
            Assert.Equal("active", client.GetProperty(state));

            client.DeactivateProjector("ZLP-100");
            Assert.Equal("released", client.GetProperty(state));

            // a projector no scan found can't be activated: the service's declared error comes back as such
            Assert.Throws<PropertySetError>(() => client.ActivateProjector("ZLP-999"));
        }

        [Fact]
        public void SetPropertyIsReadBackAndArrivesOnTheEventChannel()
        {
            client.SetProperty("ScanParameters.NameRegexFilter", "ZLP-2.*");

            Assert.Equal("ZLP-2.*", client.GetProperty("ScanParameters.NameRegexFilter"));
            Assert.True(changes.TryTake(out var change, TimeSpan.FromSeconds(5)));
            Assert.Equal(new KeyValuePair<string, string>("ScanParameters.NameRegexFilter", "ZLP-2.*"), change);
            Assert.Equal(new[] { "ZLP-200" }, client.ScanProjectors());

            var missing = Assert.Throws<PropertyNotFound>(() => client.GetProperty("No.Such.Property"));
            Assert.Equal("No.Such.Property", missing.PropName);
        }

        [Fact]
        public void PolylineIsSentAndProjected()
        {
            Polyline line = ZlpClient.allocator.Polyline("outline");
            line.Activated = true;
            line.CoordinateSystemList = new List<string> { SytaVexServiceStub.BaseCoordinateSystem };
            line.PolylineList = new List<List<Vector3D>>
            {
                new List<Vector3D> { ZlpClient.allocator.Vector3D(0, 0, 0), ZlpClient.allocator.Vector3D(100, 0, 0), ZlpClient.allocator.Vector3D(100, 50, 0) }
            };
            client.SetPolyLine(line);

            // nothing is projected while no projector is active
            Assert.Throws<ErrorInProjectorCommunication>(() => client.updateProjection());

            client.ScanProjectors();
            client.ActivateProjector("ZLP-200");
            client.updateProjection();

            Assert.Equal(new Dictionary<string, int> { ["outline"] = 3 }, service.Projected);
        }
    }
}
