using System.Collections.Generic;
using System.Runtime.InteropServices;
using DravoVia.Geometry;
using DravoVia.Laser;
using Xunit;

namespace DravoVia.Tests.Laser
{
    public class CalibrationTests
    {
        // OpenCV's native runtime is served for Linux x64 only.
        public sealed class OpenCvFactAttribute : FactAttribute
        {
            public OpenCvFactAttribute()
            {
                if (RuntimeInformation.ProcessArchitecture is Architecture.Arm or Architecture.Arm64)
                    Skip = "OpenCV's native runtime is not served for Arm";
            }
        }

        [OpenCvFact]
        public void SixCapturedTargetsGiveBackThePoseTheyWereTakenFrom()
        {
            XcMatrix pose = new XcMatrix
            {
                M11 = 0.98007f, M12 = 0.19867f, M13 = 0,
                M21 = -0.19867f, M22 = 0.98007f, M23 = 0,
                M31 = 0, M32 = 0, M33 = 1,
                M41 = 100, M42 = -200, M43 = -4000, M44 = 1,
            };
            Calibration truth = new Calibration { CalibrationMatrix = pose };
            List<XcVector3> targets = new List<XcVector3>
            {
                new(0, 0, 0), new(1000, 0, 0), new(0, 800, 0), new(1000, 800, 0), new(500, 400, 300), new(-300, 600, -200),
            };

            Calibration calibration = new Calibration();
            foreach (XcVector3 target in targets)
            {
                calibration.CalibrationPoints.Add(target);
                calibration.LaserPoints.Add(truth.FindPoint(target));
            }
            calibration.Calibrate();

            XcMatrix found = calibration.CalibrationMatrix;
            Assert.Equal(new[] { pose.M11, pose.M12, pose.M13, pose.M21, pose.M22, pose.M23, pose.M31, pose.M32, pose.M33 },
                new[] { found.M11, found.M12, found.M13, found.M21, found.M22, found.M23, found.M31, found.M32, found.M33 },
                new FloatTolerance(0.001f));
            Assert.Equal(pose.M41, found.M41, 0.5f);
            Assert.Equal(pose.M42, found.M42, 0.5f);
            Assert.Equal(pose.M43, found.M43, 2f);
            Assert.True(calibration.RMSE < 0.5);
        }

        private sealed class FloatTolerance : IEqualityComparer<float>
        {
            private readonly float tolerance;
            public FloatTolerance(float tolerance) { this.tolerance = tolerance; }
            public bool Equals(float a, float b) => System.Math.Abs(a - b) <= tolerance;
            public int GetHashCode(float value) => 0;
        }
    }
}
