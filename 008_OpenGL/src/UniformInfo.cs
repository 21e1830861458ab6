/*
 * Record of one active uniform: size, type, name, and location.
 */
using System;
using OpenTK.Graphics.OpenGL;

class UniformInfo
{
    public int Size;
    public ActiveUniformType Type;
    public string Name = string.Empty;
    public int Location = -1;
}
