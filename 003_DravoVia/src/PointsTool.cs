/*
 * Draws point markers for the active document's selected entity into the tool's layer and writes a
 * matching readout to the scene's HUD text. The selected analysis name, parsed as an ePointType,
 * chooses between marking a model's origin and marking the vertices of its meshes or of a line.
 * Starting the tool, changing the analysis type, a change to the selected entity while the tool is
 * active, and the Next/Prev commands all go through UpdateAll, which clears the layer and HUD
 * before redrawing. Closing clears both and refreshes.
 */
using System;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    public class PointsTool : ToolBase
    {
        /// <summary>
        /// Kept as an enum name so it matches the AnalysisTypes strings; UpdateAll parses it back,
        /// and a name not in ePointType makes Enum.Parse throw.
        /// </summary>
        string _selectedAnalysisType = ePointType.MESHVERTS.ToString();

        public PointsTool(MainWindowViewModel mainVM) : base(mainVM, eLicenseTypes.None, eDocType.Mesh, eTreeStyle.Demo, "", eCommandLocation.Structure, eCyteRelRequirements.None)
        {
            // Only creates the options bar when none is set yet.
            if (OptionsBar == null) OptionsBar = new PointsOptionsBar(this);
            NextCommand = Command.CreateNew(NextSelectionActive, "Next");
            PreviousCommand = Command.CreateNew(PrevSelectionActive, "Prev");
        }

        public string SelectedAnalysisType
        {
            get 
            {
                return _selectedAnalysisType;
            }
            set
            {
                _selectedAnalysisType = value;
                FirePropertyChanged("SelectedAnalysisType");
                UpdateAll();
            }
        }
        public Command NextCommand { get; set; }
        public Command PreviousCommand { get; set; }
        public string[] AnalysisTypes
        {
            get
            {
                return Enum.GetNames(typeof(ePointType));
            }
        }
        /// <summary>
        /// Index of the highlighted vertex. Next and Prev change it without bounds, and MeshVerts
        /// wraps it on the next redraw, so Prev from 0 gives -1, which becomes Count - 1.
        /// </summary>
        int _selectedIndex = 0;

        protected override void OnStart()
        {
            UpdateAll();
        }
        protected override void OnClose()
        {
            _mainVM.Scene.HUDText = "";
            GetLayer().Clear();
            _mainVM.Refresh();
        }

        protected override void OnActiveDocPropertyChanged(string propertyName)
        {
            // Document changes are ignored while the tool is not active.
            if (IsActive == false) return;

            if (propertyName == "SelectedEntityProperty") UpdateAll();
        }

        public void UpdateAll()
        {
            XcDoc activeDoc = _mainVM.ActiveDoc;
            if (activeDoc == null) return;
            XcEntity selectedEntity = activeDoc.SelectedEntity;
            if (selectedEntity == null || selectedEntity.Geometry == null) return;
            // Turns off the entity's own highlight before the tool draws its markers.
            selectedEntity.IsHighlighted = false;

            GetLayer().Clear();
            _mainVM.Scene.HUDText = "";

            // An ePointType value with no case below draws nothing, but the layer and HUD have
            // already been cleared.
            object e = Enum.Parse(typeof(ePointType), SelectedAnalysisType);
            if (e is ePointType)
            {
                switch ((ePointType)e)
                {
                    case ePointType.ORIGINS:
                        UpdateOrigins();
                        break;
                    case ePointType.MESHVERTS:
                        MeshVerts();
                        break;
                }
            }

            _mainVM.Refresh();
        }

        void UpdateOrigins()
        {
            XcEntity activeEntity = _mainVM.ActiveDoc.SelectedEntity;
            if (activeEntity == null) return;
            // Only an XcModel has an origin, so any other entity leaves the layer and HUD empty.
            XcModel model = _mainVM.GetGeometryLayer().GetEntity(activeEntity.ID) as XcModel;
            if (model == null) return;

            XcVector3 origin = model.GetOrigin();
            XcPoint pt = new XcPoint();
            pt.Position = origin;
            pt.DrawColor = _mainVM.Settings.UserSettings.SelectionNodeColor;
            pt.ScreenRadius = 8;
            GetLayer().Clear();
            GetLayer().Geometry.Add(pt);
            _mainVM.Scene.HUDText = "Origin:\nx = " + origin.X.ToString() + "\ny = " + origin.Y.ToString() + "\nz = " + origin.Z.ToString();

            _mainVM.Refresh();
        }

        void MeshVerts()
        {
            XcEntity activeEntity = _mainVM.ActiveDoc.SelectedEntity;
            if (activeEntity == null) return;
            GetLayer().Clear();
            int vertcount = 0;

            XcModel model = _mainVM.GetGeometryLayer().GetEntity(activeEntity.ID) as XcModel;
            // An entity that is not a model falls back to line geometry, whose points are drawn
            // without any transform.
            if(model == null)
            {
                XcLines line = activeEntity.Geometry as XcLines;
                if (line == null) return;

                // Wraps the index at both ends; with 5 points, index 5 becomes 0 and index -1
                // becomes 4.
                if (_selectedIndex < 0) _selectedIndex = line.Points.Count - 1;
                if (_selectedIndex > line.Points.Count - 1) _selectedIndex = 0;

                for (int i = 0; i < line.Points.Count; i++)
                {
                    XcVector3 p = line.Points[i];
                    // The selected point is drawn yellow at radius 4 and every other point red at
                    // radius 2.
                    XcPoint v2 = new XcPoint() { ScreenRadius = i == _selectedIndex ? 4 : 2, NodeType = eSelectionNodeType.Control, DrawColor = i == _selectedIndex ? XcColor.Yellow : XcColor.Red, Position = p };
                    GetLayer().Geometry.Add(v2);
                }
                vertcount += line.Points.Count;

                _mainVM.Scene.HUDText = "Vert Count: " + vertcount.ToString() + Environment.NewLine + "Index = " + _selectedIndex.ToString();
                _mainVM.Refresh();
                return;
            }

            foreach (XcMesh mesh in model.Meshes)
            {
                WingedEdgeData data = mesh.GetWingedEdgeData();

                // The same index is wrapped against each mesh's vertex count in turn, so one
                // vertex per mesh can be highlighted, and the HUD shows the value left after the
                // last mesh.
                if (_selectedIndex < 0) _selectedIndex = data.WeVertices.Count - 1;
                if (_selectedIndex > data.WeVertices.Count - 1) _selectedIndex = 0;

                for (int i = 0; i < data.WeVertices.Count; i++)
                {
                    WeVertex v = data.WeVertices[i];
                    // Vertex coordinates are mapped through the mesh's Transform before drawing.
                    XcPoint v2 = new XcPoint() { ScreenRadius = i == _selectedIndex ? 4 : 2, NodeType = eSelectionNodeType.Control, DrawColor = i == _selectedIndex ? XcColor.Yellow : XcColor.Red, Position = XcVector3.TransformPosition(new XcVector3(v.X,v.Y,v.Z), mesh.Transform) };
                    GetLayer().Geometry.Add(v2);
                }
                // The count is summed over all meshes of the model.
                vertcount += data.WeVertices.Count;
            }

            _mainVM.Scene.HUDText = "Vert Count: " + vertcount.ToString() + Environment.NewLine + "Index = " + _selectedIndex.ToString();

            _mainVM.Refresh();
        }

        public void NextSelectionActive()
        {
            // In origin mode this changes the index but the redraw does not use it.
            _selectedIndex++;
            UpdateAll();
        }
        public void PrevSelectionActive()
        {
            _selectedIndex--;
            UpdateAll();
        }
    }
}
