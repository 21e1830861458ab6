/*
 * Removes a list of tree entities from the active document as an undoable command, and remembers
 * where each one sat so UnExecute can put it back. Execute walks the list forward and UnExecute
 * walks it backward, so each entity is reinserted while the earlier ones are already back in
 * place. The entity's ImgSource picks the side effects: detaching a saved view from the document,
 * hiding child or grandchild geometry, or handling a mark's children. The view model refreshes
 * once after each pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DravoVia.Core;

namespace DravoVia
{
    public class ViewsManagerDeleteCommand : XcCommand
    {
        List<XcEntity> entities;
        XcDoc doc;
        readonly MainWindowViewModel mainVM;
        /// <summary>
        /// Fixed at construction. When true, deleting a mark also deletes its children; when false,
        /// they are lifted to the top of the tree. UnExecuteEntity reads the same flag, so it
        /// reverses the same choice.
        /// </summary>
        bool shiftDown;
        /// <summary>
        /// The position each removed entity held in its parent's Children or the tree's Items. Add
        /// throws if the same entity is recorded twice during one Execute.
        /// </summary>
        Dictionary<XcEntity, int> entIndexes = new Dictionary<XcEntity, int>();
        /// <summary>
        /// Saved views taken out of doc.SavedViews, keyed by the entity that owned them, so
        /// UnExecuteEntity can add them back.
        /// </summary>
        Dictionary<XcEntity, XcSavedView> entSavedViews = new Dictionary<XcEntity, XcSavedView>();

        public ViewsManagerDeleteCommand(List<XcEntity> entsToDelete, XcDoc doc, MainWindowViewModel mainVM, bool shiftDown)
        {
            this.entities = entsToDelete;
            this.doc = doc;
            this.mainVM = mainVM;
            this.shiftDown = shiftDown;
        }

        public override void Execute()
        {
            foreach (XcEntity entity in entities)
                ExecuteEntity(entity);

            mainVM.Refresh();
        }

        /// <summary>
        /// Records the entity's index before removing it, then applies the side effects for its
        /// kind. Parent is not cleared here, and UnExecuteEntity relies on that to find the right
        /// list.
        /// </summary>
        void ExecuteEntity(XcEntity entity)
        {
            // handles removing incl parent
            if (entity.Parent != null)
            {
                entIndexes.Add(entity, entity.Parent.Children.IndexOf(entity));
                entity.Parent.Children.Remove(entity);
            }
            else
            {
                entIndexes.Add(entity, doc.ActiveTree.Items.IndexOf(entity));
                doc.ActiveTree.Items.Remove(entity);
            }

            // handle adjustments to doc
            if (entity.ImgSource == global::ale.jnh("", 63622))
            {
                // entity is a saved view
                var sView = doc.SavedViews.FirstOrDefault(a => a.Guid == Guid.Parse(entity.CustomData["SAVEDVIEWGUID"]));
                // FirstOrDefault gives null when no saved view has the stored GUID. In that case
                // nothing is recorded in entSavedViews.
                if (sView != null)
                {
                    entSavedViews.Add(entity, sView);
                    doc.SavedViews.Remove(sView);
                }

                // Only grandchildren are hidden. The direct children are grouping entries whose
                // own geometry is left untouched.
                foreach (var c in entity.Children)
                {
                    foreach (var cc in c.Children)
                    {
                        cc.Geometry.IsVisible = false;
                    }
                }
            }
            else if (entity.ImgSource == global::ale.jnh("", 58327))
            {
                // entity is a modular junction
                foreach (var c in entity.Children)
                {
                    c.Geometry.IsVisible = false;
                }
            }
            else if (entity.ImgSource == global::ale.jnh("", 59088))
            {
                // entity is a tag
                entity.Geometry.IsVisible = false;
                return;
            }
            else if (entity.ImgSource == global::ale.jnh("", 63216))
            {
                // entity is a pin
                entity.Geometry.IsVisible = false;
                return;
            }
            else if (entity.ImgSource == global::ale.jnh("", 58947))
            {
                // entity is a mark

                if (shiftDown)
                {
                    foreach (var c in entity.Children)
                    {
                        // The recursion records each child's own index in entIndexes.
                        ExecuteEntity(c);
                    }
                }
                else
                {
                    // move all children back to top of tree and set parent to null
                    for (int i = entity.Children.Count - 1; i >= 0; i--)
                    {
                        // Going from the last child and inserting at 0 keeps the original order.
                        // For children A, B, C, the inserts are C, then B, then A, so the tree
                        // starts A, B, C. The children also stay in the mark's Children list.
                        mainVM.ActiveDoc.ActiveTree.Items.Insert(0, entity.Children[i]);
                        entity.Children[i].Parent = null;
                    }

                    // The mark's index was taken before its children were inserted ahead of it, so
                    // it is shifted by the child count. A mark at 2 with 3 children is stored as
                    // 5. On undo, the mark goes in at 5 and then the 3 children are removed above
                    // it, which leaves it at 2.
                    entIndexes[entity] = entIndexes[entity] + entity.Children.Count;
                }
            }
        }

        public override void UnExecute()
        {
            // Reverse order restores later entities only after earlier ones, so each saved index
            // lines up with the list as it was.
            for (int i = entities.Count - 1; i >= 0; i--)
                UnExecuteEntity(entities[i]);

            mainVM.Refresh();
        }

        void UnExecuteEntity(XcEntity entity)
        {
            if (entity.Parent != null)
            {
                // Parent still points at the old owner, because ExecuteEntity only removed the
                // entity from the list.
                entity.Parent.Children.Insert(entIndexes[entity], entity);
            }
            else
            {
                doc.ActiveTree.Items.Insert(entIndexes[entity], entity);
            }

            if (entity.ImgSource == global::ale.jnh("", 61623))
            {
                // entity is a saved view
                doc.SavedViews.Add(entSavedViews[entity]);

                foreach (var mI in entity.Children)
                {
                    foreach (var m in mI.Children)
                    {
                        m.Geometry.IsVisible = true;
                    }
                }
            }
            else if (entity.ImgSource == global::ale.jnh("", 60019))
            {
                // entity is a modular junction
                foreach (var c in entity.Children)
                {
                    c.Geometry.IsVisible = true;
                }
            }
            else if (entity.ImgSource == global::ale.jnh("", 58215))
            {
                // entity is a tag
                entity.Geometry.IsVisible = true;
                return;
            }
            else if (entity.ImgSource == global::ale.jnh("", 58806))
            {
                entity.Geometry.IsVisible = true;
            }
            else if (entity.ImgSource == global::ale.jnh("", 62814))
            {
                // This branch mirrors the mark branch in ExecuteEntity and uses the same shiftDown
                // value.
                if (shiftDown)
                {
                    foreach (var c in entity.Children)
                    {
                        UnExecuteEntity(c);
                    }
                }
                else
                {
                    // take the children off the top of the tree and put them back under the mark
                    foreach (var c in entity.Children)
                    {
                        // The children never left the mark's Children list. Only their top-of-tree
                        // entries are removed, and their Parent is set back to the mark.
                        mainVM.ActiveDoc.ActiveTree.Items.Remove(c);
                        c.Parent = entity;
                    }
                }
            }
        }
    }

}
