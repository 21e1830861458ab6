/*
 * Shows a single winged edge of the selected model and lets the user step through every edge of
 * all its meshes. Selection changes, analysis-type changes, and the Next and Previous commands all
 * go through UpdateAll, which clears the layer and HUD. Only when the analysis type is Nones does
 * it then call UpdateFromSelection to draw the edge at _edgeId. The edge is drawn in red, with its
 * first vertex in blue and its second in green, and the other edges at each vertex in the same
 * colour as that vertex. Its triangles are drawn in purple, and a HUD line summarises the edge.
 */
using System.Collections.Generic;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    public class EdgesTool : ToolBase
    {
        /// <summary>
        /// Index into the flat edge list built over all meshes. It is kept between redraws and only
        /// wrapped inside UpdateFromSelection, so it is not reset when the selected entity changes.
        /// </summary>
        private int _edgeId;

        public Command NextCommand { get; set; }

        public Command PreviousCommand { get; set; }

        /// <summary>
        /// Holds the name of an eEdgeType member, because UpdateAll passes it to Enum.Parse, which
        /// throws on any other string. Setting it redraws at once.
        /// </summary>
        public string SelectedAnalysisType
        {
            get { return _selectedAnalysisType; }
            set
            {
                _selectedAnalysisType = value;
                FirePropertyChanged("SelectedEdgeType");
                UpdateAll();
            }
        }

        private string _selectedAnalysisType = eEdgeType.Nones.ToString();

        public EdgesTool(MainWindowViewModel mainVM) : base(
            mainVM,
            eLicenseTypes.noLicense,
            eDocType.model,
            eTreeStyle.threeDModel,
            "",
            eCommandLocation.developer,
            eCyteRelRequirements.none)
        {
            // Creates the options bar only if none has been assigned yet.
            if (OptionsBar == null)
            {
                OptionsBar = new EdgesOptionsBar(this);
            }

            NextCommand = Command.CreateNew(NextSelectionActive, "Next Selection");
            PreviousCommand = Command.CreateNew(PrevSelectionActive, "Previous Selection");
        }

        public string[] AnalysisTypes
        {
            get { return System.Enum.GetNames(typeof(eEdgeType)); }
        }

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
            // While the tool is inactive, document changes are ignored, and only a change of
            // SelectedEntity causes a redraw.
            if (!IsActive) { return; }

            if (propertyName == "SelectedEntity")
            {
                UpdateAll();
            }
        }

        public void UpdateAll()
        {
            var doc = _mainVM.ActiveDoc;
            // Without a document or a selected entity with geometry, this returns before clearing,
            // so the last drawing and HUD text stay on screen.
            if (doc == null) { return; }
            var entity = doc.SelectedEntity;
            if (entity == null || entity.Geometry == null) { return; }

            entity.IsHighlighted = false;
            GetLayer().Clear();

            _mainVM.Scene.HUDText = "";

            var selectedType = System.Enum.Parse(typeof(eEdgeType), SelectedAnalysisType);

            // Only Nones draws anything. Any other type leaves the layer cleared and the HUD
            // empty.
            if (selectedType is eEdgeType && (eEdgeType)selectedType == eEdgeType.Nones)
            {
                UpdateFromSelection();
            }

            _mainVM.Refresh();
        }

        private void UpdateFromSelection()
        {
            XcEntity ent = _mainVM.ActiveDoc.SelectedEntity;
            if (ent == null) { return; }

            XcModel model = ent.Geometry as XcModel;
            if (model == null) { return; }

            List<WeEdge> edges = new List<WeEdge>();
            List<XcMatrix> transforms = new List<XcMatrix>();

            // Builds two parallel lists so that the same index gives an edge and its mesh's
            // transform. For example, with mesh A holding 3 edges and mesh B holding 2, index 4 is
            // B's second edge paired with B's transform.
            foreach (var mesh in model.Meshes)
            {
                foreach(var edge in mesh.GetWingedEdgeData().WeEdges)
                {
                    edges.Add(edge);
                    transforms.Add(mesh.Transform);
                }
            }

            if (edges.Count == 0) { return; }

            // Wraps the index to stay in range. With 5 edges, any value of 5 or more becomes 0 and
            // any negative value becomes 4, so Next from the last edge returns to the first and
            // Previous from the first goes to the last.
            if (_edgeId >= edges.Count)
            {
                _edgeId = 0;
            }
            else if (_edgeId < 0)
            {
                _edgeId = edges.Count - 1;
            }

            WeEdge edge1 = edges[_edgeId];
            XcMatrix transform = transforms[_edgeId];

            XcLine line = new XcLine(XcVector3.TransformPosition(edge1.Vertex1.GetVector(), transform), XcVector3.TransformPosition(edge1.Vertex2.GetVector(), transform));
            {
                line.DrawColor = XcColor.Red;
                line.LineWidthMultiplier = 3f;
            }

            XcPoint p1 = new XcPoint();
            {
                p1.DrawColor = XcColor.Blue;
                p1.Position = XcVector3.TransformPosition(edge1.Vertex1.GetVector(), transform);
                p1.ScreenRadius = 5f;
            }

            XcPoint p2 = new XcPoint();
            {
                p2.DrawColor = XcColor.Green;
                p2.Position = XcVector3.TransformPosition(edge1.Vertex2.GetVector(), transform);
                p2.ScreenRadius = 5f;
            }

            GetLayer().Clear();

            GetLayer().Geometry.Add(line);

            // Neighbouring edges at each vertex skip the selected edge itself and are placed with
            // the selected edge's transform.
            foreach (var e in edge1.Vertex1.Edges)
            {
                if (e != edge1)
                {
                    XcLine line1 = new XcLine(XcVector3.TransformPosition(e.Vertex1.GetVector(), transform), XcVector3.TransformPosition(e.Vertex2.GetVector(), transform));
                    {
                        line1.DrawColor = XcColor.Blue;
                        line1.LineWidthMultiplier = 3f;
                    }
                    GetLayer().Geometry.Add(line1);
                }
            }
            foreach (var e in edge1.Vertex2.Edges)
            {
                if (e != edge1)
                {
                    XcLine line1 = new XcLine(XcVector3.TransformPosition(e.Vertex1.GetVector(), transform), XcVector3.TransformPosition(e.Vertex2.GetVector(), transform));
                    {
                        line1.DrawColor = XcColor.Green;
                        line1.LineWidthMultiplier = 3f;
                    }
                    GetLayer().Geometry.Add(line1);
                }
            }

            // Each triangle touching the edge is moved by the same mesh transform as the edge
            // before being added, so it lines up with the drawn lines.
            foreach (var t in edge1.Triangles)
            {
                XcTriangle triangle = t.GetTriangleCopy();
                triangle.TransformBy(transform);
                triangle.ShadingMode = eShadingMode.Phong;
                triangle.DrawColor = XcColor.MediumPurple;
                GetLayer().Geometry.Add(triangle);
            }

            GetLayer().Geometry.Add(p1);
            GetLayer().Geometry.Add(p2);

            // The Direction value is normalised, so it gives only the edge's orientation, not its
            // length.
            _mainVM.Scene.HUDText = ($"Edge ID: {_edgeId}, " +
                $"Vertex: {edge1.Vertex1}, " +
                $"Vertex: {edge1.Vertex2}, " +
                $"Triangles: {edge1.Triangles.Count}, " +
                $"IsSharp: {edge1.IsSharp()}, " +
                $"Total Edges: {edges.Count}, " +
                $"Direction: {edge1.GetDirection().Normalized()}");

            _mainVM.Refresh();
        }

        public void NextSelectionActive()
        {
            // The index may step past either end here. UpdateFromSelection wraps it on the next
            // redraw.
            _edgeId++;
            UpdateAll();
        }

        public void PrevSelectionActive()
        {
            _edgeId--;
            UpdateAll();
        }
    }
}
