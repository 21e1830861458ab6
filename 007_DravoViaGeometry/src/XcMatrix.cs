using System;
using System.Collections.Generic;
using System.Linq;

namespace DravoVia.Geometry;

/// <summary>
/// Represents a 4x4 matrix
/// </summary>
public struct XcMatrix {
	/// <summary>
	/// First column of the first row
	/// </summary>
	public float M11;
	/// <summary>
	/// Second column of the first row
	/// </summary>
	public float M12;
	/// <summary>
	/// Third column of the first row
	/// </summary>
	public float M13;
	/// <summary>
	/// Fourth column of the first row
	/// </summary>
	public float M14;
	/// <summary>
	/// First column of the second row
	/// </summary>
	public float M21;
	/// <summary>
	/// Second column of the second row
	/// </summary>
	public float M22;
	/// <summary>
	/// Third column of the second row
	/// </summary>
	public float M23;
	/// <summary>
	/// Fourth column of the second row
	/// </summary>
	public float M24;
	/// <summary>
	/// First column of the third row
	/// </summary>
	public float M31;
	/// <summary>
	/// Second column of the third row
	/// </summary>
	public float M32;
	/// <summary>
	/// Third column of the third row
	/// </summary>
	public float M33;
	/// <summary>
	/// Fourth column of the third row
	/// </summary>
	public float M34;
	/// <summary>
	/// First column of the fourth row
	/// </summary>
	public float M41;
	/// <summary>
	/// Second column of the fourth row
	/// </summary>
	public float M42;
	/// <summary>
	/// Third column of the fourth row
	/// </summary>
	public float M43;
	/// <summary>
	/// Fourth column of the fourth row
	/// </summary>
	public float M44;

	/// <summary>
	/// Constructor
	/// </summary>
	/// <param name="row0">Top row of the matrix</param>
	/// <param name="row1">Second row of the matrix</param>
	/// <param name="row2">Third row of the matrix</param>
	/// <param name="row3">Fourth row of the matrix</param>
	public XcMatrix(float[] row0, float[] row1, float[] row2, float[] row3) {
		M11 = row0[0];
		M12 = row0[1];
		M13 = row0[2];
		M14 = row0[3];
		M21 = row1[0];
		M22 = row1[1];
		M23 = row1[2];
		M24 = row1[3];
		M31 = row2[0];
		M32 = row2[1];
		M33 = row2[2];
		M34 = row2[3];
		M41 = row3[0];
		M42 = row3[1];
		M43 = row3[2];
		M44 = row3[3];
	}

	/// <summary>
	/// Copy constructor
	/// </summary>
	/// <param name="mat">Matrix to copy</param>
	public XcMatrix(XcMatrix mat) : this(new[] { mat.M11, mat.M12, mat.M13, mat.M14 }, new[] { mat.M21, mat.M22, mat.M23, mat.M24 }, new[] { mat.M31, mat.M32, mat.M33, mat.M34 }, new[] { mat.M41, mat.M42, mat.M43, mat.M44 }) { }

	/// <summary>
	/// Returns an identity matrix
	/// </summary>
	public static XcMatrix Identity = new([1.0f, 0.0f, 0.0f, 0.0f], [0.0f, 1.0f, 0.0f, 0.0f], [0.0f, 0.0f, 1.0f, 0.0f], [0.0f, 0.0f, 0.0f, 1.0f]);

	/// <summary>
	/// Returns a rotation matrix characterized by an axis and angle
	/// </summary>
	/// <param name="axis">Axis of rotation. It is normalized before use.</param>
	/// <param name="angle">Angle of rotation in radians</param>
	public static XcMatrix CreateFromAxisAngle(XcVector3 axis, float angle) {
		axis.Normalize();
		var xx = axis.X;
		var yy = axis.Y;
		var zz = axis.Z;
		var cos = MathF.Cos(-angle);
		var sin = MathF.Sin(-angle);
		var omc = 1.0f - cos;
		float xxomc = omc * xx * xx;
		float xyomc = omc * xx * yy;
		float xzomc = omc * xx * zz;
		float xs = sin * xx;
		float yzomc = omc * yy * zz;
		float yyomc = omc * yy * yy;
		float ys = sin * yy;
		float zzomc = omc * zz * zz;
		float zs = sin * zz;

		return new XcMatrix {
			M11 = xxomc + cos,
			M12 = xyomc - zs,
			M13 = xzomc + ys,
			M14 = 0.0f,
			M21 = xyomc + zs,
			M22 = yyomc + cos,
			M23 = yzomc - xs,
			M24 = 0.0f,
			M31 = xzomc - ys,
			M32 = yzomc + xs,
			M33 = zzomc + cos,
			M34 = 0.0f,
			M41 = 0.0f,
			M42 = 0.0f,
			M43 = 0.0f,
			M44 = 1.0f,
		};
	}

	/// <summary>
	/// Creates a perspective projection matrix
	/// </summary>
	/// <param name="fovy">Angle of the field of view in the y direction (radians)</param>
	/// <param name="aspect">Aspect ratio of the view (width / height)</param>
	/// <param name="zNear">Distance to the near clip plane</param>
	/// <param name="zFar">Distance to the far clip plane</param>
	public static XcMatrix CreatePerspectiveFieldOfView(float fovy, float aspect, float zNear, float zFar) {
		if (fovy <= 0 || fovy > MathF.PI) {
			throw new ArgumentOutOfRangeException("Invalid Argument fovy");
		}
		if (aspect <= 0) {
			throw new ArgumentOutOfRangeException("Invalid Argument aspect");
		}
		if (zNear <= 0) {
			throw new ArgumentOutOfRangeException("Invalid Argument zNear");
		}
		if (zFar <= 0) {
			throw new ArgumentOutOfRangeException("Invalid Argument zFar");
		}

		float y = zNear * MathF.Tan(0.5f * fovy);
		float x = -y;

		float left = x * aspect;
		float right = y * aspect;

		return CreatePerspectiveOffCenter(left, right, x, y, zNear, zFar);
	}

	/// <summary>
	/// Creates an offcenter perspective projection matrix
	/// </summary>
	/// <param name="left">Minimum x-value of the view</param>
	/// <param name="right">Maximum x-value of the view</param>
	/// <param name="bottom">Minimum y-value of the view</param>
	/// <param name="top">Maximum y-value of the view</param>
	/// <param name="zNear">Distance to the near clip plane</param>
	/// <param name="zFar">Distance to the far clip plane</param>
	public static XcMatrix CreatePerspectiveOffCenter(float left, float right, float bottom, float top, float zNear, float zFar) {
		if (zNear <= 0) {
			throw new ArgumentOutOfRangeException("Invalid Argument zNear");
		}
		if (zFar <= 0) {
			throw new ArgumentOutOfRangeException("Invalid Argument zFar");
		}

		if (zNear >= zFar) {
			throw new ArgumentOutOfRangeException("Invalid Argument zNear");
		}

		float x = 2 * zNear / (right - left);
		float y = 2 * zNear / (top - bottom);
		float a = (right + left) / (right - left);
		float b = (top + bottom) / (top - bottom);
		float c = -(zFar + zNear) / (zFar - zNear);
		float d = -(2 * zFar * zNear) / (zFar - zNear);

		XcMatrix mat = default;
		mat.M11 = x;
		mat.M12 = 0.0f;
		mat.M13 = 0.0f;
		mat.M14 = 0.0f;
		mat.M21 = 0.0f;
		mat.M22 = y;
		mat.M23 = 0.0f;
		mat.M24 = 0.0f;
		mat.M31 = a;
		mat.M32 = b;
		mat.M33 = c;
		mat.M34 = -1.0f;
		mat.M41 = 0.0f;
		mat.M42 = 0.0f;
		mat.M43 = d;
		mat.M44 = 0.0f;

		return mat;
	}

	/// <summary>
	/// Creates the camera space to world space matrix of a camera at eye looking at target (the transform XcCamera holds:
	/// its rows are the camera's right, up and backward directions, then its position)
	/// </summary>
	/// <param name="eye">Position of the camera</param>
	/// <param name="target">Target the camera is looking at</param>
	/// <param name="up">Up vector of the camera</param>
	public static XcMatrix LookAt(XcVector3 eye, XcVector3 target, XcVector3 up) {
		XcMatrix lookat;
		var z = XcVector3.Normalize(eye - target);
		var x = XcVector3.Normalize(XcVector3.Cross(up, z));
		var y = XcVector3.Normalize(XcVector3.Cross(z, x));

		lookat.M11 = x.X;
		lookat.M12 = x.Y;
		lookat.M13 = x.Z;
		lookat.M14 = 0.0f;
		lookat.M21 = y.X;
		lookat.M22 = y.Y;
		lookat.M23 = y.Z;
		lookat.M24 = 0.0f;
		lookat.M31 = z.X;
		lookat.M32 = z.Y;
		lookat.M33 = z.Z;
		lookat.M34 = 0.0f;
		lookat.M41 = eye.X;
		lookat.M42 = eye.Y;
		lookat.M43 = eye.Z;
		lookat.M44 = 1.0f;
		return lookat;
	}

	/// <summary>
	/// Multiplies two matrices.
	/// </summary>
	/// <param name="left">Left operand.</param>
	/// <param name="right">Right operand.</param>
	public static XcMatrix Mult(XcMatrix left, XcMatrix right) {
		XcMatrix result;

		float lM11 = left.M11, lM12 = left.M12, lM13 = left.M13, lM14 = left.M14,
			lM21 = left.M21, lM22 = left.M22, lM23 = left.M23, lM24 = left.M24,
			lM31 = left.M31, lM32 = left.M32, lM33 = left.M33, lM34 = left.M34,
			lM41 = left.M41, lM42 = left.M42, lM43 = left.M43, lM44 = left.M44;

		float rM11 = right.M11, rM12 = right.M12, rM13 = right.M13, rM14 = right.M14,
			rM21 = right.M21, rM22 = right.M22, rM23 = right.M23, rM24 = right.M24,
			rM31 = right.M31, rM32 = right.M32, rM33 = right.M33, rM34 = right.M34,
			rM41 = right.M41, rM42 = right.M42, rM43 = right.M43, rM44 = right.M44;


		result.M11 = ((lM11 * rM11) + (lM12 * rM21)) + ((lM13 * rM31) + (lM14 * rM41));
		result.M12 = ((lM11 * rM12) + (lM12 * rM22)) + ((lM13 * rM32) + (lM14 * rM42));
		result.M13 = ((lM11 * rM13) + (lM12 * rM23)) + ((lM13 * rM33) + (lM14 * rM43));
		result.M14 = ((lM11 * rM14) + (lM12 * rM24)) + ((lM13 * rM34) + (lM14 * rM44));

		result.M21 = ((lM21 * rM11) + (lM22 * rM21)) + ((lM23 * rM31) + (lM24 * rM41));
		result.M22 = ((lM21 * rM12) + (lM22 * rM22)) + ((lM23 * rM32) + (lM24 * rM42));
		result.M23 = ((lM21 * rM13) + (lM22 * rM23)) + ((lM23 * rM33) + (lM24 * rM43));
		result.M24 = ((lM21 * rM14) + (lM22 * rM24)) + ((lM23 * rM34) + (lM24 * rM44));

		result.M31 = ((lM31 * rM11) + (lM32 * rM21)) + ((lM33 * rM31) + (lM34 * rM41));
		result.M32 = ((lM31 * rM12) + (lM32 * rM22)) + ((lM33 * rM32) + (lM34 * rM42));
		result.M33 = ((lM31 * rM13) + (lM32 * rM23)) + ((lM33 * rM33) + (lM34 * rM43));
		result.M34 = ((lM31 * rM14) + (lM32 * rM24)) + ((lM33 * rM34) + (lM34 * rM44));

		result.M41 = ((lM41 * rM11) + (lM42 * rM21)) + ((lM43 * rM31) + (lM44 * rM41));
		result.M42 = ((lM41 * rM12) + (lM42 * rM22)) + ((lM43 * rM32) + (lM44 * rM42));
		result.M43 = ((lM41 * rM13) + (lM42 * rM23)) + ((lM43 * rM33) + (lM44 * rM43));
		result.M44 = ((lM41 * rM14) + (lM42 * rM24)) + ((lM43 * rM34) + (lM44 * rM44));

		return result;
	}

	/// <summary>
	/// Multiplies two matrices where the right handle side is assumed to be a pure translation part (no rotation and no scale)
	/// </summary>
	/// <param name="left">Left operand.</param>
	/// <param name="right">Right operand.</param>
	public static XcMatrix MultTranslate(XcMatrix left, XcMatrix right) {
		XcMatrix result = default;

		float lM11 = left.M11, lM12 = left.M12, lM13 = left.M13, lM14 = left.M14,
			lM21 = left.M21, lM22 = left.M22, lM23 = left.M23, lM24 = left.M24,
			lM31 = left.M31, lM32 = left.M32, lM33 = left.M33, lM34 = left.M34,
			lM41 = left.M41, lM42 = left.M42, lM43 = left.M43, lM44 = left.M44;

		float rM11 = right.M11, rM12 = right.M12, rM13 = right.M13,
			rM21 = right.M21, rM22 = right.M22, rM23 = right.M23,
			rM31 = right.M31, rM32 = right.M32, rM33 = right.M33,
			rM41 = right.M41, rM42 = right.M42, rM43 = right.M43;

		result.M11 = lM11;
		result.M12 = lM12;
		result.M13 = lM13;
		result.M14 = lM14;
		result.M21 = lM21;
		result.M22 = lM22;
		result.M23 = lM23;
		result.M24 = lM24;
		result.M31 = lM31;
		result.M32 = lM32;
		result.M33 = lM33;
		result.M34 = lM34;
		result.M41 = (lM41 * rM11) + (lM42 * rM21) + (lM43 * rM31) + (lM44 * rM41);
		result.M42 = (lM41 * rM12) + (lM42 * rM22) + (lM43 * rM32) + (lM44 * rM42);
		result.M43 = (lM41 * rM13) + (lM42 * rM23) + (lM43 * rM33) + (lM44 * rM43);
		result.M44 = lM44;

		return result;
	}

	/// <summary>
	/// Multiplies two matrices where only the rotation and scale part is combined; the translation of the left operand is kept
	/// </summary>
	/// <param name="left">Left operand.</param>
	/// <param name="right">Right operand.</param>
	public static XcMatrix MultRotScale(XcMatrix left, XcMatrix right) {
		XcMatrix result = default;

		float lM11 = left.M11, lM12 = left.M12, lM13 = left.M13, lM14 = left.M14,
			lM21 = left.M21, lM22 = left.M22, lM23 = left.M23, lM24 = left.M24,
			lM31 = left.M31, lM32 = left.M32, lM33 = left.M33, lM34 = left.M34,
			lM41 = left.M41, lM42 = left.M42, lM43 = left.M43, lM44 = left.M44;

		float rM11 = right.M11, rM12 = right.M12, rM13 = right.M13, rM14 = right.M14,
			rM21 = right.M21, rM22 = right.M22, rM23 = right.M23, rM24 = right.M24,
			rM31 = right.M31, rM32 = right.M32, rM33 = right.M33, rM34 = right.M34,
			rM41 = right.M41, rM42 = right.M42, rM43 = right.M43, rM44 = right.M44;

		result.M11 = ((lM11 * rM11) + (lM12 * rM21)) + ((lM13 * rM31) + (lM14 * rM41));
		result.M12 = ((lM11 * rM12) + (lM12 * rM22)) + ((lM13 * rM32) + (lM14 * rM42));
		result.M13 = ((lM11 * rM13) + (lM12 * rM23)) + ((lM13 * rM33) + (lM14 * rM43));
		result.M14 = ((lM11 * rM14) + (lM12 * rM24)) + ((lM13 * rM34) + (lM14 * rM44));
		result.M21 = ((lM21 * rM11) + (lM22 * rM21)) + ((lM23 * rM31) + (lM24 * rM41));
		result.M22 = ((lM21 * rM12) + (lM22 * rM22)) + ((lM23 * rM32) + (lM24 * rM42));
		result.M23 = ((lM21 * rM13) + (lM22 * rM23)) + ((lM23 * rM33) + (lM24 * rM43));
		result.M24 = ((lM21 * rM14) + (lM22 * rM24)) + ((lM23 * rM34) + (lM24 * rM44));
		result.M31 = ((lM31 * rM11) + (lM32 * rM21)) + ((lM33 * rM31) + (lM34 * rM41));
		result.M32 = ((lM31 * rM12) + (lM32 * rM22)) + ((lM33 * rM32) + (lM34 * rM42));
		result.M33 = ((lM31 * rM13) + (lM32 * rM23)) + ((lM33 * rM33) + (lM34 * rM43));
		result.M34 = ((lM31 * rM14) + (lM32 * rM24)) + ((lM33 * rM34) + (lM34 * rM44));
		result.M41 = lM41;
		result.M42 = lM42;
		result.M43 = lM43;
		result.M44 = (lM41 * rM14) + (lM42 * rM24) + (lM43 * rM34) + (lM44 * rM44);

		return result;
	}

	/// <summary>
	/// Creates a scaling matrix
	/// </summary>
	/// <param name="vec">A vector representing the scale</param>
	public static XcMatrix CreateScale(XcVector3 vec) {
		var scale = Identity;
		scale.M11 = vec.X;
		scale.M22 = vec.Y;
		scale.M33 = vec.Z;
		return scale;
	}

	/// <summary>
	/// Creates a scaling matrix
	/// </summary>
	/// <param name="scale">Uniform scale to use in all 3 directions</param>
	public static XcMatrix CreateScale(float scale) {
		var m = Identity;
		m.M11 = scale;
		m.M22 = scale;
		m.M33 = scale;
		return m;
	}

	/// <summary>
	/// Creates a translation matrix from a vector
	/// </summary>
	/// <param name="vector">A vector containing the translation amounts for the x,y,z axes respectively</param>
	public static XcMatrix CreateTranslation(XcVector3 vector) {
		var m = Identity;
		m.M41 = vector.X;
		m.M42 = vector.Y;
		m.M43 = vector.Z;
		return m;
	}

	/// <summary>
	/// Creates a rotation matrix around the x axis
	/// </summary>
	/// <param name="angle">Angle of the rotation in radians</param>
	public static XcMatrix CreateRotationX(float angle) {
		var s = MathF.Cos(angle);
		var c = MathF.Sin(angle);
		var m = Identity;
		m.M22 = s;
		m.M23 = c;
		m.M32 = -c;
		m.M33 = s;
		return m;
	}

	/// <summary>
	/// Creates a rotation matrix around the y axis
	/// </summary>
	/// <param name="angle">Angle of the rotation in radians</param>
	public static XcMatrix CreateRotationY(float angle) {
		var s = MathF.Cos(angle);
		var c = MathF.Sin(angle);
		var m = Identity;
		m.M11 = s;
		m.M13 = -c;
		m.M31 = c;
		m.M33 = s;
		return m;
	}

	/// <summary>
	/// Creates a rotation matrix around the z axis
	/// </summary>
	/// <param name="angle">Angle of the rotation in radians</param>
	public static XcMatrix CreateRotationZ(float angle) {
		var s = MathF.Cos(angle);
		var c = MathF.Sin(angle);
		var m = Identity;
		m.M11 = s;
		m.M12 = c;
		m.M21 = -c;
		m.M22 = s;
		return m;
	}

	/// <summary>
	/// Convert a matrix to an array of doubles
	/// </summary>
	public float[] ToArray() {
		return [M11, M12, M13, M14, M21, M22, M23, M24, M31, M32, M33, M34, M41, M42, M43, M44];
	}

	/// <summary>
	/// Creates an orthographic projection matrix
	/// </summary>
	/// <param name="width">Width of the volume to render</param>
	/// <param name="height">Height of the volume to render</param>
	/// <param name="zNear">Distance to the near clip plane</param>
	/// <param name="zFar">Distance to the far clip plane</param>
	/// <param name="result">Resultant matrix of the operation</param>
	public static void CreateOrthographic(float width, float height, float zNear, float zFar, out XcMatrix result) {
		CreateOrthographicOffCenter(-width / 2, width / 2, -height / 2, height / 2, zNear, zFar, out result);
	}

	/// <summary>
	/// Creates an orthographic projection matrix
	/// </summary>
	/// <param name="width">Width of the volume to render</param>
	/// <param name="height">Height of the volume to render</param>
	/// <param name="zNear">Distance to the near clip plane</param>
	/// <param name="zFar">Distance to the far clip plane</param>
	public static XcMatrix CreateOrthographic(float width, float height, float zNear, float zFar) {
		CreateOrthographicOffCenter(-width / 2f, width / 2f, -height / 2f, height / 2f, zNear, zFar, out var result);
		return result;
	}

	/// <summary>
	/// Creates an offcenter orthographic projection matrix
	/// </summary>
	/// <param name="left">Minimum x-value of the view</param>
	/// <param name="right">Maximum x-value of the view</param>
	/// <param name="bottom">Minimum y-value of the view</param>
	/// <param name="top">Maximum y-value of the view</param>
	/// <param name="zNear">Distance to the near clip plane</param>
	/// <param name="zFar">Distance to the far clip plane</param>
	/// <param name="result">Resultant matrix of the operation</param>
	public static void CreateOrthographicOffCenter(float left, float right, float bottom, float top, float zNear, float zFar, out XcMatrix result) {
		result = Identity;

		float invRL = 1.0f / (right - left);
		float invTB = 1.0f / (top - bottom);
		float invFN = 1.0f / (zFar - zNear);

		result.M11 = 2.0f * invRL;
		result.M22 = 2.0f * invTB;
		result.M33 = -2.0f * invFN;

		result.M41 = -(right + left) * invRL;
		result.M42 = -(top + bottom) * invTB;
		result.M43 = -(zFar + zNear) * invFN;
	}

	/// <summary>
	/// Creates a translation matrix
	/// </summary>
	/// <param name="x">X translation amount</param>
	/// <param name="y">Y translation amount</param>
	/// <param name="z">Z translation amount</param>
	/// <param name="result">The created matrix</param>
	public static void CreateTranslation(float x, float y, float z, out XcMatrix result) {
		result = Identity;
		result.M41 = x;
		result.M42 = y;
		result.M43 = z;
	}

	/// <summary>
	/// Creates a translation matrix
	/// </summary>
	/// <param name="x">X translation amount</param>
	/// <param name="y">Y translation amount</param>
	/// <param name="z">Z translation amount</param>
	public static XcMatrix CreateTranslation(float x, float y, float z) {
		XcMatrix result;
		CreateTranslation(x, y, z, out result);
		return result;
	}

	/// <summary>
	/// Gets the per-axis scaling component of this XcMatrix
	/// </summary>
	public XcVector3 ExtractScale() {
		XcVector3 col1 = new(M11, M12, M13);
		XcVector3 col2 = new(M21, M22, M23);
		XcVector3 col3 = new(M31, M32, M33);
		return new XcVector3(col1.Length, col2.Length, col3.Length);
	}

	/// <summary>
	/// Gets the translation component of this matrix
	/// </summary>
	public XcVector3 ExtractTranslation() {
		return new XcVector3(M41, M42, M43);
	}

	/// <summary>
	/// Gets the rotation component of this XcMatrix
	/// </summary>
	/// <param name="row_normalise">if set to <c>true</c> the rows are normalized first.</param>
	public XcQuaternion ExtractRotation(bool row_normalise = true) {
		XcVector3 col1 = new(M11, M12, M13);
		XcVector3 col2 = new(M21, M22, M23);
		XcVector3 col3 = new(M31, M32, M33);

		if (row_normalise) {
			col1 = col1.Normalized();
			col2 = col2.Normalized();
			col3 = col3.Normalized();
		}

		XcQuaternion q = default;
		float t = 0.25f * (col1[0] + col2[1] + col3[2] + 1.0f);
		if (t > 0.0f) {
			float s = MathF.Sqrt(t);
			q.W = s;
			s = 1.0f / (4.0f * s);
			q.X = (col2[2] - col3[1]) * s;
			q.Y = (col3[0] - col1[2]) * s;
			q.Z = (col1[1] - col2[0]) * s;
		}
		else if (col1[0] > col2[1] && col1[0] > col3[2]) {
			float s = 2.0f * MathF.Sqrt(1.0f + col1[0] - col2[1] - col3[2]);
			q.X = 0.25f * s;
			s = 1.0f / s;
			q.W = (col3[1] - col2[2]) * s;
			q.Y = (col2[0] + col1[1]) * s;
			q.Z = (col3[0] + col1[2]) * s;
		}
		else if (col2[1] > col3[2]) {
			float s = 2.0f * MathF.Sqrt(1.0f + col2[1] - col1[0] - col3[2]);
			q.Y = 0.25f * s;
			s = 1.0f / s;
			q.W = (col3[0] - col1[2]) * s;
			q.X = (col2[0] + col1[1]) * s;
			q.Z = (col3[1] + col2[2]) * s;
		}
		else {
			float s = 2.0f * MathF.Sqrt(1.0f + col3[2] - col1[0] - col2[1]);
			q.Z = 0.25f * s;
			s = 1.0f / s;
			q.W = (col2[0] - col1[1]) * s;
			q.X = (col3[0] + col1[2]) * s;
			q.Y = (col3[1] + col2[2]) * s;
		}

		q.Normalize();

		return q;
	}

	/// <summary>
	/// Returns an inverted matrix
	/// </summary>
	public XcMatrix Inverted() {
		XcMatrix matrix = this;

		int[] colIdx = new int[4], rowIdx = new int[4];
		int[] pivotIdx = [-1, -1, -1, -1];

		float[,] inverse2 = {
			{matrix.M11, matrix.M12, matrix.M13, matrix.M14},
			{matrix.M21, matrix.M22, matrix.M23, matrix.M24},
			{matrix.M31, matrix.M32, matrix.M33, matrix.M34},
			{matrix.M41, matrix.M42, matrix.M43, matrix.M44}
		};

		int icol = 0; int irow = 0;
		for (int i = 0; i < 4; i++) {
			//Find the largest pivot value
			float maxPivot = 0.0f;
			for (int j = 0; j < 4; j++) {
				if (pivotIdx[j] != 0) {
					for (int k = 0; k < 4; ++k) {
						if (pivotIdx[k] == -1) {
							float absVal = MathF.Abs(inverse2[j, k]);
							if (absVal > maxPivot) {
								maxPivot = absVal;
								irow = j;
								icol = k;
							}
						}
						else if (pivotIdx[k] > 0) {
							return matrix;
						}
					}
				}
			}

			++(pivotIdx[icol]);

			//Swap rows over so pivot is on diagonal
			if (irow != icol) {
				for (int k = 0; k < 4; ++k) {
					float f = inverse2[irow, k];
					inverse2[irow, k] = inverse2[icol, k];
					inverse2[icol, k] = f;
				}
			}

			rowIdx[i] = irow;
			colIdx[i] = icol;

			float pivot = inverse2[icol, icol];
			//check for singular matrix
			if (pivot == 0.0f) {
				throw new InvalidOperationException("Matrix is singular and cannot be inverted");
			}

			//Divide row by pivot
			float oneOverPivot = 1.0f / pivot;
			inverse2[icol, icol] = 1.0f;
			for (int p = 0; p < 4; p++) {
				inverse2[icol, p] *= oneOverPivot;
			}

			//Reduce
			for (int p = 0; p < 4; p++) {
				if (icol != p) {
					float t = inverse2[p, icol];
					inverse2[p, icol] = 0.0f;
					for (int k = 0; k < 4; ++k) {
						inverse2[p, k] -= inverse2[icol, k] * t;
					}
				}
			}
		}

		//swap all the columns back where they came from
		for (int i = 3; i >= 0; --i) {
			int rIdx = rowIdx[i];
			int cIdx = colIdx[i];
			for (int k = 0; k < 4; ++k) {
				float f = inverse2[k, rIdx];
				inverse2[k, rIdx] = inverse2[k, cIdx];
				inverse2[k, cIdx] = f;
			}
		}

		XcMatrix ret = new() {
			M11 = inverse2[0, 0],
			M12 = inverse2[0, 1],
			M13 = inverse2[0, 2],
			M14 = inverse2[0, 3],
			M21 = inverse2[1, 0],
			M22 = inverse2[1, 1],
			M23 = inverse2[1, 2],
			M24 = inverse2[1, 3],
			M31 = inverse2[2, 0],
			M32 = inverse2[2, 1],
			M33 = inverse2[2, 2],
			M34 = inverse2[2, 3],
			M41 = inverse2[3, 0],
			M42 = inverse2[3, 1],
			M43 = inverse2[3, 2],
			M44 = inverse2[3, 3]
		};
		return ret;
	}

	/// <summary>
	/// Clears the translation component from the matrix
	/// </summary>
	public XcMatrix ClearTranslation() {
		XcMatrix r = this;
		r.M41 = 0.0f;
		r.M42 = 0.0f;
		r.M43 = 0.0f;
		return r;
	}

	/// <summary>
	/// Creates a rotation matrix from EulerAngles expressed as a vector
	/// </summary>
	/// <param name="vector">Vector containing the rotations around the x, y and z axes in that order. All should be in radians</param>
	public static XcMatrix CreateRotation(XcVector3 vector) {
		return CreateRotationX(vector.X) * CreateRotationY(vector.Y) * CreateRotationZ(vector.Z);
	}

	/// <summary>
	/// Clears the scale from the matrix while retaining the current rotation
	/// </summary>
	public XcMatrix ClearScale() {
		XcMatrix r = this;
		XcVector3 xvec = new XcVector3(r.M11, r.M12, r.M13).Normalized();
		XcVector3 yvec = new XcVector3(r.M21, r.M22, r.M23).Normalized();
		XcVector3 zvec = new XcVector3(r.M31, r.M32, r.M33).Normalized();

		r.M11 = xvec.X;
		r.M12 = xvec.Y;
		r.M13 = xvec.Z;
		r.M21 = yvec.X;
		r.M22 = yvec.Y;
		r.M23 = yvec.Z;
		r.M31 = zvec.X;
		r.M32 = zvec.Y;
		r.M33 = zvec.Z;
		return r;
	}

	/// <summary>
	/// Clears the rotation, keeping the per-axis scale and the translation
	/// </summary>
	public XcMatrix ClearRotation() {
		XcMatrix r = this;
		XcVector3 xvec = new XcVector3(r.M11, r.M12, r.M13);
		XcVector3 yvec = new XcVector3(r.M21, r.M22, r.M23);
		XcVector3 zvec = new XcVector3(r.M31, r.M32, r.M33);

		r.M11 = xvec.Length;
		r.M12 = 0.0f;
		r.M13 = 0.0f;
		r.M21 = 0.0f;
		r.M22 = yvec.Length;
		r.M23 = 0.0f;
		r.M31 = 0.0f;
		r.M32 = 0.0f;
		r.M33 = zvec.Length;
		return r;
	}

	/// <summary>
	/// Trace of the matrix (the sum of the values along the diagonal)
	/// </summary>
	public float Trace => M11 + M22 + M33 + M44;

	/// <summary>
	/// Multiplies two matrices.
	/// </summary>
	/// <param name="a">Left-side matrix.</param>
	/// <param name="b">Right-side matrix.</param>
	public static XcMatrix operator *(XcMatrix a, XcMatrix b) {
		return Mult(a, b);
	}

	/// <summary>
	/// Tests two matrix for equality (component wise)
	/// </summary>
	/// <param name="a">Left operand.</param>
	/// <param name="b">Right operand.</param>
	public static bool operator ==(XcMatrix a, XcMatrix b) {
		if (a.M11 == b.M11 && a.M12 == b.M12 && a.M13 == b.M13 && a.M14 == b.M14 &&
			a.M21 == b.M21 && a.M22 == b.M22 && a.M23 == b.M23 && a.M24 == b.M24 &&
			a.M31 == b.M31 && a.M32 == b.M32 && a.M33 == b.M33 && a.M34 == b.M34 &&
			a.M41 == b.M41 && a.M42 == b.M42 && a.M43 == b.M43 && a.M44 == b.M44) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Tests two matrix for inequality (component wise)
	/// </summary>
	/// <param name="a">Left operand.</param>
	/// <param name="b">Right operand.</param>
	public static bool operator !=(XcMatrix a, XcMatrix b) {
		return !(a == b);
	}

	/// <summary>
	/// Loads the matrix from the data file
	/// </summary>
	/// <param name="data">Array of floating points to load the matrix from</param>
	public void Fill(float[] data) {
		if (data.Length < 16) {
			return;
		}
		else {
			M11 = data[0];
			M12 = data[1];
			M13 = data[2];
			M14 = data[3];
			M21 = data[4];
			M22 = data[5];
			M23 = data[6];
			M24 = data[7];
			M31 = data[8];
			M32 = data[9];
			M33 = data[10];
			M34 = data[11];
			M41 = data[12];
			M42 = data[13];
			M43 = data[14];
			M44 = data[15];
		}
	}

	/// <summary>
	/// Indexer for the View Matrix
	/// </summary>
	/// <param name="x">First Dimension</param>
	/// <param name="y">Second Dimension</param>
	public float this[int x, int y] {
		get {
			if (x > 3 || x < 0 || y < 0 || y > 3) {
				throw new IndexOutOfRangeException();
			}
			// 1st dimension first
			if (x == 0 && y == 0) return M11;
			if (x == 1 && y == 0) return M21;
			if (x == 2 && y == 0) return M31;
			if (x == 3 && y == 0) return M41;

			if (x == 0 && y == 1) return M12;
			if (x == 1 && y == 1) return M22;
			if (x == 2 && y == 1) return M32;
			if (x == 3 && y == 1) return M42;

			if (x == 0 && y == 2) return M13;
			if (x == 1 && y == 2) return M23;
			if (x == 2 && y == 2) return M33;
			if (x == 3 && y == 2) return M43;

			if (x == 0 && y == 3) return M14;
			if (x == 1 && y == 3) return M24;
			if (x == 2 && y == 3) return M34;
			if (x == 3 && y == 3) return M44;

			throw new IndexOutOfRangeException();
		}
		set {
			if (x > 3 || x < 0 || y < 0 || y > 3) {
				throw new IndexOutOfRangeException();
			}

			// 1st dimension first
			if (x == 0 && y == 0) {
				M11 = value;
				return;
			}
			if (x == 1 && y == 0) {
				M21 = value;
				return;
			}
			if (x == 2 && y == 0) {
				M31 = value;
				return;
			}
			if (x == 3 && y == 0) {
				M41 = value;
				return;
			}

			// 2nd dimension second
			if (x == 0 && y == 1) {
				M12 = value;
				return;
			}
			if (x == 1 && y == 1) {
				M22 = value;
				return;
			}
			if (x == 2 && y == 1) {
				M32 = value;
				return;
			}
			if (x == 3 && y == 1) {
				M42 = value;
				return;
			}

			// 3rd dimension third
			if (x == 0 && y == 2) {
				M13 = value;
				return;
			}
			if (x == 1 && y == 2) {
				M23 = value;
				return;
			}
			if (x == 2 && y == 2) {
				M33 = value;
				return;
			}
			if (x == 3 && y == 2) {
				M43 = value;
				return;
			}

			// 4th dimension fourth
			if (x == 0 && y == 3) {
				M14 = value;
				return;
			}
			if (x == 1 && y == 3) {
				M24 = value;
				return;
			}
			if (x == 2 && y == 3) {
				M34 = value;
				return;
			}
			if (x == 3 && y == 3) {
				M44 = value;
				return;
			}

			throw new IndexOutOfRangeException();
		}
	}

	/// <summary>
	/// ToString override
	/// </summary>
	public override string ToString() {
		return "Matrix: " + M11 + " " + M12 + " " + M13 + " " + M14 + "\n" +
			"Matrix: " + M21 + " " + M22 + " " + M23 + " " + M24 + "\n" +
			"Matrix: " + M31 + " " + M32 + " " + M33 + " " + M34 + "\n" +
			"Matrix: " + M41 + " " + M42 + " " + M43 + " " + M44 + "\n";
	}

	/// <summary>
	/// Hash implementation for a XcMatrix struct
	/// </summary>
	public string Hash {
		get {
			string str = "";
			str += $"{M11} {M12} {M13} {M14}\n";
			str += $"{M21} {M22} {M23} {M24}\n";
			str += $"{M31} {M32} {M33} {M34}\n";
			str += $"{M41} {M42} {M43} {M44}\n";
			return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(str.ToCharArray()));
		}
	}

	/// <summary>
	/// Gets a new XcMatrix instance from a hash key
	/// </summary>
	/// <param name="hash">Hash string key</param>
	public static XcMatrix FromHash(string hash) {
		List<float[]> values = [];
		hash = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(hash));
		var rows = hash.Split('\n').ToList().Where(i => !string.IsNullOrEmpty(i));
		foreach (var row in rows) {
			var dims = row.Split(' ');
			float.TryParse(dims[0], out var x);
			float.TryParse(dims[1], out var y);
			float.TryParse(dims[2], out var z);
			float.TryParse(dims[3], out var w);
			values.Add([x, y, z, w]);
		}

		if (values.Count != 4) {
			return Identity;
		}

		return new XcMatrix(values[0], values[1], values[2], values[3]);
	}

	/// <summary>
	/// Component-wise comparison with another matrix using a tolerance
	/// </summary>
	/// <param name="otherMatrix">Matrix to compare with</param>
	public bool Equals(XcMatrix otherMatrix) {
		if (GeomUtils.FloatEquals(M11, otherMatrix.M11) && GeomUtils.FloatEquals(M12, otherMatrix.M12) && GeomUtils.FloatEquals(M13, otherMatrix.M13) && GeomUtils.FloatEquals(M14, otherMatrix.M14) &&
			GeomUtils.FloatEquals(M21, otherMatrix.M21) && GeomUtils.FloatEquals(M22, otherMatrix.M22) && GeomUtils.FloatEquals(M23, otherMatrix.M23) && GeomUtils.FloatEquals(M24, otherMatrix.M24) &&
			GeomUtils.FloatEquals(M31, otherMatrix.M31) && GeomUtils.FloatEquals(M32, otherMatrix.M32) && GeomUtils.FloatEquals(M33, otherMatrix.M33) && GeomUtils.FloatEquals(M34, otherMatrix.M34) &&
			GeomUtils.FloatEquals(M41, otherMatrix.M41) && GeomUtils.FloatEquals(M42, otherMatrix.M42) && GeomUtils.FloatEquals(M43, otherMatrix.M43) && GeomUtils.FloatEquals(M44, otherMatrix.M44)) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Overriden Equals method of the Object class
	/// </summary>
	public override bool Equals(object? obj) {
		if (obj is XcMatrix) {
			XcMatrix matObj = (XcMatrix)obj;

			return Equals(matObj);
		}

		return false;
	}

	/// <summary>
	/// Overriden get hash code method of the Object Class
	/// </summary>
	public override int GetHashCode() {
		return ((((((((((((((
			M11.GetHashCode() * 397 ^ M12.GetHashCode()) * 397 ^ M13.GetHashCode()) * 397 ^ M14.GetHashCode()) * 397 ^
			M21.GetHashCode()) * 397 ^ M22.GetHashCode()) * 397 ^ M23.GetHashCode()) * 397 ^ M24.GetHashCode()) * 397 ^
			M31.GetHashCode()) * 397 ^ M32.GetHashCode()) * 397 ^ M33.GetHashCode()) * 397 ^ M34.GetHashCode()) * 397 ^
			M41.GetHashCode()) * 397 ^ M42.GetHashCode()) * 397 ^ M43.GetHashCode()) * 397 ^ M44.GetHashCode();
	}
}
