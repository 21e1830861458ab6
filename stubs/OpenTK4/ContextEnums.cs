// Stand-in for OpenTK 4's OpenTK.Windowing.Common enums that XcGLControl and its settings name; NativeWindow
// (this folder) maps them onto OpenTK 2.0.0's GraphicsContextFlags and WindowBorder.
using System;

namespace OpenTK.Windowing.Common
{
    [Flags]
    public enum ContextFlags
    {
        Default = 0,
        Debug = 1,
        ForwardCompatible = 2,
        // The context belongs to a window that is never shown.
        Offscreen = 4
    }

    public enum ContextProfile
    {
        Any,
        Compatibility,
        // OpenTK 2.0.0 asks for a core profile through a forward-compatible context.
        Core
    }

    public enum WindowBorder
    {
        Resizable,
        Fixed,
        Hidden
    }
}
