/*
 * Groups each modelled entity of the standard tree by the mesh data of its meshes and lists the
 * groups in a grid window. The chosen mesh is drawn as red edges over a black-edged copy of its
 * model. OnStart builds the groups, registers the highlight layer and opens the window. Picking a
 * grid row or changing the document's selected entity clears and redraws the tool's layer and the
 * highlight layer, then zooms to the model. Closing the window marks the tool inactive.
 */
using DravoVia.Core;
using DravoVia.Geometry;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Linq;

namespace DravoVia
{

    public class TriangleInfoTool : ToolBase
    {
        private TriangleInfoWindow _infoWindow;
        /// <summary>
        /// One row per distinct mesh data key; entities whose meshes share the same key are
        /// gathered into that row's Ents list.
        /// </summary>
        private Dictionary<XcMeshData, TriangleInfoItem> _meshItems = [];
        private XcLayer _highlightLayer = new XcLayer();

        public TriangleInfoTool(MainWindowViewModel mainVM)
            : base(mainVM, eLicenseTypes.Tier3, eDocType.None3dg, eTreeStyle.Standard, "Inspects individual triangles of modelled entities", eCommandLocation.Analyze, eCyteRelRequirements.None)
        {
            // The tool's own layer gets order 9 and the highlight layer order 8, fixing the
            // relative draw order of the two layers.
            GetLayer().Order = 9;
            _highlightLayer.IsVisible = true;
            _highlightLayer.Order = 8;
        }
        protected override void OnStart()
        {
            _mainVM.Scene.AddLayer("TriangleTool Scene.Layer", _highlightLayer);
            _mainVM.ViewManager.HideAll();
            GetLayer().Clear();

            foreach (XcEntity ent in _mainVM.ActiveDoc.GetTree(eTreeStyle.Standard).GetFlatTreeItems().Where(a => a.Geometry is XcModel))
            {
                foreach (XcMesh mesh in (ent.Geometry as XcModel).Meshes)
                {
                    // An entity with several meshes lands in several rows, and a row's first
                    // entity is the one met first in flat tree order.
                    if (_meshItems.ContainsKey(mesh.MeshData))
                        _meshItems[mesh.MeshData].Ents.Add(ent);
                    else
                    {
                        _meshItems.Add(mesh.MeshData, new TriangleInfoItem());
                        _meshItems[mesh.MeshData].Ents.Add(ent);
                        _meshItems[mesh.MeshData].MeshData = mesh.MeshData;
                    }
                }
            }

            _infoWindow = new TriangleInfoWindow();
            // The grid shows the dictionary's Values directly, so its rows are the groups built
            // above.
            _infoWindow.dataGrid.ItemsSource = _meshItems.Values;
            _infoWindow.dataGrid.SelectionChanged += DataGrid_SelectionChanged;
            _infoWindow.Closed += InfoWindow_Closed;
            _infoWindow.Owner = Application.Current.MainWindow;
            _infoWindow.Show();
        }

        protected override void OnClose()
        {
            _meshItems.Clear();
            _mainVM.Scene.RemoveLayer(GetType().ToString());
            _highlightLayer.Clear();
        }

        private void InfoWindow_Closed(object sender, EventArgs e)
        {
            // Setting IsActive to false makes the selection handler below return at once.
            IsActive = false;
        }


        private void DataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            GetLayer().Clear();
            _highlightLayer.Clear();

            TriangleInfoItem selectedItem = _infoWindow.dataGrid.SelectedItem as TriangleInfoItem;
            // The row's first entity supplies the model that is cloned and drawn with black edges.
            XcModel originalHmdl = selectedItem.Ents.First().Geometry as XcModel;

            XcModel hmdl = originalHmdl.Clone();
            hmdl.ShadingMode = eShadingMode.Edges;
            hmdl.EdgeColor = XcColor.Black;
            hmdl.IsVisible = true;
            GetLayer().Geometry.Add(hmdl);

            XcMesh highLightMesh = new XcMesh();
            // The highlight mesh takes the first mesh's transform, so the row's mesh data is
            // placed where the model's first mesh sits.
            highLightMesh.Transform = hmdl.Meshes[0].Transform;
            highLightMesh.MeshData = selectedItem.MeshData;
            highLightMesh.EdgeColor = XcColor.Red;
            highLightMesh.ShadingMode = eShadingMode.Edges;
            highLightMesh.IsVisible = true;
            _highlightLayer.Geometry.Add(highLightMesh);

            // Zooms to the cloned model's extents at a fixed orientation with a 0.75 scale factor,
            // the same call the selection handler uses.
            _mainVM.ViewManager.ZoomToFit(hmdl.GetExtents(), rotation: new XcQuaternion() { x = -0.46194f, y = 0.19134f, z = 0.33141f, w = 0.8001031f }, hideSource: true, scaleFactor: 0.75f);
            _mainVM.Refresh();
        }

        protected override void OnActiveDocPropertyChanged(string propertyName)
        {
            if (!IsActive)
                return;

            if (propertyName != "SelectedEntity") return;
            {
                // Selections without a model return before anything is cleared, leaving the
                // current drawing in place.
                if (_mainVM.ActiveDoc.SelectedEntity == null || _mainVM.ActiveDoc.SelectedEntity.Geometry is not XcModel)
                    return;
                _mainVM.ViewManager.HideAll();
                GetLayer().IsVisible = true;


                GetLayer().Clear();
                _highlightLayer.Clear();

                // The mesh under the mouse, if any, decides which mesh is highlighted; without
                // one, the selection's model is shown in outline only.
                HitInfo hitInfo = XcUtils.GetHitInfoByType(typeof(XcMesh), _mainVM.ViewManager.MouseOverHit);

                if (hitInfo != null)
                {
                    XcMesh highlightedMesh = (hitInfo.Geometry as XcMesh).Clone(false);
                    _highlightLayer.Geometry.Add(highlightedMesh);
                    highlightedMesh.ShadingMode = eShadingMode.Edges;
                    highlightedMesh.EdgeColor = XcColor.Red;
                    highlightedMesh.IsVisible = true;

                    XcModel clone2 = (_mainVM.ActiveDoc.SelectedEntity.Geometry as XcModel).Clone();
                    GetLayer().Geometry.Add(clone2);
                    clone2.ShadingMode = eShadingMode.Edges;
                    clone2.EdgeColor = XcColor.Black;
                    clone2.IsVisible = true;

                    // Setting the grid's SelectedItem to a different row raises SelectionChanged,
                    // so DataGrid_SelectionChanged runs and clears and redraws both layers from
                    // that row.
                    if (_meshItems.ContainsKey(highlightedMesh.MeshData))
                        _infoWindow.dataGrid.SelectedItem = _meshItems[highlightedMesh.MeshData];

                    _mainVM.ViewManager.ZoomToFit(clone2.GetExtents(), rotation: new XcQuaternion() { x = -0.46194f, y = 0.19134f, z = 0.33141f, w = 0.8001031f }, hideSource: true, scaleFactor: 0.75f);
                }
                else
                {
                    XcModel ogModel = _mainVM.ActiveDoc.SelectedEntity.Geometry as XcModel;
                    // Without a mouse hit, the grid moves to the row of the model's first mesh, if
                    // that mesh data was grouped at start.
                    if (ogModel != null && _meshItems.ContainsKey(ogModel.Meshes[0].MeshData))
                        _infoWindow.dataGrid.SelectedItem = _meshItems[ogModel.Meshes[0].MeshData];
                    XcModel clone = (_mainVM.ActiveDoc.SelectedEntity.Geometry as XcModel).Clone();
                    GetLayer().Geometry.Add(clone);
                    clone.ShadingMode = eShadingMode.Edges;
                    clone.DrawColor = XcColor.Black;
                    clone.IsVisible = true;
                    _mainVM.ViewManager.ZoomToFit(clone.GetExtents(), rotation: new XcQuaternion() { x = -0.46194f, y = 0.19134f, z = 0.33141f, w = 0.8001031f }, hideSource: true, scaleFactor: 0.75f);
                }
            }


        }
    }

}
