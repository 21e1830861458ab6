using System.Linq;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    /// <summary>
    /// The fall protection tree: overview items that hold the fall protection items (columns) drawn with
    /// FallProtectionTool, and the geometry they show on the geometry layer.
    /// </summary>
    public class FallProtectionManager
    {
        public const string IMG_FALLPROTECTION = "xiFolder_online"; // the image name BOMManager finds them by
        public const string IMG_FALLPROTOVERVIEW = "fall_protection_overview";
        public const string IMG_FALLPROTTUBE = "fall_protection_tube";
        public const string PROP_LEVEL = "Level";
        public const string PROP_ORIENTATION = "Orientation";

        private readonly MainWindowViewModel _mainVM;

        public FallProtectionManager(MainWindowViewModel mainVM)
        {
            _mainVM = mainVM;
        }

        /// <summary>
        /// Anchors that can be removed have no length of their own (FallProtectionPropertiesWindow).
        /// </summary>
        public bool RemovableAnchor { get; set; }

        /// <summary>
        /// A new fall protection item under the overview item that holds the selected entity (else at the top of
        /// the fall protection tree), with that item's level and orientation; null without that tree.
        /// </summary>
        public XcEntity GetCreateFallProtection()
        {
            XcDoc doc = _mainVM.ActiveDoc;
            XcTree tree = doc?.GetTree(eTreeStyle.FallProtection);
            if (tree == null)
                return null;

            XcEntity overview = doc.SelectedEntity;
            while (overview != null && overview.ImgSource != IMG_FALLPROTOVERVIEW)
                overview = overview.Parent;

            var entity = new XcEntity(doc) { ImgSource = IMG_FALLPROTECTION };
            entity.CustomData[PROP_LEVEL] = GetData(overview, PROP_LEVEL, overview?.TreeName);
            entity.CustomData[PROP_ORIENTATION] = GetData(overview, PROP_ORIENTATION, string.Empty);
            if (overview != null)
                overview.AddMoveChild(entity);
            else
                tree.Items.Add(entity);
            return entity;
        }

        /// <summary>
        /// Shows the item's geometry on the geometry layer once its data changed, and redraws.
        /// </summary>
        public void UpdateFallProtectionGeometry(XcEntity entity)
        {
            if (entity?.Geometry == null)
                return;

            XcLayer layer = _mainVM.GetGeometryLayer();
            if (!layer.Geometry.Contains(entity.Geometry))
                layer.Geometry.Add(entity.Geometry);
            _mainVM.Refresh();
        }

        /// <summary>
        /// Puts the geometry of every fall protection item of the active document on the geometry layer.
        /// </summary>
        public void CreateGeometry()
        {
            XcTree tree = _mainVM.ActiveDoc?.GetTree(eTreeStyle.FallProtection);
            if (tree == null)
                return;

            foreach (XcEntity entity in tree.GetFlatTreeItems(true).Where(e => e.ImgSource == IMG_FALLPROTECTION))
                UpdateFallProtectionGeometry(entity);
        }

        /// <summary>
        /// Puts the item's start on the ground, the lowest point of the model: the ground height (inches, as the
        /// properties window shows heights) is kept in the item's data.
        /// </summary>
        public void GroundFallProtectionStartZ(XcEntity entity)
        {
            XcExtents extents = _mainVM.GetGeometryLayer().GetExtents();
            entity.CustomData[XceCoreConstants.GroundZ] = GeomUtils.MetersToInches(extents.MinZ).ToString();
            UpdateFallProtectionGeometry(entity);
        }

        /// <summary>
        /// Puts the item's start back at the height the model gave it (kept in its data; the bottom of its geometry
        /// when the model gave none).
        /// </summary>
        public void ResetFallProtectionStartZ(XcEntity entity)
        {
            if (!entity.CustomData.ContainsKey(XceCoreConstants.BimGeneratedZ) && entity.Geometry != null)
                entity.CustomData[XceCoreConstants.BimGeneratedZ] = GeomUtils.MetersToInches(entity.Geometry.GetExtents(true).MinZ).ToString();
            UpdateFallProtectionGeometry(entity);
        }

        private static string GetData(XcEntity entity, string key, string fallback)
        {
            if (entity != null && entity.CustomData.TryGetValue(key, out string value))
                return value;
            return fallback ?? string.Empty;
        }
    }
}
