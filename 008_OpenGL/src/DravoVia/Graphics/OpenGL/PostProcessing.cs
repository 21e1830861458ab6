/*
 * Renders a scene into an offscreen OpenGL framebuffer chosen by the antialiasing mode, then
 * brings the result back onto the framebuffer that was bound before rendering. A caller wraps
 * scene drawing in PreRender and PostRender. PreRender records the current draw framebuffer and
 * binds a target it creates on first use: viewport-sized for FXAA, twice the camera size for super
 * sampling, or 8-sample for multisampling. PostRender rebinds the recorded framebuffer, then
 * either draws a full-screen quad through a shader or blits and resolves the multisampled image.
 * Resize reallocates the storage of a target that already exists, and changing the mode deletes
 * every target so the next PreRender builds the right one. The screenshot methods read pixels into
 * a bitmap and rely on the framebuffer id recorded by PreRender or GetBackBuffer.
 */
using OpenTK.Graphics.OpenGL;
using OpenTK;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using DravoVia.Geometry;
using PixelFormat = OpenTK.Graphics.OpenGL.PixelFormat;

namespace DravoVia.Graphics.OpenGL
{
    /// <summary>
    /// Class to handle the post processing step of the 3D renderer.
    /// Encapsulates the antialiasing of a scene into a single class to re-use
    /// between renderers.
    /// </summary>
    public class PostProcessing
    {
        /// <summary>
        /// Scale applied to each camera dimension for the super sampling target. The product is
        /// truncated to int, so an 800x600 camera gets a 1600x1200 target.
        /// </summary>
        public const float SUPER_SAMPLE_MULTIPLIER = 2f;

        #region Private Properties

        /// <summary>
        /// Each program is built the first time its draw method runs and kept for the life of the
        /// instance; ClearAntialiasingData does not touch them.
        /// </summary>
        private ShaderProgram _FXAAProgram;
        private ShaderProgram _QuadProgram;

        // OpenTK's screen size for rendering
        private int _TextureID = -1;
        private int _RenderBufferID = -1;
        /// <summary>
        /// _FramebufferID acts as the flag for this whole set: every create, resize and delete
        /// branch tests it, and -1 means the texture, renderbuffer and framebuffer do not exist.
        /// </summary>
        private int _FramebufferID = -1;

        // 2x internal screen size for rendering
        private int _InternalTextureID = -1;
        private int _InternalRenderBufferID = -1;
        /// <summary>
        /// The internal set is tested through _InternalFramebufferID in the same way, with -1
        /// meaning not created.
        /// </summary>
        private int _InternalFramebufferID = -1;

        // Multisampled screen size for blit copy
        private int _MultiSampledTextureID = -1;
        private int _MultiSampledRenderBufferID = -1;
        /// <summary>
        /// The multisampled set is tested through _MultiSampledFramebufferID, with -1 meaning not
        /// created.
        /// </summary>
        private int _MultiSampledFramebufferID = -1;

        /// <summary>
        /// Shared by both quad-drawing paths, created once and never deleted here.
        /// </summary>
        private int _QuadVBO = -1;
        /// <summary>
        /// Holds the framebuffer that was bound for drawing when PreRender or GetBackBuffer ran,
        /// where 0 is the default window framebuffer. -1 means nothing was recorded, which makes
        /// PostRender and GetScreenshot return without doing anything.
        /// </summary>
        private int _PreRenderBufferID = -1;

        private eAntialiasingMode _antialiasingMode = eAntialiasingMode.MultisampledSuperSampling;
        /// <summary>
        /// These two values are read on every FXAA draw and sent as uniforms, so changes take
        /// effect on the next frame without rebuilding anything.
        /// </summary>
        private int _fxaaIterations = 2;
        private float _fxaaSubpixelQuality = 0.6f;

        #endregion

        #region Public Properties

        public eAntialiasingMode AntialiasingMode
        {
            get { return _antialiasingMode; }
            // Only this assembly can change the mode. The setter deletes every offscreen target,
            // so the next PreRender creates only those the new mode needs; this needs the GL
            // context current on the calling thread.
            internal set
            {
                _antialiasingMode = value;
                ClearAntialiasingData();
            }
        }
        
        public int FxaaIterations
        {
            get { return _fxaaIterations; }
            set { _fxaaIterations = value; }
        }
        
        public float FxaaSubpixelQuality
        {
            get { return _fxaaSubpixelQuality; }
            set { _fxaaSubpixelQuality = value; }
        }

        #endregion

        #region Constructors

        public PostProcessing()
        {
        }

        #endregion

        /// <summary>
        /// Configuration method to update OpenGL state before the scene is
        /// rendered
        /// </summary>
        /// <param name="camera">The camera being used to rended the scene</param>
        public void PreRender(XcCamera camera)
        {
            // With no antialiasing the scene draws straight into whatever framebuffer is bound,
            // and _PreRenderBufferID is left as it was.
            if (AntialiasingMode == eAntialiasingMode.None)
            {
                return;
            }

            // Get the OpenGL default framebuffer binding
            _PreRenderBufferID = GL.GetInteger(GetPName.DrawFramebufferBinding);

            // bind the new framebuffer that we control, we are going to rendering a texture 
            // of the current scene instead of rendering it to the screen directly
            if (AntialiasingMode == eAntialiasingMode.FastApproximateAntialiasing)
            {
                // Created at the current viewport size on first use; later size changes must come
                // through Resize, because this branch is skipped once the id is set.
                if (_FramebufferID < 0)
                {
                    CreateSceneFramebuffer();
                }

                GL.BindFramebuffer(FramebufferTarget.Framebuffer, _FramebufferID);
            }
            else if (AntialiasingMode == eAntialiasingMode.SuperSampling)
            {
                if (_InternalFramebufferID < 0)
                {
                    // Sized from the camera, not the viewport; for example a 1024x768 camera gives
                    // a 2048x1536 target.
                    int internalWidth = (int)(camera.PixelWidth * SUPER_SAMPLE_MULTIPLIER);
                    int internalHeight = (int)(camera.PixelHeight * SUPER_SAMPLE_MULTIPLIER);
                    CreateInternalSceneFramebuffer(internalWidth, internalHeight);
                }

                GL.BindFramebuffer(FramebufferTarget.Framebuffer, _InternalFramebufferID);
            }
            else if (AntialiasingMode == eAntialiasingMode.MultisampledSuperSampling)
            {
                if (_MultiSampledFramebufferID < 0)
                {
                    // Creates a render target the size of the viewport, with 8x multisampling
                    CreateMultiSampledSceneFramebuffer();
                }

                GL.BindFramebuffer(FramebufferTarget.Framebuffer, _MultiSampledFramebufferID);
            }
        }

        /// <summary>
        /// Take the rendered scene and draw it to an OpenGL quad so that we can
        /// perform antialiasing, apply shaders, take a screenshot, etc.
        /// </summary>
        /// <param name="camera">The camera being used to render the scene</param>
        public void PostRender(XcCamera camera)
        {
            if (AntialiasingMode == eAntialiasingMode.None)
            {
                return;
            }

            // If no framebuffer was ever recorded there is nothing to restore, so the frame is
            // left undrawn rather than guessing a target.
            if (_PreRenderBufferID < 0)
            {
                return;
            }

            // Restore the OpenGL rendering to the previous framebuffer
            GL.BindFramebuffer(FramebufferTarget.Framebuffer, _PreRenderBufferID);

            // Get the screen size
            int[] viewport = GetCurrentViewport();
            // The viewport array is ordered x, y, width, height, so elements 2 and 3 are the size.
            int viewWidth = viewport[2];
            int viewHeight = viewport[3];

            if (AntialiasingMode == eAntialiasingMode.FastApproximateAntialiasing)
            {
                // copy the OpenTK view port pixels to the FBO - and render with shader
                DrawFrame_FXAA(viewWidth, viewHeight);
            }
            else if (AntialiasingMode == eAntialiasingMode.SuperSampling)
            {
                // The internal texture is twice the camera size. Setting the viewport to the
                // camera size makes the quad cover the real output, and the linear-filtered
                // texture is sampled down to that size.
                GL.Viewport(0, 0, camera.PixelWidth, camera.PixelHeight);
                DrawFrame_InternalFBO();
            }
            else if (AntialiasingMode == eAntialiasingMode.MultisampledSuperSampling)
            {
                // The Framebuffer target used above set both the read and draw bindings. Here only
                // the read side switches to the multisampled target, so the blit resolves its
                // samples into the recorded framebuffer. Source and destination rectangles are
                // equal, which a multisample resolve blit requires.
                GL.BindFramebuffer(FramebufferTarget.ReadFramebuffer, _MultiSampledFramebufferID);
                GL.BlitFramebuffer(0, 0, viewWidth, viewHeight, 0, 0,
                    viewWidth, viewHeight, ClearBufferMask.ColorBufferBit, BlitFramebufferFilter.Nearest);

                // Restores the read binding so later reads, such as GetScreenshot, see the
                // resolved image rather than the multisampled one.
                GL.BindFramebuffer(FramebufferTarget.ReadFramebuffer, _PreRenderBufferID);
            }
        }

        private void DrawFrame_InternalFBO()
        {
            // The quad buffer and program are built on first use, so the first super sampled frame
            // also pays for shader compilation.
            if (_QuadVBO < 0)
            {
                CreateQuadVBO();
            }

            if (_QuadProgram == null)
            {
                CreateQuadProgram();
            }

            // The quad covers the whole viewport, so this red clear only shows where the quad does
            // not draw.
            GL.ClearColor(1, 0, 0, 1);
            GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);

            // Use my shader
            _QuadProgram.Use();

            // Set texture variable in shader
            GL.BindTexture(TextureTarget.Texture2D, _InternalTextureID);
            // The sampler uniform is set to texture unit 0, so the texture bound just above must
            // be on unit 0.
            _QuadProgram.SetUniform(StringResources.LookupString(29147), 0);

            // Bind TexCoords
            int texCoordLocation = _QuadProgram.GetAttributeLocation(StringResources.LookupString(28829));
            // The attribute reads two floats per vertex from the quad buffer and is disabled again
            // after the draw.
            GL.EnableVertexAttribArray(texCoordLocation);

            // Bind _VBO and draw square (triangle strip)
            GL.BindBuffer(BufferTarget.ArrayBuffer, _QuadVBO);
            // Stride 0 means tightly packed pairs. The four vertices (-1,-1), (1,-1), (-1,1),
            // (1,1) drawn as a strip form two triangles that fill clip space.
            GL.VertexAttribPointer(texCoordLocation, 2, VertexAttribPointerType.Float, false, 0, 0);
            GL.DrawArrays(PrimitiveType.TriangleStrip, 0, 4);

            // Reset state
            GL.DisableVertexAttribArray(texCoordLocation);
            // Unbinding the buffer and program returns GL to a neutral state. The static
            // ShaderHandleInUse is reset so it matches the GL.UseProgram(0) call.
            GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
            GL.UseProgram(0);
            ShaderProgram.ShaderHandleInUse = 0;
        }

        /// <summary>
        /// Perform a post render operation that computes FXAA antialiasing in
        /// the scene and draws the updated scene.
        /// </summary>
        private void DrawFrame_FXAA(int windowWidth, int windowHeight)
        {
            // Lazy creation works as in DrawFrame_InternalFBO; the quad buffer is shared, so
            // whichever path runs first creates it.
            if (_QuadVBO < 0)
            {
                CreateQuadVBO();
            }

            if (_FXAAProgram == null)
            {
                CreateFXAAProgram();
            }

            GL.ClearColor(0, 0, 0, 1);
            GL.Clear(ClearBufferMask.ColorBufferBit |ClearBufferMask.DepthBufferBit);



            // One-pixel step in texture coordinates, sent to the shader as a Vector2. A 1920x1080
            // window gives about (0.00052, 0.00093); a zero size would give infinity.
            float normalizedWidth = 1 / (float)windowWidth;
            float normalizedHeight = 1 / (float)windowHeight;

            // Use my shader
            _FXAAProgram.Use();

            // The FXAA path samples _TextureID, the colour attachment that PreRender bound for the
            // scene.
            GL.BindTexture(TextureTarget.Texture2D, _TextureID);
            _FXAAProgram.SetUniform(StringResources.LookupString(29657), 0);

            _FXAAProgram.SetUniform(StringResources.LookupString(29643), FxaaIterations);
            _FXAAProgram.SetUniform(StringResources.LookupString(29632), FxaaSubpixelQuality);
            _FXAAProgram.SetUniform(StringResources.LookupString(29616), new Vector2(normalizedWidth, normalizedHeight));

            GL.Color4(1, 0, 0, 1.0); // we need to change some states

            // The attribute location is looked up by name each time it is used; all three lookups
            // name the same attribute.
            GL.EnableVertexAttribArray(_FXAAProgram.GetAttributeLocation(StringResources.LookupString(29598)));
            GL.BindBuffer(BufferTarget.ArrayBuffer, _QuadVBO);
            GL.VertexAttribPointer(_FXAAProgram.GetAttributeLocation(StringResources.LookupString(29598)), 2, VertexAttribPointerType.Float, false, 0, 0);
            GL.DrawArrays(PrimitiveType.TriangleStrip, 0, 4);
            GL.DisableVertexAttribArray(_FXAAProgram.GetAttributeLocation(StringResources.LookupString(29598)));

            // Resets the same state as the super sampling path, so the next shader use starts from
            // program 0.
            GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
            GL.UseProgram(0);
            ShaderProgram.ShaderHandleInUse = 0;
        }

        /// <summary>
        /// Reallocates storage only for the active mode's target, and only if it exists; if it does
        /// not, creation later picks up the current size. Changing the mode deletes every target
        /// and PreRender creates only the active one, so at most one set can exist. Reallocating
        /// discards the old contents.
        /// </summary>
        public void Resize(int width, int height)
        {
            if (AntialiasingMode == eAntialiasingMode.None)
            {
                return;
            }

            if (AntialiasingMode == eAntialiasingMode.FastApproximateAntialiasing)
            {
                if (_FramebufferID > -1)
                {
                    // Passing IntPtr.Zero allocates the texture at the new size without uploading
                    // pixels; the depth-stencil renderbuffer is resized to match, since the
                    // attachments of one framebuffer should share a size.
                    GL.BindTexture(TextureTarget.Texture2D, _TextureID);
                    GL.TexImage2D(TextureTarget.Texture2D, 0, PixelInternalFormat.Rgba,
                                  width, height, 0, PixelFormat.Rgba, PixelType.UnsignedByte,
                                  IntPtr.Zero);
                    GL.BindTexture(TextureTarget.Texture2D, 0);

                    // Bind depth buffer?
                    GL.BindRenderbuffer(RenderbufferTarget.Renderbuffer, _RenderBufferID);
                    GL.RenderbufferStorage(RenderbufferTarget.Renderbuffer, RenderbufferStorage.Depth24Stencil8,
                                           width, height);
                    GL.BindRenderbuffer(RenderbufferTarget.Renderbuffer, 0);
                }
            }
            else if (AntialiasingMode == eAntialiasingMode.SuperSampling)
            {
                if (_InternalFramebufferID > -1)
                {
                    // The super sampling target stays at twice the requested size, so 640x480
                    // becomes 1280x960, the same scale PreRender uses.
                    width = (int)(width * SUPER_SAMPLE_MULTIPLIER);
                    height = (int)(height * SUPER_SAMPLE_MULTIPLIER);   
                    
                    GL.BindTexture(TextureTarget.Texture2D, _InternalTextureID);
                    GL.TexImage2D(TextureTarget.Texture2D, 0, PixelInternalFormat.Rgba,
                                  width, height, 0, PixelFormat.Rgba, PixelType.UnsignedByte,
                                  IntPtr.Zero);
                    GL.BindTexture(TextureTarget.Texture2D, 0);

                    // Bind depth buffer?
                    GL.BindRenderbuffer(RenderbufferTarget.Renderbuffer, _InternalRenderBufferID);
                    GL.RenderbufferStorage(RenderbufferTarget.Renderbuffer, RenderbufferStorage.Depth24Stencil8,
                                           width, height);
                    GL.BindRenderbuffer(RenderbufferTarget.Renderbuffer, 0);
                }
            }
            else if (AntialiasingMode == eAntialiasingMode.MultisampledSuperSampling)
            {
                if (_MultiSampledFramebufferID > -1)
                {
                    GL.BindTexture(TextureTarget.Texture2DMultisample, _MultiSampledTextureID);
                    // Both multisampled attachments keep 8 samples; a framebuffer whose
                    // attachments differ in sample count is incomplete.
                    GL.TexImage2DMultisample(TextureTargetMultisample.Texture2DMultisample, 8, PixelInternalFormat.Rgba,
                                             width, height, true);
                    GL.BindTexture(TextureTarget.Texture2DMultisample, 0);

                    // Bind depth buffer?
                    GL.BindRenderbuffer(RenderbufferTarget.Renderbuffer, _MultiSampledRenderBufferID);
                    GL.RenderbufferStorageMultisample(RenderbufferTarget.Renderbuffer, 8, RenderbufferStorage.Depth24Stencil8,
                                           width, height);
                    GL.BindRenderbuffer(RenderbufferTarget.Renderbuffer, 0);
                }
            }
        }

        /// <summary>
        /// Returns the live GL viewport as x, y, width, height.
        /// </summary>
        private int[] GetCurrentViewport()
        {
            int[] viewport = new int[4];
            GL.GetInteger(GetPName.Viewport, viewport);
            return viewport;
        }

        /// <summary>
        /// Builds the FXAA scene target from the current viewport size: an RGBA colour texture plus
        /// a 24-bit depth, 8-bit stencil renderbuffer, both attached to a new framebuffer. If the
        /// status check fails it returns with the new framebuffer still bound; otherwise it binds
        /// 0. In PreRender the framebuffer is bound right after either way.
        /// </summary>
        private void CreateSceneFramebuffer()
        {
            // Get the current viewport
            int[] viewport = GetCurrentViewport();
            int viewWidth = viewport[2];
            int viewHeight = viewport[3];

            // bind a texture
            GL.ActiveTexture(TextureUnit.Texture0);
            GL.GenTextures(1, out _TextureID);
            GL.BindTexture(TextureTarget.Texture2D, _TextureID);

            // Linear filtering lets the quad shaders sample between texels. Clamp-to-edge stops
            // samples at the border from wrapping to the opposite side.
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter,
                            (int)TextureMagFilter.Linear);
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter,
                            (int)TextureMinFilter.Linear);
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapS,
                            (int)TextureWrapMode.ClampToEdge);
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapT,
                            (int)TextureWrapMode.ClampToEdge);
            // Storage is allocated here with no pixel data; the scene render fills it.
            GL.TexImage2D(TextureTarget.Texture2D, 0, PixelInternalFormat.Rgba,
                          viewWidth, viewHeight, 0, PixelFormat.Rgba, PixelType.UnsignedByte,
                          IntPtr.Zero);
            GL.BindTexture(TextureTarget.Texture2D, 0);

            // Create a render buffer
            GL.GenRenderbuffers(1, out _RenderBufferID);
            GL.BindRenderbuffer(RenderbufferTarget.Renderbuffer, _RenderBufferID);
            GL.RenderbufferStorage(RenderbufferTarget.Renderbuffer, RenderbufferStorage.Depth24Stencil8, viewWidth, viewHeight);
            GL.BindRenderbuffer(RenderbufferTarget.Renderbuffer, 0);

            // Create a framebuffer
            GL.GenFramebuffers(1, out _FramebufferID);
            GL.BindFramebuffer(FramebufferTarget.Framebuffer, _FramebufferID);

            // Bind the texture to the framebuffer
            GL.FramebufferTexture2D(FramebufferTarget.Framebuffer, FramebufferAttachment.ColorAttachment0,
                                    TextureTarget.Texture2D, _TextureID, 0);

            GL.FramebufferRenderbuffer(FramebufferTarget.Framebuffer,
                                       FramebufferAttachment.DepthStencilAttachment, RenderbufferTarget.Renderbuffer, _RenderBufferID);

            // Completeness is checked while the new framebuffer is still bound, since the check
            // applies to the current binding.
            FramebufferErrorCode framebufferStatus = GL.CheckFramebufferStatus(FramebufferTarget.Framebuffer);

            if (framebufferStatus != FramebufferErrorCode.FramebufferComplete)
            {
                return;
            }

            GL.BindFramebuffer(FramebufferTarget.Framebuffer, 0);
        }

        /// <summary>
        /// Same layout as CreateSceneFramebuffer, but sized by the caller instead of the viewport,
        /// so PreRender can pass the super sampled dimensions.
        /// </summary>
        private void CreateInternalSceneFramebuffer(int internalWidth, int internalHeight)
        {
            // bind a texture
            GL.ActiveTexture(TextureUnit.Texture0);
            GL.GenTextures(1, out _InternalTextureID);
            GL.BindTexture(TextureTarget.Texture2D, _InternalTextureID);

            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter,
                            (int)TextureMagFilter.Linear);
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter,
                            (int)TextureMinFilter.Linear);
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapS,
                            (int)TextureWrapMode.ClampToEdge);
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapT,
                            (int)TextureWrapMode.ClampToEdge);
            GL.TexImage2D(TextureTarget.Texture2D, 0, PixelInternalFormat.Rgba,
                          internalWidth, internalHeight, 0, PixelFormat.Rgba, PixelType.UnsignedByte,
                          IntPtr.Zero);
            GL.BindTexture(TextureTarget.Texture2D, 0);

            // Create a render buffer
            GL.GenRenderbuffers(1, out _InternalRenderBufferID);
            GL.BindRenderbuffer(RenderbufferTarget.Renderbuffer, _InternalRenderBufferID);
            GL.RenderbufferStorage(RenderbufferTarget.Renderbuffer, RenderbufferStorage.Depth24Stencil8,
                internalWidth, internalHeight);
            GL.BindRenderbuffer(RenderbufferTarget.Renderbuffer, 0);

            // Create a framebuffer
            GL.GenFramebuffers(1, out _InternalFramebufferID);
            GL.BindFramebuffer(FramebufferTarget.Framebuffer, _InternalFramebufferID);

            // Bind the texture to the framebuffer
            GL.FramebufferTexture2D(FramebufferTarget.Framebuffer, FramebufferAttachment.ColorAttachment0,
                                    TextureTarget.Texture2D, _InternalTextureID, 0);

            GL.FramebufferRenderbuffer(FramebufferTarget.Framebuffer,
                                       FramebufferAttachment.DepthStencilAttachment, RenderbufferTarget.Renderbuffer, _InternalRenderBufferID);
            // Checks completeness of the internal framebuffer while it is still bound.
            FramebufferErrorCode framebufferStatus = GL.CheckFramebufferStatus(FramebufferTarget.Framebuffer);

            if (framebufferStatus != FramebufferErrorCode.FramebufferComplete)
            {
                return;
            }

            GL.BindFramebuffer(FramebufferTarget.Framebuffer, 0);
        }

        /// <summary>
        /// Builds the multisampled target at the current viewport size. PostRender blits it at the
        /// viewport size, so both sizes must match for the resolve.
        /// </summary>
        private void CreateMultiSampledSceneFramebuffer()
        {
            // Get the current viewport
            int[] viewport = GetCurrentViewport();
            int viewWidth = viewport[2];
            int viewHeight = viewport[3];

            // bind a texture
            GL.ActiveTexture(TextureUnit.Texture0);
            GL.GenTextures(1, out _MultiSampledTextureID);
            GL.BindTexture(TextureTarget.Texture2DMultisample, _MultiSampledTextureID);

            // 8 samples with fixed sample locations. No filter or wrap settings are applied,
            // because this image is only read back through a blit.
            GL.TexImage2DMultisample(TextureTargetMultisample.Texture2DMultisample, 8, PixelInternalFormat.Rgba,
                                     viewWidth, viewHeight, true);
            GL.BindTexture(TextureTarget.Texture2DMultisample, 0);

            // Create a render buffer
            GL.GenRenderbuffers(1, out _MultiSampledRenderBufferID);
            GL.BindRenderbuffer(RenderbufferTarget.Renderbuffer, _MultiSampledRenderBufferID);
            // The depth-stencil renderbuffer uses the same 8 samples as the colour texture.
            GL.RenderbufferStorageMultisample(RenderbufferTarget.Renderbuffer, 8, RenderbufferStorage.Depth24Stencil8, viewWidth, viewHeight);
            GL.BindRenderbuffer(RenderbufferTarget.Renderbuffer, 0);

            // Create a framebuffer
            GL.GenFramebuffers(1, out _MultiSampledFramebufferID);
            GL.BindFramebuffer(FramebufferTarget.Framebuffer, _MultiSampledFramebufferID);

            // Bind the texture to the framebuffer
            GL.FramebufferTexture2D(FramebufferTarget.Framebuffer, FramebufferAttachment.ColorAttachment0,
                                    TextureTarget.Texture2DMultisample, _MultiSampledTextureID, 0);

            GL.FramebufferRenderbuffer(FramebufferTarget.Framebuffer,
                                       FramebufferAttachment.DepthStencilAttachment, RenderbufferTarget.Renderbuffer, _MultiSampledRenderBufferID);

            // Checks completeness of the multisampled framebuffer while it is still bound.
            FramebufferErrorCode framebufferStatus = GL.CheckFramebufferStatus(FramebufferTarget.Framebuffer);

            if (framebufferStatus != FramebufferErrorCode.FramebufferComplete)
            {
                return;
            }

            GL.BindFramebuffer(FramebufferTarget.Framebuffer, 0);
        }

        /// <summary>
        /// Create a vertex buffer containing a standard quad to be used when
        /// post processing sampling is being performed.
        /// </summary>
        private void CreateQuadVBO()
        {
            // Define a buffer in video memory
            float[] vertexData =
            {
                -1, -1, 1, -1, -1, 1, 1, 1
            };

            // The 8 floats make 32 bytes, uploaded once with StaticDraw because the quad never
            // changes.
            GL.GenBuffers(1, out _QuadVBO);

            // Bind the VBO
            GL.BindBuffer(BufferTarget.ArrayBuffer, _QuadVBO);

            // Define and Copy data
            GL.BufferData(BufferTarget.ArrayBuffer, vertexData.Length * sizeof(float), vertexData, BufferUsageHint.StaticDraw);
            GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
        }

        /// <summary>
        /// Compiles the FXAA vertex and fragment shaders from the shader folder, binds four
        /// attribute slots 0 to 3, then links and validates. The bindings come before Link because
        /// attribute bindings only take effect when a program is linked.
        /// </summary>
        private void CreateFXAAProgram()
        {
            // Load pixel-shader
            string shaderDir = MatrixHelper.GetShaderFolderPath();
            string fragmentShaderPath = shaderDir + StringResources.LookupString(29556);
            string vertexShaderPath = shaderDir + StringResources.LookupString(29529);

            _FXAAProgram = new ShaderProgram();
            _FXAAProgram.CompileShader(vertexShaderPath, OpenTK.Graphics.OpenGL4.ShaderType.VertexShader);
            _FXAAProgram.CompileShader(fragmentShaderPath, OpenTK.Graphics.OpenGL4.ShaderType.FragmentShader);

            // bind attribute layout
            _FXAAProgram.BindAttribLocation(0, StringResources.LookupString(29513));
            _FXAAProgram.BindAttribLocation(1, StringResources.LookupString(29499));
            _FXAAProgram.BindAttribLocation(2, StringResources.LookupString(29434));
            _FXAAProgram.BindAttribLocation(3, StringResources.LookupString(29288));

            // link everything
            _FXAAProgram.Link();
            _FXAAProgram.Validate();
        }

        /// <summary>
        /// Same steps as CreateFXAAProgram for the plain quad shader, which binds only attribute
        /// slot 0.
        /// </summary>
        private void CreateQuadProgram()
        {
            string shaderDir = MatrixHelper.GetShaderFolderPath();
            string fragmentShaderPath = shaderDir + StringResources.LookupString(29241);
            string vertexShaderPath = shaderDir + StringResources.LookupString(29203);

            _QuadProgram = new ShaderProgram();
            _QuadProgram.CompileShader(vertexShaderPath, OpenTK.Graphics.OpenGL4.ShaderType.VertexShader);
            _QuadProgram.CompileShader(fragmentShaderPath, OpenTK.Graphics.OpenGL4.ShaderType.FragmentShader);

            // bind attribute layout
            _QuadProgram.BindAttribLocation(0, StringResources.LookupString(30184));

            // link everything
            _QuadProgram.Link();
            _QuadProgram.Validate();
        }

        private int GetUniform(int program, string name)
        {
            return GL.GetUniformLocation(program, name);
        }

        /// <summary>
        /// Deletes each set whose framebuffer id is set and resets all three ids to -1, so the lazy
        /// checks in PreRender create it again on the next frame.
        /// </summary>
        private void ClearAntialiasingData()
        {
            if (_FramebufferID > -1)
            {
                GL.DeleteRenderbuffer(_RenderBufferID);
                GL.DeleteTexture(_TextureID);
                GL.DeleteFramebuffer(_FramebufferID);

                _RenderBufferID = -1;
                _TextureID = -1;
                _FramebufferID = -1;
            }

            if (_InternalFramebufferID > -1)
            {
                GL.DeleteRenderbuffer(_InternalRenderBufferID);
                GL.DeleteTexture(_InternalTextureID);
                GL.DeleteFramebuffer(_InternalFramebufferID);

                _InternalRenderBufferID = -1;
                _InternalTextureID = -1;
                _InternalFramebufferID = -1;
            }

            if (_MultiSampledFramebufferID > -1)
            {
                GL.DeleteRenderbuffer(_MultiSampledRenderBufferID);
                GL.DeleteTexture(_MultiSampledTextureID);
                GL.DeleteFramebuffer(_MultiSampledFramebufferID);

                _MultiSampledRenderBufferID = -1;
                _MultiSampledTextureID = -1;
                _MultiSampledFramebufferID = -1;
            }
        }

        /// <summary>
        /// Get a screenshot of the current scene (with additional sampling
        /// applied) as a bitmap.
        /// </summary>
        /// <returns>A bitmap containing the current scene</returns>
        public Bitmap GetScreenshot()
        {
            // Defaults to a 32-bit bitmap with an alpha channel.
            return GetScreenshot(true);
        }

        /// <summary>
        /// Get a screenshot of the current scene (with additional sampling
        /// applied) as a bitmap.
        /// </summary>
        /// <param name="includeAlpha">True if the bitmap should be generated with alpha</param>
        /// <returns>A bitmap the current scene</returns>
        public Bitmap GetScreenshot(bool includeAlpha)
        {
            // Returns null until PreRender or GetBackBuffer has recorded a framebuffer, because
            // that binding tells it where to read from.
            if (_PreRenderBufferID < 0)
            {
                return null;
            }

            // Restore the OpenGL rendering to the previous framebuffer
            GL.BindFramebuffer(FramebufferTarget.Framebuffer, _PreRenderBufferID);

            // Get the screen size
            int[] viewport = GetCurrentViewport();
            int viewWidth = viewport[2];
            int viewHeight = viewport[3];

            Bitmap screenshot;
            if (includeAlpha)
            {
                // includeAlpha only picks the bitmap's storage format; the pixels are always read
                // as 4-byte BGRA.
                screenshot = new Bitmap(viewWidth, viewHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            }
            else
            {
                screenshot = new Bitmap(viewWidth, viewHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            }
            // Locking as 32bpp ARGB, whatever the bitmap's format, gives a 4-byte-per-pixel buffer
            // that matches the BGRA bytes from ReadPixels. GDI+ converts back to 24-bit on
            // UnlockBits when alpha is excluded. Rows of width*4 bytes also meet GL's default pack
            // alignment of 4.
            BitmapData data = screenshot.LockBits(new Rectangle(0, 0, viewWidth, viewHeight),
                ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb); // src pixel format

            // Reads from the read binding set just above, starting at the bottom-left corner of
            // the viewport.
            GL.ReadPixels(0, 0, viewWidth, viewHeight, OpenTK.Graphics.OpenGL.PixelFormat.Bgra,
                          OpenTK.Graphics.OpenGL.PixelType.UnsignedByte, data.Scan0);
            // Clears any pending GL error flag; the returned value is discarded.
            GL.GetError();
            screenshot.UnlockBits(data);
            // GL returns rows bottom to top while bitmaps store them top to bottom, so the image
            // is flipped vertically.
            screenshot.RotateFlip(RotateFlipType.RotateNoneFlipY); 


            return screenshot;
        }

        /// <summary>
        /// Get a screenshot of the current scene (with additional sampling
        /// applied) as a bitmap.
        /// </summary>
        /// <param name="width">The desired width of the captured image</param>
        /// <param name="height">The desired height of the captured image</param>
        /// <returns>A bitmap containing the current scene</returns>
        public Bitmap GetBackBuffer(int width, int height, bool includeAlpha)
        {
            // Records the current draw binding, replacing the value PreRender stored, and restores
            // it at the end. It reads only the FXAA scene framebuffer, at the size the caller
            // gives, so it returns null when that target does not exist, including when another
            // mode is active.
            _PreRenderBufferID = GL.GetInteger(GetPName.DrawFramebufferBinding);

            if (_FramebufferID < 0)
            {
                return null;
            }

            // Bind the framebuffer to blit from
            GL.BindFramebuffer(FramebufferTarget.ReadFramebuffer, _FramebufferID);            

            Bitmap screenshot;
            if (includeAlpha)
            {
                screenshot = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            }
            else
            {
                screenshot = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            }
            // Uses the same 32bpp lock as GetScreenshot, so the BGRA bytes line up whether or not
            // alpha is kept.
            BitmapData data = screenshot.LockBits(new Rectangle(0, 0, width, height),
                ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb); // src pixel format

            GL.ReadPixels(0, 0, width, height, OpenTK.Graphics.OpenGL.PixelFormat.Bgra,
                          OpenTK.Graphics.OpenGL.PixelType.UnsignedByte, data.Scan0);
            // Clears any pending GL error flag without acting on it.
            GL.GetError();
            screenshot.UnlockBits(data);
            // Flips vertically to turn GL's bottom-up rows into bitmap order.
            screenshot.RotateFlip(RotateFlipType.RotateNoneFlipY);

            // Restore rendering the the previous framebuffer
            GL.BindFramebuffer(FramebufferTarget.Framebuffer, _PreRenderBufferID);

            // The Framebuffer target above reset both the read and draw bindings to the recorded
            // framebuffer before the bitmap is returned.
            return screenshot;
        }        
    }
}
