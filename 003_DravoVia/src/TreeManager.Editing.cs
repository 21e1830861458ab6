/*
 * Handles editing of the active document's tree: reordering, drag-and-drop moves, copy and paste,
 * deletion, step navigation and note and link editing. Each edit reads the active document from
 * _mainWindowViewModel and returns quietly when there is none. Most edits build a command, run it,
 * and then push it onto the document's undo stack, so undo follows the order of execution. Tree
 * changes are bracketed by DeselectAll and SelectEntity so the moved or pasted items stay
 * selected. CopiedEnts is the state shared between Copy and Paste: Copy fills it and Paste reads
 * it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Linq;
using System.Text;
using System.Windows.Media;
using DravoVia.UI;
using DravoVia.Core;
using DravoVia.Commands;
using DravoVia.Geometry;

namespace DravoVia {
    public partial class TreeManager : ViewModelBase {

        /// <summary>
        /// Moves the selected entity one place earlier among its siblings. The selected entity at
        /// index 3 goes to index 2, and one at index 0 stays put. Only STEP, OBJECT and LOGISTICS
        /// trees are handled.
        /// </summary>
        public void MoveStepItemUp() {
            var doc = _mainWindowViewModel.ActiveDoc;
            if (doc == null) return;
            var ent = doc.SelectedEntity;
            if (ent == null) return;

            if (doc.ActiveTree.Style == eTreeStyle.STEP || doc.ActiveTree.Style == eTreeStyle.OBJECT || 
                doc.ActiveTree.Style == eTreeStyle.LOGISTICS) {
                // Root entities have no Parent, so their position comes from the tree's own Items
                // list rather than from a Children list.
                if (ent.Parent == null) {
                    var index = doc.ActiveTree.Items.IndexOf(ent);
                    if (index > 0) {
                        doc.DeselectAll();
                        // The parent passed here is null, which the command receives as the root
                        // level.
                        var command = new MoveStepItemCommand(ent, ent.Parent, index - 1, doc);
                        command.Execute();
                        // Moves in an OBJECT tree are executed but not recorded on the undo stack.
                        if (doc.ActiveTree.Style != eTreeStyle.OBJECT)
                            doc.InsertUndoCommand(command);
                        // The selection is cleared before the move and restored after it, so the
                        // moved entity stays selected.
                        doc.SelectEntity(ent, false);
                        return;
                    }
                }
                else {
                    var index = ent.Parent.Children.IndexOf(ent);
                    if (index > 0) {
                        doc.DeselectAll();
                        var command = new MoveStepItemCommand(ent, ent.Parent, index - 1, doc);
                        command.Execute();
                        if (doc.ActiveTree.Style != eTreeStyle.OBJECT)
                            doc.InsertUndoCommand(command);
                        doc.SelectEntity(ent, false);
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of MoveStepItemUp that moves the entity one place later. With 5 siblings, index 1
        /// goes to 2, and the last one at index 4 is left where it is.
        /// </summary>
        public void MoveStepItemDown() {
            var doc = _mainWindowViewModel.ActiveDoc;
            if (doc == null) return;
            var ent = doc.SelectedEntity;
            if (ent == null) return;

            if (doc.ActiveTree.Style == eTreeStyle.STEP || doc.ActiveTree.Style == eTreeStyle.OBJECT || 
                doc.ActiveTree.Style == eTreeStyle.LOGISTICS) {
                if (ent.Parent == null) {
                    var index = doc.ActiveTree.Items.IndexOf(ent);
                    if (index < doc.ActiveTree.Items.Count - 1) {
                        doc.DeselectAll();
                        var command = new MoveStepItemCommand(ent, ent.Parent, index + 1, doc);
                        command.Execute();
                        if (doc.ActiveTree.Style != eTreeStyle.OBJECT)
                            doc.InsertUndoCommand(command);
                        doc.SelectEntity(ent, false);
                        return;
                    }
                }
                else {
                    var index = ent.Parent.Children.IndexOf(ent);
                    if (index < ent.Parent.Children.Count - 1) {
                        doc.DeselectAll();
                        var command = new MoveStepItemCommand(ent, ent.Parent, index + 1, doc);
                        command.Execute();
                        if (doc.ActiveTree.Style != eTreeStyle.OBJECT)
                            doc.InsertUndoCommand(command);
                        doc.SelectEntity(ent, false);
                    }
                }
            }
        }

        /// <summary>
        /// Works out, and with execute true also performs, the move of the current selection onto
        /// targetEnt. The returned operation tells the caller what kind of move applies, and NONE
        /// means the drop is refused. With execute false nothing changes, so the same call can
        /// check a drop before it happens.
        /// </summary>
        public eDragDropOperation DragDropEntities(XcEntity sourceEnt, XcEntity targetEnt, 
            bool execute) {
            var operation = eDragDropOperation.NONE;

            var doc = _mainWindowViewModel.ActiveDoc;
            if (doc == null) return operation;
            var activeTree = doc.ActiveTree;
            if (activeTree == null) return operation;

            // Only tree styles whose items can be rearranged take part; the LASER tree, for
            // example, always returns NONE.
            if (activeTree.Style != eTreeStyle.STEP && activeTree.Style != eTreeStyle.OBJECT &&
                activeTree.Style != eTreeStyle.ELEMENT && activeTree.Style != eTreeStyle.LOGISTICS &&
                activeTree.Style != eTreeStyle.REPORT)
                return operation;

            if (sourceEnt == null || targetEnt == null) return operation;
            // The dragged entity must be the document's selected entity, so the selection is what
            // moves.
            if (doc.SelectedEntity != sourceEnt) return operation;

            var selItems = GetSelectedItems(doc);
            // Dropping onto one of the dragged items is refused, and so is a selection spread
            // across different parents, because every item is moved relative to one position.
            if (selItems.Contains(targetEnt)) return operation;
            if (!AllHaveSameParent(selItems)) return operation;

            var commands = new List<MoveStepItemCommand>();

            // True means drop into targetEnt as a child, false means drop beside it, and null
            // refuses the drop; see IsDropIntoTarget.
            var aboveTarget = IsDropIntoTarget(sourceEnt,
                                                      targetEnt, activeTree.Style);
            if (aboveTarget == null) return operation;

            // An entity can't be dropped onto its own child.
            if (targetEnt.Parent != null && targetEnt.Parent == sourceEnt) return operation;

            if (aboveTarget == true) {
                // If the source is already a child of the target, nothing is built and NONE is
                // returned.
                if (sourceEnt.Parent != targetEnt) {
                    operation = eDragDropOperation.MOVED_TO_SAME_PARENT;
                    // Counts the commands that have been built, so successive items go to
                    // successive child positions 0, 1, 2 and so on.
                    int index = 0;
                    foreach (var item in selItems) {
                        // In OBJECT and LOGISTICS trees, only items whose ImgSource is
                        // Elements.Part, Elements.Part.Reciprocal or Objects.Supports, or that
                        // XcUtils.IsConcreteEntity accepts, are moved; the rest of the selection
                        // is skipped and index doesn't advance for them.
                        if (!((activeTree.Style == eTreeStyle.OBJECT || activeTree.Style == eTreeStyle.LOGISTICS) &&
                            item.ImgSource != "Elements.Part" &&
                            item.ImgSource != "Elements.Part.Reciprocal" && item.ImgSource != "Objects.Supports" &&
                            !XcUtils.IsConcreteEntity(item))) {
                            // The target-has-no-children branch and the one after it apply the
                            // same rules, and they differ only in the overload used for the final
                            // plain drop into the target.
                            if (targetEnt.Children.Count == 0) {
                                // Parts and supports dropped on a non-root target are normally
                                // placed under the target's parent, beside the target.
                                if (sourceEnt.ImgSource == "Elements.Part" || sourceEnt.ImgSource == "Elements.Part.Reciprocal" ||
                                    sourceEnt.ImgSource == "Objects.Supports") {
                                    if (targetEnt.Parent != null) {
                                        if (sourceEnt.ImgSource == "Objects.Supports") {
                                            // A support dropped on an Elements.Zone or
                                            // Objects.Janes entity goes inside that entity
                                            // instead.
                                            if (targetEnt.ImgSource == "Elements.Zone" || 
                                                targetEnt.ImgSource == "Objects.Janes") {
                                                commands.Add(new MoveStepItemCommand(item, targetEnt, index, 
                                                    doc));
                                                index++;
                                                continue;
                                            }
                                        }
                                        commands.Add(new MoveStepItemCommand(item, targetEnt.Parent, index,
                                            doc));
                                        index++;
                                        continue;
                                    }
                                }
                                // A target that is itself a part or support is not treated as a
                                // container, and the item gets a null parent.
                                if (targetEnt.ImgSource == "Elements.Part" || 
                                    targetEnt.ImgSource == "Elements.Part.Reciprocal" || 
                                    targetEnt.ImgSource == "Objects.Supports") {
                                    if (sourceEnt.ImgSource == "Objects.Supports" && 
                                        targetEnt.ImgSource == "Objects.Janes") {
                                        commands.Add(new MoveStepItemCommand(item, targetEnt, index, doc));
                                    }
                                    else {
                                        commands.Add(new MoveStepItemCommand(item, null, doc));
                                    }
                                }
                                else {
                                    commands.Add(new MoveStepItemCommand(item, targetEnt, index, doc));
                                }
                            }
                            else {
                                if (sourceEnt.ImgSource == "Elements.Part" || 
                                    sourceEnt.ImgSource == "Elements.Part.Reciprocal" || 
                                    sourceEnt.ImgSource == "Objects.Supports") {
                                    if (targetEnt.Parent != null) {
                                        if (sourceEnt.ImgSource == "Objects.Supports") {
                                            if (targetEnt.ImgSource == "Elements.Zone" || 
                                                targetEnt.ImgSource == "Objects.Janes") {
                                                commands.Add(new MoveStepItemCommand(item, targetEnt, index,
                                                    doc));
                                                index++;
                                                continue;
                                            }
                                        }
                                        commands.Add(new MoveStepItemCommand(item, targetEnt.Parent, index, 
                                            doc));
                                        index++;
                                        continue;
                                    }
                                }
                                if (targetEnt.ImgSource == "Elements.Part" || 
                                    targetEnt.ImgSource == "Elements.Part.Reciprocal" || 
                                    targetEnt.ImgSource == "Objects.Supports") {
                                    if (sourceEnt.ImgSource == "Objects.Supports" && 
                                        targetEnt.ImgSource == "Objects.Janes") {
                                        commands.Add(new MoveStepItemCommand(item, targetEnt, index, doc));
                                    }
                                    else {
                                        commands.Add(new MoveStepItemCommand(item, null, doc));
                                    }
                                }
                                else {
                                    // This overload takes no index, unlike the drop into an empty
                                    // target above.
                                    commands.Add(new MoveStepItemCommand(item, targetEnt, doc));
                                }
                            }
                            index++;
                        }
                    }
                }
            }
            else {
                // The target is a root item, so indices come from the tree's Items list and the
                // new parent is null.
                if (targetEnt.Parent == null) {

                    var sourceIndex = activeTree.Items.IndexOf(sourceEnt);
                    var targetIndex = activeTree.Items.IndexOf(targetEnt);
                    // Moving forward builds the commands in selection order. Moving back builds
                    // them from the last selected item to the first, so the commands run in
                    // reverse, and each one is given the same targetIndex.
                    if (sourceIndex < targetIndex) {
                        operation = eDragDropOperation.MOVED_TO_SAME_LEVEL;
                        foreach (var item in selItems) {
                            commands.Add(new MoveStepItemCommand(item, null, targetIndex, doc));
                        }
                    }
                    else {
                        operation = eDragDropOperation.MOVED_UP;
                        for (int i = selItems.Count - 1; i >= 0; i--) {
                            var item = selItems[i];
                            commands.Add(new MoveStepItemCommand(item, null, targetIndex, doc));
                        }
                    }
                }
                else {
                    // In a REPORT tree, an Elements.Supports source can't be placed beside a
                    // non-root target.
                    if (activeTree.Style == eTreeStyle.REPORT && sourceEnt.ImgSource == "Elements.Supports") 
                        return operation;

                    if (sourceEnt.Parent == targetEnt.Parent) {
                        var sourceIndex = sourceEnt.Parent.Children.IndexOf(sourceEnt);
                        var targetIndex = targetEnt.Parent.Children.IndexOf(targetEnt);
                        if (sourceIndex < targetIndex) {
                            operation = eDragDropOperation.MOVED_TO_SAME_LEVEL;
                            foreach (var item in selItems) {
                                commands.Add(new MoveStepItemCommand(item, targetEnt.Parent, targetIndex, doc));
                            }
                        }
                        else {
                            operation = eDragDropOperation.MOVED_UP;
                            for (int i = selItems.Count - 1; i >= 0; i--) {
                                var item = selItems[i];
                                commands.Add(new MoveStepItemCommand(item, targetEnt.Parent, targetIndex, doc));
                            }
                        }
                    }
                    else {
                        // Across different parents the items always go to the target's position
                        // under the target's parent and are reported as MOVED_UP.
                        var targetIndex = targetEnt.Parent.Children.IndexOf(targetEnt);
                        operation = eDragDropOperation.MOVED_UP;
                        for (int i = selItems.Count - 1; i >= 0; i--) {
                            var item = selItems[i];
                            commands.Add(new MoveStepItemCommand(item, targetEnt.Parent, targetIndex, doc));
                        }
                    }
                }
            }

            // Each command is executed and recorded on its own, so undoing a multi-item drop takes
            // one undo step per item.
            if (execute) {
                doc.DeselectAll();
                foreach (var command in commands) {
                    command.Execute();
                    doc.InsertUndoCommand(command);
                }

                foreach (var item in selItems) {
                    // The moved items are reselected with the multi-select flag, which restores
                    // the whole group.
                    doc.SelectEntity(item, true);
                }
            }

            return operation;
        }

        /// <summary>
        /// An empty list counts as sharing a parent. Root items all have a null Parent and so count
        /// as siblings.
        /// </summary>
        bool AllHaveSameParent(List<XcEntity> ents) {
            if (ents.Count < 1) return true;
            var parent = ents[0].Parent;
            foreach (var ent in ents) {
                if (ent.Parent != parent)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Decides whether a drop lands inside the target (true), beside it (false), or is refused
        /// (null). In STEP trees, a non-step dropped on a step goes inside it, and a step dropped
        /// on a non-step is refused.
        /// </summary>
        bool? IsDropIntoTarget(XcEntity sourceEnt, XcEntity targetEnt,
            eTreeStyle style) {
            if (style == eTreeStyle.STEP) {
                if (sourceEnt.IsStep && targetEnt.IsStep)
                    return false;
                else if (!sourceEnt.IsStep && targetEnt.IsStep)
                    return true;
                else if (!sourceEnt.IsStep && !targetEnt.IsStep)
                    return false;
            }
            else if (style == eTreeStyle.OBJECT || style == eTreeStyle.ELEMENT || 
                        style == eTreeStyle.LOGISTICS) {
                // In OBJECT, ELEMENT and LOGISTICS trees depth decides the result. Two root items
                // (level 0 each) sit side by side, and a level-2 entity dropped on a level-1 one
                // goes inside it.
                var sourceLevel = GetLevel(sourceEnt);
                var targetLevel = GetLevel(targetEnt);
                if (targetEnt.Parent != null && targetEnt.Parent == sourceEnt) return null;
                if (sourceLevel == targetLevel) return false;
                else return true;
            }
            else if (style == eTreeStyle.REPORT) {
                // Containers and reports follow fixed rules: only a container dropped on a report
                // goes inside it. Other pairs at the same depth go beside each other, and pairs at
                // different depths are refused.
                if (sourceEnt.ImgSource == "Reports.Container" && targetEnt.ImgSource == "Reports.Container")
                    return false;
                else if (sourceEnt.ImgSource == "Reports.Container" && targetEnt.ImgSource == "Reports.Report")
                    return true;
                else if (sourceEnt.ImgSource == "Reports.Report" && targetEnt.ImgSource == "Reports.Report")
                    return false;
                else if(sourceEnt.ImgSource == "Reports.Report" && targetEnt.ImgSource == "Reports.Container")
                    return false;
                else {
                    var sourceLevel = GetLevel(sourceEnt);
                    var targetLevel = GetLevel(targetEnt);
                    if (sourceLevel == targetLevel) return false;
                }
            }
            return null;
        }

        /// <summary>
        /// Counts ancestors by walking up Parent links: a root item is 0 and a grandchild of a root
        /// is 2.
        /// </summary>
        int GetLevel(XcEntity ent) {
            var parent = ent.Parent;
            int level = 0;
            while (parent != null) {
                level++;
                parent = parent.Parent;
            }
            return level;
        }

        /// <summary>
        /// Walks the whole active tree depth-first, parents before their children, so the list
        /// follows top-to-bottom tree order. Both single and multi selection flags count.
        /// </summary>
        List<XcEntity> GetSelectedItems(XcDoc doc) {
            var list = new List<XcEntity>();
            foreach (var item in doc.ActiveTree.Items) {
                if (item.IsSelected || item.IsMultiSelected) list.Add(item);
                list.AddRange(GetSelectedSubItems(item));
            }
            return list;
        }
        List<XcEntity> GetSelectedSubItems(XcEntity parent) {
            var list = new List<XcEntity>();
            foreach (var child in parent.Children) {
                if (child.IsSelected || child.IsMultiSelected) list.Add(child);
                list.AddRange(GetSelectedSubItems(child));
            }
            return list;
        }

        /// <summary>
        /// Fills CopiedEnts from the current selection. The list is cleared first, so a copy of
        /// only unsupported items leaves nothing to paste.
        /// </summary>
        public void Copy() {
            if (_mainWindowViewModel.ActiveDoc == null) return;
            CopiedEnts.Clear();

            List<string> entTypesNotSupported = new List<string>();
            foreach (var ent in _mainWindowViewModel.ActiveDoc.GetSelectedEntities()) {
                // Only entities with one of the ImgSource values listed in this condition are
                // copied; each other type is noted once for the message.
                if (ent.ImgSource != "Steps.StartElement" && ent.ImgSource != "Elements.Part" &&
                    ent.ImgSource != "Elements.Part.Reciprocal" &&
                    ent.ImgSource != "Elements.Layer" &&
                    ent.ImgSource != "Elements.LayerPlCollection" && ent.ImgSource != "Elements.HardeningPost" &&
                    ent.ImgSource != "Logistics.Rampart" && ent.ImgSource != "Logistics.Waste" &&
                    ent.ImgSource != "ImgSource.Unreadable") {
                    if (!entTypesNotSupported.Contains(ent.ImgSource)) entTypesNotSupported.Add(ent.ImgSource);
                }
                else {
                    CopiedEnts.Add(ent);
                }
            }

            StringBuilder sb = new StringBuilder();
            foreach (var type in entTypesNotSupported) {
                // Every type is followed by " | ", so two unsupported types X and Y produce "X | Y
                // | ".
                sb.Append(type + " | ");
            }
            if (entTypesNotSupported.Count > 0)
                _mainWindowViewModel.DisplayMessage($"Items of type {sb.ToString()} are not currently supported and won't be copied");
        }

        /// <summary>
        /// Pastes each entity in CopiedEnts relative to the current selection and records one undo
        /// command per pasted item.
        /// </summary>
        public void Paste() {
            var doc = _mainWindowViewModel.ActiveDoc;
            if (doc == null) return;
            var ent = doc.SelectedEntity;
            var selEnt = ent;
            // A selected non-step entity is replaced by its parent so the paste lands beside it. A
            // selected root non-step has no parent to paste into and is refused. With nothing
            // selected, ent stays null.
            if (ent != null && !ent.IsStep) {
                if (ent.Parent == null) {
                    _mainWindowViewModel.DisplayMessage("Can't paste here");
                    return;
                }
                ent = ent.Parent;
            }

            foreach (var item in CopiedEnts) {
                if (item != null) {
                    var isBrace = item.ImgSource == "Construction.Brace" ||
                                  item.ImgSource == "Construction.Strut" ||
                                  item.ImgSource == "Supports.Soldier" ||
                                  item.ImgSource == "Supports.Angle" ||
                                  item.ImgSource == "Supports.Strap";

                    // Braces, struts, soldiers, angles and straps pasted while a concrete entity
                    // is selected are placed relative to that entity itself rather than its
                    // parent.
                    if (isBrace && XcUtils.IsConcreteEntity(selEnt)) {
                        ent = selEnt;
                    }

                    var command = new PasteAsBrotherCommand(ent, item, doc, _mainWindowViewModel);
                    command.Execute();
                    doc.InsertUndoCommand(command);

                    // The copy is read back from the command so its geometry can be rebuilt or
                    // registered.
                    var newItem = command.GetPastedItem();

                    // Brace-like copies have their geometry recalculated by BracingManager, with a
                    // separate update for each kind; struts use the brace-beam update.
                    if (isBrace) {
                        if (newItem.ImgSource == "Construction.Brace") {
                            _mainWindowViewModel.BracingManager.UpdateBraceGeometry(newItem, null, null);
                        }
                        else if (newItem.ImgSource == "Supports.Soldier") {
                            _mainWindowViewModel.BracingManager.UpdateSoldierGeometry(newItem, null, null);
                        }
                        else if (newItem.ImgSource == "Supports.Angle") {
                            _mainWindowViewModel.BracingManager.UpdateAngleGeometry(newItem, null, null);
                        }
                        else if (newItem.ImgSource == "Supports.Strap") {
                            _mainWindowViewModel.BracingManager.UpdateStrapGeometry(newItem, null, null);
                        }
                        else if (newItem.ImgSource == "Construction.Strut") {
                            _mainWindowViewModel.BracingManager.UpdateBraceBeamGeometry(newItem);
                        }
                    }
                    else {
                        // Other copies with geometry are shown by adding it to a layer:
                        // Logistics.Waste goes to the laser manager's layer, and everything else
                        // goes to the main geometry layer.
                        if (newItem.Geometry != null) {
                            if (item.ImgSource == "Logistics.Waste") {
                                _mainWindowViewModel.LaserManager.LaserLayer.Geometry.Add(newItem.Geometry);
                            }
                            else {
                                _mainWindowViewModel.GetGeometryLayer().Geometry.Add(newItem.Geometry);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the current selection.
        /// </summary>
        public void Delete() {
            Delete(null);
        }

        /// <summary>
        /// Deletes entsToDelete, or the selection when it is null, using the handler for the active
        /// tree's style.
        /// </summary>
        public void Delete(List<XcEntity> entsToDelete) {
            var doc = _mainWindowViewModel.ActiveDoc;
            if (doc == null) return;

            var activeTree = doc.ActiveTree;
            if (activeTree == null) return;

            bool execute = true;

            // Each active tool gets to handle the delete first, and the result of the last active
            // tool checked decides whether the tree delete goes ahead.
            foreach (var tool in _mainWindowViewModel.Tools.Values) {
                if (tool.IsActive) execute = tool.Delete();
            }

            if (execute) {
                // The selection is read only after the tools have run, so a tool that changes the
                // selection affects what gets deleted.
                if (entsToDelete == null) entsToDelete = doc.GetSelectedEntities();

                if (activeTree.Style == eTreeStyle.STEP) {
                    DeleteStepItems(entsToDelete, doc);
                }
                else if (activeTree.Style == eTreeStyle.OBJECT || activeTree.Style == eTreeStyle.ELEMENT) {
                    DeleteObjectItems(entsToDelete, doc);
                }
                else if (activeTree.Style == eTreeStyle.LOGISTICS) {
                    DeleteLogisticsItems(entsToDelete, doc);
                }
                else if (activeTree.Style == eTreeStyle.LASER) {
                    DeleteLaserItems();
                }
                else if (activeTree.Style == eTreeStyle.REPORT) {
                    _mainWindowViewModel.ViewsManager.Delete(entsToDelete, doc);
                }
                // Refreshes which tree items are shown once the delete is done.
                _mainWindowViewModel.ViewManager.ShowHideTreeItems(null);
            }
        }

        void DeleteLaserItems() {
            _mainWindowViewModel.LaserManager.Delete();
        }

        /// <summary>
        /// An empty list creates no command and leaves the undo stack unchanged.
        /// </summary>
        void DeleteStepItems(List<XcEntity> entsToDelete, XcDoc doc) {
            if (entsToDelete.Count > 0) {
                var comm = new DeleteCommand(entsToDelete, doc, _mainWindowViewModel);
                comm.Execute();

                doc.InsertUndoCommand(comm);
            }
        }

        void DeleteObjectItems(List<XcEntity> entsToDelete, XcDoc doc) {
            if (entsToDelete.Count > 0) {
                var comm = new DeleteCommand(entsToDelete, doc, _mainWindowViewModel);
                comm.Execute();

                doc.InsertUndoCommand(comm);
            }
        }

        /// <summary>
        /// Delegates to SchedulingManager.Delete; the list and document passed in are not used
        /// here.
        /// </summary>
        void DeleteLogisticsItems(List<XcEntity> entsToDelete, XcDoc doc) {
            _mainWindowViewModel.SchedulingManager.Delete();
        }

        /// <summary>
        /// Step navigation goes through TreeUtils with the active document.
        /// </summary>
        void PreviousStep() {
            var doc = _mainWindowViewModel.ActiveDoc;
            if (doc == null) return;
            TreeUtils.PreviousStep(doc);
        }

        void NextStep() {
            var doc = _mainWindowViewModel.ActiveDoc;
            if (doc == null) return;
            TreeUtils.NextStep(doc);
        }

        /// <summary>
        /// Selects the step item before the current one. Nothing happens when the list is empty,
        /// nothing is selected, or the first item is already selected.
        /// </summary>
        void PreviousStepItem() {
            if (_mainWindowViewModel.ActiveDoc.StepItems.Count == 0 ||
                _mainWindowViewModel.ActiveDoc.SelectedStepItem == null) return;
            var index = _mainWindowViewModel.ActiveDoc.StepItems.IndexOf(_mainWindowViewModel.ActiveDoc.SelectedStepItem);
            if (index == 0) return;

            // IndexOf returns -1 for a selected item that isn't in StepItems, and this test leaves
            // the selection unchanged in that case.
            if (index > 0) {
                _mainWindowViewModel.ActiveDoc.SelectedStepItem = _mainWindowViewModel.ActiveDoc.StepItems[index - 1];
            }
        }

        /// <summary>
        /// Selects the step item after the current one. With nothing selected it starts at the
        /// first item, and at the last item it stays put.
        /// </summary>
        void NextStepItem() {
            if (_mainWindowViewModel.ActiveDoc.StepItems.Count == 0) return;
            if (_mainWindowViewModel.ActiveDoc.SelectedStepItem == null) {
                _mainWindowViewModel.ActiveDoc.SelectedStepItem = _mainWindowViewModel.ActiveDoc.StepItems[0];
                return;
            }
            var index = _mainWindowViewModel.ActiveDoc.StepItems.IndexOf(_mainWindowViewModel.ActiveDoc.SelectedStepItem);
            if (index == _mainWindowViewModel.ActiveDoc.StepItems.Count - 1) return;

            if (index >= 0) {
                _mainWindowViewModel.ActiveDoc.SelectedStepItem = _mainWindowViewModel.ActiveDoc.StepItems[index + 1];
            }
        }

        /// <summary>
        /// Clears the note first, then removes the link as well when one is set, so the note and
        /// its linked resource go together.
        /// </summary>
        public void DeleteNote(object dataContext) {
            if (dataContext == null) return;
            SetNote(dataContext, null);
            if (GetLink(dataContext) == null) return;
            DeleteNoteLink(dataContext);
        }

        /// <summary>
        /// The link value is used as the resource key; the document's custom-data entry is removed
        /// only when Resources has that key. When dataContext is an XcMarkup, the cast to XcEntity
        /// gives null.
        /// </summary>
        public void DeleteNoteLink(object dataContext) {
            if (dataContext == null) return;
            var gid = GetLink(dataContext);
            if (_mainWindowViewModel.ActiveDoc.Resources.ContainsKey(gid)) {
                var ent = dataContext as XcEntity;
                ResourceUtils.RemoveEntryFromCustomData(_mainWindowViewModel.ActiveDoc, ent, gid, "");
            }

            // The link is cleared even when no matching resource was found.
            SetLink(dataContext, null);
        }

        /// <summary>
        /// The XcMarkup type is checked before XcEntity. Objects of any other type are ignored.
        /// </summary>
        public void SetLink(object dataContext, string value) {
            var markup = dataContext as XcMarkup;
            if (markup != null) {
                markup.Link = value;
            }
            else {
                var ent = dataContext as XcEntity;
                if (ent != null) {
                    ent.Link = value;
                }
            }
        }

        /// <summary>
        /// Returns null for objects that are neither XcMarkup nor XcEntity, which DeleteNote treats
        /// as having no link.
        /// </summary>
        public string GetLink(object dataContext) {
            var markup = dataContext as XcMarkup;
            if (markup != null) {
                return markup.Link;
            }
            else {
                var ent = dataContext as XcEntity;
                if (ent != null) {
                    return ent.Link;
                }
            }
            return null;
        }

        /// <summary>
        /// Follows the same type dispatch as SetLink, and a null value clears the note.
        /// </summary>
        public void SetNote(object dataContext, string value) {
            var markup = dataContext as XcMarkup;
            if (markup != null) {
                markup.Note = value;
            }
            else {
                var ent = dataContext as XcEntity;
                if (ent != null) {
                    ent.Note = value;
                }
            }
        }
    }
}
