/*
 * Declares a renderer contract that holds the active scene, reports frame timing and driver
 * strings, creates an untyped host control, draws frames, captures images, and disposes geometry
 * or mesh textures.
 */
using System;

namespace DravoVia.Geometry
{
    public interface IXcGraphics
    {
        XcScene ActiveScene { get; set; }

        TimeSpan DeltaTime { get; }
        ulong FrameCount { get; }
        string GraphicsControlType { get; }

        object CreateGraphicsControl();
        void SetAntiAliasingMode (eAntialiasingMode mode);

        void Draw();
        object GetScreenshot(bool includeAlpha);
        object RenderToBitmap(int width, int height, bool includeAlpha);

        string GetVendor();
        string GetRenderer();
        string GetVersion();
        void Dispose(XcGeometry geom);
        void DisposeTexture(XcMeshData meshData);
    }
}
