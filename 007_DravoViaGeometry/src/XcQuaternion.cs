using System;

namespace DravoVia.Geometry
{
    /// <summary>
    /// Represents a rotation as a quaternion (X, Y, Z vector part and W scalar part)
    /// </summary>
    public struct XcQuaternion : IEquatable<XcQuaternion>
    {
        public float X;
        public float Y;
        public float Z;
        public float W;

        public static readonly XcQuaternion Identity = new XcQuaternion(0, 0, 0, 1);

        public XcQuaternion(float x, float y, float z, float w)
        {
            X = x;
            Y = y;
            Z = z;
            W = w;
        }

        public XcQuaternion(XcVector3 xyz, float w) : this(xyz.X, xyz.Y, xyz.Z, w) { }

        public float x { get { return X; } set { X = value; } }
        public float y { get { return Y; } set { Y = value; } }
        public float z { get { return Z; } set { Z = value; } }
        public float w { get { return W; } set { W = value; } }

        /// <summary>
        /// The vector part of the quaternion
        /// </summary>
        public XcVector3 Xyz
        {
            get { return new XcVector3(X, Y, Z); }
            set { X = value.X; Y = value.Y; Z = value.Z; }
        }

        public float Length => MathF.Sqrt(X * X + Y * Y + Z * Z + W * W);

        public void Normalize()
        {
            var scale = 1.0f / Length;
            X *= scale;
            Y *= scale;
            Z *= scale;
            W *= scale;
        }

        /// <summary>
        /// Builds a rotation around an axis
        /// </summary>
        /// <param name="axis">Axis of rotation. It is normalized before use.</param>
        /// <param name="angle">Angle of rotation in radians</param>
        public static XcQuaternion FromAxisAngle(XcVector3 axis, float angle)
        {
            if (axis.LengthSquared == 0.0f)
                return Identity;

            angle *= 0.5f;
            axis.Normalize();
            var result = new XcQuaternion(axis * MathF.Sin(angle), MathF.Cos(angle));
            result.Normalize();
            return result;
        }

        public bool Equals(XcQuaternion other)
        {
            return X == other.X && Y == other.Y && Z == other.Z && W == other.W;
        }

        public override bool Equals(object obj)
        {
            return obj is XcQuaternion && Equals((XcQuaternion)obj);
        }

        public override int GetHashCode()
        {
            return X.GetHashCode() ^ Y.GetHashCode() ^ Z.GetHashCode() ^ W.GetHashCode();
        }

        public override string ToString()
        {
            return $"V: {Xyz}, W: {W}";
        }
    }
}
