using System;
using System.IO;
using System.Linq;
using System.Text;
using DravoVia.IFC;
using DravoVia.IFC.IFC2x3;
using Xunit;

namespace DravoVia.Tests.IFC
{
    public class IfcDocumentTests
    {
        private static string SamplePath => Path.Combine(AppContext.BaseDirectory, "IFC", "wall-and-slab.ifc");

        private static IfcDocument ReadText(string text, out string result)
        {
            var doc = new IfcDocument("tester", "test", "1.0", "1.0");
            using (var sr = new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(text))))
            {
                result = doc.Read(sr, null);
            }
            return doc;
        }

        internal static IfcDocument ReadSample()
        {
            var doc = ReadText(File.ReadAllText(SamplePath), out string result);
            Assert.Equal(string.Empty, result);
            return doc;
        }

        [Fact]
        public void ReadGivesTheInstancesWithTheirAttributesAndReferences()
        {
            var doc = ReadSample();

            Assert.Equal("IFC2X3", doc.FileSchema.Schemas.Last());
            var wall = Assert.IsType<IfcWallStandardCase>(doc.Instances[51]);
            Assert.Equal("3vB2YO$MX4xv5uCqZZG05x", wall.GlobalId.ToString());
            Assert.Equal("Wall A", wall.Name.Value);
            // a record over two lines, a ';' and a '' escape inside the string
            Assert.Equal("Outer wall; the 'A' leaf", wall.Description.Value);
            Assert.Same(doc.Instances[42], wall.ObjectPlacement);
            Assert.Same(doc.Instances[5], wall.OwnerHistory);

            var solid = Assert.IsType<IfcExtrudedAreaSolid>(doc.Instances[48]);
            Assert.Equal(3000.0, solid.Depth.Value);
            var profile = Assert.IsType<IfcRectangleProfileDef>(solid.SweptArea);
            Assert.Equal(IfcProfileTypeEnum.AREA, profile.ProfileType);
            Assert.Equal(200.0, profile.YDim.Value);

            var slab = (IfcSlab)doc.Instances[69];
            Assert.Equal(IfcSlabTypeEnum.FLOOR, slab.PredefinedType);
            Assert.Equal(2, doc.Products.Count(p => p is IfcBuildingElement));
            Assert.Equal(0.001, doc.LengthToMetersConversionFactor);
            Assert.Equal("TestCAD", doc.IfcApplication);
        }

        [Theory]
        [InlineData("#51=IFCWALLSTANDARDCASE('3vB2YO$MX4xv5uCqZZG05x',#5,'Wall A',$,$,#42,#50,'W-01';")]
        [InlineData("#51=IFCWALLSTANDARDCASE('unclosed,#5);")]
        public void ABrokenRecordIsRefusedWithAnError(string broken)
        {
            var lines = File.ReadAllLines(SamplePath).ToList();
            int at = lines.FindIndex(l => l.StartsWith("#51="));
            lines.RemoveAt(at + 1);
            lines[at] = broken;

            var doc = ReadText(string.Join("\n", lines), out string result);

            Assert.StartsWith("Broken record #51=IFCWALLSTANDARDCASE(", result);
            Assert.Empty(doc.Instances);
        }

        [Fact]
        public void ReadDecodesTheEscapesInAString()
        {
            string text = File.ReadAllText(SamplePath).Replace("'Outer wall; the ''A'' leaf'", "'caf\\X2\\00E9\\X0\\ \\\\ it''s'");

            var wall = (IfcWallStandardCase)ReadText(text, out string result).Instances[51];

            Assert.Equal(string.Empty, result);
            Assert.Equal("caf\u00e9 \\ it's", wall.Description.Value);
        }

        [Fact]
        public void TheAbsentScaleOfATransformationOperatorIsWrittenAbsent()
        {
            string text = File.ReadAllText(SamplePath).Replace("#22=IFCDIRECTION((1.,0.,0.));", "#22=IFCDIRECTION((1.,0.,0.));\n#25=IFCCARTESIANTRANSFORMATIONOPERATOR3D(#22,$,#20,$,#21);");

            var op = (IfcCartesianTransformationOperator3D)ReadText(text, out string result).Instances[25];

            Assert.Equal(string.Empty, result);
            // the attributes Write hands on, in the record's order: a null is written as $
            Assert.Equal(new object[] { op.Axis1, null, op.LocalOrigin, null, op.Axis3 }, op.GetAttributes());
        }
    }
}
