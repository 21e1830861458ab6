// Stand-in for netDxf: a 3D vector, a layer of the drawing, and the line and point entities 003 adds to a drawing.
using System.Collections.Generic;
using System.Globalization;
using netDxf.Tables;

namespace netDxf
{
    public struct Vector3
    {
        public Vector3(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        internal double X { get; }
        internal double Y { get; }
        internal double Z { get; }
    }
}

namespace netDxf.Tables
{
    /// <summary>A layer of the drawing (an entry of its LAYER table).</summary>
    public class Layer
    {
        internal static readonly Layer Default = new Layer("0");

        internal Layer(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}

namespace netDxf.Entities
{
    /// <summary>A drawing entity: knows its layer and writes its own group codes.</summary>
    public abstract class EntityObject
    {
        public Layer Layer { internal get; set; } = Layer.Default;

        /// <summary>The DXF entity name (LINE, POINT ...).</summary>
        internal abstract string DxfName { get; }

        /// <summary>The subclass marker of the entity's own data (written for R2000 and later).</summary>
        internal abstract string SubclassMarker { get; }

        /// <summary>The group codes that follow the layer and subclass marker.</summary>
        internal abstract IEnumerable<(int Code, string Value)> GetData();

        internal static IEnumerable<(int Code, string Value)> Coordinates(int firstCode, Vector3 v)
        {
            yield return (firstCode, Format(v.X));
            yield return (firstCode + 10, Format(v.Y));
            yield return (firstCode + 20, Format(v.Z));
        }

        private static string Format(double value) => value.ToString("0.0################", CultureInfo.InvariantCulture);
    }

    public class Line : EntityObject
    {
        private readonly Vector3 _startPoint;
        private readonly Vector3 _endPoint;

        public Line(Vector3 startPoint, Vector3 endPoint)
        {
            _startPoint = startPoint;
            _endPoint = endPoint;
        }

        internal override string DxfName => "LINE";
        internal override string SubclassMarker => "AcDbLine";

        internal override IEnumerable<(int Code, string Value)> GetData()
        {
            foreach (var pair in Coordinates(10, _startPoint)) yield return pair;
            foreach (var pair in Coordinates(11, _endPoint)) yield return pair;
        }
    }

    public class Point : EntityObject
    {
        private readonly Vector3 _position;

        public Point(Vector3 position)
        {
            _position = position;
        }

        internal override string DxfName => "POINT";
        internal override string SubclassMarker => "AcDbPoint";

        internal override IEnumerable<(int Code, string Value)> GetData() => Coordinates(10, _position);
    }
}
