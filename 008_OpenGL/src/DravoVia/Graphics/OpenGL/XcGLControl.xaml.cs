/*
 * Hosts OpenGL rendering in a WPF control through a hidden, unfocused OpenTK window with an
 * offscreen context, and shows the frames in an image through a WriteableBitmap. Each WPF render
 * pass calls Draw, which resizes the window and bitmap when the control's integer size differs,
 * then raises Render with the time since the previous draw. Update copies the current GL
 * framebuffer into the bitmap, so it belongs after drawing. While a resize is in progress, drawing
 * is suppressed and the image blurred until a timer signals that resizing has stopped.
 */
namespace DravoVia.Graphics.OpenGL;

using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using OpenTK.Graphics.OpenGL;
using OpenTK.Mathematics;
using OpenTK.Windowing.Common;
using OpenTK.Windowing.Desktop;

using GLPixelFormat = OpenTK.Graphics.OpenGL.PixelFormat;

public partial class XcGLControl : UserControl
{
    private const bool ClearResizedRegions = true;

    // Resize support

    public event Action<TimeSpan>? Render;
    public event Action<SizeChangedEventArgs>? ResizeFinished;

    private readonly System.Timers.Timer _resizeTimer = new();
    /// <summary>
    /// Captures the dispatcher of the constructing thread, which the timer callback uses to get
    /// back to it.
    /// </summary>
    private Dispatcher _uiThreadDispatcher = Dispatcher.CurrentDispatcher;

    private readonly Stopwatch _stopwatch = Stopwatch.StartNew();
    private WriteableBitmap? _bitmap;
    private readonly XcGLControlSettings _settings;
    private TimeSpan _previousElapsed;
    private NativeWindow? _window;

    private SizeChangedEventArgs? _lastSizeChangedArgs;
    private readonly BlurEffect _blurEffect = new();
    /// <summary>
    /// Set from a size change until the timer's handler runs; while set, Draw returns before
    /// raising Render.
    /// </summary>
    private bool _isVisibleChanged = false;
    
    public XcGLControl(XcGLControlSettings settings)
    {
        InitializeComponent();

        SizeChanged += OnSizeChanged;
        _settings = settings;
        CreateWindow(640, 480);
        // A 1x1 placeholder: the first Draw sees a size mismatch and replaces it with a bitmap of
        // the control's size.
        _bitmap = new WriteableBitmap(1, 1, 96, 96, PixelFormats.Bgr24, null);
        image.Source = _bitmap;

        _resizeTimer.Interval = 200; // Fire the timer 200ms after the user stops resizing
        _resizeTimer.Elapsed += OnResizeTimerElapsed;

        _blurEffect.Radius = 20;
    }

    private void OnSizeChanged(object sender, SizeChangedEventArgs e)
    {
        if (!IsLoaded)
        {
            return;
        }

        // Stop then Start restarts the interval, so the timer fires only 200 ms after the last
        // size change; changes every 50 ms keep postponing it.
        _resizeTimer.Stop();
        _resizeTimer.Start();

        _lastSizeChangedArgs = e;

        image.Effect = _blurEffect;
        image.Stretch = Stretch.None;
        
        _isVisibleChanged = true;
    }
    
    private void OnResizeTimerElapsed(object? sender, System.Timers.ElapsedEventArgs e)
    {
        // Elapsed is raised on a thread-pool thread, so the work is marshalled onto the UI thread
        // before touching the image.
        _uiThreadDispatcher?.Invoke(OnResizeFinished);
    }

    protected override void OnRender(DrawingContext drawingContext)
    {
        Draw();
    }

    public void Draw()
    {
        if (_bitmap == null)
            return;

        if (ActualWidth == 0)
            return;

        if (_isVisibleChanged)
            return;
        
        // WPF internally uses floats for control sizes, so comparing to ints can fail...
        if (ClearResizedRegions && ((int) ActualWidth != (int) _bitmap.Width || (int)ActualHeight != (int) _bitmap.Height))
        {
            // The window is resized so its framebuffer matches the bitmap that Update reads into.
            _window!.Size = new Vector2i((int)ActualWidth, (int)ActualHeight);
            _bitmap = new WriteableBitmap((int)ActualWidth, (int)ActualHeight, 96, 96, PixelFormats.Bgr24, null);
            image.Source = _bitmap;
            ResizeFinished?.Invoke(_lastSizeChangedArgs!);
        }

        var elapsed = _stopwatch.Elapsed;
        
        var delta = elapsed - _previousElapsed;
        _previousElapsed = elapsed;
        Render?.Invoke(delta);
    }

    public void Update()
    {
        _bitmap!.Lock();
        // Reads three bytes per pixel in BGR order straight into the back buffer, relying on the
        // control size matching the bitmap set in Draw.
        GL.ReadPixels(0, 0, (int)ActualWidth, (int)ActualHeight, GLPixelFormat.Bgr, PixelType.UnsignedByte, _bitmap.BackBuffer);
        _bitmap.AddDirtyRect(new Int32Rect(0, 0, (int)_bitmap.Width, (int)_bitmap.Height));
        _bitmap.Unlock();
    }

    private void CreateWindow(int windowWidth, int windowHeight)
    {
        var nativeWindowSettings = new NativeWindowSettings
        {
            // Make the window invisible here to stop it from stealing focus
            StartFocused = false,
            StartVisible = false,
            NumberOfSamples = 0,
        
            // Force the creation of an OpenGL context.
            APIVersion = new Version(_settings.MajorVersion, _settings.MinorVersion),
            Flags = ContextFlags.Offscreen | _settings.ContextFlags,
            Profile = _settings.Profile,
        
            // Create an invisible window too
            WindowBorder = WindowBorder.Hidden,
        
            // Set window size
            ClientSize = new Vector2i(windowWidth, windowHeight)
        };
        
        _window = new NativeWindow(nativeWindowSettings);
    }

    private void OnResizeFinished()
    {
        _resizeTimer.Stop();
        this._isVisibleChanged = false;

        image.Effect = null;
        image.Stretch = Stretch.None;

        ResizeFinished?.Invoke(_lastSizeChangedArgs!);
        // Triggers OnRender, which calls Draw now that the flag is cleared.
        InvalidateVisual();
    }
}
