using System.Collections.Generic;
using System.Reflection;
using DravoVia.Geometry;
using DravoVia.Laser;
using SytaVexService;
using Xunit;

namespace DravoVia.Tests.Laser
{
    // SytaVexUtils keeps its client in static fields that Shutdown doesn't clear: each test leaves them as it found them.
    public class SytaVexUtilsTests : System.IDisposable
    {
        public void Dispose()
        {
            typeof(SytaVexUtils).GetField("client", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            typeof(SytaVexUtils).GetField("connected", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        }

        [Fact]
        public void ScansActivatesAndProjectsThroughTheLaserService()
        {
            // SytaVexUtils reaches the laser service at localhost:9090.
            SytaVexServiceStub service = new SytaVexServiceStub(9090);
            service.AddProjector("ZLP-100", "127.0.0.10");
            service.AddProjector("ZLP-200", "127.0.0.20");
            service.Start();
            try
            {
                Assert.True(SytaVexUtils.ClientOnline());
                Assert.True(service.EventChannelConnected);
                Assert.Equal(new[] { "ZLP-100", "ZLP-200" }, SytaVexUtils.ScanProjectors());
                Assert.True(SytaVexUtils.IsProjectorOnline("ZLP-200"));
                Assert.False(SytaVexUtils.IsProjectorOnline("ZLP-999"));
                Assert.True(SytaVexUtils.ActivateProjector("ZLP-200"));
                Assert.Equal("active", SytaVexUtils.GetProperty(SytaVexServiceStub.ProjectorBranch + ".ZLP-200.State").Value);

                XcLines square = new XcLines();
                XcVector3[] corners = { new(0, 0, 0), new(500, 0, 0), new(500, 300, 0), new(0, 300, 0) };
                for (int i = 0; i < 4; i++)
                {
                    square.Points.Add(corners[i]);
                    square.Points.Add(corners[(i + 1) % 4]);
                }
                SytaVexUtils.ProjectShape("ZLP-200", square);

                Assert.Equal(new Dictionary<string, int> { ["xmdrawing_"] = 8 }, service.Projected);

                SytaVexUtils.Shutdown();
                Assert.False(service.EventChannelConnected);
            }
            finally
            {
                service.Stop();
            }
        }

        [Fact]
        public void CapturedTargetsCalibrateTheProjectorThroughTheLaserService()
        {
            SytaVexServiceStub service = new SytaVexServiceStub(9090);
            service.AddProjector("ZLP-300", "127.0.0.30");
            // no two sides parallel: a laser point paired with another target's reference point leaves an error
            var targets = new List<XcVector3> { new(0, 0, 0), new(2000, 0, 0), new(2000, 1500, 0), new(400, 1200, 0) };
            foreach (XcVector3 t in targets)
                service.AddTarget(t.X, t.Y, t.Z);
            service.Start();
            try
            {
                SytaVexUtils.ScanProjectors();
                SytaVexUtils.ActivateProjector("ZLP-300");

                // As ZCalibrationTool captures: the reticle near each target, the found point taken as its laser point.
                var calibration = new Calibration { CalibrationPoints = targets };
                foreach (XcVector3 t in targets)
                {
                    ProjectorCaptureResult captured = SytaVexUtils.CaptureTarget("ZLP-300", new XcVector3(t.X + 120, t.Y - 80, 0), 50, "3000");
                    Assert.True(captured.CaptureSuccess);
                    calibration.LaserPoints.Add(captured.Location);
                }
                Assert.Equal(targets, calibration.LaserPoints);
                Assert.False(SytaVexUtils.CaptureTarget("ZLP-300", new XcVector3(1000, 750, 0), 50, "3000").CaptureSuccess);

                Assert.Equal("Projector passed calibration", SytaVexUtils.Calibrate("ZLP-300", calibration));
                Assert.True(calibration.RMSE < 0.001);
            }
            finally
            {
                SytaVexUtils.Shutdown();
                service.Stop();
            }
        }
    }
}
