/*
 * Removes an item from the job-list tree and takes its geometry, plus related drawing geometry,
 * out of the geometry layer. It records the item's position so UnExecute can put it back. Execute
 * switches the document to the job-list tree when needed, notes the parent and index, and detaches
 * the item. For certain ImgSource values it also deletes the children through nested commands, or
 * removes child and dimension geometry directly. UnExecute undoes the nested commands first, then
 * reinserts the item and restores any stored geometry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia.Commands
{
    public class DeleteLoadListItemCommand : XcCommand
    {
        XcEntity _item;
        XcDoc _doc;
        MainWindowViewModel _mainVM;
        XcTree? _loadList;
        XcGeometry? _entityGeo;
        private XcEntity? _parent;
        /// <summary>
        /// Holds the index within the parent's Children, or within the tree's top-level Items when
        /// there was no parent; it stays -1 until Execute records it.
        /// </summary>
        private int _indexInParent = -1;
        private Stack<XcCommand> _cmds = new();

        public DeleteLoadListItemCommand(XcEntity item, XcDoc doc, MainWindowViewModel mainVM) {
            _name = "Delete Load List Item " + item.ImgSource;
            _item = item;
            _doc = doc;
            _mainVM = mainVM;
        }

        public override void Execute() {
            _loadList = _doc.ActiveTree;
            if (_loadList == null)
                return;
            if(_loadList.Style != eTreeStyle.JobList) {
                _doc.SetTree(eTreeStyle.JobList);
            }

            _item.IsSelected = false;
            _item.IsMultiSelected = false;

            // An XcObject3D directly under an XcProject3D is swapped for that parent, so the whole
            // project is deleted instead of the single object.
            if (_item.Parent != null)
                if (_item.Parent.ObjectType != null)
                    if (_item.Parent.ObjectType == "XcProject3D")
                        if (_item.ObjectType == "XcObject3D")
                            _item = _item.Parent;


            if (_item.Parent != null) {
                _parent = _item.Parent;
                _indexInParent = _parent.Children.IndexOf(_item);
            }
            else {
                _parent = null;
                _indexInParent = _loadList.Items.IndexOf(_item);
            }

            // Geometry is removed only for items without an IfcObj, and it is kept in _entityGeo
            // so UnExecute can add it back.
            if (_item.Geometry != null && _item.IfcObj == null ) {
                _entityGeo = _item.Geometry;
                _mainVM.GetGeometryLayer().Geometry.Remove(_item.Geometry);
            }

            // A top-level item is removed from Items only when it has no IfcObj. A child item is
            // detached from its parent and hidden in the tree; if it has an IfcObj, it is re-added
            // at the top level of Items.
            if (_parent == null && _item.IfcObj == null) {
                _item.IsAccented = false;
                _loadList.Items.Remove(_item);
            }
            else if (_item.Parent != null) {
                _item.Parent.Children.Remove(_item);
                _item.Parent = null;
                _item.IsVisibleInTree = false;
                if(_item.IfcObj != null) {
                    _loadList.Items.Add(_item);
                }
            }

            // For these two ImgSource values each child is deleted by its own nested command. The
            // commands are built first, so none runs while Children is being enumerated.
            if (_item.ImgSource == "8185C626B7CAB1B8C2F9" ||
                _item.ImgSource == "BCB3B4C2BAD0B8AE") {


                //remove all children from tree
                List<XcCommand>  deleteCommands = new();
                foreach (XcEntity child in _item.Children) {
                    DeleteLoadListItemCommand dc = new(child, _doc, _mainVM!);
                    deleteCommands.Add(dc);
                }
                foreach (XcCommand cmd in deleteCommands) {
                    cmd.Execute();
                    _cmds.Push(cmd);
                }
            }

            // Children's and grandchildren's geometry is taken off the layer while those entities
            // stay attached to the item.
            if (_item.ImgSource == "8185C260C1DFBCF6B8ED7C75ACCB82B0") {
                foreach (XcEntity item in _item.Children) {
                    _mainVM.GetGeometryLayer().Geometry.Remove(item.Geometry!);

                    foreach(XcEntity item2 in item.Children) {
                        _mainVM.GetGeometryLayer().Geometry.Remove(item2.Geometry!);
                    }
                }
            }

            if (_item.ImgSource == "8185C260B1E2C1F669C7") {
                foreach(XcChainDimension item in XcUtils.GetDims(_item)) {
                    _mainVM.GetGeometryLayer().Geometry.Remove(item);
                }

                foreach (var item in _item.Children) {
                    foreach(XcChainDimension dim in XcUtils.GetDims(item)) {
                        _mainVM.GetGeometryLayer().Geometry.Remove(dim);
                    }
                }
            }
        }

        public override void UnExecute() {
            _loadList = _doc.ActiveTree;
            if (_loadList == null)
                return;
            if (_loadList.Style != eTreeStyle.JobList) {
                _doc.SetTree(eTreeStyle.JobList);
            }

            while (_cmds.Count > 0) {
                _cmds.Pop().UnExecute();
            }

            // Undo for a child item: it goes back to its recorded index in the parent, and the
            // Remove undoes the top-level add made for items with an IfcObj.
            if(_parent != null) {
                _parent.Children.Insert(_indexInParent, _item);
                _loadList.Items.Remove(_item);
                _item.Parent = _parent;
            }
            else {
                _loadList.Items.Insert(_indexInParent, _item);
                if (_item.ImgSource == "BCB3B4C2BAD0B8AE") {
                    foreach (XcEntity item in _item.Children) {
                        if(item.Geometry != null)
                            _mainVM.GetGeometryLayer().Geometry.Add(item.Geometry);
                        foreach (XcEntity item2 in item.Children) {
                            if(item2.Geometry != null)
                                _mainVM.GetGeometryLayer().Geometry.Add(item2.Geometry);
                        }
                    }
                }
            }
            _item.IsVisibleInTree = true;
            // _entityGeo is set only when Execute removed the item's geometry, so nothing is added
            // back for items with an IfcObj.
            if(_entityGeo != null) {
                _item.Geometry = _entityGeo;
                _mainVM.GetGeometryLayer().Geometry.Add(_item.Geometry);
                if(_item.ImgSource == "8185C260C7AEC0AF") {
                    _item.Geometry.HitTestable = true;
                }
            }
        }
    }
}
