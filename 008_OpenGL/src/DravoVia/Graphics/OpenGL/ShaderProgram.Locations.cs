using OpenTK.Graphics.OpenGL;

namespace DravoVia.Graphics.OpenGL
{
    public partial class ShaderProgram
    {
        /// <summary>
        /// Records the location of every active uniform under the name GL reports: "name", "name[0]"
        /// for the first element of an array, "name.field" and "name[2].field" for struct members. A
        /// uniform the compiler dropped as unused is not active and so is not recorded.
        /// </summary>
        private void FindUniformLocations()
        {
            uniformLocations.Clear();
            GL.GetProgram(handle, GetProgramParameterName.ActiveUniforms, out int count);
            for (int i = 0; i < count; i++)
            {
                UniformInfo info = new UniformInfo();
                info.Name = GL.GetActiveUniform(handle, i, out info.Size, out info.Type);
                info.Location = GL.GetUniformLocation(handle, info.Name);
                uniformLocations[info.Name] = info.Location;
            }
        }

        /// <summary>
        /// Records the location of every active vertex attribute, including those bound with
        /// BindAttribLocation before the link.
        /// </summary>
        private void FindAttributeLocations()
        {
            attribLocations.Clear();
            GL.GetProgram(handle, GetProgramParameterName.ActiveAttributes, out int count);
            for (int i = 0; i < count; i++)
            {
                string name = GL.GetActiveAttrib(handle, i, out int size, out ActiveAttribType type);
                attribLocations[name] = GL.GetAttribLocation(handle, name);
            }
        }
    }
}
