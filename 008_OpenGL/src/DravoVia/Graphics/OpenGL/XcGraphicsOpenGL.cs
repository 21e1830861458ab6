using System;
using System.Drawing;
using System.Windows;
using DravoVia.Geometry;
using OpenTK.Graphics.OpenGL;

namespace DravoVia.Graphics.OpenGL
{
    /// <summary>
    /// The OpenGL renderer behind IXcGraphics: XcGLControl owns the off-screen context and raises Render
    /// for each frame, SceneRenderer draws the active scene into it and the control copies the pixels
    /// into its WPF bitmap. Everything runs on the UI thread, where the context is current.
    /// </summary>
    public class XcGraphicsOpenGL : IXcGraphics
    {
        private XcGLControl _control;

        public XcScene ActiveScene { get; set; }

        /// <summary>
        /// Time between the last two frames the control asked for.
        /// </summary>
        public TimeSpan DeltaTime { get; private set; }

        public ulong FrameCount { get; private set; }

        public string GraphicsControlType
        {
            get { return nameof(XcGLControl); }
        }

        /// <summary>
        /// Creates the control and with it the GL context, so it must be called before anything is
        /// drawn.
        /// </summary>
        public object CreateGraphicsControl()
        {
            _control = new XcGLControl(new XcGLControlSettings());
            _control.Render += OnRender;
            _control.ResizeFinished += OnResizeFinished;
            return _control;
        }

        public void SetAntiAliasingMode(eAntialiasingMode mode)
        {
            SceneRenderer.PostProcessing.AntialiasingMode = mode;
        }

        /// <summary>
        /// Asks the control for a frame; it sizes its bitmap and raises Render, which draws.
        /// </summary>
        public void Draw()
        {
            _control?.Draw();
        }

        private void OnRender(TimeSpan delta)
        {
            if (ActiveScene == null)
            {
                return;
            }

            DeltaTime = delta;
            SceneRenderer.Draw(this);
            _control.Update();
            FrameCount++;
        }

        /// <summary>
        /// The scene camera and the antialiasing buffers follow the control's size. The event
        /// arguments can be null (the first frame sizes the control without a size change), so the
        /// size is read from the control.
        /// </summary>
        private void OnResizeFinished(SizeChangedEventArgs e)
        {
            int width = (int)_control.ActualWidth;
            int height = (int)_control.ActualHeight;
            ActiveScene?.ActiveCamera?.SetViewport(0, 0, width, height);
            SceneRenderer.PostProcessing.Resize(width, height);
        }

        public object GetScreenshot(bool includeAlpha)
        {
            return SceneRenderer.PostProcessing.GetScreenshot(includeAlpha);
        }

        /// <summary>
        /// Draws the scene once at the given size and reads it back; the camera and the antialiasing
        /// buffers get their size back afterwards. The FXAA scene buffer holds any size; in the other
        /// modes the picture is read from the window, which holds the control's size at most.
        /// </summary>
        public object RenderToBitmap(int width, int height, bool includeAlpha)
        {
            XcCamera camera = ActiveScene.ActiveCamera;
            int x = camera.XOffset, y = camera.YOffset, oldWidth = camera.PixelWidth, oldHeight = camera.PixelHeight;

            camera.SetViewport(0, 0, width, height);
            SceneRenderer.PostProcessing.Resize(width, height);
            SceneRenderer.Draw(this);
            Bitmap bitmap = SceneRenderer.PostProcessing.GetBackBuffer(width, height, includeAlpha)
                ?? SceneRenderer.PostProcessing.GetScreenshot(includeAlpha);

            camera.SetViewport(x, y, oldWidth, oldHeight);
            SceneRenderer.PostProcessing.Resize(oldWidth, oldHeight);
            return bitmap;
        }

        public string GetVendor()
        {
            return SceneRenderer.GLVendor;
        }

        public string GetRenderer()
        {
            return SceneRenderer.GLRenderer;
        }

        public string GetVersion()
        {
            return SceneRenderer.GLVersion;
        }

        /// <summary>
        /// Frees the GL objects of a geometry and of everything it holds; they are made again if it
        /// is drawn later.
        /// </summary>
        public void Dispose(XcGeometry geom)
        {
            if (geom.BuffersToDelete != null)
            {
                foreach (int buffer in geom.BuffersToDelete)
                {
                    if (buffer != -1)
                    {
                        GL.DeleteBuffer(buffer);
                    }
                }
                geom.BuffersToDelete = null;
            }

            if (geom is XcModel model)
            {
                foreach (XcMesh mesh in model.Meshes)
                {
                    Dispose(mesh);
                }
            }
            else if (geom is XcGeometryGroup group)
            {
                foreach (XcGeometry inner in group.Geometry)
                {
                    Dispose(inner);
                }
            }
            else if (geom is XcMesh mesh)
            {
                ReleaseTexture(mesh.MeshData);
                DeleteMeshBuffers(mesh.MeshData);
            }
            else if (geom is XcPoints points && points.VAOId > 0)
            {
                GL.DeleteVertexArray(points.VAOId);
                points.VAOId = -1;
            }
            else if (geom is XcTexts texts)
            {
                if (texts.VAOId > 0)
                {
                    GL.DeleteVertexArray(texts.VAOId);
                    texts.VAOId = -1;
                }
                if (texts.VisibilityTextureId != -1)
                {
                    TextureCache.Instance.ReleaseTexture(texts.VisibilityTextureId);
                    texts.VisibilityTextureId = -1;
                }
            }
        }

        /// <summary>
        /// Takes the texture off the mesh: the GL texture is released and the image and its
        /// coordinates dropped, so the mesh draws untextured, or with the next texture mapped onto it,
        /// from buffers made anew.
        /// </summary>
        public void DisposeTexture(XcMeshData meshData)
        {
            ReleaseTexture(meshData);
            DeleteMeshBuffers(meshData);
            meshData.BitmapImageBytes = null;
            meshData.TextureHash = null;
            meshData.TextureCoords = null;
        }

        private static void ReleaseTexture(XcMeshData meshData)
        {
            if (meshData.TextureId > 0)
            {
                TextureCache.Instance.ReleaseTexture(meshData.TextureId);
            }
            meshData.TextureId = -1;
        }

        private static void DeleteMeshBuffers(XcMeshData meshData)
        {
            if (meshData.VAOId > 0)
            {
                GL.DeleteVertexArray(meshData.VAOId);
            }
            foreach (int buffer in new[] { meshData.VertexBufferId, meshData.NormalBufferId, meshData.TextureCoordBufferId, meshData.EdgesBufferId })
            {
                if (buffer > 0)
                {
                    GL.DeleteBuffer(buffer);
                }
            }
            meshData.VAOId = -1;
            meshData.VertexBufferId = -1;
            meshData.NormalBufferId = -1;
            meshData.TextureCoordBufferId = -1;
            meshData.EdgesBufferId = -1;
        }
    }
}
