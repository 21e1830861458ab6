// Stand-in for OpenTK 4's OpenTK.Windowing.Desktop.NativeWindow and NativeWindowSettings: a window of
// OpenTK 2.0.0 with an OpenGL context of the asked version, made current and loaded on creation, as
// OpenTK 4 does. XcGLControl renders into it off-screen and reads the pixels back.
namespace OpenTK.Windowing.Desktop
{
    // Inside the namespace, so that WindowBorder names this folder's enum and not OpenTK 2.0.0's
    // OpenTK.WindowBorder of the enclosing namespace.
    using System;
    using OpenTK.Graphics;
    using OpenTK.Mathematics;
    using OpenTK.Windowing.Common;

    public class NativeWindowSettings
    {
        // A hidden window never takes focus; a shown one is left to the system.
        public bool StartFocused { get; set; }
        public bool StartVisible { get; set; }
        public int NumberOfSamples { get; set; }
        public Version APIVersion { get; set; }
        public ContextFlags Flags { get; set; }
        // The one profile there is (compatibility) is what OpenTK 2.0.0 gives by default.
        public ContextProfile Profile { get; set; }
        public WindowBorder WindowBorder { get; set; }
        public Vector2i ClientSize { get; set; }
    }

    public class NativeWindow
    {
        private readonly OpenTK.NativeWindow _window;
        // Held for the window's life: a context that is no longer referenced is destroyed when collected.
        private readonly IGraphicsContext _context;

        public NativeWindow(NativeWindowSettings settings)
        {
            GraphicsMode mode = new GraphicsMode(new ColorFormat(32), 24, 8, settings.NumberOfSamples);
            _window = new OpenTK.NativeWindow(settings.ClientSize.X, settings.ClientSize.Y, string.Empty,
                GameWindowFlags.Default, mode, DisplayDevice.Default);
            _window.WindowBorder = (OpenTK.WindowBorder)Enum.Parse(typeof(OpenTK.WindowBorder), settings.WindowBorder.ToString());
            // An off-screen window stays hidden, so it never takes focus either.
            _window.Visible = settings.StartVisible && (settings.Flags & ContextFlags.Offscreen) == 0;

            _context = new GraphicsContext(mode, _window.WindowInfo, settings.APIVersion.Major, settings.APIVersion.Minor,
                GraphicsContextFlags.Default);
            _context.MakeCurrent(_window.WindowInfo);
            _context.LoadAll();
        }

        public Vector2i Size
        {
            set { _window.ClientSize = new System.Drawing.Size(value.X, value.Y); }
        }
    }
}
