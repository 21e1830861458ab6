using System;

namespace DravoVia.Definition
{
    // Vector of the CSG boolean solids (double precision), used by Plane, Polygon and Node
    public class Vector
    {
        public double x;
        public double y;
        public double z;

        public Vector(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public Vector Clone() => new Vector(x, y, z);

        public Vector Negated() => new Vector(-x, -y, -z);

        public Vector Plus(Vector a) => new Vector(x + a.x, y + a.y, z + a.z);

        public Vector Minus(Vector a) => new Vector(x - a.x, y - a.y, z - a.z);

        public Vector Times(double a) => new Vector(x * a, y * a, z * a);

        public Vector DividedBy(double a) => new Vector(x / a, y / a, z / a);

        public double Dot(Vector a) => x * a.x + y * a.y + z * a.z;

        public Vector Lerp(Vector a, double t) => Plus(a.Minus(this).Times(t));

        public double Length() => Math.Sqrt(Dot(this));

        public Vector Unit() => DividedBy(Length());

        public Vector Cross(Vector a) => new Vector(
            y * a.z - z * a.y,
            z * a.x - x * a.z,
            x * a.y - y * a.x);

        public override string ToString() => $"[{x}, {y}, {z}]";
    }
}
