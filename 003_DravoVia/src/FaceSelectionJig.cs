/*
 * Lets the user click a face in the scene and records it with its document entity. A click clears
 * earlier picks unless Shift or Ctrl is held. It then walks the hit chain to the first XcFace and
 * pairs that face with the entity found from the top-level hit geometry. The jig then ends.
 * FaceSelectionItem is just that face–entity pair.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    public class FaceSelectionJig : JigBase
    {
        public const string TAG = nameof(FaceSelectionJig);

        public List<FaceSelectionItem> SelectedItems
        {
            get { return _selectedItems; }
            set { _selectedItems = value; }
        }

        List<FaceSelectionItem> _selectedItems = new List<FaceSelectionItem>();


        public FaceSelectionJig(MainWindowViewModel mainVM) : base(mainVM)
        {
        }

        public override void Start()
        {
            _mainVM.SetCursor(Cursors.Cross, false);
            base.Start();
        }

        public override void End()
        {
            _mainVM.SetCursor(Cursors.Arrow, false);
            base.End();
        }

        /// <summary>
        /// Holding Shift or Ctrl keeps earlier picks, so selection adds up across runs.
        /// </summary>
        void CheckClearSelectedItems()
        {
            if (!Keyboard.IsKeyDown(Key.LeftShift) &&
                !Keyboard.IsKeyDown(Key.RightShift) &&
                !Keyboard.IsKeyDown(Key.LeftCtrl) &&
                !Keyboard.IsKeyDown(Key.RightCtrl))
            {
                SelectedItems.Clear();
            }
        }

        public override void OnMouseClick(int x, int y, MouseButton changedButton, int clickCount)
        {
            if (_mainVM.ActiveDoc == null)
                return;
            // Clearing happens before the hit check, so a click on empty space still drops the
            // selection. That click then returns without ending the jig.
            CheckClearSelectedItems();
            var mouseOverHit = GetMouseOverFace(_mainVM.ViewManager.MouseOverHit);
            if (mouseOverHit == null || mouseOverHit.Geometry == null) return;
            var face = mouseOverHit.Geometry as XcFace;
            if (face != null)
            {
                // The entity is looked up from the outer hit geometry, not the face. A negative
                // EntityId returns before End, so the jig keeps running.
                var geometry = _mainVM.ViewManager.MouseOverHit.Geometry;
                if (geometry.EntityId < 0)
                {
                    return;
                }
                var entity = _mainVM.ActiveDoc.GetEntity(geometry);
                FaceSelectionItem currentItem = new FaceSelectionItem(face, entity);
                SelectedItems.Add(currentItem);
                _mainVM.Refresh();
            }
            // Any click that found a face ends the jig.
            End();
        }

        /// <summary>
        /// Recurses down InnerHitInfo and returns the first hit whose geometry is an XcFace, or
        /// null when the chain runs out.
        /// </summary>
        private DravoVia.Geometry.HitInfo GetMouseOverFace(DravoVia.Geometry.HitInfo hit)
        {
            if (hit == null)
            {
                return null;
            }
            else
            {
                if (hit.Geometry is DravoVia.Geometry.XcFace)
                {
                    return hit;
                }
                else
                {
                    return GetMouseOverFace(hit.InnerHitInfo);
                }
            }
        }
    }

    public class FaceSelectionItem
    {
        private DravoVia.Geometry.XcFace _selectedFace;
        private DravoVia.Core.XcEntity _selectedEntity;

        public DravoVia.Geometry.XcFace SelectedFace{
            get { return _selectedFace; }
            set { _selectedFace = value; }
        }
        public DravoVia.Core.XcEntity SelectedEntity{
            get { return _selectedEntity; }
            set { _selectedEntity = value; }
        }

        public FaceSelectionItem(DravoVia.Geometry.XcFace face, DravoVia.Core.XcEntity entity)
        {
            SelectedFace = face;
            SelectedEntity = entity;
        }
    }

}
