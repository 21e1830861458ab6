/*
 * Places a north arrow and stores its orientation as a matrix hash in the document's CustomData
 * under "NorthArrow". While the tool runs, a grey arrow mesh in the tool's own layer sits above
 * the model at the centre of a top view, and the Rotation setter turns it about Z. OnClose writes
 * the rotation-only transform to the document and shows it as an XcNorthArrow in the scene's
 * NorthArrow layer. RemoveArrow deletes the data and sets skipCloseHandler so that this save is
 * skipped once. OnActiveDocChanged rebuilds the scene arrow from a loaded document, and the static
 * helpers read the stored data.
 */
using System.Windows;
using System.Windows.Controls;
using DravoVia.Geometry;
using DravoVia.Core;

namespace DravoVia
{
    public class NorthTool:ToolBase
    {
        /// <summary>
        /// Null before the first start and after RemoveArrow. OnActiveDocChanged sets it to an
        /// empty mesh for a document that has an arrow.
        /// </summary>
        private XcMesh NorthMesh;
        /// <summary>
        /// Held in degrees; the transform uses the negated value.
        /// </summary>
        private float rotation;
        private bool skipCloseHandler;
        private Command _removeArrowCommand;

        public Command RemoveArrowCommand
        {
            get { return _removeArrowCommand; }
            set { _removeArrowCommand = value; }
        }

        public float Rotation
        {
            get { return rotation; }
            set
            {
                rotation = value;
                FirePropertyChanged("Rotation");
                if (NorthMesh != null)
                {
                    // Only the position is kept, and the transform is rebuilt from the rotation
                    // and that translation, which drops any earlier rotation. The rotation comes
                    // first in the product, so the arrow turns about its own origin before it is
                    // moved into place.
                    XcVector3 translation = NorthMesh.Transform.ExtractTranslation();

                    XcMatrix rotMat = XcMatrix.CreateFromAxisAngle(XcVector3.UnitZ, GeomUtils.DegToRad(-rotation));
                    NorthMesh.Transform = rotMat;
                    NorthMesh.Transform *= XcMatrix.CreateTranslation(translation);

                    _mainVM.Refresh();
                }
            }
        }

        public NorthTool(MainWindowViewModel mainVM) :
            base(mainVM, eLicenseTypes.Standard, eDocType.Part3d, eTreeStyle.Tag, "Arrow to North", eCommandLocation.Annotate, eCyteRelRequirements.None)
        {
            OptionsBar = new NorthOptionsBar(this);
            RemoveArrowCommand = Command.CreateNew(RemoveArrow, "Remove Arrow");
            // The scene layer is created hidden when it does not exist; an existing layer is
            // reused.
            if (_mainVM.Scene.GetLayer(XID.NorthArrow) == null)
                _mainVM.Scene.AddLayer(XID.NorthArrow, new XcLayer() { IsVisible = false });
        }

        protected override void OnStart()
        {
            _mainVM.ViewManager.ViewTop();

            // The screen centre projected into the world gives the arrow's X and Y. Z is set 0.2
            // above the scene's highest point so the arrow is drawn above the model.
            float centerX = _mainVM.Scene.ActiveCamera.PixelWidth / 2f;
            float centerY = _mainVM.Scene.ActiveCamera.PixelHeight / 2f;
            XcVector3 arrowLocation = _mainVM.Scene.ActiveCamera.ScreenToWorldPoint(centerX, centerY, 0);
            XcExtents extents = _mainVM.Scene.GetExtents(null);
            arrowLocation.Z = extents.MaxZ + (0.2f);

            // Both size arguments scale with the scene's maximum Y; with MaxY 50 they are 10 and
            // 8.
            NorthMesh = Modeller.Arrow(XcVector3.Zero, (extents.MaxY) * 0.2f, (extents.MaxY) * 0.16f);

            XcMatrix translationMatrix = XcMatrix.CreateTranslation(arrowLocation);

            if (_mainVM.ActiveDoc.CustomData.ContainsKey("NorthArrow"))
            {
                XcMatrix arrowMatrix = XcMatrix.FromHash(_mainVM.ActiveDoc.CustomData["NorthArrow"]);
                // The stored Euler Z angle is converted to degrees and negated to match the sign
                // used by the Rotation setter. The field is set directly and the change announced
                // below, because the transform is built here instead of by the setter.
                rotation = -GeomUtils.RadToDeg(GeomUtils.quat_to_eul(arrowMatrix.ExtractRotation()).Z);
                // Multiplying by the rotation also turns the translation row, so the location is
                // written back into M41 to M43.
                translationMatrix *= arrowMatrix.ClearTranslation();
                translationMatrix.M41 = arrowLocation.X;
                translationMatrix.M42 = arrowLocation.Y;
                translationMatrix.M43 = arrowLocation.Z;
                FirePropertyChanged("Rotation");
            }

            NorthMesh.Transform = translationMatrix;
            NorthMesh.DrawColor = XcColor.Grey;

            GetLayer().Geometry.Add(NorthMesh);
            _mainVM.Refresh();
        }

        protected override void OnClose()
        {
            // RemoveArrow sets this flag so that closing after a removal does not store the arrow
            // again. The flag is cleared here for the next close.
            if (skipCloseHandler)
            {
                skipCloseHandler = false;
                return;
            }

            skipCloseHandler = false;

            //Add to the scene
            _mainVM.Scene.GetLayer(XID.NorthArrow).Clear();
            // Only the rotation is stored and shown; the scene arrow's position is not taken from
            // the mesh.
            _mainVM.Scene.GetLayer(XID.NorthArrow).Geometry.Add(new XcNorthArrow() { Transform = NorthMesh.Transform.ClearTranslation() });

            if (_mainVM.ActiveDoc.CustomData.ContainsKey("NorthArrow"))
            {
                _mainVM.ActiveDoc.CustomData["NorthArrow"] = NorthMesh.Transform.Hash;
            }
            else
            {
                _mainVM.ActiveDoc.CustomData.Add("NorthArrow", NorthMesh.Transform.Hash);
            }

            _mainVM.ActiveDoc.IsModified = true;
            _mainVM.Scene.GetLayer(XID.NorthArrow).IsVisible = true;
            _mainVM.Refresh();
        }

        protected override void OnActiveDocChanged(XcDoc doc)
        {
            // With no document, the scene arrow is cleared and the rotation is reset.
            if (doc == null)
            {
                _mainVM.Scene.GetLayer(XID.NorthArrow).Clear();
                rotation = 0;
                return;
            }

            if (doc.CustomData.ContainsKey("NorthArrow"))
            {
                // A non-null mesh lets the Rotation setter work after an arrow is loaded from the
                // document.
                NorthMesh = new XcMesh();
                XcLayer layer = _mainVM.Scene.GetLayer(XID.NorthArrow);
                layer.Geometry.Add(new XcNorthArrow());
                layer.IsVisible = true;
                layer.Geometry[0].Transform = XcMatrix.FromHash(doc.CustomData["NorthArrow"]).ClearTranslation();
            }
        }

        private void RemoveArrow()
        {
            NorthMesh = null;
            _mainVM.Scene.GetLayer(XID.NorthArrow).IsVisible = false;
            _mainVM.ActiveDoc.CustomData.Remove("NorthArrow");
            _mainVM.ActiveDoc.IsModified = true;
            // The flag is set before deactivating so that OnClose returns without saving. Clearing
            // the tool's own layer removes the mesh from view.
            skipCloseHandler = true;
            GetLayer().Clear();
            IsActive = false;
            _mainVM.Refresh();
        }

        public static bool DocHasArrow(XcDoc doc)
        {
            return doc.CustomData.ContainsKey("NorthArrow");
        }

        public static XcVector3 GetNorthDirection(XcDoc doc)
        {
            if (!DocHasArrow(doc))
            {
                // A document without an arrow gives a zero vector, which callers can test for.
                return XcVector3.Zero;
            }
            // North is the Y axis turned by the stored rotation, with the translation cleared.
            return XcVector3.TransformVector(XcVector3.UnitY, XcMatrix.FromHash(doc.CustomData["NorthArrow"]).ClearTranslation());
        }

    }
}
