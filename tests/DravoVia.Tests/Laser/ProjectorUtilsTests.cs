using System.IO;
using System.Linq;
using DravoVia.Geometry;
using DravoVia.Laser;
using ProjectorDevice;
using Xunit;

namespace DravoVia.Tests.Laser
{
    // ProjectorUtils binds the fixed local UDP ports 8500 and 8585: these tests must not run in parallel.
    [CollectionDefinition("Projector UDP", DisableParallelization = true)]
    public class ProjectorUdpCollection { }

    [Collection("Projector UDP")]
    public class ProjectorUtilsTests
    {
        private const string ProjectorIP = "127.0.0.1";

        [Fact]
        public void ShapeReachesTheProjectorAsItsPointsWithACorrectChecksum()
        {
            using ProjectorStandIn projector = new ProjectorStandIn(ProjectorIP);
            XcVector3[] corners = { new(-2000, -1000, 0), new(2000, -1000, 0), new(2000, 1000, 0), new(-2000, 1000, 0) };
            XcLines square = new XcLines();
            for (int i = 0; i < 4; i++)
            {
                square.Points.Add(corners[i]);
                square.Points.Add(corners[(i + 1) % 4]);
            }

            ProjectorUtils.ProjectShape(square, ProjectorIP, 0, 0, true, null, 1);

            ProjectorFrame frame = Assert.Single(projector.Frames);
            Assert.True(frame.ChecksumOk);
            Assert.True(projector.Projecting);
            foreach (XcVector3 corner in corners)
                Assert.Contains(frame.Points, p => p.LaserOn && p.X == corner.X && p.Y == corner.Y);
        }

        [Fact]
        public void LongPatternFileIsSentInChunksThatTheProjectorJoins()
        {
            string file = Path.Combine(TestPaths.NewTempFolder(), "pattern.txt");
            File.WriteAllLines(file, Enumerable.Range(0, 300).Select(i => (i % 2 == 0 ? "M" : "P") + (i * 10) + "," + (-i)));
            using ProjectorStandIn projector = new ProjectorStandIn(ProjectorIP);

            ProjectorUtils.ProjectFile(file, ProjectorIP);

            Assert.Equal(2, projector.Received.Count);
            ProjectorFrame frame = Assert.Single(projector.Frames);
            Assert.True(frame.ChecksumOk);
            Assert.Equal(300, frame.Points.Count);
            Assert.Equal(new ProjectorPoint(2990, -299, true), frame.Points[299]);
            Assert.False(frame.Points[298].LaserOn);
        }

        [Fact]
        public void PingStopAndInfoReturnWhatTheProjectorAnswered()
        {
            using (ProjectorStandIn projector = new ProjectorStandIn(ProjectorIP) { SerialNumber = "ZL123456", FirmwareVersion = 517, LaserTemp = 29 })
            {
                Assert.True(ProjectorUtils.PingProjector(ProjectorIP));
                Assert.True(ProjectorUtils.StopProjector(ProjectorIP));

                ProjectorInfo info = ProjectorUtils.GetProjectorInfo(ProjectorIP);
                Assert.Equal("ZL123456", info.SerialNumber);
                Assert.Equal("517", info.FirmwareVersion);
                Assert.Equal(29, info.LaserTemp);
            }

            Assert.False(ProjectorUtils.PingProjector(ProjectorIP));
        }

        [Fact]
        public void BusScanFindsTheProjectorsAddressAndACaptureThereFindsTheNearestTarget()
        {
            using ProjectorStandIn projector = new ProjectorStandIn(ProjectorIP) { Address = 140 };
            projector.Targets.Add((1200, -800));
            projector.Targets.Add((5000, 5000));
            try
            {
                // As CalibrationTool scans: the handshake, the bus scan, and the one address found taken for what follows.
                ProjectorUtils.HandShake(ProjectorIP);
                byte address = Assert.Single(ProjectorUtils.BusScan(ProjectorIP, 100));
                Assert.Equal(140, address);
                ProjectorUtils.SetProjectorID(address);

                // At 1 m the search reaches 655 units around the point; at 12 m only 65, which misses the target.
                ProjectorCaptureResult found = ProjectorUtils.CaptureTarget(ProjectorIP, 1, 1000, -700);
                Assert.True(found.CaptureSuccess);
                Assert.Equal((1200f, -800f), (found.Location.X, found.Location.Y));
                ProjectorCaptureResult missed = ProjectorUtils.CaptureTarget(ProjectorIP, 12, 1000, -700);
                Assert.True(missed.Success);
                Assert.False(missed.CaptureSuccess);
                Assert.All(projector.Received.Where(p => p.Length == 10), p => Assert.Equal(new byte[] { 140, 34 }, p.Take(2)));
            }
            finally
            {
                ProjectorUtils.SetProjectorID(128);
            }
        }
    }
}
