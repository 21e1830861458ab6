using Xunit;

namespace DravoVia.Tests.IFC
{
    public class IfcGeometryBuilderTests
    {
        [Fact]
        public void BuildGivesMeshesWhoseExtentsMatchTheSolids()
        {
            // IfcDocument.Read builds the geometry; lengths are in millimetres in the file
            var doc = IfcDocumentTests.ReadSample();

            var wall = doc.Geometry[51].GetExtents(true);
            var slab = doc.Geometry[69].GetExtents(true);
            Assert.Equal(new[] { 5f, 0.2f, 3f }, new[] { wall.LengthX, wall.LengthY, wall.LengthZ }, new Near());
            Assert.Equal(new[] { 5f, 4f, 0.25f }, new[] { slab.LengthX, slab.LengthY, slab.LengthZ }, new Near());
            // the wall stands on the slab's near edge
            Assert.Equal(new[] { slab.MinX, slab.MinY, slab.MaxZ }, new[] { wall.MinX, wall.MinY, wall.MinZ }, new Near());
        }

        private class Near : System.Collections.Generic.IEqualityComparer<float>
        {
            public bool Equals(float a, float b) => System.Math.Abs(a - b) < 1e-4f;
            public int GetHashCode(float f) => 0;
        }
    }
}
