/*
 * Draws scene geometry through OpenTK's OpenGL bindings: single lines with optional arrow heads,
 * line lists, polylines, triangle meshes and glyph-based text. RenderGeometry sets the current
 * colour and depth-write state from the highlight and transparency flags, then dispatches by
 * runtime type to the line and text routines. Meshes go either through SetMeshUniforms and
 * DrawVBO, a shader path using vertex array objects built by CreateMeshBuffers, or through
 * fixed-function helpers that share the buffers made by EnsureMeshBuffers. Text is laid out on the
 * CPU into one quad per character by BuildVertexBuffer and UpdateTextPositions, then drawn from
 * client arrays for a single text or from a vertex array object with a visibility texture for a
 * batch. GL object IDs are stored on the geometry objects, and most reset paths set them to -1.
 */
using System;
using System.Drawing;
using DravoVia.Geometry;
using DravoVia.Graphics.OpenGL;
using OpenTK.Graphics.OpenGL;
using GL = OpenTK.Graphics.OpenGL.GL;
using OpenTK;
using PrimitiveType = OpenTK.Graphics.OpenGL.PrimitiveType;
using MatrixMode = OpenTK.Graphics.OpenGL.MatrixMode;
using ImageLockMode = System.Drawing.Imaging.ImageLockMode;
using PixelFormat = OpenTK.Graphics.OpenGL.PixelFormat;
using Bitmap = System.Drawing.Bitmap;
using System.Drawing.Imaging;
using System.Collections.Generic;

/// <summary>
/// Stateless apart from the three public static settings below, so every method works on whatever
/// GL context is current on the calling thread.
/// </summary>
static class GeometryRenderer
{

    /// <summary>
    /// When true, DrawText3d and DrawTextBatch draw a 60% grey quad behind the text with the
    /// fixed-function pipeline (program 0), then switch back to their text shader.
    /// </summary>
    public static bool DrawTextBackgrounds = false;
    /// <summary>
    /// Alpha used only by DrawMeshEdgesOverlay; a value below 0.99 also turns off depth writes for
    /// that overlay.
    /// </summary>
    public static double EdgeAlpha = 1.0;
    /// <summary>
    /// Global multiplier included in every GL.LineWidth call in this class, so a value of 2 doubles
    /// all line, edge and outline widths.
    /// </summary>
    public static float LineWidthScale = 1.0f;



    /// <summary>
    /// Sets the current GL colour for the geometry and dispatches to the matching line or text
    /// renderer. Other runtime types, meshes included, get the colour and depth-mask changes but
    /// nothing is drawn.
    /// </summary>
    public static void RenderGeometry(XcGeometry g)
    {
        // Returning here leaves all GL state untouched for hidden geometry.
        if( g.IsVisible == false)
        {
            return;
        }

        // Highlighting takes precedence over transparency: a highlighted transparent object uses
        // alpha 0.5, while a plain transparent object uses alpha 0.25 with its draw colour.
        if(g.IsHighlighted)
        {
            if (g.IsTransparent)
            {
                GL.Color4(g.HighlightColor.DR, g.HighlightColor.DG, g.HighlightColor.DB, 0.5);
            }
            else
            {
                GL.Color4(g.HighlightColor.DR, g.HighlightColor.DG, g.HighlightColor.DB, g.HighlightColor.DA);
            }
        }
        else if( g.IsTransparent)
        {
            GL.Color4(g.DrawColor.DR, g.DrawColor.DG, g.DrawColor.DB, 0.25);
        }
        else
        {
            GL.Color4(g.DrawColor.DR, g.DrawColor.DG, g.DrawColor.DB, g.DrawColor.DA);
        }

        // Transparent, non-highlighted geometry is drawn without writing depth, so it does not
        // block surfaces drawn after it. The matching block after the dispatch must use the same
        // condition so the mask is turned back on.
        if( !g.IsHighlighted )
        {
            if( g.IsTransparent )
            {
                GL.DepthMask(false);
            }
        }

        // The sub-renderers check IsVisible again, so they can also be called directly.
        if ( g is XcLine )
        {
            RenderLine( g as XcLine );
        }
        else if( g is XcLines )
        {
            RenderLines( g as XcLines );
        }
        else if (g is XcPolyLine)
        {
            RenderPolyLine( g as XcPolyLine);
        }
        else if( g is XcText3d )
        {
            DrawText3d(g as XcText3d, null);
        }
        else if (g is XcTexts )
        {
            DrawTextBatch(g as XcTexts);
        }

        // Restores depth writes under exactly the condition that disabled them, leaving the mask
        // true afterwards.
        if (!g.IsHighlighted)
        {
            if (g.IsTransparent)
            {
                GL.DepthMask(true);
            }
        }
    }

    /// <summary>
    /// Draws one segment in the line's own transform, with lighting off so the colour set by the
    /// caller shows unshaded. When IsArrow is set, two more segments are added to the same GL_LINES
    /// batch to form a V-shaped head at EndPoint.
    /// </summary>
    public static void RenderLine(XcLine g)
    {
        if (!g.IsVisible)
        {
            return;
        }

        GL.Disable(EnableCap.Lighting);
        // A highlighted line is twice as wide. With LineWidthMultiplier 1.5 and LineWidthScale 2,
        // that gives 6 pixels instead of 3.
        if (g.IsHighlighted)
        {
            GL.LineWidth(2 * g.LineWidthMultiplier * LineWidthScale);
        }
        else
        {
            GL.LineWidth(1 * g.LineWidthMultiplier * LineWidthScale);
        }

        // Uses this line's own DashSize, unlike the other line renderers, which use
        // GeomConstants.DashSize.
        if (g.IsDashed)
        {
            // The pattern alternates set and clear bits, and GL repeats each bit DashSize times,
            // so dashes and gaps are both DashSize pixels long.
            GL.LineStipple(g.DashSize, 0b1010101010101010);
            GL.Enable(EnableCap.LineStipple);
        }
        else
        {
            // Stipple is global GL state, so it is explicitly disabled for solid lines in case an
            // earlier dashed draw left it on.
            GL.Disable(EnableCap.LineStipple);
        }


        // The push here and the pop at the end keep the line's transform from leaking into later
        // draws.
        GL.MatrixMode(MatrixMode.Modelview);
        GL.PushMatrix();

        GL.MultMatrix(g.Transform.ToArray());

        // GL_LINES takes vertices in pairs, so the arrow code below must add its vertices in pairs
        // too.
        GL.Begin(PrimitiveType.Lines);
        GL.Vertex3(g.StartPoint.X, g.StartPoint.Y, g.StartPoint.Z);
        GL.Vertex3(g.EndPoint.X, g.EndPoint.Y, g.EndPoint.Z);

        if (g.IsArrow)
        {
            XcVector3 direction = g.Direction;

            // Head length is the line length times ArrowSizeMultiplier over 6, and head half-width
            // is that length times the multiplier over 3. For a 12-unit line with multiplier 1
            // this gives length 2 and width 2/3; with multiplier 2 it gives length 4 and width
            // 8/3.
            float arrowLength = g.GetLength() / (6.0f / g.ArrowSizeMultiplier);
            float arrowWidth = arrowLength / (3.0f / g.ArrowSizeMultiplier);

            // The cross product with Z gives a side vector perpendicular to the line. When the
            // line is parallel or anti-parallel to Z that product is zero, so Y is used instead.
            XcVector3 binormal = XcVector3.Cross(direction, XcVector3.UnitZ);
            if (GeomUtils.VectorEqualsOrOpposite(direction, XcVector3.UnitZ))
            {
                binormal = XcVector3.Cross(direction, XcVector3.UnitY);
            }

            // Normalising makes the head width independent of the angle between the line and the
            // reference axis.
            binormal.Normalize();

            XcVector3 backwardsDirection = direction * -1;
            // The head's base sits back from EndPoint along Direction by arrowLength times
            // Direction's length, and the two side points lie either side of it by arrowWidth.
            XcVector3 arrowBase = g.EndPoint + backwardsDirection * arrowLength;
            XcVector3 aSide = arrowBase + binormal*arrowWidth;
            XcVector3 bSide = arrowBase + -binormal*arrowWidth;

            // Two segments, side A to the tip and side B to the tip, make up the V.
            GL.Vertex3(aSide.X, aSide.Y, aSide.Z);
            GL.Vertex3(g.EndPoint.X, g.EndPoint.Y, g.EndPoint.Z);
            GL.Vertex3(bSide.X, bSide.Y, bSide.Z);
            GL.Vertex3(g.EndPoint.X, g.EndPoint.Y, g.EndPoint.Z);
        }

        GL.End();
        GL.PopMatrix();
    }
    /// <summary>
    /// Draws an unconnected list of segments: each consecutive pair of Points is one segment. A
    /// list with five points gives two segments, and GL ignores the unpaired fifth point.
    /// </summary>
    public static void RenderLines(XcLines g)
    {
        if( !g.IsVisible )
        {
            return;
        }

        // With fewer than two points nothing can be drawn, so no GL state is changed.
        if (g.Points.Count < 2)
        {
            return;
        }

        GL.Disable(EnableCap.Lighting);
        if (g.IsHighlighted)
        {
            GL.LineWidth(2 * g.LineWidthMultiplier * LineWidthScale);
        }
        else
        {
            GL.LineWidth(1  * g.LineWidthMultiplier * LineWidthScale);
        }

        if (g.IsDashed)
        {
            // The dash length comes from GeomConstants here, not from the geometry object.
            GL.LineStipple(GeomConstants.DashSize, 0b1010101010101010);
            GL.Enable(EnableCap.LineStipple);
        }
        else
        {
            GL.Disable(EnableCap.LineStipple);
        }



        GL.MatrixMode(MatrixMode.Modelview);
        GL.PushMatrix();

        // Points are given in local space; this transform places them in the scene for the
        // duration of the push and pop.
        GL.MultMatrix(g.Transform.ToArray());

        // Points are sent in immediate mode each call; no buffer object is kept for lines.
        GL.Begin(PrimitiveType.Lines);
        foreach (XcVector3 point in g.Points)
        {
            GL.Vertex3(point.X, point.Y, point.Z);
        }
        GL.End();
        GL.PopMatrix();
    }
    /// <summary>
    /// Draws a connected strip through Points: n points give n-1 segments. An empty or single-point
    /// list reaches GL but produces no visible segment.
    /// </summary>
    public static void RenderPolyLine(XcPolyLine g)
    {
        if (!g.IsVisible)
        {
            return;
        }

        GL.Disable(EnableCap.Lighting);
        if (g.IsHighlighted)
        {
            GL.LineWidth(2 * g.LineWidthMultiplier * LineWidthScale);
        }
        else
        {
            GL.LineWidth(1 * g.LineWidthMultiplier * LineWidthScale);
        }
        if (g.IsDashed)
        {
            GL.LineStipple(GeomConstants.DashSize, 0b1010101010101010);
            GL.Enable(EnableCap.LineStipple);
        }
        else
        {
            GL.Disable(EnableCap.LineStipple);
        }

        GL.MatrixMode(MatrixMode.Modelview);
        GL.PushMatrix();

        GL.MultMatrix(g.Transform.ToArray());

        // GL_LINE_STRIP shares each interior point between two segments, unlike the paired
        // vertices in RenderLines.
        GL.Begin(PrimitiveType.LineStrip);
        foreach (XcVector3 point in g.Points)
        {
            GL.Vertex3(point.X, point.Y, point.Z);
        }
        GL.End();
        GL.PopMatrix();
    }

    /// <summary>
    /// Draws only the mesh's edge lines, through DrawEdges, and only for the two listed shading
    /// modes or when an outline thickness is set. Solid surfaces are drawn elsewhere.
    /// </summary>
    public static void RenderMesh(XcMesh g)
    {
        eShadingMode shadingMode = g.ShadingMode;
        if ((shadingMode == eShadingMode.OutlineAndCenter || shadingMode == eShadingMode.CenterOnly) || g.OutlineThickness > 0)
        {

            // GL_NORMALIZE is enabled when the transform scales, but both branches below disable
            // it, so it is off on return either way.
            if (g.Transform.ExtractScale() != new XcVector3(1, 1, 1))
            {
                GL.Enable(EnableCap.Normalize);
            }

            // Outlines are drawn with depth writes off so the thick lines do not cover geometry
            // drawn after them; the mask is restored immediately after.
            if( g.OutlineThickness > 0)
            {
                GL.DepthMask(false);
                DrawEdges(g);
                GL.DepthMask(true);

                GL.Disable(EnableCap.Normalize);
            }
            else
            {
                GL.Disable(EnableCap.Normalize);
                DrawEdges(g);
            }
        }
    }
    /// <summary>
    /// Shader path for one mesh. It sets the depth state, frees any GL objects queued for deletion,
    /// uploads the material and transform uniforms, chooses the diffuse colour, and finally draws
    /// through DrawVBO. The optional overrideDrawColor is used only when the mesh's own DrawColor
    /// is Transparent.
    /// </summary>
    public static void SetMeshUniforms(XcMesh g, ShaderProgram s, XcColor? overrideDrawColor = null)
    {
        GL.Enable(EnableCap.DepthTest);
        // Transparent meshes still depth-test against what is already drawn but do not write
        // depth, so they don't hide later geometry.
        if (SceneRenderer.IsTransparentGeometry(g))
        {
            GL.DepthMask(false);
        }
        else
        {
            GL.DepthMask(true);
        }

        // Check for deletes

        if (g.BuffersToDelete != null)
        {
            // Entries of -1 are skipped as never-created buffers.
            foreach (int buffer in g.BuffersToDelete)
            {
                if (buffer != -1)
                {
                    GL.DeleteBuffer(buffer);
                }
            }
            
            // Deleting the VAO and setting -1 makes the DrawVBO call at the end of this method
            // rebuild it through CreateMeshBuffers in the same call.
            if( g.MeshData.VAOId > 0 )
            {
                GL.DeleteVertexArray(g.MeshData.VAOId);
                g.MeshData.VAOId = -1;
            }
            // Clearing the list keeps these buffers from being deleted again next frame.
            g.BuffersToDelete = null;
        }

        // Update Meshdata material color if dirty
        if( g.MeshData.Material.Dirty)
        {
            g.MeshData.Material.DiffuseColor = g.DrawColor;

            s.SetUniform("Material.Shininess", g.MeshData.Material.Shininess);
            s.SetUniform("Material.AmbientColor", g.MeshData.Material.AmbientColor);
            s.SetUniform("Material.SpecularColor", g.MeshData.Material.SpecularColor);
            g.MeshData.Material.Dirty = false;
        }

        // The transform is uploaded every call, because meshes can share the shader program.
        s.SetUniform("TransformMatrix", MatrixHelper.ToQMat4(g.Transform));
        
        s.SetUniform("Material.SpecularPower", g.MeshData.Material.SpecularPower);
        s.SetUniform("Material.ShadeTexture", g.MeshData.Material.ShadeTexture);

        // Colour precedence: highlight first, then the mesh's own OverrideDrawColor, then the
        // caller's override only when DrawColor is Transparent, and otherwise DrawColor. The
        // constructor takes alpha first; a highlighted mesh gets alpha 128 when transparent and
        // 255 otherwise.
        XcColor solidColor;
        if (g.IsHighlighted)
        {
            solidColor = new XcColor(g.IsTransparent ? 128 : 255, g.HighlightColor.R, g.HighlightColor.G, g.HighlightColor.B);
        }
        else if (g.OverrideDrawColor != null)
        {
            solidColor = g.OverrideDrawColor.Value;
        }
        else if (g.DrawColor == XcColor.Transparent && overrideDrawColor != null)
        {
            solidColor = overrideDrawColor.Value;
        }
        else
        {
            solidColor = g.DrawColor;
        }

        // Any transparent, non-highlighted mesh has its alpha forced to 50, whichever colour
        // source was chosen above.
        if( g.IsTransparent && !g.IsHighlighted)
        {
            solidColor.A = 50;
        }

        s.SetUniform("Material.DiffuseColor", solidColor);

        // Ambient is 20% of the diffuse RGB with the same alpha. For example, ARGB (255, 200, 100,
        // 50) gives (255, 40, 20, 10).
        XcColor ambientColor = new XcColor(solidColor.A, solidColor.R*0.2, solidColor.G*0.2, solidColor.B*0.2);
        s.SetUniform("Material.AmbientColor", ambientColor);

        // Texturing is turned on only for a non-empty image. The sampler is pointed at texture
        // unit 0, the unit DrawVBO binds the mesh texture to.
        if (g.MeshData.BitmapImageBytes?.Length > 0)
        {
            s.SetUniform("UseShadeTexture", 1);
            s.SetUniform("ShadeTexture", 0);
        }
        else
        {
            s.SetUniform("UseShadeTexture", 0);
        }

        // Single-sided meshes ask the shader to flip back-facing normals; double-sided meshes
        // leave them as they are.
        s.SetUniform("flipNormalsIfBackFacing", !g.DrawDoubleSided);
        
        DrawVBO(g.MeshData, g.TopMostPriority, g.DrawDoubleSided);
    }
    /// <summary>
    /// Reads the depth buffer over the current viewport as one unsigned byte per pixel into an
    /// 8-bit indexed bitmap and saves it as PNG. The image is flipped vertically because GL returns
    /// rows starting at the bottom, while a Bitmap starts at the top.
    /// </summary>
    public static void SaveScreenshot(string filePath)
    {
        int[] viewportCoords = new int[4];
        // Viewport entries 2 and 3 are the width and height; entries 0 and 1 are the origin, which
        // the read below does not use.
        GL.GetInteger(GetPName.Viewport, viewportCoords);
        int winWidth = viewportCoords[2];
        int winHeight = viewportCoords[3];

        Bitmap bmp = new Bitmap(winWidth, winHeight, System.Drawing.Imaging.PixelFormat.Format8bppIndexed);
        BitmapData bmpData = bmp.LockBits(new Rectangle(0, 0, winWidth, winHeight),
                                           ImageLockMode.WriteOnly,
                                           System.Drawing.Imaging.PixelFormat.Format8bppIndexed);

        GL.ReadPixels(0, 0, winWidth, winHeight, PixelFormat.DepthComponent, PixelType.UnsignedByte, bmpData.Scan0);
        bmp.UnlockBits(bmpData);
        bmp.RotateFlip(RotateFlipType.RotateNoneFlipY);
        bmp.Save(filePath, ImageFormat.Png);
    }

    /// <summary>
    /// Sets the depth offset factor and units for a priority: High uses (1, 1), Medium (0.5, 0.5)
    /// and Low (0, 0). Any other value leaves the previous offset in place. The values only take
    /// effect while a polygon offset mode is enabled.
    /// </summary>
    public static void ApplyPolygonOffset(eTopMostPriority priority)
    {
        switch (priority)
        {
            case eTopMostPriority.High:
                GL.PolygonOffset(1f, 1f);
                break;
            case eTopMostPriority.Medium:
                GL.PolygonOffset(0.5f, 0.5f);
                break;
            case eTopMostPriority.Low:
                GL.PolygonOffset(0f, 0f);
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Draws a mesh from its VAO with the shader set up by SetMeshUniforms. The VAO is created
    /// lazily, and the texture is bound to unit 0 only when both the texture and its coordinate
    /// buffer exist.
    /// </summary>
    private static void DrawVBO(XcMeshData g, eTopMostPriority priority, bool drawDoubleSided)
    {
        ApplyPolygonOffset(priority);

        // Double-sided meshes must not be culled, or their back faces would vanish; single-sided
        // meshes cull so back faces cost nothing.
        if (drawDoubleSided)
        {
            GL.Disable(EnableCap.CullFace);
        }
        else
        {
            GL.Enable(EnableCap.CullFace);
        }

        // Any VAO ID below 1, such as the -1 set after deletion, triggers a full rebuild of the
        // mesh's buffers.
        if (g.VAOId < 1)
        {
            CreateMeshBuffers(g);
        }

        if (g.TextureId >= 0 && g.TextureCoordBufferId >= 0)
        {
            GL.ActiveTexture(TextureUnit.Texture0);
            GL.BindTexture(TextureTarget.Texture2D, g.TextureId);
        }

        GL.BindVertexArray(g.VAOId);
        // Each XcVector3 in Vertices is one vertex, and every three form a triangle, so a count
        // that is not a multiple of 3 leaves a trailing partial triangle that GL drops.
        GL.DrawArrays(PrimitiveType.Triangles, 0, g.Vertices.Length);
        GL.BindVertexArray(0);
    }
    /// <summary>
    /// Fixed-function solid draw using client-state arrays bound to the buffers from
    /// EnsureMeshBuffers. It does not apply the mesh transform itself; DrawMeshStencilFill, its
    /// only caller here, pushes that transform first.
    /// </summary>
    private static void DrawMeshSolid(XcMesh g)
    {
        // Shading mode
        if (g.DrawLit)
        {
            GL.Enable(EnableCap.Lighting);
        }
        else
        {
            GL.Disable(EnableCap.Lighting);
        }

        // Applies the priority's polygon offset before this draw.
        ApplyPolygonOffset(g.TopMostPriority);
        EnsureMeshBuffers(g);

        // Texturing needs both a loaded texture and a coordinate buffer; if either is missing, the
        // mesh is drawn untextured.
        bool textureIsValid = g.MeshData.TextureId >= 0 && g.MeshData.TextureCoordBufferId >= 0;

        GL.EnableClientState(ArrayCap.VertexArray);
        GL.EnableClientState(ArrayCap.NormalArray);
        GL.BindBuffer(BufferTarget.ArrayBuffer, g.MeshData.VertexBufferId);
        GL.VertexPointer(3, VertexPointerType.Float, 0, 0);

        GL.BindBuffer(BufferTarget.ArrayBuffer, g.MeshData.NormalBufferId);
        GL.NormalPointer(NormalPointerType.Float, 0, 0);

        if (textureIsValid)
        {
            // White is set so that Modulate multiplies the texture by white rather than by
            // whatever colour was current.
            GL.Color4(1.0f, 1.0f, 1.0f, 1.0f);
            GL.EnableClientState(ArrayCap.TextureCoordArray);
            GL.BindBuffer(BufferTarget.ArrayBuffer, g.MeshData.TextureCoordBufferId);
            // Texture coordinates are stored as XcVector3, so three components are read per
            // vertex.
            GL.TexCoordPointer(3, TexCoordPointerType.Float, 0, 0);
            GL.BindTexture(TextureTarget.Texture2D, g.MeshData.TextureId);
            GL.TexEnv(TextureEnvTarget.TextureEnv, TextureEnvParameter.TextureEnvMode, (float)TextureEnvMode.Modulate);
            GL.Enable(EnableCap.Texture2D);
        }

        GL.DrawArrays(PrimitiveType.Triangles, 0, g.MeshData.Vertices.Length);
        GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
        GL.BindBuffer(BufferTarget.ElementArrayBuffer, 0);
        GL.DisableClientState(ArrayCap.VertexArray);
        GL.DisableClientState(ArrayCap.NormalArray);

        if (textureIsValid)
        {
            GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
            GL.DisableClientState(ArrayCap.TextureCoordArray);
            GL.Disable(EnableCap.Texture2D);
        }

        // Depth writes are left on when this method returns, whatever they were before.
        GL.DepthMask(true);
    }
    /// <summary>
    /// Builds the shader-path VAO for a mesh. Attribute 0 holds positions, 1 holds normals and 2
    /// holds texture coordinates, each as three tightly packed floats. A VAO that already exists is
    /// deleted together with its buffers first, so calling this again replaces rather than leaks
    /// the VAO.
    /// </summary>
    public static void CreateMeshBuffers(XcMeshData g)
    {
        if( g.VAOId > 0)
        {
            GL.DeleteVertexArray(g.VAOId);
            g.VAOId = -1;

            GL.DeleteBuffer(g.VertexBufferId);
            g.VertexBufferId = -1;
            GL.DeleteBuffer(g.NormalBufferId);
            g.NormalBufferId = -1;
            GL.DeleteBuffer(g.TextureCoordBufferId);
            g.TextureCoordBufferId = -1;
        }

        
        g.VAOId = GL.GenVertexArray();
        // The VAO must be bound before the attribute pointers below are set, because the VAO
        // records them.
        GL.BindVertexArray(g.VAOId);

        // Any non-null image array counts as textured here, which adds a third buffer and
        // attribute 2.
        bool useTextures = g.BitmapImageBytes != null;

        int[] bufferIDs = new int[3];
        if ( useTextures)
        {
            // The texture is loaded only if none exists yet. The TextureHash passed in lets
            // TextureCache reuse a texture already loaded for the same image.
            if( g.TextureId < 0)
            {
                int w = 0; int h = 0;
                int textureID = TextureCache.Instance.LoadTextureFromBytes(g.BitmapImageBytes!, ref w, ref h, g.TextureQuality, g.TextureHash, g.TextureId);
                g.TextureId = textureID;
            }

            GL.GenBuffers(3, bufferIDs);
            g.VertexBufferId = bufferIDs[0];
            g.NormalBufferId = bufferIDs[1];
            g.TextureCoordBufferId = bufferIDs[2];
        }
        else
        {
            bufferIDs = new int[2];
            GL.GenBuffers(2, bufferIDs);
            g.VertexBufferId = bufferIDs[0];
            g.NormalBufferId = bufferIDs[1];
        }
        
        // Vertecies
        GL.BindBuffer(BufferTarget.ArrayBuffer, bufferIDs[0]);
        // Byte size is the vertex count times 3 floats times 4 bytes, so 36 vertices take 432
        // bytes. This assumes each XcVector3 is three packed floats.
        GL.BufferData(BufferTarget.ArrayBuffer, g.Vertices.Length * 3 * sizeof(float), g.Vertices, BufferUsageHint.StaticDraw);
        GL.VertexAttribPointer(0, 3, VertexAttribPointerType.Float, false, 3 * sizeof(float), 0);
        GL.EnableVertexAttribArray(0);

        // Normals
        GL.BindBuffer(BufferTarget.ArrayBuffer, bufferIDs[1]);
        GL.BufferData(BufferTarget.ArrayBuffer, g.Normals.Length * 3 * sizeof(float), g.Normals, BufferUsageHint.StaticDraw);
        GL.VertexAttribPointer(1, 3, VertexAttribPointerType.Float, false, 3 * sizeof(float), 0);
        GL.EnableVertexAttribArray(1);

        // TexCoords
        if( useTextures)
        {
            GL.BindBuffer(BufferTarget.ArrayBuffer, bufferIDs[2]);
            GL.BufferData(BufferTarget.ArrayBuffer, g.TextureCoords.Length * 3 * sizeof(float), g.TextureCoords, BufferUsageHint.StaticDraw);
            GL.VertexAttribPointer(2, 3, VertexAttribPointerType.Float, false, 3 * sizeof(float), 0);
            GL.EnableVertexAttribArray(2);
        }
        // Unbinding the array buffer does not disturb the VAO, which keeps the buffer each
        // attribute was set up with; the VAO is unbound last so later calls cannot change it.
        GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
        GL.BindVertexArray(0);
    }
    /// <summary>
    /// Creates the separate vertex, normal, texture-coordinate and edge-index buffers used by the
    /// fixed-function draw paths. When ResetVertexBufferObjects is set, every existing buffer is
    /// deleted first. Each buffer is then created only if its ID is below 1, so repeated calls are
    /// cheap.
    /// </summary>
    public static void EnsureMeshBuffers(XcMesh g)
    {
        // The reset clears the flag, so the deletion happens once per request.
        if (g.ResetVertexBufferObjects)
        {
            if (g.MeshData.VertexBufferId > 0)
            {
                GL.DeleteBuffer(g.MeshData.VertexBufferId);
                g.MeshData.VertexBufferId = -1;
            }

            if (g.MeshData.NormalBufferId > 0)
            {
                GL.DeleteBuffer(g.MeshData.NormalBufferId);
                g.MeshData.NormalBufferId = -1;
            }

            // The texture is deleted only when a coordinate buffer exists, and it goes straight
            // through GL rather than through TextureCache.
            if (g.MeshData.TextureCoordBufferId > 0)
            {
                GL.DeleteBuffer(g.MeshData.TextureCoordBufferId);
                g.MeshData.TextureCoordBufferId = -1;

                GL.DeleteTexture(g.MeshData.TextureId);
                g.MeshData.TextureId = -1;
            }

            if (g.MeshData.EdgesBufferId > 0)
            {
                GL.DeleteBuffer(g.MeshData.EdgesBufferId);
                g.MeshData.EdgesBufferId = -1;
            }

            g.ResetVertexBufferObjects = false;
        }

        if (g.MeshData.VertexBufferId < 1)
        {
            g.MeshData.VertexBufferId = GL.GenBuffer();
            // GL.GetError returns the oldest pending error flag, so an error left by earlier
            // unrelated calls also makes this step fail. On failure the ID goes back to -1 and the
            // method returns, skipping the remaining buffers until the next call retries.
            var errorCode = GL.GetError();
            if (g.MeshData.VertexBufferId < 1 || errorCode != ErrorCode.NoError)
            {
                g.MeshData.VertexBufferId = -1;
                return;
            }

            GL.BindBuffer(BufferTarget.ArrayBuffer, g.MeshData.VertexBufferId);
            GL.BufferData(BufferTarget.ArrayBuffer,
                (IntPtr)(g.MeshData.Vertices.Length * sizeof(float) * 3),
                g.MeshData.Vertices,
                BufferUsageHint.StaticDraw);
            GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
        }

        if (g.MeshData.NormalBufferId < 1)
        {
            g.MeshData.NormalBufferId = GL.GenBuffer();
            var errorCode = GL.GetError();
            if (g.MeshData.NormalBufferId < 1 || errorCode != ErrorCode.NoError)
            {
                g.MeshData.NormalBufferId = -1;
                return;
            }

            GL.BindBuffer(BufferTarget.ArrayBuffer, g.MeshData.NormalBufferId);
            GL.BufferData(BufferTarget.ArrayBuffer,
                (IntPtr)(g.MeshData.Normals.Length * sizeof(float) * 3),
                g.MeshData.Normals,
                BufferUsageHint.StaticDraw);
            GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
        }

        // The texture and its coordinate buffer are created together. A TextureId of 0 is treated
        // here as not loaded.
        if (g.MeshData.BitmapImageBytes != null && g.MeshData.TextureId < 1)
        {
            int w = 0, h = 0;
            int textureID = TextureCache.Instance.LoadTextureFromBytes(g.MeshData.BitmapImageBytes, ref w, ref h, g.MeshData.TextureQuality, g.MeshData.TextureHash, g.MeshData.TextureId);
            g.MeshData.TextureId = textureID;

            g.MeshData.TextureCoordBufferId = GL.GenBuffer();
            var errorCode = GL.GetError();
            if (g.MeshData.TextureCoordBufferId < 1 || errorCode != ErrorCode.NoError)
            {
                g.MeshData.TextureCoordBufferId = -1;
                return;
            }

            GL.BindBuffer(BufferTarget.ArrayBuffer, g.MeshData.TextureCoordBufferId);
            GL.BufferData(BufferTarget.ArrayBuffer,
                (IntPtr)(g.MeshData.TextureCoords.Length * sizeof(float) * 3),
                g.MeshData.TextureCoords,
                BufferUsageHint.StaticDraw);
            GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
        }


        // Edge indices exist only once the mesh's simple edge data has been generated. Each pair
        // of indices is one edge, stored as 4-byte uints, so 24 indices (12 edges) take 96 bytes.
        if (g.MeshData.EdgesBufferId < 1 && g.MeshData.SimpleDataGenerated)
        {
            g.MeshData.EdgesBufferId = GL.GenBuffer();
            var errorCode = GL.GetError();
            if (g.MeshData.EdgesBufferId < 1 || errorCode != ErrorCode.NoError)
            {
                g.MeshData.EdgesBufferId = -1;
                return;
            }

            // The element-array target is used here because DrawElements reads this buffer as
            // indices.
            GL.BindBuffer(BufferTarget.ElementArrayBuffer, g.MeshData.EdgesBufferId);
            GL.BufferData(BufferTarget.ElementArrayBuffer,
                (IntPtr)(g.MeshData.SimpleEdgeIndicies.Length * sizeof(uint)),
                g.MeshData.SimpleEdgeIndicies,
                BufferUsageHint.StaticDraw);
            GL.BindBuffer(BufferTarget.ElementArrayBuffer, 0);
        }
    }

    /// <summary>
    /// Builds a text batch's VAO from the CPU-side arrays the XcTexts object returns. Attributes 0
    /// to 2 hold position, normal and texture coordinate as three floats each, and attribute 3
    /// holds the vertex index as one float. The old VAO is deleted, but NeedsVBOUpdate is cleared
    /// only on that replacement path.
    /// </summary>
    private static void InitVertexObject(XcTexts g)
    {
        if (g.VAOId > 0)
        {
            GL.DeleteVertexArray(g.VAOId);
            g.VAOId = -1;
            g.NeedsVBOUpdate = false;
        }


        g.VAOId = GL.GenVertexArray();
        GL.BindVertexArray(g.VAOId);

        int[] bufferIDs = new int[4];
        GL.GenBuffers(4, bufferIDs);

        XcVector3[] vertecies = g.GetVertecies();
        XcVector3[] normals = g.GetNormals();
        XcVector3[] textures = g.GetTexCoords();
        int[] indecies = g.GetIndicies();
        // Indices are converted to float because attribute 3 is declared as a float attribute.
        // Integers up to 16,777,216 convert exactly.
        float[] indicesAsFloats = new float[indecies.Length];
        for (int i = 0; i < indecies.Length; i++)
        {
            indicesAsFloats[i] = indecies[i];
        }

        // Vertecies
        GL.BindBuffer(BufferTarget.ArrayBuffer, bufferIDs[0]);
        GL.BufferData(BufferTarget.ArrayBuffer, vertecies.Length * 3 * sizeof(float), vertecies, BufferUsageHint.StaticDraw);
        GL.VertexAttribPointer(0, 3, VertexAttribPointerType.Float, false, 3 * sizeof(float), 0);
        GL.EnableVertexAttribArray(0);

        // Normals
        GL.BindBuffer(BufferTarget.ArrayBuffer, bufferIDs[1]);
        GL.BufferData(BufferTarget.ArrayBuffer, normals.Length * 3 * sizeof(float), normals, BufferUsageHint.StaticDraw);
        GL.VertexAttribPointer(1, 3, VertexAttribPointerType.Float, false, 3 * sizeof(float), 0);
        GL.EnableVertexAttribArray(1);

        
        GL.BindBuffer(BufferTarget.ArrayBuffer, bufferIDs[2]);
        GL.BufferData(BufferTarget.ArrayBuffer, textures.Length * 3 * sizeof(float), textures, BufferUsageHint.StaticDraw);
        GL.VertexAttribPointer(2, 3, VertexAttribPointerType.Float, false, 3 * sizeof(float), 0);
        GL.EnableVertexAttribArray(2);

        // Indecies
        GL.BindBuffer(BufferTarget.ArrayBuffer, bufferIDs[3]);
        GL.BufferData(BufferTarget.ArrayBuffer, indecies.Length * sizeof(float), indicesAsFloats, BufferUsageHint.StaticDraw);
        GL.VertexAttribPointer(3, 1, VertexAttribPointerType.Float, false, 1 * sizeof(float), 0);
        GL.EnableVertexAttribArray(3);

        GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
        GL.BindVertexArray(0);
    }

    /// <summary>
    /// Fixed-function edge draw used by RenderMesh. It needs generated edge data, makes sure the
    /// buffers exist, and then draws the indexed edge list as GL_LINES from the vertex buffer.
    /// </summary>
    private static void DrawEdges(XcMesh g)
    {
        if (!g.MeshData.SimpleDataGenerated)
        {
            return;
        }

        EnsureMeshBuffers(g);

        GL.Disable(EnableCap.Lighting);
        // With an outline thickness set, the outline colour and width are used; the byte casts
        // pick the 0 to 255 colour overload. Otherwise edges use EdgeColor at width 1.
        if (g.OutlineThickness > 0)
        {
            GL.Color4((byte)g.OutlineColor.R, (byte)g.OutlineColor.G, (byte)g.OutlineColor.B, (byte)g.OutlineColor.A);
            GL.LineWidth(g.OutlineThickness * LineWidthScale);
        }
        else
        {
            GL.Color4(g.EdgeColor.DR, g.EdgeColor.DG, g.EdgeColor.DB, g.EdgeColor.DA);
            GL.LineWidth(1 * LineWidthScale);
        }
        if (g.HasDashedEdges)
        {
            GL.LineStipple(GeomConstants.DashSize, 0b1010101010101010);
            GL.Enable(EnableCap.LineStipple);
        }
        else
        {
            GL.Disable(EnableCap.LineStipple);
        }

        // The transform is pushed onto whichever matrix stack is current, because this method does
        // not switch to Modelview.
        GL.PushMatrix();
        GL.MultMatrix(g.Transform.ToArray());

        GL.EnableClientState(ArrayCap.VertexArray);

        GL.BindBuffer(BufferTarget.ArrayBuffer, g.MeshData.VertexBufferId);
        GL.VertexPointer(3, VertexPointerType.Float, 0, 0);

        GL.BindBuffer(BufferTarget.ElementArrayBuffer, g.MeshData.EdgesBufferId);

        // Count is the number of indices, two per edge, read as unsigned ints from offset 0 of the
        // bound element buffer.
        GL.DrawElements(BeginMode.Lines, g.MeshData.SimpleEdgeIndicies.Length,
            DrawElementsType.UnsignedInt, 0);

        GL.PopMatrix();
        GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
        GL.BindBuffer(BufferTarget.ElementArrayBuffer, 0);
        GL.DisableClientState(ArrayCap.VertexArray);
    }
    /// <summary>
    /// Draws the mesh edges as a dashed overlay: stipple factor 4, EdgeAlpha as alpha, and width
    /// LineWidthScale. Stipple is disabled and depth writes are turned back on before returning.
    /// </summary>
    public static void DrawMeshEdgesOverlay(XcMesh g)
    {
        if (!g.MeshData.SimpleDataGenerated)
        {
            return;
        }
        GL.MatrixMode(MatrixMode.Modelview);
        GL.PushMatrix();
        GL.MultMatrix(g.Transform.ToArray());

        // The buffers are ensured after the transform is pushed; either order works, because
        // buffer setup does not touch the matrix stack.
        EnsureMeshBuffers(g);

        GL.Color4(g.EdgeColor.DR, g.EdgeColor.DG, g.EdgeColor.DB, EdgeAlpha);
        GL.LineStipple(4, 0b1010101010101010);
        GL.Enable(EnableCap.LineStipple);
        GL.LineWidth(LineWidthScale);

        // A translucent overlay does not write depth, so it cannot hide later geometry.
        if (EdgeAlpha < 0.99)
        {
            GL.DepthMask(false);
        }

        GL.EnableClientState(ArrayCap.VertexArray);

        GL.BindBuffer(BufferTarget.ArrayBuffer, g.MeshData.VertexBufferId);
        GL.VertexPointer(3, VertexPointerType.Float, 0, 0);

        GL.BindBuffer(BufferTarget.ElementArrayBuffer, g.MeshData.EdgesBufferId);

        GL.DrawElements(BeginMode.Lines, g.MeshData.SimpleEdgeIndicies.Length,
            DrawElementsType.UnsignedInt, 0);
        GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
        GL.BindBuffer(BufferTarget.ElementArrayBuffer, 0);

        GL.DisableClientState(ArrayCap.VertexArray);
        GL.Disable(EnableCap.LineStipple);
        GL.DepthMask(true);
        GL.PopMatrix();
    }
    /// <summary>
    /// Marks the pixels covered by the mesh's edge lines with stencil value 1, without writing
    /// colour and with the depth test off. It leaves the colour mask off and the depth test
    /// disabled on return: DrawMeshEdgeLines turns the colour mask back on, and DrawMeshStencilFill
    /// re-enables the depth test.
    /// </summary>
    public static void DrawMeshStencilMask(XcMesh g)
    {
        if (!g.MeshData.SimpleDataGenerated)
        {
            return;
        }

        GL.MatrixMode(MatrixMode.Modelview);
        GL.PushMatrix();
        GL.MultMatrix(g.Transform.ToArray());

        GL.ColorMask(false, false, false, false);
        GL.Disable(EnableCap.DepthTest);
        GL.Enable(EnableCap.StencilTest);

        // Always passing with reference 1, plus Replace on every outcome, writes 1 wherever a line
        // pixel is rasterised. This method does not clear the stencil buffer beforehand.
        GL.StencilFunc(StencilFunction.Always, 1, 1);
        GL.StencilOp(StencilOp.Replace, StencilOp.Replace, StencilOp.Replace);

        GL.EnableClientState(ArrayCap.VertexArray);
        GL.BindBuffer(BufferTarget.ArrayBuffer, g.MeshData.VertexBufferId);
        GL.VertexPointer(3, VertexPointerType.Float, 0, 0);
        GL.BindBuffer(BufferTarget.ElementArrayBuffer, g.MeshData.EdgesBufferId);

        GL.DrawElements(BeginMode.Lines, g.MeshData.SimpleEdgeIndicies.Length,
            DrawElementsType.UnsignedInt, 0);
        GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
        GL.BindBuffer(BufferTarget.ElementArrayBuffer, 0);
        GL.DisableClientState(ArrayCap.VertexArray);
        GL.Disable(EnableCap.StencilTest);

        GL.PopMatrix();
    }
    /// <summary>
    /// Draws the solid mesh in white, but only where the stencil holds 1 (compared under mask 1),
    /// leaving stencil values unchanged. The colour mask is not changed here, so what reaches the
    /// colour buffer depends on the mask left by earlier calls.
    /// </summary>
    public static void DrawMeshStencilFill(XcMesh g)
    {
        if (!g.MeshData.SimpleDataGenerated)
        {
            return;
        }

        GL.MatrixMode(MatrixMode.Modelview);
        GL.PushMatrix();
        GL.MultMatrix(g.Transform.ToArray());

        GL.StencilFunc(StencilFunction.Equal, 1, 1);
        GL.StencilOp(StencilOp.Keep, StencilOp.Keep, StencilOp.Keep);

        GL.Enable(EnableCap.StencilTest);
        GL.Enable(EnableCap.DepthTest);
        GL.Color4(Color.White);
        // DrawMeshSolid binds its own buffers; the transform pushed above is the one it is drawn
        // with.
        DrawMeshSolid(g);
        GL.Disable(EnableCap.StencilTest);

        GL.PopMatrix();
    }
    /// <summary>
    /// Draws the edge lines in EdgeColor at width LineWidthScale and restores the full RGBA colour
    /// mask. The stipple state is left as it was.
    /// </summary>
    public static void DrawMeshEdgeLines(XcMesh g)
    {
        if (!g.MeshData.SimpleDataGenerated)
        {
            return;
        }

        GL.MatrixMode(MatrixMode.Modelview);
        GL.PushMatrix();
        GL.MultMatrix(g.Transform.ToArray());

        GL.ColorMask(true, true, true, true);

        GL.Color4(g.EdgeColor.DR, g.EdgeColor.DG, g.EdgeColor.DB, g.EdgeColor.DA);

        GL.EnableClientState(ArrayCap.VertexArray);

        GL.BindBuffer(BufferTarget.ArrayBuffer, g.MeshData.VertexBufferId);
        GL.VertexPointer(3, VertexPointerType.Float, 0, 0);

        GL.BindBuffer(BufferTarget.ElementArrayBuffer, g.MeshData.EdgesBufferId);

        GL.LineWidth(LineWidthScale);
        GL.DrawElements(BeginMode.Lines, g.MeshData.SimpleEdgeIndicies.Length,
            DrawElementsType.UnsignedInt, 0);

        GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
        GL.BindBuffer(BufferTarget.ElementArrayBuffer, 0);
        GL.DisableClientState(ArrayCap.VertexArray);

        GL.PopMatrix();
    }
    /// <summary>
    /// Immediate-mode wireframe. Every three consecutive vertices are taken as one triangle, and
    /// its three edges are sent as six vertices. No transform is pushed and visibility is not
    /// checked.
    /// </summary>
    public static void DrawMeshWireframe(XcMesh g)
    {
        GL.Disable(EnableCap.Lighting);
        if (g.OutlineThickness > 0)
        {
            GL.Color4((byte)g.OutlineColor.R, (byte)g.OutlineColor.G, (byte)g.OutlineColor.B, (byte)g.OutlineColor.A);
            GL.LineWidth(g.OutlineThickness * LineWidthScale);
        }
        else
        {
            GL.Color4(g.EdgeColor.DR, g.EdgeColor.DG, g.EdgeColor.DB, g.EdgeColor.DA);
            GL.LineWidth(1 * LineWidthScale);
        }
        
        if (g.HasDashedEdges)
        {
            GL.LineStipple(GeomConstants.DashSize, 0b1010101010101010);
            GL.Enable(EnableCap.LineStipple);
        }
        else
        {
            GL.Disable(EnableCap.LineStipple);
        }
        GL.Begin(PrimitiveType.Lines);
        // The loop starts at index 2 and steps by 3, so 6 vertices give 2 triangles (12 line
        // vertices) and a seventh vertex is ignored.
        for (int i = 2; i < g.MeshData.Vertices.Length; i += 3)
        {
            XcVector3 p0 = g.MeshData.Vertices[i - 2];
            XcVector3 p1 = g.MeshData.Vertices[i - 1];
            XcVector3 p2 = g.MeshData.Vertices[i];
            
            GL.Vertex3(p0.X, p0.Y, p0.Z);
            GL.Vertex3(p1.X, p1.Y, p1.Z);

            GL.Vertex3(p1.X, p1.Y, p1.Z);
            GL.Vertex3(p2.X, p2.Y, p2.Z);

            GL.Vertex3(p2.X, p2.Y, p2.Z);
            GL.Vertex3(p0.X, p0.Y, p0.Z);
        }
        GL.End();
    }

    /// <summary>
    /// Draws text in screen space. It rebuilds or repositions the glyph quads if needed, then draws
    /// them under a pixel-sized orthographic projection with depth testing off and alpha blending.
    /// Both matrix stacks are restored afterwards, and depth testing and depth writes are left
    /// enabled on return.
    /// </summary>
    public static void DrawText2d(XcText3d g)
    {
        if (g.NeedsRebuild)
        {
            // Scale is the requested height over the atlas height of 'T', times the multiplier, so
            // the font must define 'T'. For TextHeight 10, a 40-pixel 'T' and multiplier 1.5, the
            // coefficient is 0.375.
            g.SizeCoefficient = g.TextHeight / FontManager.Instance.Fonts[g.Font].CharLookup['T'].Height;
            g.SizeCoefficient *= g.TextHeightMultiplier;
            g.Width = 0;
            g.AdditionalHeight = 0;
            BuildVertexBuffer(g);
        }
        else if (g.NeedsPositionUpdate)
        {
            UpdateTextPositions(g);
        }

        GL.DepthMask(false);
        GL.Disable(EnableCap.DepthTest);
        GL.Enable(EnableCap.Blend);
        GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);
        GL.PolygonMode(MaterialFace.FrontAndBack, PolygonMode.Fill);

        GL.MatrixMode(MatrixMode.Projection);
        GL.PushMatrix();
        int[] viewport = MatrixHelper.GetViewport();
        int viewportWidth = viewport[2];
        int viewportHeight = viewport[3];
        // A projection centred on the origin, one unit per pixel: an 800×600 viewport spans x from
        // -400 to 400 and y from -300 to 300.
        Matrix4 projection = Matrix4.CreateOrthographic(viewportWidth, viewportHeight, -1f, 1f);
        GL.LoadMatrix(ref projection);

        GL.MatrixMode(MatrixMode.Modelview);
        GL.PushMatrix();
        Matrix4 translation = Matrix4.CreateTranslation(MatrixHelper.ToQVec3(g.Position));
        // LoadMatrix replaces the modelview matrix, so the camera is ignored and Position becomes
        // a pixel offset.
        GL.LoadMatrix(ref translation);

        // Replace shows the atlas texel as it is, without modulating it by the current colour.
        GL.TexEnv(TextureEnvTarget.TextureEnv, TextureEnvParameter.TextureEnvMode, (float)TextureEnvMode.Replace);
        GL.Enable(EnableCap.Texture2D);
        GL.BindTexture(TextureTarget.Texture2D, FontManager.Instance.Fonts[g.Font].AtlasID);

        GL.EnableClientState(ArrayCap.VertexArray);
        GL.EnableClientState(ArrayCap.NormalArray);
        GL.EnableClientState(ArrayCap.TextureCoordArray);

        GL.VertexPointer<XcVector3>(3, VertexPointerType.Float, 0, g.Verticies);
        GL.NormalPointer<XcVector3>(NormalPointerType.Float, 0, g.Normals);
        GL.TexCoordPointer<XcVector3>(3, TexCoordPointerType.Float, 0, g.TexCoords);

        // Each character has four indices forming one quad.
        GL.DrawElements(BeginMode.Quads, g.Indices.Length, DrawElementsType.UnsignedInt, g.Indices);

        GL.DisableClientState(ArrayCap.TextureCoordArray);
        GL.DisableClientState(ArrayCap.NormalArray);
        GL.DisableClientState(ArrayCap.VertexArray);
        GL.Disable(EnableCap.Texture2D);

        GL.MatrixMode(MatrixMode.Projection);
        GL.PopMatrix();
        GL.MatrixMode(MatrixMode.Modelview);
        GL.PopMatrix();

        GL.Disable(EnableCap.Texture2D);
        GL.DepthMask(true);
        GL.Enable(EnableCap.DepthTest);
    }

    /// <summary>
    /// Draws one world-space text. It loads the font atlas on first use, hands 2D text to
    /// DrawText2d, rebuilds or repositions the glyph quads when flagged, and re-lays out billboard
    /// text every call so it faces the camera. It then draws the optional background and outline
    /// and finally the glyph quads from client arrays. Blending is left enabled, and the culling
    /// state is whatever FaceCulling set.
    /// </summary>
    public static void DrawText3d( XcText3d g, List<XcText3d> others = null )
    {
        if( !g.IsVisible || String.IsNullOrEmpty(g.Text))
        {
            return;
        }

        // An AtlasID of -1 means the atlas is not yet on the GPU. The width is stored because
        // BuildVertexBuffer divides both u and v by it, which treats the atlas as square.
        if ( FontManager.Instance.Fonts[g.Font].AtlasID == -1)
        {
            int w = 0; int h = 0;
            FontManager.Instance.Fonts[g.Font].AtlasID = TextureCache.Instance.LoadTextureFromBytes
                (FontManager.Instance.Fonts[g.Font].Atlas, ref w, ref h, eTextureQuality.Medium, "FONT" + g.Font, FontManager.Instance.Fonts[g.Font].AtlasID);
            FontManager.Instance.Fonts[g.Font].AtlasWidth = w;
        }

        if (g.Is2d)
        {
            DrawText2d(g);
            return;
        }

        // Records whether the glyph geometry changed this call, so the outlines below are rebuilt
        // to match.
        bool HasUpdated = false;
        if (g.NeedsRebuild)
        {
            g.SizeCoefficient = g.TextHeight / FontManager.Instance.Fonts[g.Font].CharLookup['T'].Height;
            g.SizeCoefficient *=  g.TextHeightMultiplier;
            g.Width = 0;
            g.AdditionalHeight = 0;
            BuildVertexBuffer(g);
            HasUpdated = true;
        }
        else if (g.NeedsPositionUpdate)
        {
            UpdateTextPositions(g);
            HasUpdated = true;
        }

        // Indices stay null when nothing has ever been built, for example when the text is locked
        // before its first build.
        if( g.Indices == null)
        {
            return;
        }

        // The billboard refresh runs even right after a rebuild, because the camera may have moved
        // since the last call.
        if (g.IsBillboard)
        {
            UpdateTextPositions(g);
        }

        GL.Enable(EnableCap.Blend);
        GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);

        GL.MatrixMode(MatrixMode.Modelview);
        GL.PushMatrix();
        GL.MultMatrix(g.Transform.ToArray());

        // Draw Background
        if (DrawTextBackgrounds)
        {
            
            // The background is drawn with the fixed-function pipeline. ShaderHandleInUse is reset
            // to match GL.UseProgram(0) so ShaderProgram's record of the bound program stays
            // correct. Depth writes are off so the quad does not hide the glyphs drawn after it.
            GL.DepthMask(false);
            GL.UseProgram(0);
            ShaderProgram.ShaderHandleInUse = 0;
            
            GL.Color4(0.6, 0.6, 0.6, 0.6);

            GL.Disable(EnableCap.Lighting);

            GL.Begin(PrimitiveType.Quads);
            GL.Vertex3(g.BackgroundCornerPoints[0].X, g.BackgroundCornerPoints[0].Y, g.BackgroundCornerPoints[0].Z);
            GL.Vertex3(g.BackgroundCornerPoints[1].X, g.BackgroundCornerPoints[1].Y, g.BackgroundCornerPoints[1].Z);
            GL.Vertex3(g.BackgroundCornerPoints[2].X, g.BackgroundCornerPoints[2].Y, g.BackgroundCornerPoints[2].Z);
            GL.Vertex3(g.BackgroundCornerPoints[3].X, g.BackgroundCornerPoints[3].Y, g.BackgroundCornerPoints[3].Z);
            GL.End();

            // The text colour is restored before the text shader is re-bound, because the grey
            // background colour is still current.
            GL.Color4(g.DrawColor.DR, g.DrawColor.DG, g.DrawColor.DB, g.DrawColor.DA);
            
            SceneRenderer.TextShader.Use();
            GL.DepthMask(true);
        }

        // Draw Outlines
        if( g.DrawOutlines )
        {
            GL.UseProgram(0);
            ShaderProgram.ShaderHandleInUse = 0;
            // Outlines are drawn in magenta with the fixed-function pipeline through RenderLines,
            // which applies the outline object's own transform on top of the text transform pushed
            // above.
            GL.Color3(1.0, 0.0, 1.0);

            if ((g.Outlines == null) || HasUpdated)
            {
                g.BuildOutlines();
            }

            RenderLines(g.Outlines);
            GL.Color4(g.DrawColor.DR, g.DrawColor.DG, g.DrawColor.DB, g.DrawColor.DA);
            SceneRenderer.TextShader.Use();
        }

        // Draw Text

        GL.TexEnv(TextureEnvTarget.TextureEnv, TextureEnvParameter.TextureEnvMode, (float)TextureEnvMode.Replace);
        GL.Enable(EnableCap.Texture2D);
        if (g.FaceCulling)
        {
            GL.Enable(EnableCap.CullFace);
        }
        else
        {
            GL.Disable(EnableCap.CullFace);
        }

        GL.BindTexture(TextureTarget.Texture2D, FontManager.Instance.Fonts[g.Font].AtlasID);

        GL.EnableClientState(ArrayCap.VertexArray);
        GL.EnableClientState(ArrayCap.NormalArray);
        GL.EnableClientState(ArrayCap.TextureCoordArray);


        GL.VertexPointer<XcVector3>(3, VertexPointerType.Float, 0, g.Verticies);
        GL.NormalPointer<XcVector3>(NormalPointerType.Float, 0, g.Normals);
        GL.TexCoordPointer<XcVector3>(3, TexCoordPointerType.Float, 0, g.TexCoords);

        GL.DrawElements(BeginMode.Quads, g.Indices.Length, DrawElementsType.UnsignedInt, g.Indices);

        // The matrix is popped before the client states are disabled; the order does not matter,
        // because the draw has already been issued.
        GL.PopMatrix();

        GL.DisableClientState(ArrayCap.TextureCoordArray);
        GL.DisableClientState(ArrayCap.NormalArray);
        GL.DisableClientState(ArrayCap.VertexArray); 

        GL.Disable(EnableCap.Texture2D);

    }
    /// <summary>
    /// Draws many texts in one call from a shared VAO. The atlas of the first text's font is used
    /// for the whole batch, so Texts must not be empty. Per-text geometry and positions are
    /// refreshed on the CPU when flagged, the VAO is rebuilt when NeedsVBOUpdate is set, and a
    /// visibility texture on unit 1 tells the shader which glyphs to show.
    /// </summary>
    public static void DrawTextBatch( XcTexts g)
    {
        if( !g.IsVisible)
        {
            return;
        }
        if (FontManager.Instance.Fonts[g.Texts[0].Font].AtlasID == -1)
        {
            int w = 0, h = 0;
            FontManager.Instance.Fonts[g.Texts[0].Font].AtlasID = TextureCache.Instance.LoadTextureFromBytes
                (FontManager.Instance.Fonts[g.Texts[0].Font].Atlas, ref w, ref h, eTextureQuality.Medium, "FONT" + g.Texts[0].Font, FontManager.Instance.Fonts[g.Texts[0].Font].AtlasID);
            FontManager.Instance.Fonts[g.Texts[0].Font].AtlasWidth = w;
        }

        // Unlike DrawText3d, this rebuild does not reset each text's Width or AdditionalHeight.
        if ( g.NeedsGeometryUpdate )
        {
            foreach( XcText3d t in g.Texts)
            {
                t.SizeCoefficient = t.TextHeight / FontManager.Instance.Fonts[t.Font].CharLookup['T'].Height;
                t.SizeCoefficient *= t.TextHeightMultiplier;
                BuildVertexBuffer(t);
            }
            g.NeedsGeometryUpdate = false;
        }

        if( g.NeedsPositionUpdate )
        {
            foreach (XcText3d t in g.Texts)
            {
                UpdateTextPositions(t);
            }
            g.NeedsPositionUpdate = false;
        }

        if( g.NeedsVBOUpdate)
        {
            InitVertexObject(g);
        }

        // One visibility byte per pixel, written row-major into a 4096×4096 image: non-zero bytes
        // become red and zero bytes transparent. Byte 5000 lands at row 1, column 904 (5000 = 4096
        // + 904). Pixels past the end of the data stay at the bitmap's initial value, and at most
        // 16,777,216 bytes fit.
        if( g.NeedsVisibilityUpdate || g.VisibilityTextureId < 0)
        {
            byte[] visibilityBytes = g.GetVisisbilityBytes();
            Bitmap bmp = new Bitmap(4096, 4096, System.Drawing.Imaging.PixelFormat.Format16bppArgb1555);

            int byteLocation = 0;
            for (int i = 0; i < 4096; i++)
            {
                for (int j = 0; j < 4096; j++)
                {
                    if (byteLocation >= visibilityBytes.Length)
                    {
                        break;
                    }

                    bmp.SetPixel(j, i, visibilityBytes[byteLocation] == 0 ? Color.Transparent : Color.Red);
                    byteLocation++;
                }

                if (byteLocation >= visibilityBytes.Length)
                {
                    break;
                }
            }

            // The previous visibility texture is released before the new one is loaded, so only
            // one is held per batch.
            if (g.VisibilityTextureId != -1)
            {
                TextureCache.Instance.ReleaseTexture(g.VisibilityTextureId);
                g.VisibilityTextureId = -1;
            }
            // The vertical flip puts row 0 of the data at the bottom, where GL texture coordinates
            // start.
            bmp.RotateFlip(RotateFlipType.RotateNoneFlipY);
            int w = 0, h = 0;
            g.VisibilityTextureId = TextureCache.Instance.LoadTextureFromBitmap(bmp, ref w, ref h, eTextureQuality.Medium, "VisibilityTexture", -1);
            g.NeedsVisibilityUpdate = false;

            // The sampler units are set only when the visibility texture is rebuilt, and they stay
            // set on the shader program after that.
            SceneRenderer.TextBatchShader.SetUniform("text", 0);
            SceneRenderer.TextBatchShader.SetUniform("visibility", 1);

        }

        // A batch with no VAO yet is skipped after its CPU data and visibility texture have been
        // prepared.
        if( g.VAOId < 0)
        {
            return;
        }
        GL.Enable(EnableCap.Blend);
        GL.Disable(EnableCap.Lighting);
        GL.Enable(EnableCap.CullFace);
        GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);

        GL.MatrixMode(MatrixMode.Modelview);
        GL.PushMatrix();

        if (DrawTextBackgrounds)
        {

            GL.DepthMask(false);
            GL.UseProgram(0);
            ShaderProgram.ShaderHandleInUse = 0;

            GL.Color4(0.6, 0.6, 0.6, 0.6);

            GL.Begin(PrimitiveType.Quads);
            // Only texts whose visibility entry is non-zero get a background quad. Each text
            // contributes its four corner points as one quad.
            List<int> textVis = g.GetTextsVisibility();
            for (int i = 0; i < g.Texts.Count; i++)
            {
                if (textVis[i] == 0)
                {
                    continue;
                }

                foreach (XcVector3 point in g.Texts[i].BackgroundCornerPoints)
                {
                    GL.Vertex3(point.X, point.Y, point.Z);
                }
            }
            GL.End();

            SceneRenderer.TextBatchShader.Use();
            GL.DepthMask(true);
        }

        GL.BindVertexArray(g.VAOId);

        // These bindings must stay paired with the sampler units set above: the atlas on unit 0
        // ("text") and the visibility data on unit 1 ("visibility").
        GL.ActiveTexture(TextureUnit.Texture1);
        GL.BindTexture(TextureTarget.Texture2D, g.VisibilityTextureId);
        GL.ActiveTexture(TextureUnit.Texture0);
        GL.BindTexture(TextureTarget.Texture2D, FontManager.Instance.Fonts[g.Texts[0].Font].AtlasID);
        GL.TexEnv(TextureEnvTarget.TextureEnv, TextureEnvParameter.TextureEnvMode, (float)TextureEnvMode.Replace);
        GL.Enable(EnableCap.Texture2D);

        // IndexCount vertices are drawn as quads, four per glyph.
        GL.DrawArrays(PrimitiveType.Quads, 0, g.IndexCount);

        GL.PopMatrix();
        GL.BindVertexArray(0);
        GL.Disable(EnableCap.Texture2D);
    }


    /// <summary>
    /// Builds the CPU arrays for one text with four slots per character, and works out each glyph's
    /// texture rectangle from the font atlas. Glyph positions are filled in by the
    /// UpdateTextPositions call at the end. Empty or locked text keeps its existing buffers when
    /// they have already been built.
    /// </summary>
    private static void BuildVertexBuffer(XcText3d g)
    {
        if (String.IsNullOrEmpty(g.Text) || g.IsLocked)
        {
            if (g.Indices != null)
            {
                return;
            }
        }

        g.Verticies = new XcVector3[g.Text.Length * 4];
        g.Normals = new XcVector3[g.Text.Length * 4];
        g.TexCoords = new XcVector3[g.Text.Length * 4];
        g.Indices = new int[g.Text.Length * 4];
        // Chars has one entry per character, while the other arrays have four per character.
        g.Chars = new XcCharacterInfo[g.Text.Length];

        float atlasWidth = FontManager.Instance.Fonts[g.Font].AtlasWidth;

        for (int i = 0; i < g.Text.Length; i++)
        {
            XcCharacterInfo curCharInfo = new XcCharacterInfo();
            char currentChar = g.Text[i];
            curCharInfo.Character = currentChar;

            int bufferOffset = i * 4;
            switch (currentChar)
            {
                // A carriage return gets no Chars entry, which stays null, and its four index
                // slots stay zero.
                case '\r':
                    break;
                // Line breaks and tabs get an entry with zero size and no texture coordinates;
                // UpdateTextPositions uses them only to move the layout cursor.
                case '\n':
                    curCharInfo.Character = currentChar;
                    g.Indices[bufferOffset + 0] = bufferOffset + 0;
                    g.Indices[bufferOffset + 1] = bufferOffset + 1;
                    g.Indices[bufferOffset + 2] = bufferOffset + 2;
                    g.Indices[bufferOffset + 3] = bufferOffset + 3;
                    g.Chars[i] = curCharInfo;
                    break;
                case '\t':
                    curCharInfo.Character = currentChar;
                    g.Indices[bufferOffset + 0] = bufferOffset + 0;
                    g.Indices[bufferOffset + 1] = bufferOffset + 1;
                    g.Indices[bufferOffset + 2] = bufferOffset + 2;
                    g.Indices[bufferOffset + 3] = bufferOffset + 3;
                    g.Chars[i] = curCharInfo;
                    break;
                default:

                    XcTextCharDefinition charDef;
                    if (FontManager.Instance.Fonts[g.Font].CharLookup.ContainsKey(currentChar))
                    {
                        charDef = FontManager.Instance.Fonts[g.Font].CharLookup[currentChar];
                    }
                    else
                    {
                        // Characters missing from the font are drawn as '*', so the font must
                        // define '*'.
                        charDef = FontManager.Instance.Fonts[g.Font].CharLookup['*'];
                        curCharInfo.Character = '*';
                    }
                    // Pixel coordinates are divided by the atlas width. A 32×48 glyph at (64, 128)
                    // in a 512 atlas gives u from 0.125 to 0.1875 and v from 0.25 to 0.34375
                    // before the flip.
                    float xOffset = charDef.XCoord / atlasWidth;
                    float yOffset = charDef.YCoord / atlasWidth;
                    float uStepper = (charDef.XCoord + charDef.Width) / atlasWidth;
                    float vStepper = (charDef.YCoord + charDef.Height) / atlasWidth;
                    curCharInfo.width = charDef.Width * g.SizeCoefficient;
                    curCharInfo.height = charDef.Height * g.SizeCoefficient;

                    // After flipping, the v values in the example become 0.75 and 0.65625.
                    yOffset = FlipTextureCoord(yOffset);
                    vStepper = FlipTextureCoord(vStepper);
                    curCharInfo.TextureCoords[0] = new XcVector3(xOffset, yOffset, 0f);
                    curCharInfo.TextureCoords[1] = new XcVector3(uStepper, yOffset, 0f);
                    curCharInfo.TextureCoords[2] = new XcVector3(uStepper, vStepper, 0f);
                    curCharInfo.TextureCoords[3] = new XcVector3(xOffset, vStepper, 0f);

                    g.Indices[bufferOffset + 0] = bufferOffset + 0;
                    g.Indices[bufferOffset + 1] = bufferOffset + 1;
                    g.Indices[bufferOffset + 2] = bufferOffset + 2;
                    g.Indices[bufferOffset + 3] = bufferOffset + 3;
                    g.Chars[i] = curCharInfo;
                    break;
            }
        }

        UpdateTextPositions(g);
        g.NeedsRebuild = false;
    }
    /// <summary>
    /// Works out to 1 − value on both sides of 0.5: 0.25 becomes 0.5 + 0.25 = 0.75, 0.8 becomes 0.5
    /// − 0.3 = 0.2, and 0.5 is returned unchanged.
    /// </summary>
    public static float FlipTextureCoord(float value)
    {
        float Difference = Math.Abs(0.5f - value);
        if (value < 0.5f)
        {
            return 0.5f + Difference;
        }
        else if (value > 0.5f)
        {
            return 0.5f - Difference;
        }
        return value;
    }
    /// <summary>
    /// Lays out each glyph along DirectionRight and DirectionDown, builds the four corners of each
    /// quad with the chosen alignment applied, and copies them into the flat vertex and
    /// texture-coordinate arrays. Position is moved down temporarily for each line break and
    /// restored before the corners are built.
    /// </summary>
    public static void UpdateTextPositions(XcText3d g)
    {
        XcVector3 initialLocation = g.Position;
        float width = 0;

        // Billboard text takes its right and down directions from the inverse world-view matrix,
        // so the text always lies in the screen plane.
        if( g.IsBillboard)
        {
            var camInverse = MatrixHelper.GetWorldViewMatrix().Inverted();

            var downVector = Vector3.TransformVector(-Vector3.UnitY, camInverse);
            var rightVector = Vector3.TransformVector(Vector3.UnitX, camInverse);

            g.DirectionDown = MatrixHelper.FromQVec3(downVector);
            g.DirectionRight = MatrixHelper.FromQVec3(rightVector);
        }

        // The shared normal is right × down, normalised, unless face culling is on; in that case
        // the text's own Normal is used so culling follows it.
        XcVector3 n = XcVector3.Cross(g.DirectionRight, g.DirectionDown).Normalized();

        if (g.FaceCulling)
        {
            n = g.Normal;
        }

        for (int i = 0; i < g.Normals.Length; i++)
        {
            g.Normals[i] = n;
        }

        if( !g.Is2d )
        {
            for (int i = 0; i < g.Chars.Length; i++)
            {
                // Null entries (carriage returns) and carriage-return characters themselves add
                // nothing to the layout.
                if (g.Chars[i] != null && g.Chars[i].Character != '\r')
                {
                    if (g.Chars[i].Character == '\n')
                    {
                        // A line break moves Position down by 9/8 of the scaled text height
                        // (vSpacing plus an eighth) and returns the cursor to the line start.
                        // TextHeight 8 with multiplier 1 moves 9 units.
                        float vSpacing = g.TextHeight * g.TextHeightMultiplier;
                        g.AdditionalHeight = vSpacing / 8;
                        g.Position = g.Position + (g.DirectionDown * (vSpacing + g.AdditionalHeight));
                        width = 0;
                        continue;
                    }
                    else if (g.Chars[i].Character == ' ')
                    {
                        // A space is 0.8 of the scaled 'T' width, and a tab is four spaces. With a
                        // 40-pixel 'T' and coefficient 0.5, a space is 16 units and a tab 64.
                        width += (FontManager.Instance.Fonts[g.Font].CharLookup['T'].Width * 0.8f) * g.SizeCoefficient;
                    }
                    else if (g.Chars[i].Character == '\t')
                    {
                        width += 4 * ((FontManager.Instance.Fonts[g.Font].CharLookup['T'].Width * 0.8f)) * g.SizeCoefficient;
                    }
                    else
                    {
                        // Each glyph is shifted down by the difference between the 'T' height and
                        // its own YOffset, scaled, which lines the glyphs up against 'T'.
                        float yOffset = (FontManager.Instance.Fonts[g.Font].CharLookup['T'].Height - FontManager.Instance.Fonts[g.Font].CharLookup[g.Chars[i].Character].YOffset) * g.SizeCoefficient;

                        XcVector3 currentPos = g.Position
                            + (g.DirectionDown * yOffset);

                        // Each glyph starts a tenth of its own width after the cursor. A glyph 20
                        // units wide sits 2 units in, and the cursor advances by 22.
                        float charSpacing = g.Chars[i].width / 10;

                        g.Chars[i].Position = currentPos + XcVector3.Multiply(g.DirectionRight, width + charSpacing);
                        width += g.Chars[i].width + charSpacing;

                        // Width grows only when the running line width exceeds the value
                        // GetTextWidth returns.
                        if (width > g.GetTextWidth())
                        {
                            g.Width = width;
                        }
                    }
                }
            }
        }
        else
        {
            // In 2D mode layout starts at the origin and uses screen axes, with y going down as
            // negative Y.
            g.Position = new XcVector3(0, 0, 0);
            int[] viewport = MatrixHelper.GetViewport();

            for (int i = 0; i < g.Chars.Length; i++)
            {
                if (g.Chars[i] != null && g.Chars[i].Character != '\r')
                {
                    if (g.Chars[i].Character == '\n')
                    {
                        float vSpacing = g.TextHeight * g.TextHeightMultiplier;
                        g.AdditionalHeight = vSpacing / 8;
                        g.Position = g.Position + (-XcVector3.UnitY * (vSpacing + g.AdditionalHeight));
                        width = 0;
                        continue;
                    }
                    else if (g.Chars[i].Character == ' ')
                    {
                        width += (FontManager.Instance.Fonts[g.Font].CharLookup['T'].Width * 0.8f) * g.SizeCoefficient;
                    }
                    else if (g.Chars[i].Character == '\t')
                    {
                        width += 4 * ((FontManager.Instance.Fonts[g.Font].CharLookup['T'].Width * 0.8f)) * g.SizeCoefficient;
                    }
                    else
                    {
                        float yOffset = (FontManager.Instance.Fonts[g.Font].CharLookup['T'].Height - FontManager.Instance.Fonts[g.Font].CharLookup[g.Chars[i].Character].YOffset) * g.SizeCoefficient;

                        XcVector3 currentPos = g.Position
                            + (-XcVector3.UnitY * yOffset);

                        float charSpacing = g.Chars[i].width / 10;

                        
                        // Subtracting half the viewport width and adding half the height moves the
                        // origin to the top-left corner. In an 800×600 viewport a glyph at layout
                        // x 10 lands at x −390, near y 300.
                        g.Chars[i].Position = new XcVector3((currentPos + XcVector3.Multiply(XcVector3.UnitX, width + charSpacing)).X - viewport[2] / 2.0f, (currentPos + XcVector3.Multiply(XcVector3.UnitX, width + charSpacing)).Y + viewport[3] / 2.0f
                            , 0);
                        width += g.Chars[i].width + charSpacing;

                        if (width > g.GetTextWidth())
                        {
                            g.Width = width;
                        }
                    }
                }
            }
        }

        g.Position = initialLocation;

        float textWidth = g.GetTextWidth();
        float textHeight = g.GetTextHeight();

        // Offsets derived from the measured text size; the leftward and downward versions are used
        // to shift every glyph the same way for the chosen alignment.
        XcVector3 halfWidth = XcVector3.Multiply(-g.DirectionRight, textWidth / 2.0f);
        XcVector3 halfHeight = XcVector3.Multiply(g.DirectionDown, textHeight / 2.0f);
        XcVector3 fullWidth = XcVector3.Multiply(-g.DirectionRight, textWidth);
        XcVector3 fullHeight = XcVector3.Multiply(g.DirectionDown, textHeight);
        foreach (XcCharacterInfo charInfo in g.Chars)
        {
            if (charInfo == null)
            {
                continue;
            }

            // Assumes text is being drawn from the top down
            charInfo.Vertecies[3] = charInfo.Position;
            // The corners run from index 3, the glyph's position (top-left), through 2 (top-right)
            // and 1 (bottom-right) to 0 (bottom-left), measured along the text's own axes.
            charInfo.Vertecies[2] = charInfo.Position + XcVector3.Multiply(g.DirectionRight, charInfo.width);
            charInfo.Vertecies[1] = charInfo.Vertecies[2] + XcVector3.Multiply(g.DirectionDown, charInfo.height);
            charInfo.Vertecies[0] = charInfo.Position + XcVector3.Multiply(g.DirectionDown, charInfo.height);

            XcVector3 alignAdditionValue;
            // The same offset is added to all corners of every glyph. Alignment values not listed
            // here get no offset.
            switch( g.ImageAlignment)
            {
                case eImagePositionType.TopCenter:
                    alignAdditionValue = halfWidth + fullHeight;
                    break;
                case eImagePositionType.TopLeft:
                    alignAdditionValue = fullHeight;
                    break;
                case eImagePositionType.TopRight:
                    alignAdditionValue = fullWidth + fullHeight;
                    break;
                case eImagePositionType.MiddleCenter:
                    alignAdditionValue = halfWidth + halfHeight;
                    break;
                case eImagePositionType.MiddleLeft:
                    alignAdditionValue = -halfHeight;
                    break;
                case eImagePositionType.BottomRight:
                    alignAdditionValue = fullWidth;
                    break;

                default:
                    alignAdditionValue = XcVector3.Zero;
                    break;

            }
            charInfo.Vertecies[3] = charInfo.Vertecies[3] + alignAdditionValue;
            charInfo.Vertecies[2] = charInfo.Vertecies[2] + alignAdditionValue;
            charInfo.Vertecies[1] = charInfo.Vertecies[1] + alignAdditionValue;
            charInfo.Vertecies[0] = charInfo.Vertecies[0] + alignAdditionValue;
        }

        // Characters with null entries are skipped, so their four slots keep whatever values they
        // held before.
        for (int i = 0; i < g.Chars.Length; i++)
        {
            if (g.Chars[i] == null)
            {
                continue;
            }

            int j = (i * 4);
            g.Verticies[j] = g.Chars[i].Vertecies[0];
            g.Verticies[j + 1] = g.Chars[i].Vertecies[1];
            g.Verticies[j + 2] = g.Chars[i].Vertecies[2];
            g.Verticies[j + 3] = g.Chars[i].Vertecies[3];

            // Texture coordinates are copied in reverse order, so the bottom-left vertex gets the
            // flipped bottom of the glyph rectangle and the top-left vertex gets its flipped top.
            g.TexCoords[j] = g.Chars[i].TextureCoords[3];
            g.TexCoords[j + 1] = g.Chars[i].TextureCoords[2];
            g.TexCoords[j + 2] = g.Chars[i].TextureCoords[1];
            g.TexCoords[j + 3] = g.Chars[i].TextureCoords[0];
        }

        // Clearing the flag stops DrawText3d and DrawText2d from repositioning the text again
        // until something sets it.
        g.NeedsPositionUpdate = false;
    }
}
