using System.IO;
using System.Reflection;
using DravoVia.Geometry;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace DravoVia.Graphics.OpenGL
{
    /// <summary>
    /// Conversions between the geometry types and OpenTK's, and reads of the current GL view state.
    /// XcMatrix and Matrix4 both treat vectors as rows, so elements copy across one to one.
    /// </summary>
    public static class MatrixHelper
    {
        public static Matrix4 ToOpenTKMatrix4(XcMatrix m)
        {
            return new Matrix4(
                m.M11, m.M12, m.M13, m.M14,
                m.M21, m.M22, m.M23, m.M24,
                m.M31, m.M32, m.M33, m.M34,
                m.M41, m.M42, m.M43, m.M44);
        }

        public static Matrix4 ToQMat4(XcMatrix m)
        {
            return ToOpenTKMatrix4(m);
        }

        public static Vector3 ToOpenTKVector(XcVector3 v)
        {
            return new Vector3(v.X, v.Y, v.Z);
        }

        public static Vector3 ToQVec3(XcVector3 v)
        {
            return ToOpenTKVector(v);
        }

        public static XcVector3 FromQVec3(Vector3 v)
        {
            return new XcVector3(v.X, v.Y, v.Z);
        }

        /// <summary>
        /// x, y, width and height of the current GL viewport.
        /// </summary>
        public static int[] GetViewport()
        {
            int[] viewport = new int[4];
            GL.GetInteger(GetPName.Viewport, viewport);
            return viewport;
        }

        /// <summary>
        /// The current fixed-function modelview matrix (world to view). GL returns it column by column,
        /// which is the row-vector Matrix4 element order.
        /// </summary>
        public static Matrix4 GetWorldViewMatrix()
        {
            float[] m = new float[16];
            GL.GetFloat(GetPName.ModelviewMatrix, m);
            return new Matrix4(
                m[0], m[1], m[2], m[3],
                m[4], m[5], m[6], m[7],
                m[8], m[9], m[10], m[11],
                m[12], m[13], m[14], m[15]);
        }

        /// <summary>
        /// The shader folder, Resources/Shaders beside this assembly, ending with a separator so that a
        /// file name can be appended.
        /// </summary>
        public static string GetShaderFolderPath()
        {
            return Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Resources", "Shaders") + Path.DirectorySeparatorChar;
        }
    }
}
