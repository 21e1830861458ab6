/*
 * Shows diagnostic overlays for the selected model's meshes in a tool layer: either one mesh in
 * red, or rings of vertices spreading outward from a start set. One index, _ringNumber, is shared
 * by both modes: it is the mesh index in the preview and the ring depth in the ring view. The Next
 * and Previous commands step that index, and every change of mode, space or selection goes through
 * UpdateAll. UpdateAll clears the layer and HUD text, then dispatches to UpdateMesh or
 * UpdateRings, so each redraw starts from an empty overlay.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.Laser;

namespace DravoVia
{
    public class MeshesTool : ToolBase
    {
        /// <summary>
        /// Holds an enum member name; the setter redraws at once, so the value must be one of
        /// AnalysisTypes or Enum.Parse in UpdateAll throws.
        /// </summary>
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

        string _selectedAnalysisType = eMeshType.MeshPreview.ToString();

        public MeshesTool(MainWindowViewModel mainVM) : base(mainVM,
            eLicenseTypes.Experimental, eDocType.XcLaser, eTreeStyle.Model, "",
            eCommandLocation.ContextRightMouse)
        {
            OptionsBar ??= new MeshesOptionsBar(this);
            NextCommand = Command.CreateNew(NextSelectionActive, "Next_View");
            PreviousCommand = Command.CreateNew(PrevSelectionActive, "Prev_View");
        }

        /// <summary>
        /// The names come from the same enum that UpdateAll parses, so any entry from this list
        /// round-trips.
        /// </summary>
        public string[] AnalysisTypes
        {
            get
            {
                return Enum.GetNames(typeof(eMeshType));
            }
        }

        protected override void OnStart()
        {
            UpdateAll();
        }

        /// <summary>
        /// Undoes everything the tool drew: the HUD text and the overlay layer.
        /// </summary>
        protected override void OnClose()
        {
            _mainVM.Scene.HUDText = "";
            GetLayer().Clear();
            _mainVM.Refresh();
        }

        /// <summary>
        /// Wraps around in preview mode only; ring mode uses it as a depth and never resets it.
        /// </summary>
        private int _ringNumber = 0;

        /// <summary>
        /// Returns without touching the layer when there is no document or selected geometry, so
        /// the previous overlay stays visible in that case.
        /// </summary>
        public void UpdateAll()
        {
            XcDoc? doc = _mainVM.ActiveDoc;
            if (doc == null) return;

            XcEntity? entity = doc.SelectedEntity;
            if (entity == null || entity.Geometry == null) return;
            // Turns off the entity's own highlight so it does not compete with the red overlay.
            entity.IsHighlighted = false;

            GetLayer().Clear();

            _mainVM.Scene.HUDText = "";

            object analysisTypeObj = Enum.Parse(typeof(eMeshType), SelectedAnalysisType);
            if (analysisTypeObj is eMeshType analysisType)
            {
                switch (analysisType)
                {
                    case eMeshType.MeshPreview:
                        UpdateMesh();
                        break;
                    case eMeshType.FirstRing:
                        UpdateRings();
                        break;
                    default:
                        break;
                }
            }

            _mainVM.Refresh();
        }

        /// <summary>
        /// Draws the mesh at _ringNumber, first folding the index back into range: with 3 meshes, 3
        /// becomes 0 and -1 becomes 2.
        /// </summary>
        private void UpdateMesh()
        {

            XcEntity? entity = _mainVM.ActiveDoc.SelectedEntity;
            if (entity == null) return;
            XcModel? geom = _mainVM.GetGeometryLayer().GetEntity(entity.ID) as XcModel;
            if (geom == null)
                return;

            if (_ringNumber >= geom.Meshes.Count)
            {
                _ringNumber = 0;
            }
            else if (_ringNumber < 0)
            {
                _ringNumber = geom.Meshes.Count-1;
            }

            // Colours and transforms the result of Clone rather than the mesh stored in the model.
            XcMesh mesh = geom.Meshes[_ringNumber].Clone(true);

            mesh.DrawColor = XcColor.Red;

            XcModel redMesh = new();
            redMesh.Meshes.Add(mesh);
            redMesh.ShadingMode = eShadingMode.Flat;

            // The clone is already in redMesh, so resetting its transform here still affects what
            // is drawn and what the HUD prints.
            if (ModelSpace)
            {
                mesh.Transform = XcMatrix.Identity;
            }

            GetLayer().Clear();
            GetLayer().Geometry.Add(redMesh);

            _mainVM.Scene.HUDText = "Mesh Number: " + _ringNumber.ToString();
            _mainVM.Scene.HUDText += "\n" + "Transform:";
            // Puts each "; "-separated part of the matrix text on its own line and drops the first
            // 10 characters of that text.
            _mainVM.Scene.HUDText += mesh.Transform.ToString().Replace("; ", ";\n").Remove(0, 10);


            _mainVM.Refresh();
        }

        /// <summary>
        /// Builds rings 0 through _ringNumber and draws every one of them, not only the last; with
        /// _ringNumber 2 the list holds three rings. A negative index skips the loop and shows only
        /// the first ring.
        /// </summary>
        private void UpdateRings()
        {
            XcEntity? entity = _mainVM.ActiveDoc.SelectedEntity;
            if (entity == null) return;

            XcModel? geom = _mainVM.GetGeometryLayer().GetEntity(entity.ID) as XcModel;
            if (geom == null)
                return;

            List<List<WeVertex>>? LayerZ = new();
            List<XcPoint>? points = new();

            LayerZ.Add(LaserUtils.GetFirstRings(geom));

            if (LayerZ != null && LayerZ.Count > -1 && points != null)
            {
                // Ring 1 has only ring 0 behind it, so it uses the one-argument overload; later
                // rings exclude the two rings before them.
                for (int i = 0; i <= _ringNumber; i++)
                {
                    if (i != 0)
                    {
                        if (i == 1)
                        {
                            LayerZ.Add(GetNextRing(LayerZ[i - 1]));
                        }
                        else
                        {
                            LayerZ.Add(GetNextRing(LayerZ[i - 1], LayerZ[i - 2]));
                        }
                    }
                }

                GetLayer().Clear();
                // Reuses one points list per ring, so it is cleared before each ring is filled.
                for (int i = 0; i < LayerZ.Count; i++)
                {
                    points.Clear();
                    if (LayerZ[i] != null && LayerZ[i].Count > 0)
                    {
                        foreach (WeVertex vtx in LayerZ[i])
                        {
                            XcPoint p = new();
                            p.DrawColor = XcColor.Red;
                            // Positions are moved by the first mesh's transform for every ring,
                            // whichever mesh the vertices belong to.
                            p.Position = XcVector3.TransformPosition(vtx.GetVector(), geom.Meshes[0].Transform);
                            p.ScreenRadius = 3.0f;
                            points.Add(p);
                        }

                        // Marks the start of the ring green and its end yellow, both larger; an
                        // empty ring was skipped above, so First and Last always have an element.
                        points.First().DrawColor = XcColor.LimeGreen;
                        points.First().ScreenRadius = 5.0f;
                        points.Last().DrawColor = XcColor.Yellow;
                        points.Last().ScreenRadius = 5.0f;

                        foreach (XcPoint p in points)
                        {
                            if (ModelSpace)
                            {
                                p.Transform = XcMatrix.Identity;
                            }
                            GetLayer().Geometry.Add(p);
                        }
                    }
                }


                _mainVM.Scene.HUDText = "Ring Number: " + _ringNumber.ToString() + "\n \nR - Key: Next Ring \nT - Key: Previous Ring";
                _mainVM.Refresh();
            }
        }

        /// <summary>
        /// Collects each neighbour of the ring, reached via GetOtherVertex on each of its edges,
        /// that is in none of the current ring, prevRing or the result so far. In a layered search,
        /// a neighbour of ring i lies in ring i-1, i or i+1, so excluding two rings leaves just the
        /// next layer without duplicates. List.Contains makes each check linear in the list sizes.
        /// </summary>
        public static List<WeVertex> GetNextRing(List<WeVertex> ring, List<WeVertex> prevRing)
        {
            List<WeVertex>? nextRing = new();

            foreach (WeVertex vtx in ring)
            {
                foreach (WeEdge edge in vtx.Edges)
                {
                    if (!ring.Contains(LaserBuilder.GetOtherVertex(vtx, edge)) &&
                        !prevRing.Contains(LaserBuilder.GetOtherVertex(vtx, edge)) && !nextRing.Contains(LaserBuilder.GetOtherVertex(vtx, edge)))
                    {
                        nextRing.Add(LaserBuilder.GetOtherVertex(vtx, edge));
                    }
                }
            }

            return nextRing;
        }

        /// <summary>
        /// Same as the two-ring overload but with no earlier ring to exclude, for growing ring 1
        /// from the starting ring.
        /// </summary>
        public static List<WeVertex> GetNextRing(List<WeVertex> ring)
        {

            List<WeVertex>? nextRing = new();

            foreach (WeVertex vtx in ring)
            {
                foreach (WeEdge edge in vtx.Edges)
                {
                    if (!ring.Contains(LaserBuilder.GetOtherVertex(vtx, edge)) && !nextRing.Contains(LaserBuilder.GetOtherVertex(vtx, edge)))
                    {
                        nextRing.Add(LaserBuilder.GetOtherVertex(vtx, edge));
                    }
                }
            }

            return nextRing;
        }

        /// <summary>
        /// Changes the index without bounds; UpdateMesh wraps it, UpdateRings does not.
        /// </summary>
        public void NextSelectionActive()
        {
            _ringNumber++;
            UpdateAll();
        }

        public void PrevSelectionActive()
        {
            _ringNumber--;
            UpdateAll();
        }

        /// <summary>
        /// Redraws only while the tool is active and only when the selection changes.
        /// </summary>
        protected override void OnActiveDocPropertyChanged(string propertyName)
        {
            if (!IsActive) return;
            if (propertyName == "SelectedEntity") UpdateAll();
        }


        public Command NextCommand { get; set; }
        public Command PreviousCommand { get; set; }

        /// <summary>
        /// Switching space resets drawn transforms to identity and triggers a full redraw.
        /// </summary>
        public bool ModelSpace
        {
            get
            {
                return _modelSpace;
            }
            set
            {
                _modelSpace = value;
                FirePropertyChanged("ModelSpace");
                UpdateAll();
            }
        }

        bool _modelSpace;
    }
}
