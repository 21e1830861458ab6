/*
 * Draws red arrows for the normals of the selected mesh or model in its own "Normals" scene layer,
 * and can flip those normals. The chosen type selects per-vertex normals (Smooth) or one arrow per
 * face from its centre (Simplified). Each arrow is NormalLength long. Every setting change,
 * selection change or reversal calls UpdateNormals, which empties the layer and rebuilds all
 * arrows.
 */
using System;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.Laser;
using DravoVia.UI;

namespace DravoVia
{
    public class NormalsTool : ToolBase
    {
        public string[] NormalTypes
        {
            get
            {
                return Enum.GetNames(typeof(eNormalType));
            }
        }

        /// <summary>
        /// Compared as a string against eNormalType names in ShowNormals; a name matching neither
        /// branch draws nothing.
        /// </summary>
        public string SelectedNormalType
        {
            get
            {
                return _selectedNormalType;
            }
            set
            {
                _selectedNormalType = value;
                FirePropertyChanged("SelectedNormalType");
                UpdateNormals();
            }
        }

        public double NormalLength
        {
            get
            {
                return _normalLength;
            }
            set
            {
                _normalLength = value;
                FirePropertyChanged("NormalLength");
                UpdateNormals();
            }
        }


        string _selectedNormalType = eNormalType.Simplified.ToString();
        double _normalLength = 1.0;
        /// <summary>
        /// Registered with the scene once in the constructor and only cleared afterwards, so the
        /// same layer is reused for each redraw.
        /// </summary>
        XcLayer _normalsLayer = new();

        public NormalsTool(MainWindowViewModel mainVM) : base(mainVM,
            eLicenseTypes.Experimental, eDocType.XcLaser, eTreeStyle.Model, "",
            eCommandLocation.ContextRightMouse)
        {
            _mainVM.Scene.AddLayer("Normals", _normalsLayer);
            ReverseNormalsCommand = Command.CreateNew(ReverseNormals, "x_Reverse-Normals");

            OptionsBar ??= new NormalsOptionsBar(this);
        }

        protected override void OnStart()
        {
            UpdateNormals();
        }

        protected override void OnClose()
        {
            _normalsLayer.Clear();
        }

        protected override void OnActiveDocPropertyChanged(string propertyName)
        {
            if (!IsActive) return;
            if (propertyName == "SelectedEntity") UpdateNormals();
        }

        /// <summary>
        /// Clears first, so a missing document, selection or geometry leaves the layer empty rather
        /// than stale. A model is checked before a bare mesh, and each of its meshes is drawn in
        /// turn.
        /// </summary>
        void UpdateNormals()
        {
            _normalsLayer.Clear();

            XcDoc? doc = _mainVM.ActiveDoc;
            if (doc == null) return;

            XcEntity? entity = doc.SelectedEntity;
            if (entity == null || entity.Geometry == null) return;

            if (entity.Geometry is XcModel)
            {
                XcModel? mesh = (XcModel)entity.Geometry;
                foreach (XcMesh curMesh in mesh.Meshes)
                {
                    ShowNormals(curMesh);
                }
                return;
            }

            if (entity.Geometry is XcMesh)
            {
                XcMesh mesh = (XcMesh)entity.Geometry;
                ShowNormals(mesh);
                return;
            }
        }

        /// <summary>
        /// Builds each arrow in the mesh's local coordinates and moves it with the mesh transform
        /// afterwards. The direction is normalized before scaling, so arrow length equals
        /// NormalLength: vertex (0,0,0), normal (0,0,2) and length 1.5 give end (0,0,1.5).
        /// </summary>
        void ShowNormals(XcMesh mesh)
        {
            if (_selectedNormalType == eNormalType.Smooth.ToString())
            {
                // Reads Normals by the same index as Vertices, so the two arrays must be parallel
                // and Normals at least as long.
                for (int i = 0; i < mesh.MeshData.Vertices.Length; ++i)
                {
                    XcVector3 vertex = mesh.MeshData.Vertices[i];
                    XcVector3 normal = mesh.MeshData.Normals[i];
                    normal.Normalize();
                    XcVector3 norm = vertex + normal * (float)NormalLength;
                    XcLine line = new();
                    line.IsArrow = true;
                    line.DrawColor = XcColor.Red;
                    line.StartPoint = vertex;
                    line.EndPoint = norm;
                    line.TransformBy(mesh.Transform);
                    _normalsLayer.Geometry.Add(line);
                }
            }
            else if (_selectedNormalType == eNormalType.Simplified.ToString())
            {
                for (int i = 0; i < mesh.SimpleFaces.Count; ++i)
                {
                    XcFace f = mesh.SimpleFaces[i];
                    // Starts the arrow at the centre of the face's extents box, and
                    // GetFacingDirection supplies its direction.
                    XcVector3 center = f.GetExtents().GetCenterPoint();
                    XcVector3 normal = f.GetFacingDirection();
                    normal.Normalize();
                    XcVector3 norm = center + normal * (float)NormalLength;
                    XcLine line = new();
                    line.IsArrow = true;
                    line.DrawColor = XcColor.Red;
                    line.StartPoint = center;
                    line.EndPoint = norm;
                    line.TransformBy(mesh.Transform);
                    _normalsLayer.Geometry.Add(line);
                }
            }

            // Runs once per mesh, so a model with several meshes refreshes several times per
            // update.
            _mainVM.Refresh();
        }



        /// <summary>
        /// Changes the selected entity's own geometry, not a copy, then redraws so the arrows
        /// follow. Geometry that is neither a model nor a mesh returns without a redraw.
        /// </summary>
        void ReverseNormals()
        {

            XcDoc? doc = _mainVM.ActiveDoc;
            if (doc == null) return;

            XcEntity? entity = doc.SelectedEntity;
            if (entity == null || entity.Geometry == null) return;

            if (entity.Geometry is XcModel)
            {
                XcModel? mesh = (XcModel)entity.Geometry;
                foreach (XcMesh curMesh in mesh.Meshes)
                {
                    curMesh.ReverseNormals();
                }
            }
            else if (entity.Geometry is XcMesh)
            {
                ((XcMesh)entity.Geometry).ReverseNormals();
            }
            else { return; }

            UpdateNormals();
        }

        public Command ReverseNormalsCommand { get; set; }
    }
}
