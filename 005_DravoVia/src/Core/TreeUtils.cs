/*
 * Moves the selection in a document's active tree one step back or forward, and clears accent
 * marks across an entity tree. Both step methods read doc.SelectedEntity, find its index among its
 * siblings (root Items or Parent.Children) and pass the chosen entity to doc.SelectEntity. When
 * the tree's Style is not Steps, going past either end of a sibling list can continue into the
 * parent's neighbouring sibling, one level up. In Steps trees, movement stays within the sibling
 * list.
 */
using System.Collections.Generic;
using System.Linq;

namespace DravoVia.Core
{
    public static class TreeUtils
    {
        /// <summary>
        /// Does nothing without an active tree that has items, or without a selection; otherwise it
        /// always ends by reselecting, even when no move was possible.
        /// </summary>
        public static void PreviousStep(XcDoc doc)
        {
            if (doc.ActiveTree == null || doc.ActiveTree.Items.Count < 1)
                return;
            XcEntity entity = doc.SelectedEntity;
            if (entity == null)
                return;
            if (doc.ActiveTree.Style != eTreeStyle.Steps)
            {
                if (entity.Parent == null)
                {
                    int oldIndex = doc.ActiveTree.Items.IndexOf(entity);
                    // At the first root item the check fails and the selection stays; an entity
                    // missing from Items gives IndexOf -1, which also fails.
                    if (oldIndex - 1 >= 0)
                    { entity = doc.ActiveTree.Items[oldIndex - 1]; }
                }
                else
                {
                    int oldIndex = entity.Parent.Children.IndexOf(entity);
                    if (oldIndex - 1 >= 0)
                    {
                        entity = entity.Parent.Children[oldIndex - 1];
                    }
                    else if (entity.Parent != null && entity.Parent.Parent != null)
                    {
                        // From the first child of G.Children[2], this moves to
                        // G.Children[1].Children.Last(); if that previous sibling has no children,
                        // the selection stays where it was.
                        XcEntity parentLevel = entity.Parent.Parent;
                        XcEntity oldParentItem = entity.Parent;
                        int levelIndex = parentLevel.Children.IndexOf(oldParentItem);
                        if (levelIndex - 1 >= 0)
                        {
                            oldParentItem = parentLevel.Children[levelIndex - 1];
                            if (oldParentItem.Children.Count > 0)
                            {
                                entity = oldParentItem.Children.Last();
                                entity.Parent.IsExpanded = true;
                            }
                        }
                    }
                }
            }
            else
            {
                // Steps trees never leave the current sibling list, so the first child of a parent
                // stays selected.
                if (entity.Parent == null)
                {
                    int oldIndex = doc.ActiveTree.Items.IndexOf(entity);
                    if (oldIndex - 1 >= 0)
                    { entity = doc.ActiveTree.Items[oldIndex - 1]; }
                }
                else
                {
                    int oldIndex = entity.Parent.Children.IndexOf(entity);
                    if (oldIndex - 1 >= 0)
                    {
                        entity = entity.Parent.Children[oldIndex - 1];
                    }
                }
            }
            doc.SelectEntity(entity);
        }

        /// <summary>
        /// Forward mirror of PreviousStep; with no selection it selects the first root item and
        /// stops.
        /// </summary>
        public static void NextStep(XcDoc doc)
        {
            if (doc.ActiveTree == null || doc.ActiveTree.Items.Count < 1)
                return;
            XcEntity entity = doc.SelectedEntity;
            if (entity == null)
            {
                entity = doc.ActiveTree.Items[0];
                doc.SelectEntity(entity);
                return;
            }
            if (doc.ActiveTree.Style != eTreeStyle.Steps)
            {
                if (entity.Parent == null)
                {
                    int oldIndex = doc.ActiveTree.Items.IndexOf(entity);
                    // An entity missing from Items gives IndexOf -1, and -1 + 1 = 0 passes this
                    // check, so the selection jumps to the first root item.
                    if (oldIndex + 1 < doc.ActiveTree.Items.Count)
                    { entity = doc.ActiveTree.Items[oldIndex + 1]; }
                }
                else
                {
                    int oldIndex = entity.Parent.Children.IndexOf(entity);
                    if (oldIndex + 1 < entity.Parent.Children.Count)
                    { entity = entity.Parent.Children[oldIndex + 1]; }
                    else if (entity.Parent != null && entity.Parent.Parent != null)
                    {
                        // Past the last child, this moves to the first child of the parent's next
                        // sibling and expands it; for a root-level parent Parent.Parent is null,
                        // so the selection stays.
                        XcEntity parentLevel = entity.Parent.Parent;
                        XcEntity oldParentItem = entity.Parent;
                        int levelIndex = parentLevel.Children.IndexOf(oldParentItem);
                        if (levelIndex + 1 < parentLevel.Children.Count)
                        {
                            oldParentItem = parentLevel.Children[levelIndex + 1];
                            if (oldParentItem.Children.Count > 0)
                            { entity = oldParentItem.Children.First(); entity.Parent.IsExpanded = true; }
                        }
                    }
                }
            }
            else
            {
                if (entity.Parent == null)
                {
                    int oldIndex = doc.ActiveTree.Items.IndexOf(entity);
                    if (oldIndex + 1 < doc.ActiveTree.Items.Count)
                    { entity = doc.ActiveTree.Items[oldIndex + 1]; }
                }
                else
                {
                    int oldIndex = entity.Parent.Children.IndexOf(entity);
                    if (oldIndex + 1 < entity.Parent.Children.Count)
                    { entity = entity.Parent.Children[oldIndex + 1]; }
                }
            }
            doc.SelectEntity(entity);
        }

        /// <summary>
        /// Clears IsAccented on each entity and, depth first, on all its descendants; recursion
        /// depth equals tree depth.
        /// </summary>
        public static void DeAccentAll(this IEnumerable<XcEntity> ents)
        {
            foreach (XcEntity ent in ents)
            {
                ent.IsAccented = false;
                DeAccentAll(ent.Children);
            }
        }
    }
}
