// Stand-in for OpenTK 4's OpenTK.Windowing.Common enums that XcGLControl and its settings name; NativeWindow
// (this folder) maps them onto OpenTK 2.0.0's window and context.
using System;

namespace OpenTK.Windowing.Common
{
    [Flags]
    public enum ContextFlags
    {
        Default = 0,
        // The context belongs to a window that is never shown.
        Offscreen = 1
    }

    public enum ContextProfile
    {
        // OpenTK 2.0.0 gives a compatibility profile for a context that is not forward-compatible.
        Compatibility
    }

    public enum WindowBorder
    {
        Hidden
    }
}
