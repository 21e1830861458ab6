using System;
using DravoVia.Geometry;
using Xunit;

namespace DravoVia.Tests.Geometry
{
    public class GeometryMathTests
    {
        static void AssertNear(XcVector3 expected, XcVector3 actual, float tol = 1e-4f)
        {
            Assert.True(GeomUtils.VectorEquals(expected, actual, tol), $"expected {expected}, got {actual}");
        }

        [Fact]
        public void Matrices_translate_rotate_and_invert_points_and_vectors()
        {
            XcVector3 p = new XcVector3(1, 1, 1);
            XcMatrix move = XcMatrix.CreateTranslation(1, 2, 3);
            AssertNear(new XcVector3(2, 3, 4), XcVector3.TransformPosition(p, move));
            AssertNear(p, XcVector3.TransformVector(p, move)); // a vector ignores translation

            // counter-clockwise about Z, the same through the axis-angle form
            XcMatrix rot = XcMatrix.CreateRotationZ(MathF.PI / 2);
            AssertNear(XcVector3.UnitY, XcVector3.TransformVector(XcVector3.UnitX, rot));
            AssertNear(XcVector3.UnitY, XcVector3.TransformVector(XcVector3.UnitX, XcMatrix.CreateFromAxisAngle(XcVector3.UnitZ, MathF.PI / 2)));

            // row vectors: the left matrix applies first
            XcMatrix rotThenMove = rot * move;
            AssertNear(new XcVector3(1, 3, 3), XcVector3.TransformPosition(XcVector3.UnitX, rotThenMove));
            AssertNear(new XcVector3(-2, 2, 3), XcVector3.TransformPosition(XcVector3.UnitX, move * rot));

            XcMatrix inverse = rotThenMove.Inverted();
            AssertNear(p, XcVector3.TransformPosition(XcVector3.TransformPosition(p, rotThenMove), inverse));
            Assert.True(GeomUtils.XcMatrixValuesEqual(XcMatrix.Identity, rotThenMove * inverse));

            // the parts of a matrix and its saved form
            AssertNear(new XcVector3(1, 2, 3), rotThenMove.ExtractTranslation());
            AssertNear(XcVector3.UnitZ, rotThenMove.ExtractRotation().Xyz.Normalized());
            Assert.True(GeomUtils.XcMatrixValuesEqual(rotThenMove, XcMatrix.FromHash(rotThenMove.Hash)));
        }

        [Fact]
        public void Vector_angles_and_saved_forms()
        {
            Assert.Equal(MathF.PI / 2, XcVector3.CalculateSignedAngle(XcVector3.UnitX, XcVector3.UnitY, XcVector3.UnitZ), 4);
            Assert.Equal(-MathF.PI / 2, XcVector3.CalculateSignedAngle(XcVector3.UnitX, XcVector3.UnitY, -XcVector3.UnitZ), 4);

            XcQuaternion q = XcVector3.CalculateRotation(XcVector3.UnitX, XcVector3.UnitY);
            AssertNear(XcVector3.UnitY, XcVector3.TransformVector(XcVector3.UnitX, GeomUtils.quat_to_mat3(q)));
            XcQuaternion half = XcVector3.CalculateRotation(XcVector3.UnitX, -XcVector3.UnitX);
            AssertNear(-XcVector3.UnitX, XcVector3.TransformVector(XcVector3.UnitX, GeomUtils.quat_to_mat3(half)));

            XcVector3 v = new XcVector3(1.5f, -2.25f, 3);
            Assert.Equal(v, XcVector3.FromHash(v.Hash));
            Assert.Equal(v, new XcVector3(v.ToString()));
            Assert.True(XcVector3.UnitX.VectorEqualsOrOpposite(-XcVector3.UnitX));
            Assert.True(XcVector3.UnitX.VectorEqualsOrOpposite(new XcVector3(-1, 0.05f, 0), angleErr: 0.1f));
            Assert.False(XcVector3.UnitX.VectorEqualsOrOpposite(new XcVector3(1, 0.5f, 0), angleErr: 0.1f));
        }

        [Fact]
        public void Camera_view_and_projection_map_world_to_screen_and_back()
        {
            XcCamera cam = new XcCamera();
            cam.SetViewport(0, 0, 200, 100);
            cam.Transform = XcMatrix.CreateTranslation(0, 0, 50);

            AssertNear(-XcVector3.UnitZ, cam.GetViewDirection());
            XcVector3 screen = cam.WorldToScreenPoint(XcVector3.Zero);
            Assert.Equal(100f, screen.X, 3);
            Assert.Equal(50f, screen.Y, 3);

            // in ortho at zoom 1 the view is the aspect ratio (2) wide and 1 high: half a unit is a quarter of the screen
            // across, a quarter unit up a quarter of it up (screen Y runs down)
            XcVector3 half = new XcVector3(0.5f, 0.25f, 0);
            XcVector3 right = cam.WorldToScreenPoint(half);
            Assert.Equal(150f, right.X, 3);
            Assert.Equal(25f, right.Y, 3);
            XcVector3 back = cam.ScreenToWorldPoint(right.X, right.Y, 0);
            Assert.Equal(0.5f, back.X, 3);
            Assert.Equal(0.25f, back.Y, 3);

            XcRay ray = cam.GetRay(100, 50);
            AssertNear(-XcVector3.UnitZ, ray.Direction);
            Assert.Equal(0f, ray.ClosestDistanceTo(XcVector3.Zero), 3);

            cam.IsPerspective = true;
            XcMatrix proj = cam.Projection;
            Assert.Equal(-1f, proj.M34);
            Assert.Equal(0f, proj.M44);
            XcVector3 centered = cam.WorldToScreenPoint(new XcVector3(0, 0, -10));
            Assert.Equal(100f, centered.X, 3);
            // farther points come nearer the middle
            Assert.True(cam.WorldToScreenPoint(new XcVector3(1, 0, 0)).X > cam.WorldToScreenPoint(new XcVector3(1, 0, -40)).X);

            cam.LookAt(XcVector3.UnitX, XcVector3.UnitZ, true);
            AssertNear(XcVector3.UnitX, cam.GetViewDirection());
            AssertNear(new XcVector3(0, 0, 50), cam.GetPosition());
        }
    }
}
