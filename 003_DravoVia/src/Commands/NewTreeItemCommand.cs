/*
 * Undoable command that creates an entity named "FDR" under a parent entity or at the root of a
 * tree. The position is optional: -1 means append. Execute links the new entity to its parent and
 * puts it in the parent's Children or the tree's Items. UnExecute deselects it, hides its geometry
 * and removes it from the same kind of collection.
 */
using DravoVia.Core;

namespace DravoVia.Commands
{
    public class NewTreeItemCommand : XcCommand
    {
      private XcEntity _parentEnt;
      private XcTree _tree;
      private XcDoc _xcDoc;
      private XcEntity _treeItem;

      public XcEntity TreeItem { get { return _treeItem; } }

      /// <summary>
      /// UnExecute needs this tree whenever the item has no parent, so it must be set even for
      /// commands built with a null parent entity.
      /// </summary>
      public XcTree Tree
      {
        get{ return _tree; }
        set{ _tree=value; }
      }
      
      private int _index=-1;
        public NewTreeItemCommand(XcEntity parentEnt, XcDoc doc)
        {
          _name="Creazione nuovo elemento";
          _parentEnt = parentEnt;
          _xcDoc = doc;
        }

        public NewTreeItemCommand(XcEntity parentEnt, int index, XcDoc doc)
        {
          _name="Creazione nuovo elemento";
          _index=index;
          _parentEnt = parentEnt;
          _xcDoc = doc;
        }

        public NewTreeItemCommand(XcTree tree, XcDoc doc)
        {
          _name="Creazione nuovo elemento";
          _tree = tree;
          _xcDoc = doc;
        }

        public NewTreeItemCommand(XcTree tree, int index, XcDoc doc)
        {
          _name="Creazione nuovo elemento";
          _index=index;
          _tree = tree;
          _xcDoc = doc;
        }

        public override void Execute()
        {
          _treeItem=new XcEntity(_xcDoc);
          _treeItem.TreeName="FDR";
          _treeItem.Parent=_parentEnt;
          // A non-null parent takes precedence. With a null parent, _tree must have been supplied.
          if (_parentEnt != null)
          {
            // The index goes straight to Insert with no range check here, so the caller must keep
            // it within the collection's bounds.
            if (_index >= 0)
              _parentEnt.Children.Insert(_index, _treeItem);
            else
              _parentEnt.Children.Add(_treeItem);
          }
          else
          {
            if(_index>=0)
              _tree.Items.Insert(_index,_treeItem);
            else
              _tree.Items.Add(_treeItem);
          }
        }

        public override void UnExecute()
        {
          _treeItem.IsSelected=false;          
          if (_treeItem.Geometry != null)
            _treeItem.Geometry.IsVisible = false;
          
          // The item's current Parent, not the constructor argument, decides which collection it
          // is removed from.
          if (_treeItem.Parent != null)
            _treeItem.Parent.Children.Remove(_treeItem);
          else
            _tree.Items.Remove(_treeItem);
        }
    }
}
