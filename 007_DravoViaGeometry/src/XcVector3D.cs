using System;

namespace DravoVia.Geometry
{
    public struct XcVector3D : IEquatable<XcVector3D>
    {
        public double X;
        public double Y;
        public double Z;

        public XcVector3 GetVector3()
        {
            return new XcVector3((float)X, (float)Y, (float)Z);
        }

        #region Constructors

        /// <summary>
        /// Constructs a new XcVector3D with the given value.
        /// </summary>
        /// <param name="value">The value to use for X, Y and Z.</param>
        public XcVector3D(double value)
        {
            X = value;
            Y = value;
            Z = value;
        }

        /// <summary>
        /// Constructs a new XcVector3D with the given component values.
        /// </summary>
        /// <param name="x">The x component of the XcVector3D.</param>
        /// <param name="y">The y component of the XcVector3D.</param>
        /// <param name="z">The z component of the XcVector3D.</param>
        public XcVector3D(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }
        public XcVector3D(double[] arr)
        {
            X = arr[0];
            Y = arr[1];
            Z = arr[2];
        }

        public XcVector3D(XcVector3D vector)
        {
            X = vector.X;
            Y = vector.Y;
            Z = vector.Z;
        }

        #endregion

        #region Fields

        public static readonly XcVector3D UnitX = new XcVector3D(1, 0, 0);
        public static readonly XcVector3D UnitY = new XcVector3D(0, 1, 0);
        public static readonly XcVector3D UnitZ = new XcVector3D(0, 0, 1);
        public static readonly XcVector3D Zero = new XcVector3D(0, 0, 0);
        public static readonly XcVector3D One = new XcVector3D(1, 1, 1);

        private static string separator = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator;
        private static string separatorAndSpace = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator + " ";

        #endregion

        #region Add

        /// <summary>
        /// Adds two vectors.
        /// </summary>
        /// <param name="a">Left operand.</param>
        /// <param name="b">Right operand.</param>
        /// <returns>Result of operation.</returns>
        public static XcVector3D Add(XcVector3D a, XcVector3D b)
        {
            Add(ref a, ref b, out a);
            return a;
        }

        /// <summary>
        /// Adds two vectors.
        /// </summary>
        /// <param name="a">Left operand.</param>
        /// <param name="b">Right operand.</param>
        /// <param name="result">Result of operation.</param>
        public static void Add(ref XcVector3D a, ref XcVector3D b, out XcVector3D result)
        {
            result.X = a.X + b.X;
            result.Y = a.Y + b.Y;
            result.Z = a.Z + b.Z;
        }

        #endregion

        #region Subtract

        /// <summary>
        /// Subtract one Vector from another
        /// </summary>
        /// <param name="a">First operand</param>
        /// <param name="b">Second operand</param>
        /// <returns>Result of subtraction</returns>
        public static XcVector3D Subtract(XcVector3D a, XcVector3D b)
        {
            Subtract(ref a, ref b, out a);
            return a;
        }

        /// <summary>
        /// Subtract one Vector from another
        /// </summary>
        /// <param name="a">First operand</param>
        /// <param name="b">Second operand</param>
        /// <param name="result">Result of subtraction</param>
        public static void Subtract(ref XcVector3D a, ref XcVector3D b, out XcVector3D result)
        {
            result.X = a.X - b.X;
            result.Y = a.Y - b.Y;
            result.Z = a.Z - b.Z;
        }

        #endregion

        #region Multiply

        /// <summary>
        /// Multiplies a vector by a scalar.
        /// </summary>
        /// <param name="vector">Left operand.</param>
        /// <param name="scale">Right operand.</param>
        /// <returns>Result of the operation.</returns>
        public static XcVector3D Multiply(XcVector3D vector, double scale)
        {
            Multiply(ref vector, scale, out vector);
            return vector;
        }

        /// <summary>
        /// Multiplies a vector by a scalar.
        /// </summary>
        /// <param name="vector">Left operand.</param>
        /// <param name="scale">Right operand.</param>
        /// <param name="result">Result of the operation.</param>
        public static void Multiply(ref XcVector3D vector, double scale, out XcVector3D result)
        {
            result.X = vector.X * scale;
            result.Y = vector.Y * scale;
            result.Z = vector.Z * scale;
        }

        #endregion

        #region Normalize

        public double Length => (double)Math.Sqrt(X * X + Y * Y + Z * Z);

        public double LengthSquared => X * X + Y * Y + Z * Z;
        #endregion

        #region Normalized

        public XcVector3D Normalized()
        {
            XcVector3D v = this;
            v.Normalize();
            return v;
        }

        public void Normalize()
        {
            var scale = 1.0f / Length;
            X *= scale;
            Y *= scale;
            Z *= scale;
        }

        public static XcVector3D Normalize(XcVector3D vec)
        {
            var scale = 1.0f / vec.Length;
            vec.X *= scale;
            vec.Y *= scale;
            vec.Z *= scale;
            return vec;

        }

        #endregion

        #region Dot Product

        /// <summary>
        /// Calculates the dot (scalar) product of two vectors.
        /// </summary>
        /// <param name="left">First operand.</param>
        /// <param name="right">Second operand.</param>
        /// <returns>The dot product of the two inputs.</returns>
        public static double Dot(XcVector3D left, XcVector3D right)
        {
            return left.X * right.X + left.Y * right.Y + left.Z * right.Z;
        }

        /// <summary>
        /// Calculates the dot (scalar) product of two vectors.
        /// </summary>
        /// <param name="left">First operand.</param>
        /// <param name="right">Second operand.</param>
        /// <param name="result">The dot product of the two inputs.</param>
        public static void Dot(ref XcVector3D left, ref XcVector3D right, out double result)
        {
            result = left.X * right.X + left.Y * right.Y + left.Z * right.Z;
        }

        #endregion

        #region Cross product

        /// <summary>
        /// Caclulate the cross (vector) product of two vectors
        /// </summary>
        /// <param name="left">First operand</param>
        /// <param name="right">Second operand</param>
        /// <returns>The cross product of the two inputs</returns>
        public static XcVector3D Cross(XcVector3D left, XcVector3D right)
        {
            XcVector3D result;
            Cross(ref left, ref right, out result);
            return result;
        }

        /// <summary>
        /// Caclulate the cross (vector) product of two vectors
        /// </summary>
        /// <param name="left">First operand</param>
        /// <param name="right">Second operand</param>
        /// <param name="result">The cross product of the two inputs</param>
        public static void Cross(ref XcVector3D left, ref XcVector3D right, out XcVector3D result)
        {
            result = new XcVector3D(left.Y * right.Z - left.Z * right.Y,
                                        left.Z * right.X - left.X * right.Z,
                                        left.X * right.Y - left.Y * right.X);
        }

        #endregion

        #region Operators
        public static XcVector3D operator +(XcVector3D left, XcVector3D right)
        {
            left.X += right.X;
            left.Y += right.Y;
            left.Z += right.Z;
            return left;
        }
        public static XcVector3D operator -(XcVector3D left, XcVector3D right)
        {
            left.X -= right.X;
            left.Y -= right.Y;
            left.Z -= right.Z;
            return left;
        }
        public static XcVector3D operator -(XcVector3D vec)
        {
            vec.X = -vec.X;
            vec.Y = -vec.Y;
            vec.Z = -vec.Z;
            return vec;
        }
        public static XcVector3D operator *(XcVector3D vec, double scale)
        {
            vec.X *= scale;
            vec.Y *= scale;
            vec.Z *= scale;
            return vec;
        }
        public static XcVector3D operator *(double scale, XcVector3D vec)
        {
            vec.X *= scale;
            vec.Y *= scale;
            vec.Z *= scale;
            return vec;
        }
        public static XcVector3D operator *(XcVector3D vec, XcVector3D scale)
        {
            vec.X *= scale.X;
            vec.Y *= scale.Y;
            vec.Z *= scale.Z;
            return vec;
        }
        public static XcVector3D operator /(XcVector3D vec, double scale)
        {
            var mult = 1.0f / scale;
            vec.X *= mult;
            vec.Y *= mult;
            vec.Z *= mult;
            return vec;
        }
        public static bool operator ==(XcVector3D left, XcVector3D right)
        {
            return left.Equals(right);
        }
        public static bool operator !=(XcVector3D left, XcVector3D right)
        {
            return !left.Equals(right);
        }

        public double this[int i]
        {
            get
            {
                if (i == 0)
                    return X;
                else if (i == 1)
                    return Y;
                else if (i == 2)
                    return Z;
                else
                    throw new IndexOutOfRangeException();
            }

            set
            {
                if (i == 0)
                    X = value;
                else if (i == 1)
                    Y = value;
                else if (i == 2)
                    Z = value;
                else
                    throw new IndexOutOfRangeException();
            }
        }
        #endregion

        #region Transformation functions

        /// <summary>
        /// Calculate a vector transformed by the given matrix. Result does not include translation part of the matrix
        /// </summary>
        /// <param name="vec">
        /// The vector whose value is to be transformed.
        /// </param>
        /// <param name="mat">
        /// The matrix to transform with.
        /// </param>
        /// <returns>
        /// The transformed vector.
        /// </returns>
        public static XcVector3D TransformVector(XcVector3D vec, XcMatrix4D mat)
        {
            XcVector3D result;

            result.X = (vec.X * mat.M11) + (vec.Y * mat.M21) + (vec.Z * mat.M31);
            result.Y = (vec.X * mat.M12) + (vec.Y * mat.M22) + (vec.Z * mat.M32);
            result.Z = (vec.X * mat.M13) + (vec.Y * mat.M23) + (vec.Z * mat.M33);

            return result;
        }

        /// <summary>
        /// Calculate a vector transformed by the given matrix. Result includes translation part of the matrix.
        /// </summary>
        /// <param name="pos">
        /// The vector whose value is to be transformed.
        /// </param>
        /// <param name="mat">
        /// The matrix to transform with.
        /// </param>
        /// <returns>
        /// The transformed vector.
        /// </returns>
        public static XcVector3D TransformPosition(XcVector3D pos, XcMatrix4D mat)
        {
            XcVector3D result;

            result.X = (pos.X * mat.M11) + (pos.Y * mat.M21) + (pos.Z * mat.M31) + mat.M41;
            result.Y = (pos.X * mat.M12) + (pos.Y * mat.M22) + (pos.Z * mat.M32) + mat.M42;
            result.Z = (pos.X * mat.M13) + (pos.Y * mat.M23) + (pos.Z * mat.M33) + mat.M43;

            return result;
        }

        /// <summary>
        /// Calculate the given normal transformed by the given matrix. 
        /// </summary>
        /// <remarks>
        /// The matrix is inverted and the normal is transformed by the transpose of that inverse.
        /// </remarks>
        /// <param name="norm">
        /// The normal whose value is to be transformed.
        /// </param>
        /// <param name="mat">
        /// The matrix to transform with.
        /// </param>
        /// <returns>
        /// The transformed normal.
        /// </returns>
        public static XcVector3D TransformNormal(XcVector3D norm, XcMatrix4D mat)
        {
            XcMatrix4D matInv = mat.Inverted();
            XcVector3D r;
            TransformNormalInverse(ref norm, ref matInv, out r);
            return r;
        }

        /// <summary>
        /// Calculate the given normal transformed by the transpose of the given inverse matrix. 
        /// </summary>
        /// <param name="norm">
        /// The normal whose value is to be transformed.
        /// </param>
        /// <param name="invMat">
        /// The inverse of the desired matrix to transform with.
        /// </param>
        /// <param name="result">
        /// The transformed normal.
        /// </param>

        public static void TransformNormalInverse(ref XcVector3D norm, ref XcMatrix4D invMat, out XcVector3D result)
        {
            result.X = (norm.X * invMat.M11) + (norm.Y * invMat.M12) + (norm.Z * invMat.M13);
            result.Y = (norm.X * invMat.M21) + (norm.Y * invMat.M22) + (norm.Z * invMat.M23);
            result.Z = (norm.X * invMat.M31) + (norm.Y * invMat.M32) + (norm.Z * invMat.M33);
        }
        #endregion

        #region Lerp
        public static XcVector3D Lerp(XcVector3D vecA, XcVector3D vecB, double blend)
        {
            vecA.X = blend * (vecB.X - vecA.X) + vecA.X;
            vecA.Y = blend * (vecB.Y - vecA.Y) + vecA.Y;
            vecA.Z = blend * (vecB.Z - vecA.Z) + vecA.Z;
            return vecA;
        }
        #endregion

        public static double CalculateAngle(XcVector3D first, XcVector3D second)
        {
            var dotProduct = XcVector3D.Dot(first, second);

            var cos = dotProduct / (first.Length * second.Length);
            return Math.Acos(GeomUtils.Clamp(cos, -1, 1));
        }

        /// <summary>
        /// Returns a System.String that represents the current XcVector3D.
        /// </summary>
        public override string ToString()
        {
            return $"{X.ToString("0.#####")}{separatorAndSpace}" +
                   $"{Y.ToString("0.#####")}{separatorAndSpace}" +
                   $"{Z.ToString("0.#####")}";
        }

        /// <summary>
        /// Returns the hashcode for this instance.
        /// </summary>
        /// <returns>A System.Int32 containing the hashcode for this instance.</returns>
        public override int GetHashCode()
        {
            return X.GetHashCode() ^ Y.GetHashCode() ^ Z.GetHashCode();
        }

        public string GetHash()
        {
            return X.ToString() + "!"
                 + Y.ToString() + "!"
                 + Z.ToString();
        }

        /// <summary>
        /// Indicates whether this instance is equal to the specified object.
        /// </summary>
        /// <param name="obj">The object to compare to.</param>
        /// <returns>True if the instances are equal; false otherwise.</returns>
        public override bool Equals(object obj)
        {
            if (!(obj is XcVector3D))
                return false;

            return Equals((XcVector3D)obj);
        }

        /// <summary>
        /// Indicates whether this instance is equal to another vector.
        /// </summary>
        /// <param name="other">A vector to compare to this instance.</param>
        /// <returns>True, if other is equal to this instance; false otherwise.</returns>
        public bool Equals(XcVector3D other)
        {
            return X == other.X &&
                   Y == other.Y &&
                   Z == other.Z;
        }

        /// <summary>
        /// Clamps each component of the specified vector within a range.
        /// </summary>
        /// <param name="vec">The value to clamp.</param>
        /// <param name="upperLimit">The maximum value. A component greater than <c>upperLimit</c> becomes <c>upperLimit</c>.</param>
        /// <param name="lowerLimit">The minimum value. A component less than <c>lowerLimit</c> becomes <c>lowerLimit</c>.</param>
        /// <returns>The clamped value.</returns>
        public static XcVector3D Clamp(XcVector3D vec, double upperLimit, double lowerLimit)
        {
            XcVector3D result = new XcVector3D();

            // check for lower limit
            if (vec.X.CompareTo(lowerLimit) < 0)
                result.X = lowerLimit;
            // and higher limit
            else if (vec.X.CompareTo(upperLimit) > 0)
                result.X = upperLimit;
            else
                result.X = vec.X;


            // check for lower limit
            if (vec.Y.CompareTo(lowerLimit) < 0)
                result.Y = lowerLimit;
            // and higher limit
            else if (vec.Y.CompareTo(upperLimit) > 0)
                result.Y = upperLimit;
            else
                result.Y = vec.Y;


            // check for lower limit
            if (vec.Z.CompareTo(lowerLimit) < 0)
                result.Z = lowerLimit;
            // and higher limit
            else if (vec.Z.CompareTo(upperLimit) > 0)
                result.Z = upperLimit;
            else
                result.Z = vec.Z;

            return result;
        }
    }
}
