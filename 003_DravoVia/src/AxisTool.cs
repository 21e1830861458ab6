/*
 * Draws an axis marker on the tool's layer for the first mesh of the selected entity's model. The
 * marker sits at the origin mapped by the mesh transform, and its X, Y and Z directions are the
 * unit axes mapped by that same transform. Starting the tool or a matching active-document
 * property change rebuilds the marker. Closing clears the layer and refreshes the view.
 */
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    public class AxisTool : ToolBase
    {
        public AxisTool(MainWindowViewModel mainVM) : base(mainVM, eLicenseTypes.Node, eDocType.All, eTreeStyle.View, "Axis", eCommandLocation.View, eCyteRelRequirements.None)
        {
        }

        protected override void OnStart()
        {
            Update();
        }

        protected override void OnClose()
        {
            GetLayer().Clear();
            _mainVM.Refresh();
        }

        protected override void OnActiveDocPropertyChanged(string propertyName)
        {
            if (propertyName == Lan.Keys[118])
            {
                Update();
            }
        }

        private void Update()
        {
            XcLayer layer = GetLayer();
            // Clearing first means each early return below leaves an empty layer, not the axis of
            // an earlier selection.
            layer.Clear();

            XcDoc doc = _mainVM.ActiveDoc;
            if (doc == null)
            {
                return;
            }

            XcEntity ent = doc.SelectedEntity;
            if (ent == null)
            {
                return;
            }

            if (ent.Geometry is not XcModel model)
            {
                return;
            }

            if (model.Meshes.Count < 1)
            {
                return;
            }

            // Only the first mesh is used, so its transform alone places and orients the marker.
            XcMesh mesh = model.Meshes[0];

            XcAxis axis = new();
            axis.Position = XcVector3.TransformPosition(XcVector3.Zero, mesh.Transform);
            axis.PixelLineLength = 50;
            axis.DirectionX = XcVector3.TransformVector(XcVector3.UnitX, mesh.Transform);
            axis.DirectionY = XcVector3.TransformVector(XcVector3.UnitY, mesh.Transform);
            axis.DirectionZ = XcVector3.TransformVector(XcVector3.UnitZ, mesh.Transform);
            layer.Geometry.Add(axis);

            _mainVM.Refresh();
        }
    }
}
