/*
 * A tool that lets the user move, rotate and uniformly scale a selected imported object. When the
 * selection changes while the tool is active, it reads translation, Euler rotation and scale from
 * the first mesh's matrix into bindable properties, converting meters to inches and radians to
 * degrees. Each setter that changes a value fires a change notification and rebuilds one matrix,
 * which replaces the transform of every mesh and of the entity. Starting the tool validates the
 * selection and opens the move window. A change to the main view model's ShowSelectionDetails
 * loads missing geometry for object entities in Demo or ChangeOrder trees.
 */
using System.IO;
using System.Windows;
using DravoVia;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    /// <summary>
    /// Tool used for moving, rotating and scaling imported objects
    /// </summary>
    public class MoveObjectTool : ToolBase
    {
        private string objName = string.Empty;
        public string ObjName
        {
            get
            {
                return objName;
            }
            set
            {
                objName = value;
                FirePropertyChanged("ObjName");
            }
        }

        /// <summary>
        /// Translation is held in inches and rotation in degrees. UpdateTransforms converts them to
        /// meters and radians before building the matrix.
        /// </summary>
        private float objTransX;
        public float ObjTransX
        {
            get
            {
                return objTransX;
            }
            set
            {
                // The equality check skips the notification and the matrix rebuild when a binding
                // writes back an unchanged value.
                if (objTransX != value)
                {
                    objTransX = value;
                    FirePropertyChanged("ObjTransX");
                    UpdateTransforms();
                }
            }
        }

        private float objTransY;
        public float ObjTransY
        {
            get
            {
                return objTransY;
            }
            set
            {
                if (objTransY != value)
                {
                    objTransY = value;
                    FirePropertyChanged("ObjTransY");
                    UpdateTransforms();
                }
            }
        }

        private float objTransZ;
        public float ObjTransZ
        {
            get
            {
                return objTransZ;
            }
            set
            {
                if (objTransZ != value)
                {
                    objTransZ = value;
                    FirePropertyChanged("ObjTransZ");
                    UpdateTransforms();
                }
            }
        }

        private float objRotX;
        public float ObjRotX
        {
            get
            {
                return objRotX;
            }
            set
            {
                if (objRotX != value)
                {
                    objRotX = value;
                    FirePropertyChanged("ObjRotX");
                    UpdateTransforms();
                }
            }
        }

        private float objRotY;
        public float ObjRotY
        {
            get
            {
                return objRotY;
            }
            set
            {
                if (objRotY != value)
                {
                    objRotY = value;
                    FirePropertyChanged("ObjRotY");
                    UpdateTransforms();
                }
            }
        }

        private float objRotZ;
        public float ObjRotZ
        {
            get
            {
                return objRotZ;
            }
            set
            {
                if (objRotZ != value)
                {
                    objRotZ = value;
                    FirePropertyChanged("ObjRotZ");
                    UpdateTransforms();
                }
            }
        }

        /// <summary>
        /// Starts at 1, so an untouched tool applies no scaling.
        /// </summary>
        private float objScale = 1;
        public float ObjScale
        {
            get
            {
                return objScale;
            }
            set
            {
                if (objScale != value)
                {
                    objScale = value;
                    FirePropertyChanged("ObjScale");
                    UpdateTransforms();
                }
            }
        }

        /// <summary>
        /// Rebuilds the matrix from all seven properties, not only the one that changed. It does
        /// nothing unless the selection is an "Object" entity whose geometry is an XcModel, which
        /// is the precondition TransformObj relies on.
        /// </summary>
        private void UpdateTransforms()
        {
            var doc = _mainVM.ActiveDoc;
            var ent = doc.SelectedEntity;
            if (ent == null)
            {
                return;
            }

            if (ent.ImgSource != "Object")
            {
                return;
            }

            if (ent.Geometry is not XcModel)
            {
                return;
            }

            XcVector3 Translate = new XcVector3(GeomUtils.InchesToMeters(ObjTransX), GeomUtils.InchesToMeters(ObjTransY), GeomUtils.InchesToMeters(ObjTransZ));
            XcVector3 Rotate = new XcVector3(GeomUtils.DegToRad(ObjRotX), GeomUtils.DegToRad(ObjRotY), GeomUtils.DegToRad(ObjRotZ));
            TransformObj(ent, Translate, Rotate, ObjScale);
        }

        /// <summary>
        /// Twice the scene extent along each axis, in inches. The Neg properties return the same
        /// values negated, giving a symmetric range around zero.
        /// </summary>
        public float ObjModelX
        {
            get
            {
                return GeomUtils.MetersToInches(_mainVM.Scene.GetExtents().LengthX * 2f);
            }
        }
        public float ObjModelY
        {
            get
            {
                return GeomUtils.MetersToInches(_mainVM.Scene.GetExtents().LengthY * 2f);
            }
        }
        public float ObjModelZ
        {
            get
            {
                return GeomUtils.MetersToInches(_mainVM.Scene.GetExtents().LengthZ * 2f);
            }
        }
        public float ObjNegModelX
        {
            get
            {
                return -GeomUtils.MetersToInches(_mainVM.Scene.GetExtents().LengthX * 2f);
            }
        }
        public float ObjNegModelY
        {
            get
            {
                return -GeomUtils.MetersToInches(_mainVM.Scene.GetExtents().LengthY * 2f);
            }
        }
        public float ObjNegModelZ
        {
            get
            {
                return -GeomUtils.MetersToInches(_mainVM.Scene.GetExtents().LengthZ * 2f);
            }
        }

        public MoveObjectTool(MainWindowViewModel mainVM) : base(mainVM, eLicenseTypes.Tools, eDocType.All, eTreeStyle.MoveObject, "Move Object", 0, eCyteRelRequirements.None)
        {
        }

        /// <summary>
        /// Only ShowSelectionDetails is handled here; other main view model property changes are
        /// ignored.
        /// </summary>
        protected override void OnMainVMPropertyChanged(string propertyName)
        {
            if (propertyName == "ShowSelectionDetails")
            {
                FixupObjects();
            }
        }

        protected override void OnActiveDocPropertyChanged(string propertyName)
        {
            if (propertyName == "SelectedEntity")
            {
                // Selection changes are ignored while the tool is inactive, so the properties keep
                // their last values.
                if (!IsActive)
                {
                    return;
                }

                var ent = _mainVM.ActiveDoc.SelectedEntity;

                if (ent == null)
                {
                    return;
                }

                if (ent.ImgSource != "Object")
                {
                    return;
                }

                if (ent.Geometry == null)
                {
                    return;
                }
                if (ent.Geometry is XcModel model)
                {
                    // A model with no meshes has no matrix to read from.
                    if (model.Meshes.Count <= 0)
                    {
                        return;
                    }

                    // Each assignment below goes through its setter, so UpdateTransforms runs once
                    // for every value that differs from the current one, using the values assigned
                    // so far.
                    ObjName = ent.TreeName;
                    // Only the first mesh is read. TransformObj gives every mesh the same matrix,
                    // so that mesh stands for the whole model.
                    XcMatrix xform = model.Meshes[0].Transform;
                    // Row 3, columns 0 to 2 hold the translation, which is where TransformObj
                    // writes it.
                    ObjTransX = (float)GeomUtils.MetersToInches(xform[3, 0]);
                    ObjTransY = (float)GeomUtils.MetersToInches(xform[3, 1]);
                    ObjTransZ = (float)GeomUtils.MetersToInches(xform[3, 2]);
                    XcVector3 rot = GeomUtils.quat_to_eul(xform.ExtractRotation(true));
                    ObjRotX = (float)GeomUtils.RadToDeg(rot.X);
                    ObjRotY = (float)GeomUtils.RadToDeg(rot.Y);
                    ObjRotZ = (float)GeomUtils.RadToDeg(rot.Z);
                    XcVector3 scale = xform.ExtractScale();
                    // Only the X component of the scale is used, matching the single uniform
                    // factor TransformObj applies.
                    ObjScale = (float)scale[0];
                }
            }
        }

        private void FixupObjects()
        {
            var doc = _mainVM.ActiveDoc;
            if (doc == null)
            {
                return;
            }
            var tree = doc.ActiveTree;
            if (tree == null)
            {
                return;
            }
            // Only Demo and ChangeOrder trees are walked, starting from their top-level items.
            if (tree.Style == eTreeStyle.Demo || tree.Style == eTreeStyle.ChangeOrder)
            {
                foreach (var child in doc.ActiveTree.Items)
                {
                    FixObj(child);
                }
            }
        }

        /// <summary>
        /// Walks an entity and its descendants, reading the OBJ file for object entities that have
        /// no geometry yet and adding each loaded model to the geometry layer.
        /// </summary>
        private void FixObj(XcEntity cmd)
        {
            if (cmd.ImgSource == "Object" && File.Exists(cmd.ObjPath))
            {
                // An entity that already has geometry ends the walk here, so its children are not
                // visited.
                if (cmd.Geometry != null)
                {
                    return;
                }
                ObjReader.Read(cmd);
                if (cmd.Geometry is XcModel model)
                {
                    _mainVM.GetGeometryLayer().Geometry.Add(model);
                }
            }

            foreach (var c in cmd.Children)
            {
                FixObj(c);
            }
        }


        protected override void OnStart()
        {
            MoveObj();
        }

        /// <summary>
        /// Each failed check clears IsActive, so the tool does not remain started without a window.
        /// A missing document shows no message, while a missing or unsupported selection shows one.
        /// </summary>
        private void MoveObj()
        {
            XcDoc doc = _mainVM.ActiveDoc;
            if (doc == null)
            {
                IsActive = false;
                return;
            }

            var ent = doc.SelectedEntity;
            //check if none selected
            if (ent == null)
            {
                _mainVM.DisplayMessage("ToolNoSelectMove");
                IsActive = false;
                return;
            }

            if(ent.Geometry == null)
            {
                _mainVM.DisplayMessage("ToolNoSelectMove");
                IsActive = false;
                return;
            }

            // Planes pass this check as well as models, but UpdateTransforms and the selection
            // handler act only on XcModel geometry.
            if (ent.Geometry is not XcModel && ent.Geometry is not XcPlane)
            {
                _mainVM.DisplayMessage("ToolNoSelectMove");
                IsActive = false;
                return;
            }

            Window = new MoveObjWindow(ent, _mainVM, false);
        }

        /// <summary>
        /// Builds rotation X·Y·Z, then applies the uniform scale, then writes the translation. The
        /// entity's geometry must be an XcModel, because the `as` cast result is used without a
        /// check.
        /// </summary>
        public void TransformObj(XcEntity entToMove, XcVector3 translate, XcVector3 rotate, float uniformScale)
        {
            XcMatrix xXMat = XcMatrix.Identity;
            XcMatrix rXMat = XcMatrix.CreateRotationX(rotate.X);
            XcMatrix rYMat = XcMatrix.CreateRotationY(rotate.Y);
            XcMatrix rZMat = XcMatrix.CreateRotationZ(rotate.Z);
            xXMat = rXMat * rYMat * rZMat;

            XcMatrix sMat;
            sMat = XcMatrix.CreateScale(uniformScale);
            // A uniform scale commutes with rotation, so the order of these two multiplications
            // does not change the result.
            xXMat = XcMatrix.Mult(xXMat, sMat);

            // The translation is written straight into the matrix after the multiplications, so it
            // is neither scaled nor rotated.
            xXMat[3, 0] = translate.X;
            xXMat[3, 1] = translate.Y;
            xXMat[3, 2] = translate.Z;

            // Every mesh receives the same matrix, which replaces any earlier transform instead of
            // composing with it.
            foreach (var mesh in (entToMove.Geometry as XcModel).Meshes)
            {
                mesh.Transform = xXMat;
            }
            entToMove.Transform = xXMat;

            // The view refresh follows the matrix assignments, so the redraw uses the new
            // transforms.
            _mainVM.Refresh();
        }
    }
}
