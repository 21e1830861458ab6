using System;
using System.Collections.Generic;
using System.Linq;

namespace DravoVia.Geometry
{
    /// <summary>
    /// What the renderer draws: the camera, the named layers of geometry, the section plane or cube, the base plane grid,
    /// the background and the screen texts
    /// </summary>
    public class XcScene
    {
        #region Private Variables

        private readonly Dictionary<string, XcLayer> layers = new Dictionary<string, XcLayer>();
        private readonly XcText hudTextGeometry = new XcText();
        private readonly XcText watermarkTextGeometry = new XcText();
        private readonly XcText subWatermarkTextGeometry = new XcText();
        private XcColor basePlaneColor = XcColor.Gray;

        #endregion

        #region Public Properties

        public XcCamera ActiveCamera { get; set; } = new XcCamera();

        public XcPlane SectionPlane { get; set; }
        public XcSectionCube SectionCube { get; set; }

        /// <summary>
        /// The grid drawn under the model
        /// </summary>
        public XcRectangleGrid3d BasePlane { get; } = new XcRectangleGrid3d();

        public XcColor BasePlaneColor
        {
            get { return basePlaneColor; }
            set
            {
                basePlaneColor = value;
                BasePlane.DrawColor = value;
                BasePlane.NeedsRebuild = true;
            }
        }

        public bool ShowBasePlane { get; set; } = false;

        public XcExtents OriginalExtents { get; set; }

        public XcColor BackgroundTop { get; set; } = XcColor.White;
        public XcColor BackgroundBottom { get; set; } = XcColor.White;
        public bool ShowBackground { get; set; } = true;

        public bool DrawTextBackgrounds { get; set; } = true;
        public float HiddenEdgeOpacity { get; set; } = 0.25f;
        public float BaseLineWidth { get; set; } = 1f;
        public bool ShowScale { get; set; } = false;
        public eLevelOfDetail LevelOfDetail { get; set; } = eLevelOfDetail.Full;
        public bool IsHeadLightEnabled { get; set; } = false;

        public string HUDText
        {
            get { return hudTextGeometry.Text; }
            set { hudTextGeometry.Text = value ?? string.Empty; }
        }

        public string WatermarkText
        {
            get { return watermarkTextGeometry.Text; }
            set { watermarkTextGeometry.Text = value ?? string.Empty; }
        }

        public string SubWatermarkText
        {
            get { return subWatermarkTextGeometry.Text; }
            set { subWatermarkTextGeometry.Text = value ?? string.Empty; }
        }

        public XcText HUDTextGeometry => hudTextGeometry;
        public XcText WatermarkTextGeometry => watermarkTextGeometry;
        public XcText SubWatermarkTextGeometry => subWatermarkTextGeometry;

        #endregion

        #region Layers

        /// <summary>
        /// Adds the layer under the name, or puts it in place of the layer of that name
        /// </summary>
        public void AddLayer(string name, XcLayer layer)
        {
            if (string.IsNullOrEmpty(layer.Name))
                layer.Name = name;
            lock (layers)
            {
                layers[name] = layer;
            }
        }

        public XcLayer GetLayer(string name)
        {
            lock (layers)
            {
                layers.TryGetValue(name, out XcLayer layer);
                return layer;
            }
        }

        public bool RemoveLayer(string name)
        {
            lock (layers)
            {
                return layers.Remove(name);
            }
        }

        public bool HasLayer(string name)
        {
            lock (layers)
            {
                return layers.ContainsKey(name);
            }
        }

        public Dictionary<string, XcLayer> GetLayers()
        {
            lock (layers)
            {
                return new Dictionary<string, XcLayer>(layers);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The extents of the layers that count for extents (ExtentsEnabled), the excluded layers left out
        /// </summary>
        public XcExtents GetExtents(IEnumerable<string> excludedLayers = null)
        {
            HashSet<string> excluded = excludedLayers == null ? new HashSet<string>() : new HashSet<string>(excludedLayers);
            return CombineExtents((name, layer) => excluded.Contains(name) ? null : layer.GetExtents());
        }

        /// <summary>
        /// The extents of what is visible in the visible layers
        /// </summary>
        public XcExtents GetVisibleExtents()
        {
            return CombineExtents((name, layer) => layer.IsVisible ? layer.GetVisibleExtents() : null);
        }

        /// <summary>
        /// Sets the highlight color of all geometry in the scene
        /// </summary>
        public void SetHighlightColor(XcColor color)
        {
            foreach (XcLayer layer in GetLayers().Values)
            {
                lock (layer.LayerLock)
                {
                    foreach (XcGeometry geom in layer.Geometry)
                        geom.HighlightColor = color;
                }
            }
        }

        /// <summary>
        /// Lays the base plane grid under the scene's extents, one meter a cell, with a margin of half the extents around
        /// </summary>
        public void ResizeBasePlane()
        {
            XcExtents ext = GetExtents();
            if (ext.MinX > ext.MaxX)
                return;

            float marginX = Math.Max(ext.LengthX / 2f, 1f);
            float marginY = Math.Max(ext.LengthY / 2f, 1f);
            float width = (float)Math.Ceiling(ext.LengthX + 2 * marginX);
            float length = (float)Math.Ceiling(ext.LengthY + 2 * marginY);

            BasePlane.Position = new XcVector3(ext.MinX - marginX, ext.MinY - marginY, ext.MinZ);
            BasePlane.WidthDirection = XcVector3.UnitX;
            BasePlane.LengthDirection = XcVector3.UnitY;
            BasePlane.Width = width;
            BasePlane.Length = length;
            BasePlane.RectanglesWide = (int)width;
            BasePlane.RectanglesLong = (int)length;
            BasePlane.DrawColor = BasePlaneColor;
        }

        #endregion

        #region Private Methods

        private XcExtents CombineExtents(Func<string, XcLayer, XcExtents> extentsOf)
        {
            XcExtents ext = new XcExtents();
            foreach (KeyValuePair<string, XcLayer> pair in GetLayers())
            {
                XcLayer layer = pair.Value;
                if (!layer.ExtentsEnabled)
                    continue;
                XcExtents layerExt = extentsOf(pair.Key, layer);
                ext.AddExtents(layerExt);
            }
            return ext;
        }

        #endregion
    }
}
