/*
 * Hides a step item and removes it from its parent's Children, or from the active tree's top-level
 * Items, keeping its position for undo. Only items whose ImgSource is in a fixed list are handled;
 * any other value makes Execute return without change. Before removal, Execute clears the item as
 * the active dimension set if it is one. It also hides the geometry of the item, its children and
 * its chain dimensions. UnExecute reinserts the item at the recorded index and restores the
 * visibility of the item's own geometry.
 */
using System;
using System.Collections.Generic;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia.Commands
{
    public class DeleteStepItemCommand : XcCommand
    {
        private XcEntity _stepItem;
        private XcDoc _doc;
        private MainWindowViewModel _mainVM;
        /// <summary>
        /// Holds the IsVisible value of the item's geometry, captured before Execute hides it and
        /// restored by UnExecute.
        /// </summary>
        private bool _geoVisibilitySetting;
        /// <summary>
        /// Holds the position in Parent.Children, or in the tree's top-level Items when the item
        /// has no parent.
        /// </summary>
        private int _indexInParent = -1;

        public DeleteStepItemCommand(XcEntity stepItem, XcDoc doc, MainWindowViewModel mainVM) {
            _name = "Delete Step Item";
            _stepItem = stepItem;
            _doc = doc;
            _mainVM = mainVM;
        }

        public override void Execute() {
            // The test is a chain of inequalities, so Execute returns early only when ImgSource
            // equals none of the listed values; a value listed twice has no extra effect.
            if (_stepItem.ImgSource != "8185C2608185C260C3BC" &&
                _stepItem.ImgSource != "BEBDB8A7C0E7" &&
                _stepItem.ImgSource != "BCB3B4C2BCF6C1A4" &&
                _stepItem.ImgSource != "BFEEB5B9C1A4BACE" &&
                _stepItem.ImgSource != "8185C260BFB5C8AD" &&
                _stepItem.ImgSource != "8185C260B5B5C1A4" &&
                _stepItem.ImgSource != "BFEEB5B9C3E4B1B8C3EE" &&
                _stepItem.ImgSource != "8185C260B5B5C1A4" &&
                _stepItem.ImgSource != "B3EBC3BBBBEFB0A2C0BB2028A4CC20A9F5" &&
                _stepItem.ImgSource != "BEBDB8A7C6DBC0AFC0FAC0E7B1E2BEEEC1F6BCBCBEFE" &&
                _stepItem.ImgSource != "B3EBC3BBB0BFBDC4B3B2C4B3A1B4712028" &&
                _stepItem.ImgSource != "8185C260BFB5C8AD" &&
                _stepItem.ImgSource != "8185C2608185C2638185C2608185C263C3BC" &&
                _stepItem.ImgSource != "BEBDB8A7B0C7BCF6B6F3C0CCB8A7AAC1" &&
                _stepItem.ImgSource != "BCD3B5B5BCB3C1A4" &&
                _stepItem.ImgSource != "BCBCBCD0C6B0C7ABF68185C26070C8A8BBE8B8ED2820386D6D2029" &&
                _stepItem.ImgSource != "BCBCBCD0C6B0C7B1E2BCFA4068657463686D61726B2820396D6D2B203738"
                )
                return;


            if (_stepItem.Parent == null)
                _indexInParent = _doc.ActiveTree!.Items.IndexOf(_stepItem);
            else
                _indexInParent = _stepItem.Parent!.Children.IndexOf(_stepItem);

            _stepItem.IsSelected = false;

            // Clearing ActiveDimSet means the dimension manager stops pointing at an item that is
            // about to leave the tree. IsAccented is reset only in this case.
            if(_mainVM.DimensionManager.ActiveDimSet != null && _mainVM.DimensionManager.ActiveDimSet == _stepItem) {
                _mainVM.DimensionManager.ActiveDimSet = null;
                _stepItem.IsAccented = false;
            }


            if (_stepItem.Geometry != null) {
                _geoVisibilitySetting = _stepItem.Geometry.IsVisible;
                _stepItem.Geometry.IsVisible = false;
            }
            //need to hide geo for children and dims
            foreach(XcEntity child in _stepItem.Children) {
                if (child.Geometry != null)
                    child.Geometry.IsVisible = false;
            }

            List<XcChainDimension> dims = XcUtils.GetDims(_stepItem);
            if(dims.Count > 0) {
                foreach(XcChainDimension dim in dims) {
                    dim.IsVisible = false;
                }
            }


            if (_stepItem.Parent == null)
                _doc.ActiveTree!.Items.Remove(_stepItem);
            else {
                // Parent is left set on the item, which is how UnExecute finds the same parent to
                // reinsert into.
                _stepItem.Parent.Children.Remove(_stepItem);
            }
        }

        /// <summary>
        /// UnExecute chooses the container from Parent, which Execute left unchanged, so the item
        /// returns to the same list at the same index.
        /// </summary>
        public override void UnExecute() {
            if (_stepItem.Parent == null) {
                _doc.ActiveTree!.Items.Insert(_indexInParent, _stepItem);
                if (_stepItem.Geometry != null)
                    _stepItem.Geometry.IsVisible = _geoVisibilitySetting;
            }
            else {
                _stepItem.Parent.Children.Insert(_indexInParent, _stepItem);
                if (_stepItem.Geometry != null)
                    _stepItem.Geometry.IsVisible = _geoVisibilitySetting;
            }
        }
    }
}
