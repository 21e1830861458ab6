/*
 * Builds a GL shader program from source files or strings, links it, and sets its uniforms.
 * CompileShader creates the program object on first use and attaches each shader that compiles.
 * Link then links the program and, on success, records the uniform and attribute locations. It
 * detaches and deletes the shader objects whether or not linking succeeded. Use makes the program
 * current and stores its handle in a static field shared by all instances, which most SetUniform
 * overloads compare against before writing. Uniform locations are looked up by GLSL name, with
 * arrays addressed as "name[0]" and struct members as "struct.field".
 */
using OpenTK.Graphics.OpenGL4;
using OpenTK;
using System.Collections.Generic;
using System;
using System.IO;
using System.Reflection;
using DravoVia.Geometry;

namespace DravoVia.Graphics.OpenGL
{
    public partial class ShaderProgram
    {
        /// <summary>
        /// Handle of the program last made current through Use, shared by every instance; it is -1
        /// until the first Use. The guarded SetUniform overloads throw unless it equals this
        /// instance's handle, because glUniform writes to whichever program is current.
        /// </summary>
        public static int ShaderHandleInUse = -1;

        /// <summary>
        /// GL program name; it stays 0 until the first CompileShader call creates it, and Dispose
        /// treats 0 as nothing to release.
        /// </summary>
        private int handle;
        /// <summary>
        /// Set only after a successful link; Link returns early once it is true, and Use and
        /// Validate refuse to run while it is false.
        /// </summary>
        private bool linked;
        /// <summary>
        /// Maps a file extension, dot included, to the shader stage for CompileShader(fileName).
        /// The lookup uses the default string comparer, so ".VERT" does not match ".vert".
        /// </summary>
        private Dictionary<string, ShaderType> types = new Dictionary<string, ShaderType>()
        {
            {".vs", ShaderType.VertexShader },
            {".vert", ShaderType.VertexShader },
            {".vsh", ShaderType.VertexShader },
            {".vertexshader", ShaderType.VertexShader },

            {".fs", ShaderType.FragmentShader },
            {".frag", ShaderType.FragmentShader },
            {".fsh", ShaderType.FragmentShader },
            {".fragmentshader", ShaderType.FragmentShader },

            {".gm", ShaderType.GeometryShader },
            {".geom", ShaderType.GeometryShader },
            {".gsh", ShaderType.GeometryShader },
            {".geometryshader", ShaderType.GeometryShader },

            {".tc", ShaderType.TessControlShader },
            {".tcs", ShaderType.TessControlShader },

            {".te", ShaderType.TessEvaluationShader },
            {".tes", ShaderType.TessEvaluationShader },

            {".cs", ShaderType.ComputeShader }
        };
        /// <summary>
        /// Locations keyed by the GLSL names the setters pass: plain names, "name[0]" for arrays,
        /// and "struct.field" or "struct[i].field" for struct members. The indexer throws
        /// KeyNotFoundException for a name that is not present.
        /// </summary>
        private Dictionary<string, int> uniformLocations = new Dictionary<string, int>();
        private Dictionary<string, int> attribLocations = new Dictionary<string, int>();
        private Dictionary<string, int> subroutineLocations = new Dictionary<string, int>();

        public ShaderProgram()
        {

        }

        /// <summary>
        /// Deletes any shaders still attached, then the program. After a successful Link the
        /// shaders are already gone, so only the program delete does any work.
        /// </summary>
        public void Dispose()
        {
            if (handle == 0)
            {
                return;
            }

            DetachAndDeleteShaderObjects();
            GL.DeleteProgram(handle);
        }

        public void DetachAndDeleteShaderObjects()
        {
            // The attached count is fetched first so the name buffer is exactly that size; with
            // zero shaders the array is empty and the loop does nothing.
            int numShaders = 0;
            GL.GetProgram(handle, GetProgramParameterName.AttachedShaders, out numShaders);
            int[] shaderNames = new int[numShaders];
            int count = 0;
            GL.GetAttachedShaders(handle, numShaders, out count, shaderNames);
            foreach (int shader in shaderNames)
            {
                // Detach comes before delete because deleting a shader that is still attached only
                // flags it for deletion; detaching first lets it be freed at once.
                GL.DetachShader(handle, shader);
                GL.DeleteShader(shader);
            }
        }

        public void CompileShader(string fileName)
        {
            // Path.GetExtension keeps the dot and only the last extension: "lit.frag" gives
            // ".frag", while "lit.frag.txt" gives ".txt" and throws below.
            string ext = Path.GetExtension(fileName);
            ShaderType type = ShaderType.VertexShader;

            if (types.ContainsKey(ext))
            {
                type = types[ext];
            }
            else
            {
                throw new Exception("No known type for extension: " + ext);
            }
            CompileShader(fileName, type);
        }

        public void CompileShader(string fileName, ShaderType type)
        {
            // Checked before the program is created, so a missing file leaves the handle
            // untouched.
            if (!File.Exists(fileName))
            {
                throw new Exception("Shader file: " + fileName + " does not exist!");
            }

            if (this.handle <= 0)
            {
                this.handle = GL.CreateProgram();

                if (this.handle == 0)
                {
                    throw new Exception("Failed to create the shader program.");
                }
            }

            string source = File.ReadAllText(fileName);
            CompileShader(source, type, fileName);
        }
        /// <summary>
        /// fileName is used only to prefix a compile error; when it is null or empty, the message
        /// holds just the info log.
        /// </summary>
        public void CompileShader(string source, ShaderType type, string fileName)
        {
            if (handle <= 0)
            {
                this.handle = GL.CreateProgram();

                if (handle == 0)
                {
                    throw new Exception("Failed to create the shader program.");
                }
            }

            int shaderHandle = GL.CreateShader(type);

            GL.ShaderSource(shaderHandle, source);
            GL.CompileShader(shaderHandle);

            // A compile status of 0 means failure. The message then becomes the file name, a
            // newline and the driver log, e.g. "sky.frag" followed by the error lines. Only a
            // shader that compiles reaches the attach below.
            GL.GetShader(shaderHandle, ShaderParameter.CompileStatus, out int compileStatus);

            if (compileStatus == 0)
            {
                string message;

                if (!string.IsNullOrEmpty(fileName))
                {
                    message = fileName + Environment.NewLine;
                }
                else
                {
                    message = "";
                }

                GL.GetShader(shaderHandle, ShaderParameter.InfoLogLength, out int infoLogLength);

                if (infoLogLength > 0)
                {
                    GL.GetShaderInfoLog(shaderHandle, out string infoLog);
                    message += infoLog;
                }

                throw new Exception(message);
            }

            // Attaching is all that happens here; linking waits for Link, so several stages can be
            // compiled first, in any order.
            GL.AttachShader(this.handle, shaderHandle);
        }
        /// <summary>
        /// Locations are recorded before linked is set. The shader objects are detached and deleted
        /// before any exception is thrown, so a failed link still leaves no shaders attached. Later
        /// CompileShader calls then attach fresh shaders to the same program for another Link.
        /// </summary>
        public void Link()
        {
            if (linked)
            {
                return;
            }

            if (this.handle <= 0)
            {
                throw new Exception("Shader program has not been compiled.");
            }

            GL.LinkProgram(this.handle);

            int linkStatus = 0;
            // Prefix for the failure exception; the driver log is appended only when it reports a
            // non-zero length.
            string message = "Program linking failed" + Environment.NewLine;

            GL.GetProgram(this.handle, GetProgramParameterName.LinkStatus, out linkStatus);

            if (linkStatus == 0)
            {
                int infoLogLength = 0;
                GL.GetProgram(this.handle, GetProgramParameterName.InfoLogLength, out infoLogLength);

                if (infoLogLength > 0)
                {
                    string infoLog;
                    int logLength = 0;
                    GL.GetProgramInfoLog(this.handle, out infoLog);
                    message += infoLog;
                }
            }
            else
            {
                FindUniformLocations();
                FindAttributeLocations();
                linked = true;
            }

            // Runs on both outcomes, since the program no longer needs its shader objects once
            // linking has been attempted.
            DetachAndDeleteShaderObjects();

            if (linkStatus == 0)
            {
                throw new Exception(message);
            }
        }
        /// <summary>
        /// Makes the program current in GL and records it in ShaderHandleInUse so that the guarded
        /// setters accept writes.
        /// </summary>
        public void Use()
        {
            if (handle <= 0 || !linked)
            {
                throw new Exception("Shader has not been linked");
            }

            GL.UseProgram(handle);
            ShaderHandleInUse = handle;
        }
        public int GetHandle()
        {
            return this.handle;
        }
        public bool IsLinked()
        {
            return linked;
        }
        /// <summary>
        /// Attribute bindings take effect at the next link, so call this after the first
        /// CompileShader, which creates the handle, and before Link.
        /// </summary>
        public void BindAttribLocation(int location, string name)
        {
            GL.BindAttribLocation(handle, location, name);
        }
        /// <summary>
        /// Same timing as BindAttribLocation: fragment output bindings apply at the next link.
        /// </summary>
        public void BindFragDataLocation(int location, string name)
        {
            GL.BindFragDataLocation(handle, location, name);
        }


        /// <summary>
        /// Writes three floats to the current program; a name missing from the map throws
        /// KeyNotFoundException after the guard passes.
        /// </summary>
        public void SetUniform(string name, float x, float y, float z)
        {
            if (handle != ShaderHandleInUse)
            {
                throw new Exception("Attempt to set uniform on non-active shader.");
            }
            GL.Uniform3(uniformLocations[name], x, y, z);
        }
        /// <summary>
        /// Passes doubles to Uniform3, the double-precision entry point, so the GLSL uniform has to
        /// be a dvec3.
        /// </summary>
        public void SetUniform(string name, double x, double y, double z)
        {
            if (handle != ShaderHandleInUse)
            {
                throw new Exception("Attempt to set uniform on non-active shader.");
            }
            GL.Uniform3(uniformLocations[name], x, y, z);
        }

        public void SetUniform(string name, Vector3 v)
        {
            if (handle != ShaderHandleInUse)
            {
                throw new Exception("Attempt to set uniform on non-active shader.");
            }
            // Forwards to the float overload, which repeats the active-shader check.
            this.SetUniform(name, v.X, v.Y, v.Z);
        }
        public void SetUniform(string name, XcVector3 v)
        {
            if (this.handle != ShaderHandleInUse)
            {
                throw new Exception("Attempt to set uniform on non-active shader.");
            }
            GL.Uniform3(uniformLocations[name], v.X, v.Y, v.Z);
        }

        public void SetUniform(string name, Vector4 v)
        {
            if (handle != ShaderHandleInUse)
            {
                throw new Exception("Attempt to set uniform on non-active shader.");
            }
            GL.Uniform4(uniformLocations[name], v.X, v.Y, v.Z, v.W);
        }

        /// <summary>
        /// Looks up the location of element "[0]"; the array is sent as floats, and there is no
        /// active-shader guard here.
        /// </summary>
        public void SetUniform(string name, Vector4[] val)
        {
            int loc = uniformLocations[name + "[0]"];
            // Packs the vectors flat at four floats each: two vectors give an array of 8 with
            // val[1] at indices 4 to 7, and Uniform4 receives a count of 2.
            float[] v = new float[val.Length * 4];
            for (int i = 0; i < val.Length; ++i)
            {
                v[i * 4] = val[i].X;
                v[i * 4 + 1] = val[i].Y;
                v[i * 4 + 2] = val[i].Z;
                v[i * 4 + 3] = val[i].W;
            }
            GL.Uniform4(loc, val.Length, v);
        }

        public void SetUniform(string name, XcColor color)
        {
            if (handle != ShaderHandleInUse)
            {
                throw new Exception("Attempt to set uniform on non-active shader.");

            }
            // Each channel is cast to float before the upload as a vec4.
            GL.Uniform4(this.uniformLocations[name], (float)color.DR, (float)color.DG, (float)color.DB, (float)color.DA);
        }

        public void SetUniform(string name, Vector2 v)
        {
            if (handle != ShaderHandleInUse)
            {
                throw new Exception("Attempt to set uniform on non-active shader.");
            }
            GL.Uniform2(this.uniformLocations[name], v.X, v.Y);
        }
        public void SetUniform(string name, Matrix4 m)
        {
            if (handle != ShaderHandleInUse)
            {
                throw new Exception("Attempt to set uniform on non-active shader.");
            }
            // transpose is false, so the matrix is sent in its stored element order.
            GL.UniformMatrix4(this.uniformLocations[name], false, ref m);
        }
        public void SetUniform(string name, Matrix3 m)
        {
            GL.UniformMatrix3(this.uniformLocations[name], false, ref m);
        }

        public void SetUniform(string name, float val)
        {
            if (handle != ShaderHandleInUse)
            {
                throw new Exception("Attempt to set uniform on non-active shader.");
            }
            GL.Uniform1(this.uniformLocations[name], val);
        }

        public void SetUniform(string name, float[] val)
        {
            // Uploads the whole array starting at element [0], with the array length as the count.
            GL.Uniform1(this.uniformLocations[name + "[0]"], val.Length, val);
        }

        public void SetUniform(string name, int val)
        {
            if (handle != ShaderHandleInUse)
            {
                throw new Exception("Attempt to set uniform on non-active shader.");
            }
            GL.Uniform1(this.uniformLocations[name], val);
        }

        public void SetUniform(string name, bool val)
        {
            if (handle != ShaderHandleInUse)
            {
                throw new Exception("Attempt to set uniform on non-active shader.");
            }
            int loc = this.uniformLocations[name];
            // Convert.ToInt32 turns true into 1 and false into 0, the int form that Uniform1
            // accepts for a GLSL bool.
            int v = Convert.ToInt32(val);
            GL.Uniform1(loc, v);
        }

        public void SetUniform(string name, bool[] val)
        {
            int loc = uniformLocations[name + "[0]"];
            // Each bool becomes 0 or 1, so the array can go through the int Uniform1 upload
            // starting at "name[0]".
            int[] v = new int[val.Length];
            for (int i = 0; i < val.Length; ++i)
            {
                v[i] = Convert.ToInt32(val[i]);
            }

            GL.Uniform1(loc, val.Length, v);
        }

        /// <summary>
        /// Arrays recurse per element with an indexed name, so element 1 of "lights" becomes
        /// "lights[1]". Any other value sends each field returned by GetFields() through
        /// SetStructField, giving keys such as "lights[1].color". GetFields() with no flags returns
        /// public fields, static ones included, and no properties. A field of a type that
        /// SetStructField does not handle throws there.
        /// </summary>
        public void SetStructUniform(string name, object stru)
        {
            Type t = stru.GetType();

            if (t.IsArray)
            {
                int index = 0;
                foreach (object o in (Array)stru)
                {
                    SetStructUniform(name + "[" + index.ToString() + "]", o);
                    index++;
                }
            }
            else
            {
                foreach (FieldInfo fi in t.GetFields())
                {
                    String fieldName = fi.Name;
                    object v = fi.GetValue(stru);
                    SetStructField(name, fieldName, v);
                }
            }
        }

        public void SetStructUniform( string name, object[] structs)
        {

        }

        /// <summary>
        /// Chooses the upload by the value's runtime type: ints go through Uniform1 as int, bools
        /// as 0 or 1, and matrices untransposed. There is no active-shader check, so the target
        /// program must already be current.
        /// </summary>
        public void SetStructField(string structName, string fieldName, object value)
        {
            int loc = this.uniformLocations[structName + "." + fieldName];
            if (value is float)
            {
                float val = (float)value;
                GL.Uniform1(loc, val);
            }
            else if (value is Int32)
            {
                Int32 val = (Int32)value;
                GL.Uniform1(loc, val);
            }
            else if (value is bool)
            {
                bool val = (bool)value;
                GL.Uniform1(loc, (val ? 1 : 0));
            }
            else if (value is Vector2)
            {
                Vector2 val = (Vector2)value;
                GL.Uniform2(loc, val);
            }
            else if (value is Vector3)
            {
                Vector3 val = (Vector3)value;
                GL.Uniform3(loc, val);
            }
            else if (value is XcVector3)
            {
                XcVector3 val = (XcVector3)value;
                GL.Uniform3(loc, val.X, val.Y, val.Z);
            }
            else if (value is Vector4)
            {
                Vector4 val = (Vector4)value;
                GL.Uniform4(loc, val);
            }
            else if (value is XcColor)
            {
                XcColor val = (XcColor)value;
                GL.Uniform4(loc, (float)val.DR, (float)val.DG, (float)val.DB, (float)val.DA);
            }
            else if (value is Matrix4)
            {
                Matrix4 val = (Matrix4)value;
                GL.UniformMatrix4(loc, false, ref val);
            }
            else if (value is Matrix3)
            {
                Matrix3 val = (Matrix3)value;
                GL.UniformMatrix3(loc, false, ref val);
            }
            else
            {
                throw new Exception("Unsupported value type for SetUniform: ");
            }
        }

        /// <summary>
        /// Reads the location recorded at link time; a name absent from the map throws
        /// KeyNotFoundException.
        /// </summary>
        public int GetAttributeLocation(string name)
        {
            return this.attribLocations[name];
        }

        /// <summary>
        /// Maps a uniform type code to its GLSL spelling. Any type not listed, such as a sampler
        /// other than sampler2D, returns "?".
        /// </summary>
        public string GetTypeString(int type)
        {
            switch (type)
            {
                case ((int)ActiveUniformType.Float):
                    return "float";
                case ((int)ActiveUniformType.FloatVec2):
                    return "vec2";
                case ((int)ActiveUniformType.FloatVec3):
                    return "vec3";
                case ((int)ActiveUniformType.FloatVec4):
                    return "vec4";
                case ((int)ActiveUniformType.Double):
                    return "double";
                case ((int)ActiveUniformType.Int):
                    return "int";
                case ((int)ActiveUniformType.UnsignedInt):
                    return "uint";
                case ((int)ActiveUniformType.Bool):
                    return "bool";
                case ((int)ActiveUniformType.FloatMat2):
                    return "mat2";
                case ((int)ActiveUniformType.FloatMat3):
                    return "mat3";
                case ((int)ActiveUniformType.FloatMat4):
                    return "mat4";
                case ((int)ActiveUniformType.Sampler2D):
                    return "sampler2D";
                default:
                    return "?";
            }
        }

        /// <summary>
        /// Asks the driver whether the program can run in the current GL state, so the result
        /// depends on what is bound when it is called. On failure the log follows "Error: ", and it
        /// stays empty when the driver reports no log.
        /// </summary>
        public void Validate()
        {
            if (!IsLinked())
            {
                throw new Exception("Program is not linked");
            }

            GL.ValidateProgram(handle);
            int status;

            GL.GetProgram(handle, GetProgramParameterName.ValidateStatus, out status);
            if (status == 0)
            {
                int length = 0;
                string logString = string.Empty;
                GL.GetProgram(handle, GetProgramParameterName.InfoLogLength, out length);
                if (length > 0)
                {
                    int written = 0;
                    GL.GetProgramInfoLog(handle, out logString);
                }
                throw new Exception("Program failed to validate" + Environment.NewLine + "Error: " + logString);
            }
        }

    }
}
