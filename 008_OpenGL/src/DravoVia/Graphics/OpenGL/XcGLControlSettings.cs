namespace DravoVia.Graphics.OpenGL;

using OpenTK.Windowing.Common;

/// <summary>
/// The OpenGL context XcGLControl asks for. The renderer mixes the fixed-function pipeline (Begin/End,
/// matrix stacks, client arrays) with shaders and direct-state-access texture calls, so it needs a
/// compatibility profile of version 4.5.
/// </summary>
public class XcGLControlSettings
{
    public int MajorVersion { get; set; } = 4;
    public int MinorVersion { get; set; } = 5;
    public ContextFlags ContextFlags { get; set; } = ContextFlags.Default;
    public ContextProfile Profile { get; set; } = ContextProfile.Compatibility;
}
