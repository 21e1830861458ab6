/*
 * Renders one frame of the active scene with OpenGL, mixing shader programs with fixed-function
 * calls. Draw is the entry point. It builds the shaders on first use, fits the camera's near and
 * far planes to the scene extents, and sets clipping from either one section plane or a six-plane
 * section cube. It then draws in a fixed order: background, base plane, opaque meshes, lines and
 * leaders, hidden-edge meshes, transparent geometry, points, text, the section plane, and finally
 * HUD layers. Most passes compare each geometry's DrawnFlag with its layer's DrawnFlag and stamp
 * what they draw, so later passes in the same frame skip it. Shared static state includes the
 * shader programs, the Lights array and the clip flags. ShaderProgram.ShaderHandleInUse is reset
 * by hand after every direct GL.UseProgram(0), because the clipping helpers compare it with the
 * mesh shader's handle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DravoVia.Geometry;
using System.Diagnostics;
using System.Linq;
using OpenTK.Windowing.Desktop;
using OpenTK;
using OpenTK.Windowing.Common;
using System.Drawing;
using System.IO;
using System.Reflection;
using OpenTK.Graphics.OpenGL;
using ShaderType = OpenTK.Graphics.OpenGL4.ShaderType;
namespace DravoVia.Graphics.OpenGL
{
    /// <summary>
    /// All state is static, so there is one set of shaders, lights and clip flags for every caller.
    /// Each method issues GL calls, so it must run on a thread whose OpenGL context is current.
    /// </summary>
    public static class SceneRenderer
    {
        /// <summary>
        /// Created once and reused every frame. Draw calls PreRender before any drawing and
        /// PostRender after the HUD pass, and SetComputedMatrix reads its AntialiasingMode to size
        /// the viewport.
        /// </summary>
        private static PostProcessing _PostProcessing = new PostProcessing();
        public static PostProcessing PostProcessing
        {
            get { return _PostProcessing; }
        }
        /// <summary>
        /// Wall-clock time of the most recent Draw call. It includes shader setup on the first
        /// frame and PostRender on every frame.
        /// </summary>
        public static TimeSpan DrawTime { get; private set; }
        /// <summary>
        /// Restarted at the top of each Draw and stopped at the end; DrawTime is copied from it
        /// only after the frame finishes.
        /// </summary>
        private static Stopwatch drawSW = new Stopwatch();

        #region Shaders

        /// <summary>
        /// TextShader also acts as the lazy-initialisation sentinel: Draw calls InitShaders while
        /// it is null. InitShaders assigns all six programs before compiling any of them, so after
        /// the first call this field is non-null even if compilation threw.
        /// </summary>
        public static ShaderProgram TextShader = null;
        public static ShaderProgram BatchPointShader = null;
        public static ShaderProgram PointShader = null;
        public static ShaderProgram TextBatchShader = null; // Shader for batched text rendering
        public static ShaderProgram BackgroundShader = null;
        public static ShaderProgram NewMeshShader = null;
        private static Dictionary<string, UniformInfo> Uniforms = new Dictionary<string, UniformInfo>();
        private static Dictionary<string, uint> Textures = new Dictionary<string, uint>();
        /// <summary>
        /// Name of the mesh shader's sampler uniform; InitShaders points it at texture unit 0.
        /// </summary>
        private const string meshColorTexture = "tex0";
        private const string cameraVisibilityTexture = "visibilityTexture";
        /// <summary>
        /// Vertex array holding the full-screen background quad; it is -1 until InitShaders has
        /// run.
        /// </summary>
        private static int backgroundPlaneId = -1;
        /// <summary>
        /// Both flags record that clipping was on in an earlier frame. Once the section plane or
        /// cube is gone, Draw uses them to make all layer text visible again one time and then
        /// clears them.
        /// </summary>
        private static bool clipPlaneActive = false;
        private static bool clipCubeActive = false;
        #endregion
        #region Theming
        /// <summary>
        /// Vendor string cached on first read; null means it has not been queried yet. The first
        /// read needs a current GL context.
        /// </summary>
        private static string _GLVendor;
        public static string GLVendor
        {
            get
            {
                if (_GLVendor == null)
                    _GLVendor = GL.GetString(StringName.Vendor);
                return _GLVendor;
            }
        }

        /// <summary>
        /// Renderer string, cached lazily in the same way as the vendor string.
        /// </summary>
        private static string _GLRenderer;
        public static string GLRenderer
        {
            get
            {
                if (_GLRenderer == null)
                    _GLRenderer = GL.GetString(StringName.Renderer);
                return _GLRenderer;
            }
        }

        /// <summary>
        /// Version string, cached lazily in the same way as the vendor string.
        /// </summary>
        private static string _GLVersion;
        public static string GLVersion
        {
            get
            {
                if (_GLVersion == null)
                    _GLVersion = GL.GetString(StringName.Version);
                return _GLVersion;
            }
        }
        #endregion
        #region Lights

        /// <summary>
        /// Five light slots, uploaded as the "Lights" struct array whenever SetComputedMatrix gets
        /// a program and extents. Only slot 0 starts enabled. Its position is overwritten on each
        /// such call, so any value set on it elsewhere is replaced every frame.
        /// </summary>
        public static XcLight[] Lights = new XcLight[]
        {
            new XcLight(){color = XcColor.White, enabled = true, intensity = 1.0f, position = XcVector3.Zero },
            new XcLight(){color = XcColor.White, enabled = false, intensity = 1.0f, position = XcVector3.Zero },
            new XcLight(){color = XcColor.White, enabled = false, intensity = 1.0f, position = XcVector3.Zero },
            new XcLight(){color = XcColor.White, enabled = false, intensity = 1.0f, position = XcVector3.Zero },
            new XcLight(){color = XcColor.White, enabled = false, intensity = 1.0f, position = XcVector3.Zero },
        };
        #endregion
        #region Debug

        public static int ShaderDebugValue = default(int);
        #endregion

        /// <summary>
        /// Draw state is order-dependent. Each clipping change is undone after the layer that
        /// needed it, and program 0 is bound before fixed-function passes. The camera-override
        /// swaps are always restored to the active camera. Steps after the opaque pass read
        /// ActiveScene.ActiveCamera directly, so the scene is expected to have an active camera.
        /// </summary>
        public static void Draw(IXcGraphics graphics)
        {
            drawSW.Restart();
            if (TextShader == null)
            {
                InitShaders();
            }
            // These extents are reused later for the HUD light position. CalculateNearFarClip adds
            // the world origin to them, so later users see extents that include the origin.
            XcExtents sceneExts = graphics.ActiveScene.GetExtents();
            if (graphics.ActiveScene.ActiveCamera != null)
            {
                // Runs before SetComputedMatrix so that the near and far planes written to the
                // camera are already updated when its projection is read and uploaded.
                CalculateNearFarClip(graphics.ActiveScene.ActiveCamera, sceneExts);
                // Passing a program and extents makes SetComputedMatrix upload the mesh shader's
                // matrices and lights, as well as setting the viewport and fixed-function
                // matrices.
                SetComputedMatrix(graphics.ActiveScene.ActiveCamera, NewMeshShader, graphics.ActiveScene.GetExtents());
            }
            // The camera passed here may be null, since only the block above checks it.
            PostProcessing.PreRender(graphics.ActiveScene.ActiveCamera);

            // GeometryRenderer keeps these settings in statics, so they are copied from the scene
            // every frame before any geometry is rendered.
            GeometryRenderer.DrawTextBackgrounds = graphics.ActiveScene.DrawTextBackgrounds;
            GeometryRenderer.EdgeAlpha = graphics.ActiveScene.HiddenEdgeOpacity;
            GeometryRenderer.LineWidthScale = graphics.ActiveScene.BaseLineWidth;

            // Standard alpha blending: with source alpha 0.25 the result is 25% new colour plus
            // 75% of what is already in the buffer.
            GL.Enable(EnableCap.Blend);
            GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);

            // Fragments are discarded only when alpha is exactly 0, because the test passes for
            // anything greater than 0.
            GL.Enable(EnableCap.AlphaTest);
            GL.AlphaFunc(AlphaFunction.Greater, 0);

            // Back-face culling is on by default. ApplyClippingPlanes turns it off, and
            // DisableSectionPlane turns it back on, but only while the mesh shader is the current
            // program.
            GL.Enable(EnableCap.CullFace);

            // Polygon offset for filled faces starts at the no-priority setting. GeometryRenderer
            // can change it per geometry through ApplyPolygonOffset.
            GL.Enable(EnableCap.PolygonOffsetFill);
            GeometryRenderer.ApplyPolygonOffset(eTopMostPriority.None);
            // Holds one equation for a section plane, six for a section cube, or none. The
            // clipping helpers index it directly and rely on those counts.
            List<double[]> SectionPlaneEquations = new List<double[]>();

            // A section plane takes precedence; the cube is used only when no plane is set.
            if (graphics.ActiveScene.SectionPlane != null)
            {
                SectionPlaneEquations.Add(graphics.ActiveScene.SectionPlane.GetEquation());
                ApplyClippingPlanes(SectionPlaneEquations);
                clipPlaneActive = true;
            }
            else if (graphics.ActiveScene.SectionCube != null)
            {
                // The six cube planes are kept in the order GetPlanes returns them.
                // ApplyClippingCube maps entry 0 to clip plane 0, entry 1 to clip plane 1, and so
                // on up to entry 5.
                List<XcPlane> cubePlanes = graphics.ActiveScene.SectionCube.GetPlanes();
                double[] cubeNegativeX = cubePlanes[0].GetEquation();
                double[] cubeNegativeY = cubePlanes[1].GetEquation();
                double[] cubeNegativeZ = cubePlanes[2].GetEquation();
                double[] cubePositiveX = cubePlanes[3].GetEquation();
                double[] cubePositiveY = cubePlanes[4].GetEquation();
                double[] cubePositiveZ = cubePlanes[5].GetEquation();
                SectionPlaneEquations.Add(cubeNegativeX);
                SectionPlaneEquations.Add(cubeNegativeY);
                SectionPlaneEquations.Add(cubeNegativeZ);
                SectionPlaneEquations.Add(cubePositiveX);
                SectionPlaneEquations.Add(cubePositiveY);
                SectionPlaneEquations.Add(cubePositiveZ);
                ApplyClippingCube(SectionPlaneEquations);
                clipCubeActive = true;
            }
            else
            {
                // With no section, both kinds of clipping are turned off. The plane reset also
                // zeroes the mesh shader's plane count if that shader is current.
                DisableSectionCube();
                DisableSectionPlane();
            }
            // A snapshot of the layers is taken, so the passes below iterate over lists rather
            // than the scene's dictionary.
            List<XcLayer> allLayers = graphics.ActiveScene.GetLayers().Values.ToList();

            // Visible non-HUD layers that have geometry, highest Order first. For example, Orders
            // 1, 3 and 2 are drawn as 3, 2, 1.
            List<XcLayer> layersToDraw = allLayers
                .Where(a => a.IsVisible && !a.IsHUDLayer && a.Geometry.Count > 0)
                .OrderByDescending(a => a.Order)
                .ToList();

            // HUD layers are selected by the same rule but drawn only at the end, each over a
            // freshly cleared depth buffer.
            List<XcLayer> hudLayersToDraw = allLayers
                .Where(a => a.IsVisible && a.IsHUDLayer && a.Geometry.Count > 0)
                .OrderByDescending(a => a.Order)
                .ToList();

            // Runs on every layer, hidden ones included, before any pass. Every pass that skips
            // geometry whose DrawnFlag equals the layer's flag depends on the layer flag as it
            // stands after this call.
            foreach (XcLayer layer in allLayers)
            {
                layer.IterateLayerDrawFlag();
            }

            if (graphics.ActiveScene.SectionPlane != null)
            {
                // With a section plane, the layer named "ORIGIN" is dropped from this frame's
                // normal passes. If no such layer exists, Find returns null and Remove leaves the
                // list unchanged.
                layersToDraw.Remove(layersToDraw.Find(a => a.Name == "ORIGIN"));
            }

            // At feature level of detail, most passes draw only geometry marked IsEssential.
            bool isFeatureGraphics = graphics.ActiveScene.LevelOfDetail == eLevelOfDetail.Feature;

            // Colour and depth are cleared here only when the background is shown; otherwise this
            // method does not clear the colour buffer.
            if (graphics.ActiveScene.ShowBackground)
            {
                GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);
                DrawBackground(graphics.ActiveScene.BackgroundTop, graphics.ActiveScene.BackgroundBottom, graphics.ActiveScene.ActiveCamera.PixelHeight);
            }
            if (graphics.ActiveScene.ShowBasePlane)
            {
                if (graphics.ActiveScene.BasePlane.NeedsRebuild)
                {
                    // The base plane is rebuilt only when it reports that it needs it, and before
                    // any of its geometry is rendered.
                    graphics.ActiveScene.BasePlane.Rebuild();
                }
                // The base plane is drawn with fixed-function calls. The cached handle is reset to
                // match, so the clipping helpers do not treat the mesh shader as bound.
                GL.UseProgram(0);
                ShaderProgram.ShaderHandleInUse = 0;
                foreach (XcGeometry geom in graphics.ActiveScene.BasePlane.Geometry)
                {
                    GeometryRenderer.RenderGeometry(geom);
                }
                // Rebinds the mesh shader, which DrawSolidGeometry uses next.
                NewMeshShader.Use();
            }

            // The opaque pass comes first, so the depth buffer already holds solid surfaces when
            // lines and transparent geometry are drawn over them.
            DrawSolidGeometry(graphics, layersToDraw, false, SectionPlaneEquations, isFeatureGraphics);
            // The line and leader pass that follows uses fixed-function rendering, so no program
            // stays bound.
            GL.UseProgram(0);
            ShaderProgram.ShaderHandleInUse = 0;

            // Line and leader pass. For a layer that is not sectionable, clipping is switched off
            // only while that layer draws and then reapplied, so the clip state after the loop
            // matches the state before it.
            foreach (XcLayer layer in layersToDraw)
            {
                if (graphics.ActiveScene.SectionPlane != null && !layer.IsSectionable)
                {
                    DisableSectionPlane();
                }
                else if (graphics.ActiveScene.SectionCube != null && !layer.IsSectionable)
                {
                    DisableSectionCube();
                }
                if (layer.CameraOverride != null)
                {
                    // Passing null for the program and extents only changes the viewport and the
                    // fixed-function projection and modelview matrices, which are what this pass
                    // uses.
                    SetComputedMatrix(layer.CameraOverride, null, null);
                }
                DrawLeaderGeometry(layer, isFeatureGraphics, graphics);
                if (layer.CameraOverride != null)
                {
                    // Restores the active camera's matrices so the next layer is not drawn with
                    // this layer's override.
                    SetComputedMatrix(graphics.ActiveScene.ActiveCamera, null, null);
                }
                if (graphics.ActiveScene.SectionPlane != null && !layer.IsSectionable)
                {
                    // Reapplies the section plane that was switched off for this non-sectionable
                    // layer.
                    ApplyClippingPlanes(SectionPlaneEquations);
                }
                else if (graphics.ActiveScene.SectionCube != null && !layer.IsSectionable)
                {
                    ApplyClippingCube(SectionPlaneEquations);
                }
            }

            //Draw hidden edge leaders after all non hidden edge leaders have been drawn
            foreach (XcLayer layer in layersToDraw)
            {
                if (graphics.ActiveScene.SectionPlane != null && !layer.IsSectionable)
                {
                    DisableSectionPlane();
                }
                else if (graphics.ActiveScene.SectionCube != null && !layer.IsSectionable)
                {
                    DisableSectionCube();
                }
                if (layer.CameraOverride != null)
                {
                    SetComputedMatrix(layer.CameraOverride, null, null);
                }
                // Runs the stencil-based hidden-edge steps for this layer's hidden-edge meshes. It
                // happens after every layer's leaders have been drawn.
                DrawHiddenEdgeGeometry(layer, isFeatureGraphics);
                if (layer.CameraOverride != null)
                {
                    SetComputedMatrix(graphics.ActiveScene.ActiveCamera, null, null);
                }
                if (graphics.ActiveScene.SectionPlane != null && !layer.IsSectionable)
                {
                    ApplyClippingPlanes(SectionPlaneEquations);
                }
                else if (graphics.ActiveScene.SectionCube != null && !layer.IsSectionable)
                {
                    ApplyClippingCube(SectionPlaneEquations);
                }
            }

            // Second mesh pass, this time with transparentPass set to true. It draws only
            // transparent meshes, after all opaque content and lines, so blending works over what
            // is already drawn.
            DrawSolidGeometry(graphics, layersToDraw, true, SectionPlaneEquations, isFeatureGraphics);
            GL.UseProgram(0);
            ShaderProgram.ShaderHandleInUse = 0;

            // Transparent pass for everything other than meshes, models and planes, using the same
            // clipping and camera-override handling as the passes above.
            foreach (XcLayer layer in layersToDraw)
            {
                if (graphics.ActiveScene.SectionPlane != null && !layer.IsSectionable)
                {
                    DisableSectionPlane();
                }
                else if (graphics.ActiveScene.SectionCube != null && !layer.IsSectionable)
                {
                    DisableSectionCube();
                }
                if (layer.CameraOverride != null)
                {
                    SetComputedMatrix(layer.CameraOverride, null, null);
                }
                // Only non-mesh transparent geometry is drawn here; transparent meshes were
                // handled by the second DrawSolidGeometry call.
                DrawTransparentGeometry(layer, isFeatureGraphics);
                if (layer.CameraOverride != null)
                {
                    SetComputedMatrix(graphics.ActiveScene.ActiveCamera, null, null);
                }
                if (graphics.ActiveScene.SectionPlane != null && !layer.IsSectionable)
                {
                    ApplyClippingPlanes(SectionPlaneEquations);
                }
                else if (graphics.ActiveScene.SectionCube != null && !layer.IsSectionable)
                {
                    ApplyClippingCube(SectionPlaneEquations);
                }
            }

            // Combined view and projection matrix, built as InvertedTransform times Projection.
            // Its sixteen elements are copied into the OpenTK Matrix4 in the same M11 to M44
            // order.
            XcMatrix sceneTransform = graphics.ActiveScene.ActiveCamera.InvertedTransform * graphics.ActiveScene.ActiveCamera.Projection;
            Matrix4 openTkSceneTransform = new Matrix4(
                sceneTransform.M11, sceneTransform.M12, sceneTransform.M13, sceneTransform.M14,
                sceneTransform.M21, sceneTransform.M22, sceneTransform.M23, sceneTransform.M24,
                sceneTransform.M31, sceneTransform.M32, sceneTransform.M33, sceneTransform.M34,
                sceneTransform.M41, sceneTransform.M42, sceneTransform.M43, sceneTransform.M44);

            // Batched point clouds clip in their shader through ClipDistance0, which is always
            // enabled for them. With no section, a plane placed at positive infinity along Z is
            // supplied so the section plane uniform always holds a value.
            BatchPointShader.Use();
            BatchPointShader.SetUniform("projectionMatrix", openTkSceneTransform);
            GL.Enable(EnableCap.ClipDistance0);
            if (graphics.ActiveScene.SectionPlane != null)
            {
                float[] planeEquation = graphics.ActiveScene.SectionPlane.GetEquationFloat();
                BatchPointShader.SetUniform("sectionPlaneCoords", new Vector4(planeEquation[0], planeEquation[1], planeEquation[2], planeEquation[3]));
            }
            else if (graphics.ActiveScene.SectionCube != null)
            {
                // For a cube, the five extra clip distances are enabled alongside ClipDistance0,
                // giving one per cube face.
                GL.Enable(EnableCap.ClipDistance1);
                GL.Enable(EnableCap.ClipDistance2);
                GL.Enable(EnableCap.ClipDistance3);
                GL.Enable(EnableCap.ClipDistance4);
                GL.Enable(EnableCap.ClipDistance5);
                BatchPointShader.SetUniform("sectionCube", true);

                // In this shader the uniform names run from sectionPlane_1 to sectionPlane_6. The
                // lambda captures iterator and increments it once per plane, so the third plane is
                // written to sectionPlane_3.
                int iterator = 0;
                graphics.ActiveScene.SectionCube.GetPlanes().ForEach(a =>
                {
                    float[] planeEquation = a.GetEquationFloat();
                    BatchPointShader.SetUniform($"sectionPlane_{iterator + 1}", new Vector4(planeEquation[0], planeEquation[1], planeEquation[2], planeEquation[3]));
                    iterator++;
                });
            }
            else
            {
                XcPlane noClippingPlane = new XcPlane(new XcVector3(0, 0, float.PositiveInfinity), -XcVector3.UnitZ);
                float[] planeEquation = noClippingPlane.GetEquationFloat();
                BatchPointShader.SetUniform("sectionPlaneCoords", new Vector4(planeEquation[0], planeEquation[1], planeEquation[2], planeEquation[3]));
            }
            // Point clouds use each layer's depth-test setting. The layer lock is taken here
            // because DrawPointsGeometry does not lock on its own.
            foreach (XcLayer layer in layersToDraw)
            {
                if (layer.IsVisible)
                {
                    if (layer.IsDepthBufferEnabled)
                        GL.Enable(EnableCap.DepthTest);
                    else
                        GL.Disable(EnableCap.DepthTest);
                    lock (layer.LayerLock)
                    {
                        DrawPointsGeometry(layer);
                    }
                }
            }
            // Turns the extra clip distances and the cube flag back off, so the cube state set for
            // point clouds does not carry into later passes.
            if (graphics.ActiveScene.SectionCube != null)
            {
                GL.Disable(EnableCap.ClipDistance1);
                GL.Disable(EnableCap.ClipDistance2);
                GL.Disable(EnableCap.ClipDistance3);
                GL.Disable(EnableCap.ClipDistance4);
                GL.Disable(EnableCap.ClipDistance5);
                BatchPointShader.SetUniform("sectionCube", false);
            }
            // ClipDistance0 is off before single points are drawn, so PointShader draws them
            // unclipped.
            GL.Disable(EnableCap.ClipDistance0);
            // PointShader gets the same combined view and projection matrix as the batched points.
            PointShader.Use();
            PointShader.SetUniform("projectionMatrix", openTkSceneTransform);

            foreach (XcLayer layer in layersToDraw)
            {
                if (layer.IsVisible)
                {
                    if (layer.IsDepthBufferEnabled)
                        GL.Enable(EnableCap.DepthTest);
                    else
                        GL.Disable(EnableCap.DepthTest);
                    lock (layer.LayerLock)
                    {
                        DrawPointGeometry(layer);
                    }
                }
            }
            // TextShader is bound before the visibility updates and the text draws. Text is not
            // clipped by clip distances; instead, each text item's visibility is set from the
            // section planes.
            TextShader.Use();
            if (graphics.ActiveScene.SectionPlane != null)
            {
                foreach (XcLayer layer in layersToDraw)
                {
                    SetTextVisibility(layer, graphics.ActiveScene.SectionPlane);
                }
            }
            else if (graphics.ActiveScene.SectionCube != null)
            {
                List<XcPlane> cubePlanes = graphics.ActiveScene.SectionCube.GetPlanes();
                foreach (XcLayer layer in layersToDraw)
                {
                    SetTextVisibility(layer, cubePlanes);
                }
            }
            // When the section plane or cube was removed since an earlier frame, all text in the
            // drawn layers is made visible once and the matching flag is cleared. The plane check
            // runs first, so only one of the two branches can apply in a given frame.
            if (graphics.ActiveScene.SectionPlane == null && clipPlaneActive)
            {
                foreach (XcLayer layer in layersToDraw)
                {
                    SetTextVisible(layer);
                }
                clipPlaneActive = false;
            }
            else if (graphics.ActiveScene.SectionCube == null && clipCubeActive)
            {
                foreach (XcLayer layer in layersToDraw)
                {
                    SetTextVisible(layer);
                }
                clipCubeActive = false;
            }

            // Draw text
            foreach (XcLayer layer in layersToDraw)
            {
                // Text for a layer with a camera override is drawn under that camera's
                // fixed-function matrices, and the active camera's matrices are restored
                // afterwards.
                if (layer.CameraOverride != null)
                {
                    SetComputedMatrix(layer.CameraOverride, null, null);
                }
                DrawTextGeometry(layer, isFeatureGraphics);
                if (layer.CameraOverride != null)
                {
                    SetComputedMatrix(graphics.ActiveScene.ActiveCamera, null, null);
                }
            }
            // Scene-wide watermark, HUD and sub-watermark text is rendered after all layer text,
            // with the active camera's matrices and TextShader bound.
            GeometryRenderer.RenderGeometry(graphics.ActiveScene.WatermarkTextGeometry);
            GeometryRenderer.RenderGeometry(graphics.ActiveScene.HUDTextGeometry);
            GeometryRenderer.RenderGeometry(graphics.ActiveScene.SubWatermarkTextGeometry);

            // Batched XcTexts get the projection and inverse camera transform as separate
            // uniforms, plus a model transform per XcTexts. This loop sets the depth test before
            // checking visibility and does not check DrawnFlag.
            TextBatchShader.Use();
            TextBatchShader.SetUniform("projectionMatrix", MatrixHelper.ToOpenTKMatrix4(graphics.ActiveScene.ActiveCamera.Projection));
            TextBatchShader.SetUniform("inverseTransform", MatrixHelper.ToOpenTKMatrix4(graphics.ActiveScene.ActiveCamera.InvertedTransform));
            foreach (XcLayer layer in layersToDraw)
            {
                if (layer.IsDepthBufferEnabled)
                    GL.Enable(EnableCap.DepthTest);
                else
                    GL.Disable(EnableCap.DepthTest);
                if (layer.IsVisible)
                {
                    lock (layer.LayerLock)
                    {
                        foreach (XcGeometry geom in layer.Geometry)
                        {
                            XcTexts texts = geom as XcTexts;
                            if (texts != null)
                            {
                                // Each XcTexts supplies its own transform and colour; the colour
                                // channels are cast from DR, DG, DB and DA to floats.
                                TextBatchShader.SetUniform("modelTransformMatrix", MatrixHelper.ToOpenTKMatrix4(texts.Transform));
                                TextBatchShader.SetUniform("drawColor", new Vector4((float)texts.DrawColor.DR, (float)texts.DrawColor.DG, (float)texts.DrawColor.DB, (float)texts.DrawColor.DA));
                                GeometryRenderer.RenderGeometry(texts);
                            }
                        }
                    }
                }
            }

            // The section plane's own geometry is drawn after everything else in the 3D scene.
            // Clipping is turned off before it is drawn.
            NewMeshShader.Use();

            if (graphics.ActiveScene.SectionPlane != null)
            {
                DisableSectionPlane();
                if (graphics.ActiveScene.SectionPlane.NeedsRebuild)
                {
                    // After a rebuild, winged-edge data is requested for the first geometry when
                    // it is a mesh. This expects Geometry to hold at least one entry once Rebuild
                    // has run.
                    graphics.ActiveScene.SectionPlane.Rebuild();
                    (graphics.ActiveScene.SectionPlane.Geometry[0] as XcMesh)?.GetWingedEdgeData();
                }

                // The section plane is set to transparent every frame before it is drawn.
                graphics.ActiveScene.SectionPlane.IsTransparent = true;

                foreach (XcGeometry geom in graphics.ActiveScene.SectionPlane.Geometry)
                {
                    XcMesh mesh = geom as XcMesh;
                    if (mesh != null)
                    {
                        // Each section mesh is drawn with the fixed-function renderer and then
                        // again through SetMeshUniforms with the mesh shader bound. Depth writes
                        // are switched back on after each one.
                        GL.UseProgram(0);
                        GeometryRenderer.RenderMesh(mesh);

                        NewMeshShader.Use();
                        GeometryRenderer.SetMeshUniforms(mesh, NewMeshShader, null);
                        GL.DepthMask(true);
                    }
                    else
                    {
                        GL.UseProgram(0);
                        GeometryRenderer.RenderGeometry(geom);
                        NewMeshShader.Use();
                    }
                }
            }
            else if (graphics.ActiveScene.SectionCube != null)
            {
                // For a cube, only the clip distances are switched off; the cube has no geometry
                // drawn here.
                DisableSectionCube();
            }
            NewMeshShader.Use();
            // HUD solid pass. Depth is cleared before each HUD layer, so it draws over the scene
            // and over earlier HUD layers. Because transparentPass is true, only transparent
            // meshes or transparent parts are drawn, and DrawSolidGeometry re-enables section
            // clipping when a section is set.
            foreach (XcLayer hudLayer in hudLayersToDraw)
            {
                GL.Clear(ClearBufferMask.DepthBufferBit);
                if (hudLayer.CameraOverride != null)
                {
                    // With a program and extents, the override camera's matrices and the light
                    // position also go to the mesh shader, and the active camera's values are
                    // restored after the layer.
                    SetComputedMatrix(hudLayer.CameraOverride, NewMeshShader, sceneExts);
                }
                DrawSolidGeometry(graphics, new List<XcLayer>() { hudLayer }, true, SectionPlaneEquations, isFeatureGraphics);
                if (hudLayer.CameraOverride != null)
                {
                    SetComputedMatrix(graphics.ActiveScene.ActiveCamera, NewMeshShader, sceneExts);
                }
            }
            // HUD leaders use the fixed-function path with all clipping off.
            GL.UseProgram(0);
            ShaderProgram.ShaderHandleInUse = 0;
            DisableSectionPlane();
            DisableSectionCube();
            // Each HUD layer's lines and leaders are drawn over a freshly cleared depth buffer,
            // under that layer's camera override if it has one.
            foreach (XcLayer hudLayer in hudLayersToDraw)
            {
                GL.Clear(ClearBufferMask.DepthBufferBit);
                if (hudLayer.CameraOverride != null)
                {
                    SetComputedMatrix(hudLayer.CameraOverride, null, null);
                }
                DrawLeaderGeometry(hudLayer, isFeatureGraphics, graphics);
                if (hudLayer.CameraOverride != null)
                {
                    SetComputedMatrix(graphics.ActiveScene.ActiveCamera, null, null);
                }
            }
            // PostRender runs last, after all scene and HUD geometry, with the active camera.
            PostProcessing.PostRender(graphics.ActiveScene.ActiveCamera);

            drawSW.Stop();
            DrawTime = drawSW.Elapsed;
        }

        /// <summary>
        /// Builds all six programs from GLSL files in Resources/Shaders next to the executing
        /// assembly. Attribute locations are bound before Link, because BindAttribLocation only
        /// takes effect when the program is linked. Any exception ends setup at once: later
        /// programs stay unbuilt, and the sRGB framebuffer is not enabled.
        /// </summary>
        private static void InitShaders()
        {
            string shaderFolderPath = (System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "//Resources/Shaders//");
            TextShader = new ShaderProgram();
            TextBatchShader = new ShaderProgram();
            BatchPointShader = new ShaderProgram();
            PointShader = new ShaderProgram();
            BackgroundShader = new ShaderProgram();
            NewMeshShader = new ShaderProgram();

            try
            {
                TextShader.CompileShader(shaderFolderPath + "textV.glsl", ShaderType.VertexShader);
                TextShader.CompileShader(shaderFolderPath + "textF.glsl", ShaderType.FragmentShader);
                TextShader.Link();
                TextShader.Validate();

                TextBatchShader.CompileShader(shaderFolderPath + "textBatchV.glsl", ShaderType.VertexShader);
                TextBatchShader.CompileShader(shaderFolderPath + "textBatchF.glsl", ShaderType.FragmentShader);
                // Fixes attribute slots 0 to 3 for the batched text program, so vertex data bound
                // to those indices reaches the named inputs.
                TextBatchShader.BindAttribLocation(0, "inTextPosition");
                TextBatchShader.BindAttribLocation(1, "inColor");
                TextBatchShader.BindAttribLocation(2, "inPaddingFactors");
                TextBatchShader.BindAttribLocation(3, "inTexCoord");
                TextBatchShader.Link();
                TextBatchShader.Validate();

                BatchPointShader.CompileShader(shaderFolderPath + "batchedpointV.glsl", ShaderType.VertexShader);
                BatchPointShader.CompileShader(shaderFolderPath + "batchedpointF.glsl", ShaderType.FragmentShader);
                // These slots match SetupPts: 0 holds three position floats, 1 holds three colour
                // floats, and 2 holds one shape float per point.
                BatchPointShader.BindAttribLocation(0, "inPosition");
                BatchPointShader.BindAttribLocation(1, "inColor");
                BatchPointShader.BindAttribLocation(2, "inShape");
                BatchPointShader.Link();
                BatchPointShader.Validate();

                PointShader.CompileShader(shaderFolderPath + "pointV.glsl", ShaderType.VertexShader);
                // Single points reuse the batched-point fragment shader with their own vertex
                // shader.
                PointShader.CompileShader(shaderFolderPath + "batchedpointF.glsl", ShaderType.FragmentShader);
                PointShader.Link();
                PointShader.Validate();

                NewMeshShader.CompileShader(shaderFolderPath + "triShaderV.glsl", ShaderType.VertexShader);
                NewMeshShader.CompileShader(shaderFolderPath + "triShaderFWingedEdge.glsl", ShaderType.FragmentShader);
                NewMeshShader.BindAttribLocation(0, "inPosition");
                NewMeshShader.BindAttribLocation(1, "inNormal");
                NewMeshShader.BindAttribLocation(2, "inTexCoord");
                NewMeshShader.Link();
                NewMeshShader.Validate();

                // The mesh shader is bound before its default material and sampler are uploaded.
                // These values are set once here and not again in this class.
                NewMeshShader.Use();

                // Default material shared by all meshes until GeometryRenderer sets others;
                // shininess is 32.
                XcMaterial material = new XcMaterial();
                material.AmbientColor = new XcColor(1.0, 0.25, 0.25, 0.25);
                material.DiffuseColor = new XcColor(1.0, 0.5, 0.5, 0.5);
                material.SpecularColor = new XcColor(1.0, 0.5, 0.5, 0.5);
                material.Shininess = 32f;
                NewMeshShader.SetStructUniform("material", material);
                NewMeshShader.SetUniform(meshColorTexture, 0);

                BackgroundShader.CompileShader(shaderFolderPath + "linearDepthV.glsl", ShaderType.VertexShader);
                BackgroundShader.CompileShader(shaderFolderPath + "linearDepthF.glsl", ShaderType.FragmentShader);
                BackgroundShader.BindAttribLocation(0, "inPosition");
                BackgroundShader.Link();
                BackgroundShader.Validate();
                // Six vertices form two triangles covering x and y from -1 to 1 at z 0.
                // DrawBackground draws exactly these six.
                XcVector3[] backgroundPlaneCorners = new XcVector3[]
                {
                    new XcVector3(-1.0f, -1.0f, 0.0f),
                    new XcVector3( 1.0f, -1.0f, 0.0f),
                    new XcVector3(-1.0f,  1.0f, 0.0f),
                    new XcVector3(-1.0f,  1.0f, 0.0f),
                    new XcVector3( 1.0f, -1.0f, 0.0f),
                    new XcVector3( 1.0f,  1.0f, 0.0f)
                };
                // The quad's vertex array has one attribute at index 0: three floats with a
                // 12-byte stride. The six vertices take 6 × 3 × 4 = 72 bytes.
                backgroundPlaneId = GL.GenVertexArray();
                GL.BindVertexArray(backgroundPlaneId);
                GL.BindBuffer(BufferTarget.ArrayBuffer, backgroundPlaneId);
                GL.BufferData(BufferTarget.ArrayBuffer, backgroundPlaneCorners.Length * 3 * sizeof(float), backgroundPlaneCorners, BufferUsageHint.StaticDraw);
                GL.VertexAttribPointer(0, 3, VertexAttribPointerType.Float, false, 3 * sizeof(float), 0);
                GL.EnableVertexAttribArray(0);
                GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
                GL.BindVertexArray(0);
            }
            catch (Exception)
            {
                return;
            }
            // sRGB conversion on framebuffer writes is enabled only after every shader has built
            // without an exception.
            GL.Enable(EnableCap.FramebufferSrgb);
        }
        /// <summary>
        /// Draws meshes from the given layers. The flag selects the pass: a geometry is drawn only
        /// when transparentPass equals IsTransparentGeometry, so false gives opaque meshes and true
        /// gives transparent ones. Groups and models always pass the outer test, and their parts
        /// are filtered one by one.
        /// </summary>
        private static void DrawSolidGeometry(IXcGraphics scene, List<XcLayer> layers, bool transparentPass, List<double[]> SectionPlaneEquations, bool featureGraphics)
        {
            // Always uses the mesh shader, whatever layers are passed in.
            ShaderProgram drawProgram = NewMeshShader;

            drawProgram.Use();
            // With a section plane there is one clip distance, and the plane's four coefficients
            // go to sectionPlaneCoords after being cast to float.
            if(scene.ActiveScene.SectionPlane != null)
            {
                GL.Enable(EnableCap.ClipDistance0);
                drawProgram.SetUniform("numberOfClippingPlanes", 1);
                drawProgram.SetUniform("sectionPlaneCoords", new Vector4((float)SectionPlaneEquations[0][0], (float)SectionPlaneEquations[0][1], (float)SectionPlaneEquations[0][2], (float)SectionPlaneEquations[0][3]));
            }
            else if(scene.ActiveScene.SectionCube != null)
            {
                // With a cube, all six clip distances are enabled. Here the uniform names run from
                // sectionPlane_0 to sectionPlane_5, in the order of the equation list.
                GL.Enable(EnableCap.ClipDistance0);
                GL.Enable(EnableCap.ClipDistance1);
                GL.Enable(EnableCap.ClipDistance2);
                GL.Enable(EnableCap.ClipDistance3);
                GL.Enable(EnableCap.ClipDistance4);
                GL.Enable(EnableCap.ClipDistance5);
                drawProgram.SetUniform("clippingCube", 1);
                int iterator = 0;
                SectionPlaneEquations.ForEach(a =>
                {
                    drawProgram.SetUniform($"sectionPlane_{iterator}", new Vector4((float)a[0], (float)a[1], (float)a[2], (float)a[3]));
                    iterator++;
                });
            }
            else
            {
                // With no section, both the plane count and the cube switch are set to 0, so the
                // shader clips nothing.
                drawProgram.SetUniform("numberOfClippingPlanes", 0);
                drawProgram.SetUniform("clippingCube", 0);
            }

            // Each layer's geometry list is read under its lock.
            foreach (XcLayer layer in layers)
            {
                lock (layer.LayerLock)
                {
                    foreach (XcGeometry geom in layer.Geometry)
                    {
                        // Geometry already stamped this frame is skipped, along with non-essential
                        // geometry at feature level and anything invisible.
                        if (geom.DrawnFlag == layer.DrawnFlag)
                            continue;
                        if (featureGraphics && !geom.IsEssential)
                            continue;
                        if (!geom.IsVisible)
                            continue;
                        if (geom is XcGeometryGroup || geom is XcModel || (transparentPass == IsTransparentGeometry(geom)))
                        {
                            XcModel mod = geom as XcModel;
                            if (mod != null)
                            {
                                // Meshes inside a model are filtered only by the transparency
                                // pass; their own DrawnFlag and visibility are not checked here.
                                foreach (XcMesh mesh in mod.Meshes)
                                {
                                    if (transparentPass == IsTransparentGeometry(mesh))
                                        DrawShadedMesh(mesh, drawProgram, layer.DrawnFlag);
                                }
                                continue;
                            }
                            // A plain mesh reaches this point only when its transparency matches
                            // the pass.
                            XcMesh m = geom as XcMesh;
                            if (m != null)
                            {
                                DrawShadedMesh(m, drawProgram, layer.DrawnFlag);
                                continue;
                            }
                            XcGeometryGroup group = geom as XcGeometryGroup;
                            if (group != null)
                            {
                                // Group children are filtered one level deep. A child that is
                                // itself a group passes only if its transparency matches the pass,
                                // and it is then neither a model nor a mesh, so nothing inside it
                                // is drawn here.
                                foreach (XcGeometry inner in group.Geometry)
                                {
                                    if (inner.DrawnFlag == layer.DrawnFlag)
                                        continue;
                                    if (featureGraphics && !inner.IsEssential)
                                        continue;
                                    if (!inner.IsVisible)
                                        continue;
                                    if (inner is XcModel || transparentPass == IsTransparentGeometry(inner))
                                    {
                                        XcModel innerMod = inner as XcModel;
                                        if (innerMod != null)
                                        {
                                            foreach (XcMesh innerMesh in innerMod.Meshes)
                                            {
                                                if (innerMesh.DrawnFlag == layer.DrawnFlag)
                                                    continue;
                                                if (transparentPass != IsTransparentGeometry(innerMesh))
                                                    continue;
                                                DrawShadedMesh(innerMesh, drawProgram, layer.DrawnFlag);
                                            }
                                            continue;
                                        }
                                        XcMesh groupMesh = inner as XcMesh;
                                        if (groupMesh != null)
                                        {
                                            if (groupMesh.DrawnFlag == layer.DrawnFlag)
                                                continue;
                                            DrawShadedMesh(groupMesh, drawProgram, layer.DrawnFlag);
                                        }
                                    }
                                }
                                // Groups and models are never stamped themselves; only the meshes
                                // drawn inside them are.
                                continue;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Chooses drawing calls by shading mode. For example, ShadedWithEdges sets the shaded
        /// surface through SetMeshUniforms and then draws edges with RenderMesh; Edges mode uses
        /// only RenderMesh; ShadedWithWireframe adds DrawMeshWireframe. OutlineThickness above 0
        /// adds a RenderMesh call first. HiddenEdge matches none of the branches, so such a mesh
        /// stays unstamped unless it has an outline, and the hidden-edge pass can still reach it.
        /// </summary>
        private static void DrawShadedMesh(XcMesh mesh, ShaderProgram drawProgram, byte drawFlag)
        {
            bool flagWillBeSet = false;
            if (mesh.OutlineThickness > 0f)
            {
                // The fixed-function render needs program 0, and the mesh shader is rebound
                // straight afterwards for whatever follows.
                GL.UseProgram(0);
                GeometryRenderer.RenderMesh(mesh);
                drawProgram.Use();
                flagWillBeSet = true;
            }
            if (mesh.ShadingMode == eShadingMode.ShadedWithEdges || mesh.ShadingMode == eShadingMode.Shaded || mesh.ShadingMode == eShadingMode.ShadedWithWireframe)
            {
                // Shaded modes go through SetMeshUniforms with the mesh shader bound; the null
                // argument is passed as it stands.
                GeometryRenderer.SetMeshUniforms(mesh, drawProgram, null);
                flagWillBeSet = true;
            }
            if (mesh.ShadingMode == eShadingMode.ShadedWithEdges || mesh.ShadingMode == eShadingMode.Edges)
            {
                GL.UseProgram(0);
                GeometryRenderer.RenderMesh(mesh);
                drawProgram.Use();
                flagWillBeSet = true;
            }
            else if (mesh.ShadingMode == eShadingMode.Wireframe || mesh.ShadingMode == eShadingMode.ShadedWithWireframe)
            {
                GL.UseProgram(0);
                GeometryRenderer.DrawMeshWireframe(mesh);
                drawProgram.Use();
                flagWillBeSet = true;
            }
            // The mesh is stamped only when at least one branch drew something, so later passes in
            // this frame skip it.
            if (flagWillBeSet)
            {
                mesh.DrawnFlag = drawFlag;
            }
        }

        /// <summary>
        /// Fits the camera's clip distances around the scene. The extents are enlarged to include
        /// the origin, then the transformed centre is offset to its nearest point on the view line.
        /// A near point and a far point are placed twice the extents distance before and after that
        /// offset along the view direction. For example, with a distance of 10 they sit 20 units
        /// either way. The distances from the camera to these points become the new near and far
        /// planes.
        /// </summary>
        public static void CalculateNearFarClip(XcCamera camera, XcExtents exts)
        {
            exts.AddPoint(XcVector3.Zero); //Include geometry in world space
            float extsDistance = exts.GetDistance();
            XcVector3 camPos = camera.GetPosition();
            XcVector3 camCenterPoint = XcVector3.TransformPosition(exts.GetCenterPoint(), camera.Transform);
            XcVector3 viewDirection = camera.GetViewDirection();
            viewDirection.Normalize();
            XcVector3 centerPtFromCamPos = GeomUtils.GetClosestToLine(camPos, camPos + viewDirection, camCenterPoint) - camCenterPoint; //Vector from camera position to extents center point

            XcVector3 nearClipPoint = centerPtFromCamPos - XcVector3.Multiply(viewDirection, extsDistance * 2);
            XcVector3 farClipPoint = centerPtFromCamPos + XcVector3.Multiply(viewDirection, extsDistance * 2);

            // camViewPoint minus camPos is just the normalised view direction, so the sign test
            // asks whether the near point lies in front of the camera. If it lies behind, the near
            // distance is stored as negative.
            XcVector3 camViewPoint = camPos + viewDirection;
            float nearClipPlaneDist = XcVector3.Dot(new XcVector3(camViewPoint.X - camPos.X, camViewPoint.Y - camPos.Y, camViewPoint.Z - camPos.Z),
                new XcVector3(nearClipPoint.X - camPos.X, nearClipPoint.Y - camPos.Y, nearClipPoint.Z - camPos.Z)) > 0 ?
                GeomUtils.Distance(camPos, nearClipPoint) : -GeomUtils.Distance(camPos, nearClipPoint);
            float farClipPlaneDist = GeomUtils.Distance(camPos, farClipPoint);
            // A perspective camera's far plane is raised to 2 when the computed far distance is 1
            // or less.
            if (camera.IsPerspective && farClipPlaneDist <= 1)
            {
                farClipPlaneDist = 2;
            }

            // The camera is written only when a value differs by more than 0.00001, so tiny float
            // changes do not reassign its planes.
            if (!GeomUtils.FloatEquals(nearClipPlaneDist, camera.NearClipPlane, 0.00001f))
            {
                camera.NearClipPlane = nearClipPlaneDist;
            }
            if (!GeomUtils.FloatEquals(farClipPlaneDist, camera.FarClipPlane, 0.00001f))
            {
                camera.FarClipPlane = farClipPlaneDist;
            }
        }

        /// <summary>
        /// Always sets the viewport and the fixed-function projection and modelview matrices from
        /// the camera. Only when both a program and extents are given does it also upload the
        /// projection, view and identity model matrices, the view position and the lights to that
        /// program, binding it first if the cached handle differs.
        /// </summary>
        private static void SetComputedMatrix(XcCamera camera, ShaderProgram drawProgram, XcExtents sceneExts)
        {
            int renderWidth = camera.PixelWidth;
            int renderHeight = camera.PixelHeight;
            // With hardware MSAA or super-sampling the viewport is doubled in each direction, for
            // example 800x600 becomes 1600x1200, to match the larger render target.
            if(PostProcessing.AntialiasingMode == eAntialiasingMode.HardwareMSAA || PostProcessing.AntialiasingMode == eAntialiasingMode.SuperSampling)
            {
                renderWidth = renderWidth * 2;
                renderHeight = renderHeight * 2;
            }
            if (drawProgram != null && sceneExts != null)
            {
                if (ShaderProgram.ShaderHandleInUse != drawProgram.GetHandle())
                {
                    drawProgram.Use();
                }
                drawProgram.SetUniform("projection", MatrixHelper.ToOpenTKMatrix4(camera.Projection));
                drawProgram.SetUniform("viewTransform", MatrixHelper.ToOpenTKMatrix4(camera.InvertedTransform));
                drawProgram.SetUniform("modelTransform", Matrix4.Identity);
                // The light is placed behind the camera along its view axis, at twice the extents'
                // MaxLength. For example, with the camera at (0,0,10), view direction (0,0,-1) and
                // MaxLength 50, it ends up at (0,0,110). The same point is sent as viewPosition,
                // and it overwrites the position of light 0 in the shared Lights array.
                XcVector3 lightPosition = camera.GetPosition() - camera.GetViewDirection()*sceneExts.MaxLength*2;
                drawProgram.SetUniform("viewPosition", MatrixHelper.ToOpenTKVector(lightPosition));
                Lights[0].position = lightPosition;
                drawProgram.SetStructUniform("Lights", Lights);
            }
            // The offsets are used unscaled, while the width and height may have been doubled
            // above.
            GL.Viewport(camera.XOffset, camera.YOffset, renderWidth, renderHeight);
            GL.MatrixMode(OpenTK.Graphics.OpenGL.MatrixMode.Projection);
            GL.LoadMatrix(camera.Projection.ToArray());
            GL.MatrixMode(OpenTK.Graphics.OpenGL.MatrixMode.Modelview);
            GL.LoadMatrix(camera.InvertedTransform.ToArray());
        }

        /// <summary>
        /// Draws the six-vertex quad with BackgroundShader. The pixel height is passed as
        /// gradientThreshold. Depth is cleared afterwards so the quad hides no geometry, and
        /// BackgroundShader is left bound.
        /// </summary>
        private static void DrawBackground(XcColor bgTop, XcColor bgBottom, int pixelHeight)
        {
            BackgroundShader.Use();
            BackgroundShader.SetUniform("topColor", (float)bgBottom.DR, (float)bgBottom.DG, (float)bgBottom.DB);
            BackgroundShader.SetUniform("bottomColor", (float)bgTop.DR, (float)bgTop.DG, (float)bgTop.DB);
            BackgroundShader.SetUniform("gradientThreshold", pixelHeight);
            GL.BindVertexArray(backgroundPlaneId);
            GL.DrawArrays(PrimitiveType.Triangles, 0, 6);
            GL.BindVertexArray(0);
            GL.Clear(ClearBufferMask.DepthBufferBit);
        }

        /// <summary>
        /// ClipDistance0 and the fixed-function ClipPlane0 are the same OpenGL capability, so this
        /// turns off both shader and legacy plane clipping. The culling and uniform reset apply
        /// only when the mesh shader is current; with any other program only the capability
        /// changes.
        /// </summary>
        private static void DisableSectionPlane()
        {
            GL.Disable(EnableCap.ClipDistance0);
            if (ShaderProgram.ShaderHandleInUse == NewMeshShader.GetHandle())
            {
                GL.Enable(EnableCap.CullFace);
                NewMeshShader.SetUniform("numberOfClippingPlanes", 0);
            }
        }
        /// <summary>
        /// Expects at least one equation. GL.ClipPlane sets the legacy plane from entry 0, and when
        /// the mesh shader is current its uniforms receive the same plane while culling is turned
        /// off.
        /// </summary>
        private static void ApplyClippingPlanes(List<double[]> sectionPlaneEquations)
        {
            GL.ClipPlane(ClipPlaneName.ClipPlane0, sectionPlaneEquations[0]);
            GL.Enable(EnableCap.ClipDistance0);
            if (ShaderProgram.ShaderHandleInUse == NewMeshShader.GetHandle())
            {
                GL.Disable(EnableCap.CullFace);
                NewMeshShader.SetUniform("numberOfClippingPlanes", 1);
                NewMeshShader.SetUniform("sectionPlaneCoords", new Vector4((float)sectionPlaneEquations[0][0], (float)sectionPlaneEquations[0][1], (float)sectionPlaneEquations[0][2], (float)sectionPlaneEquations[0][3]));
            }
        }
        /// <summary>
        /// Turns off all six clip distances. It leaves shader uniforms and culling unchanged.
        /// </summary>
        private static void DisableSectionCube()
        {
            GL.Disable(EnableCap.ClipDistance0);
            GL.Disable(EnableCap.ClipDistance1);
            GL.Disable(EnableCap.ClipDistance2);
            GL.Disable(EnableCap.ClipDistance3);
            GL.Disable(EnableCap.ClipDistance4);
            GL.Disable(EnableCap.ClipDistance5);
        }
        /// <summary>
        /// Expects six equations, one per clip plane in list order. Only fixed-function planes and
        /// capabilities are set here; shader uniforms are not touched.
        /// </summary>
        private static void ApplyClippingCube(List<double[]> sectionPlaneEquations)
        {
            GL.ClipPlane(ClipPlaneName.ClipPlane0, sectionPlaneEquations[0]);
            GL.Enable(EnableCap.ClipDistance0);
            GL.ClipPlane(ClipPlaneName.ClipPlane1, sectionPlaneEquations[1]);
            GL.Enable(EnableCap.ClipDistance1);
            GL.ClipPlane(ClipPlaneName.ClipPlane2, sectionPlaneEquations[2]);
            GL.Enable(EnableCap.ClipDistance2);
            GL.ClipPlane(ClipPlaneName.ClipPlane3, sectionPlaneEquations[3]);
            GL.Enable(EnableCap.ClipDistance3);
            GL.ClipPlane(ClipPlaneName.ClipPlane4, sectionPlaneEquations[4]);
            GL.Enable(EnableCap.ClipDistance4);
            GL.ClipPlane(ClipPlaneName.ClipPlane5, sectionPlaneEquations[5]);
            GL.Enable(EnableCap.ClipDistance5);
        }

        /// <summary>
        /// Lines, polylines and groups are drawn with the layer's depth-test setting, under the
        /// layer lock.
        /// </summary>
        private static void DrawLeaderGeometry(XcLayer layer, bool onlyEssential, IXcGraphics graphics)
        {
            if (!layer.IsVisible) return;

            if (layer.IsDepthBufferEnabled)
                GL.Enable(EnableCap.DepthTest);
            else
                GL.Disable(EnableCap.DepthTest);
            lock (layer.LayerLock)
            {
                DrawLeaderGeometryIntl(layer.Geometry, onlyEssential, graphics, layer.DrawnFlag);
            }
        }

        /// <summary>
        /// Walks the list recursively. It stamps each line or polyline it draws, while groups are
        /// only descended into and never stamped.
        /// </summary>
        private static void DrawLeaderGeometryIntl(IEnumerable<XcGeometry> gList, bool onlyEssential, IXcGraphics graphics, byte drawFlag)
        {
            foreach (XcGeometry geom in gList)
            {
                if (geom.DrawnFlag == drawFlag)
                    continue;
                if (!geom.IsVisible || (onlyEssential && !geom.IsEssential))
                    continue;
                if (!(geom is XcGeometryGroup
                    || geom is XcLine
                    || geom is XcLines
                    || geom is XcPolyLine))
                {
                    continue;
                }
                // Pending GPU buffers are deleted once and the list is then cleared. Handles equal
                // to -1 are skipped. This only runs for visible line and group geometry that
                // reaches this point.
                if (geom.BuffersToDelete != null)
                {
                    foreach (int VBOVertexHandle in geom.BuffersToDelete)
                    {
                        if (VBOVertexHandle != -1)
                            GL.DeleteBuffer(VBOVertexHandle);
                    }
                    geom.BuffersToDelete = null;
                }
                XcGeometryGroup innerGroup = geom as XcGeometryGroup;
                if (innerGroup != null)
                {
                    // For leadered geometry with face culling, the leader is hidden when the angle
                    // between the view direction and Right × Down is above 90 degrees. For
                    // example, at 120 degrees HasLeader becomes false; at 60 degrees it becomes
                    // true.
                    XcLeaderedGeometry leader = geom as XcLeaderedGeometry;
                    if (leader != null && leader.FaceCulling)
                    {
                        if (XcVector3.CalculateAngle(graphics.ActiveScene.ActiveCamera.GetViewDirection(),
                                                       XcVector3.Cross(leader.DirectionRight, leader.DirectionDown)) > Math.PI / 2)
                        {
                            leader.HasLeader = false;
                        }
                        else
                            leader.HasLeader = true;
                    }
                    DrawLeaderGeometryIntl(innerGroup.Geometry, onlyEssential, graphics, drawFlag);
                    continue;
                }
                // Only line types reach this point, so the check amounts to skipping transparent
                // ones, which DrawTransparentGeometry draws later.
                if (!ShouldDrawSolid(geom)) continue;
                GeometryRenderer.RenderGeometry(geom);
                geom.DrawnFlag = drawFlag;
            }
        }

        public static void DrawHiddenEdgeGeometry(XcLayer layer, bool onlyEssential)
        {
            if (!layer.IsVisible) return;

            if (layer.IsDepthBufferEnabled)
                GL.Enable(EnableCap.DepthTest);
            else
                GL.Disable(EnableCap.DepthTest);
            lock (layer.LayerLock)
            {
                DrawHELeaderGeometryIntl(layer.Geometry, onlyEssential, layer.DrawnFlag);
            }
        }
        /// <summary>
        /// First checks whether any item, searching models and groups at every depth, holds a
        /// hidden-edge mesh. If one does, the whole list is swept four times in order: overlay,
        /// stencil mask, stencil fill, edge lines. GL.Finish then waits for the GPU, and the
        /// stencil buffer is cleared so the next layer starts empty.
        /// </summary>
        private static void DrawHELeaderGeometryIntl(IEnumerable<XcGeometry> gList, bool onlyEssential, byte drawFlag)
        {
            bool hasHiddenLeader = false;
            foreach (XcGeometry geom in gList)
            {
                if (IsHiddenEdgeLeader(geom))
                {
                    hasHiddenLeader = true;
                    break;
                }
            }
            if (hasHiddenLeader)
            {
                for (int depth = 1; depth <= 4; depth++)
                {
                    DrawHELeaderGeometryIntl(gList, depth, onlyEssential, drawFlag);
                }
                GL.Finish();
                GL.Clear(ClearBufferMask.StencilBufferBit);
            }
        }
        private static void DrawHELeaderGeometryIntl(IEnumerable<XcGeometry> gList, int depth, bool onlyEssential, byte drawFlag)
        {
            // Fixed-function lighting is turned off for every hidden-edge step.
            GL.Disable(EnableCap.Lighting);
            foreach (XcGeometry geom in gList)
            {
                if (!geom.IsVisible || geom.DrawnFlag == drawFlag)
                    continue;
                if (onlyEssential && !geom.IsEssential)
                    continue;
                if (geom is XcModel)
                {
                    // Models and groups are searched at every nesting depth in each sweep, unlike
                    // the single level used in DrawSolidGeometry.
                    DrawHELeaderGeometryIntl((geom as XcModel).Meshes, depth, onlyEssential, drawFlag);
                }
                else if (geom is XcGeometryGroup)
                {
                    DrawHELeaderGeometryIntl((geom as XcGeometryGroup).Geometry, depth, onlyEssential, drawFlag);
                }
                else
                {
                    XcMesh mesh = geom as XcMesh;
                    if (mesh != null && mesh.ShadingMode == eShadingMode.HiddenEdge)
                    {
                        switch (depth)
                        {
                            case 1:
                                GeometryRenderer.DrawMeshEdgesOverlay(mesh);
                                break;
                            case 2:
                                GeometryRenderer.DrawMeshStencilMask(mesh);
                                break;
                            case 3:
                                GeometryRenderer.DrawMeshStencilFill(mesh);
                                break;
                            case 4:
                                GeometryRenderer.DrawMeshEdgeLines(mesh);
                                // The mesh is stamped only in the last step, so all four sweeps
                                // still reach it.
                                mesh.DrawnFlag = drawFlag;
                                break;
                            default: continue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Transparent geometry other than meshes is drawn with the layer's depth-test setting,
        /// under the layer lock.
        /// </summary>
        public static void DrawTransparentGeometry(XcLayer layer, bool onlyEssential)
        {
            if (!layer.IsVisible) return;

            if (layer.IsDepthBufferEnabled)
                GL.Enable(EnableCap.DepthTest);
            else
                GL.Disable(EnableCap.DepthTest);
            lock (layer.LayerLock)
            {
                DrawTransparentGeometryIntl(layer.Geometry, onlyEssential, layer.DrawnFlag);
            }
        }
        private static void DrawTransparentGeometryIntl(IEnumerable<XcGeometry> gList, bool onlyEssential, byte drawFlag)
        {

            foreach (XcGeometry geom in gList)
            {
                if (geom.DrawnFlag == drawFlag)
                    continue;
                if (onlyEssential && !geom.IsEssential)
                    continue;
                // Meshes, models and planes are left to other passes here.
                if (geom is XcMesh || geom is XcModel || geom is XcPlane)
                    continue;

                if (geom is XcGeometryGroup)
                {
                    // Groups are searched recursively and are not stamped themselves.
                    DrawTransparentGeometryIntl((geom as XcGeometryGroup).Geometry, onlyEssential, drawFlag);
                    continue;
                }
                if (!IsTransparentGeometry(geom))
                {
                    continue;
                }
                GeometryRenderer.RenderGeometry(geom);
                geom.DrawnFlag = drawFlag;
            }
        }
        /// <summary>
        /// Draws top-level XcPoints only; point clouds inside groups are not searched. Each cloud's
        /// vertex array is rebuilt when NeedsVBOUpdate is set and created when VAOId is -1. Clouds
        /// are not stamped, and the layer lock is expected to be held by the caller.
        /// </summary>
        public static void DrawPointsGeometry(XcLayer layer)
        {
            foreach (XcGeometry geom in layer.Geometry)
            {
                if (geom.DrawnFlag == layer.DrawnFlag)
                    continue;
                XcPoints pts = geom as XcPoints;
                if (pts == null || !pts.IsVisible) continue;

                if (pts.NeedsVBOUpdate)
                {
                    if (pts.VAOId != -1)
                    {
                        // SetupPts does not keep its buffer handles, so they are recovered by
                        // asking the bound vertex array which buffer each of attributes 0 to 2
                        // uses. Handles of 0 are skipped.
                        GL.BindVertexArray(pts.VAOId);
                        for (int i = 0; i < 3; i++)
                        {
                            int bufferId;
                            GL.GetVertexAttrib(i, (VertexAttribParameter)All.VertexAttribArrayBufferBinding, out bufferId);
                            if (bufferId != 0)
                                GL.DeleteBuffer(bufferId);
                        }
                        GL.BindVertexArray(0);
                    }
                    GL.DeleteVertexArray(pts.VAOId);
                    pts.VAOId = -1;
                    pts.NeedsVBOUpdate = false;
                }
                if (pts.VAOId == -1)
                {
                    SetupPts(pts);
                }
                // Point size is the diameter in pixels, so a ScreenRadius of 3 gives 6-pixel
                // points.
                GL.PointSize(pts.ScreenRadius * 2.0f);
                GL.BindVertexArray(pts.VAOId);
                GL.DrawArrays(PrimitiveType.Points, 0, pts.Points.Count);
                GL.BindVertexArray(0);
            }
        }

        /// <summary>
        /// Issues one single-vertex draw per XcPoint, at top level or one group deep. The position,
        /// colour and scale go to PointShader as uniforms before each draw.
        /// </summary>
        public static void DrawPointGeometry(XcLayer layer)
        {
            foreach (XcGeometry geom in layer.Geometry)
            {
                XcPoint pt = geom as XcPoint;
                if (pt != null)
                {
                    PointShader.SetUniform("modelTransformMatrix", MatrixHelper.ToOpenTKVector(pt.Position));
                    PointShader.SetUniform("drawColor", MatrixHelper.ToOpenTKVector(pt.DrawColor.ToVector()));
                    PointShader.SetUniform("sceneTransform", 1f);
                    GL.PointSize(pt.ScreenRadius * 2.0f);
                    GL.DrawArrays(PrimitiveType.Points, 0, 1);
                    continue;
                }
                XcGeometryGroup group = geom as XcGeometryGroup;
                if (group != null)
                {
                    foreach (XcGeometry inner in group.Geometry)
                    {
                        XcPoint ptInner = inner as XcPoint;
                        if (ptInner != null)
                        {
                            PointShader.SetUniform("modelTransformMatrix", MatrixHelper.ToOpenTKVector(ptInner.Position));
                            PointShader.SetUniform("drawColor", MatrixHelper.ToOpenTKVector(ptInner.DrawColor.ToVector()));
                            PointShader.SetUniform("sceneTransform", 1f);
                            GL.PointSize(ptInner.ScreenRadius * 2.0f);
                            GL.DrawArrays(PrimitiveType.Points, 0, 1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates a vertex array with three buffers: three position floats, three colour floats
        /// and one shape float per point. For 100 points that is 1200, 1200 and 400 bytes. Colors
        /// and Shapes are therefore expected to hold data for as many points as Points. The vertex
        /// array id is stored on the points object, but the buffer handles are not.
        /// </summary>
        public static void SetupPts(XcPoints points)
        {
            int geomId = GL.GenVertexArray();
            points.VAOId = geomId;
            GL.BindVertexArray(geomId);

            int[] VaoId = new int[3];
            GL.GenBuffers(3, VaoId);
            GL.BindBuffer(BufferTarget.ArrayBuffer, VaoId[0]);

            GL.BufferData(BufferTarget.ArrayBuffer, points.Points.Count * 3 * sizeof(float), points.Points.ToArray(), BufferUsageHint.StaticDraw);
            GL.VertexAttribPointer(0, 3, VertexAttribPointerType.Float, false, 3 * sizeof(float), 0);
            GL.EnableVertexAttribArray(0);


            GL.BindBuffer(BufferTarget.ArrayBuffer, VaoId[1]);
            GL.BufferData(BufferTarget.ArrayBuffer, points.Points.Count * 3 * sizeof(float), points.Colors.ToArray(), BufferUsageHint.StaticDraw);
            GL.VertexAttribPointer(1, 3, VertexAttribPointerType.Float, false, 3 * sizeof(float), 0);
            GL.EnableVertexAttribArray(1);

            GL.BindBuffer(BufferTarget.ArrayBuffer, VaoId[2]);
            GL.BufferData(BufferTarget.ArrayBuffer, points.Points.Count * sizeof(float), points.Shapes.ToArray(), BufferUsageHint.StaticDraw);
            GL.VertexAttribPointer(2, 1, VertexAttribPointerType.Float, false, 1 * sizeof(float), 0);
            GL.EnableVertexAttribArray(2);

            GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
            GL.BindVertexArray(0);
        }

        /// <summary>
        /// Draws XcText3d items at top level and one group deep, and stamps each one. XcTexts are
        /// drawn separately by the batched text loop in Draw.
        /// </summary>
        public static void DrawTextGeometry(XcLayer layer, bool onlyEssential)
        {
            if (!layer.IsVisible) return;

            if (layer.IsDepthBufferEnabled)
                GL.Enable(EnableCap.DepthTest);
            else
                GL.Disable(EnableCap.DepthTest);
            lock (layer.LayerLock)
            {
                foreach (XcGeometry geom in layer.Geometry)
                {
                    if (geom.DrawnFlag == layer.DrawnFlag || !geom.IsVisible)
                        continue;
                    if (onlyEssential && !geom.IsEssential)
                        continue;
                    XcText3d text = geom as XcText3d;
                    if (text != null)
                    {
                        GeometryRenderer.RenderGeometry(text);
                        text.DrawnFlag = layer.DrawnFlag;
                        continue;
                    }
                    XcGeometryGroup group = geom as XcGeometryGroup;
                    if (group != null)
                    {
                        foreach (XcGeometry inner in group.Geometry)
                        {
                            XcText3d innerText = inner as XcText3d;
                            if (innerText != null)
                            {
                                GeometryRenderer.RenderGeometry(innerText);
                                innerText.DrawnFlag = layer.DrawnFlag;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false for text and points. Meshes pass only when opaque and not in HiddenEdge
        /// mode; any other geometry passes when it is opaque.
        /// </summary>
        private static bool ShouldDrawSolid(XcGeometry a)
        {
            if (a is XcText3d || a is XcTexts || a is XcPoints || a is XcPoint) return false;

            if (a is XcMesh)
            {
                XcMesh mesh = a as XcMesh;
                if (!IsTransparentGeometry(mesh) && mesh.ShadingMode != eShadingMode.HiddenEdge)
                    return true;
            }
            else if (!IsTransparentGeometry(a))
            {
                return true;
            }

            return false;
        }
       
        private static bool ShouldDrawText(XcGeometry a)
        {
            if (a is XcText3d)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Text items and point clouds never count as transparent. Anything else is transparent
        /// when flagged so or when its colour alpha is below 255, so alpha 254 already counts.
        /// </summary>
        public static bool IsTransparentGeometry(XcGeometry geom)
        {
            if (geom is XcText3d || geom is XcPoints)
                return false;
            if (geom.IsTransparent || geom.DrawColor.A < 255)
                return true;
            return false;
        }

        /// <summary>
        /// Returns true when the geometry is, or contains at any depth through models and groups, a
        /// mesh in HiddenEdge mode.
        /// </summary>
        private static bool IsHiddenEdgeLeader(XcGeometry a)
        {
            XcModel mod = a as XcModel;
            if (mod != null)
            {
                foreach (XcMesh mesh in mod.Meshes)
                {
                    if (IsHiddenEdgeLeader(mesh))
                    {
                        return true;
                    }
                }
            }
            else
            {
                XcGeometryGroup group = a as XcGeometryGroup;
                if (group != null)
                {
                    foreach (XcGeometry geom in group.Geometry)
                    {
                        if (IsHiddenEdgeLeader(geom))
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    XcMesh triShaded = a as XcMesh;
                    if (triShaded != null && triShaded.ShadingMode == eShadingMode.HiddenEdge)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Clears clipping-based hiding on every text item in the layer: top-level XcText3d,
        /// XcText3d one level inside non-empty groups, and each entry of an XcTexts. It also sets
        /// the depth-test state as a side effect.
        /// </summary>
        public static void SetTextVisible(XcLayer layer)
        {
            if (!layer.IsVisible) return;

            if (layer.IsDepthBufferEnabled)
                GL.Enable(EnableCap.DepthTest);
            else
                GL.Disable(EnableCap.DepthTest);
            lock (layer.LayerLock)
            {
                foreach (XcGeometry geom in layer.Geometry)
                {
                    XcText3d text = geom as XcText3d;
                    if (text != null)
                    {
                        text.SetTextClippingVisible();
                        continue;
                    }
                    XcGeometryGroup group = geom as XcGeometryGroup;
                    if (group != null && group.Geometry.Count > 0)
                    {
                        foreach (XcGeometry inner in group.Geometry)
                        {
                            XcText3d innerText = inner as XcText3d;
                            if (innerText != null)
                            {
                                innerText.SetTextClippingVisible();
                            }
                        }
                        continue;
                    }
                    XcTexts texts = geom as XcTexts;
                    if(texts != null)
                    {
                        foreach(XcText3d text3d in texts.Texts)
                        {
                            text3d.SetTextClippingVisible();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same traversal as SetTextVisible, but passes the section planes to each text
        /// item so it can set its own visibility.
        /// </summary>
        public static void SetTextVisibility(XcLayer layer, List<XcPlane> planes)
        {
            if (!layer.IsVisible) return;

            if (layer.IsDepthBufferEnabled)
                GL.Enable(EnableCap.DepthTest);
            else
                GL.Disable(EnableCap.DepthTest);
            lock (layer.LayerLock)
            {
                foreach (XcGeometry geom in layer.Geometry)
                {
                    XcText3d text = geom as XcText3d;
                    if (text != null)
                    {
                        text.SetTextClippingVisisbility(planes);
                        continue;
                    }
                    XcGeometryGroup group = geom as XcGeometryGroup;
                    if (group != null && group.Geometry.Count > 0)
                    {
                        foreach (XcGeometry inner in group.Geometry)
                        {
                            XcText3d innerText = inner as XcText3d;
                            if (innerText != null)
                            {
                                innerText.SetTextClippingVisisbility(planes);
                            }
                        }
                        continue;
                    }
                    XcTexts texts = geom as XcTexts;
                    if (texts != null)
                    {
                        foreach (XcText3d text3d in texts.Texts)
                        {
                            text3d.SetTextClippingVisisbility(planes);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wraps the single section plane in a list so that plane and cube sections go through the
        /// same code.
        /// </summary>
        public static void SetTextVisibility(XcLayer layer, XcPlane plane)
        {
            SetTextVisibility(layer, new List<XcPlane>() { plane });
        }
    }
}
