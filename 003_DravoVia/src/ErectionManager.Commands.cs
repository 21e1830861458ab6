/*
 * Implements the editing commands for the erection tree of the active document. These commands
 * create crane and zone nodes, move selected pieces under the active zone, attach activity nodes,
 * renumber the tree, delete nodes and export. Most commands read MVM.ActiveDoc and return early
 * when there is no document or when the active tree is not in the Erection style. The shared
 * ActiveCrane and ActiveZone fields decide where new zones and pieces go: GetAddCrane sets
 * ActiveCrane, and the delete helpers clear either field when they remove that node. Creating
 * cranes and zones, moving pieces and deleting shores go through command objects that are executed
 * and then recorded with InsertUndoCommand, while the other helpers edit child collections
 * directly. Delete sends each selected entity to a helper chosen by its ImgSource; deleting a
 * crane or zone cascades down and puts pieces back at the tree's top level instead of destroying
 * them.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DravoVia.Commands;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.Settings;
using DravoVia.UI;

namespace DravoVia
{
    public partial class ErectionManager : ViewModelBase
    {
        /// <summary>
        /// Creates a numbered crane node at the top of the erection tree and makes it the only
        /// active, accented crane. Returns null when there is no document or when the active tree
        /// is not in the Erection style.
        /// </summary>
        public XcEntity GetAddCrane()
        {
            var doc = MVM.ActiveDoc;
            if (doc == null)
                return null;
            if (doc.ActiveTree.Style != eTreeStyle.Erection)
                return null;
            // nextIndex starts at 1 and gains one for each matching item, so with two matching
            // items already in the tree the new crane gets suffix 3.
            nextIndex = 1;
            var cranes = new List<XcEntity>();
            // Every flat tree item whose TreeName contains the crane text is counted, wherever it
            // sits.
            foreach (var ent in MVM.ActiveDoc.ActiveTree.GetFlatTreeItems())
            {
                if (ent.TreeName.Contains(ale.jnh("Crane", 61840)))
                {
                    cranes.Add(ent);
                }
            }
            foreach (var crane in cranes)
            {
                nextIndex++;
            }

            // The active crane, active zone, selection and accents are all cleared first, so after
            // the add only the new crane is active and accented.
            ActiveCrane = null;
            ActiveZone = null;
            doc.SelectedEntity = null;
            TreeUtils.DeAccentAll(doc.ActiveTree.Items);
            // The command is built on the tree itself, so the item lands at the top level.
            // TreeItem is read only after Execute, and recording the command lets undo remove the
            // crane.
            var com = new NewTreeItemCommand(doc.ActiveTree, doc);
            com.Execute();
            doc.InsertUndoCommand(com);
            var newCrane = com.TreeItem;
            newCrane.TreeName = ale.jnh("Crane", 61840) + nextIndex.ToString();
            newCrane.IsTreeNameReadOnly = false;
            newCrane.ImgSource = ale.jnh("Crane", 61840);
            UpdateCraneGeometry(newCrane, true);
            ActiveCrane = newCrane;
            ActiveCrane.IsAccented = true;
            // Runs after ActiveCrane is assigned so that the status reflects the new crane.
            UpdateStatusMessage();
            return newCrane;
        }

        public void AddZone()
        {
            GetAddZone();
        }

        /// <summary>
        /// Adds a zone under ActiveCrane and selects it, or shows a message and returns null when
        /// no crane is active. Every new zone gets the same fixed name; AutoPieceNumbers gives
        /// zones their numbers later.
        /// </summary>
        public XcEntity GetAddZone()
        {
            var doc = MVM.ActiveDoc;
            if (doc == null)
                return null;
            if (ActiveCrane != null)
            {
                var com = new NewTreeItemCommand(ActiveCrane, doc);
                com.Execute();
                doc.InsertUndoCommand(com);
                var newParent = com.TreeItem;
                newParent.TreeName = ale.jnh("Zone", 60546);
                newParent.IsTreeNameReadOnly = false;
                newParent.ImgSource = ale.jnh("Zone", 60546);
                // Expands the crane so that the newly selected zone is visible.
                newParent.Parent.IsExpanded = true;
                doc.SelectEntity(newParent);
                return newParent;
            }
            else
            {
                MVM.DisplayMessage(ale.jnh("Select a pre-erect area in the tree to add your zone to.", 60422));
                return null;
            }
        }

        /// <summary>
        /// Renames areas and zones after a yes/no confirmation. Example: two top-level items with
        /// ImgSource "Crane", each with three zones, give areas with suffixes 1 and 2, and zone
        /// suffixes 1 to 3 that restart inside each area.
        /// </summary>
        private void AutoPieceNumbers()
        {
            var doc = MVM.ActiveDoc;
            // Checks for an Erection tree among all trees, not only the active one, because the
            // active tree is switched below.
            if (doc == null || !doc.Trees.Any(a => a.Style == eTreeStyle.Erection))
            {
                logger.Info(ale.jnh("No Erection Manager tree", 61827));
                MVM.DisplayMessage(ale.jnh("No Erection Manager tree", 61827));
                return;
            }
            var hasWarning = MVM.DisplayMessageYesNo(ale.jnh("Are you sure you want to automatically renumber all zones and pieces?", 57345));
            if (hasWarning != System.Windows.MessageBoxResult.Yes)
                return;
            if (doc.ActiveTree.Style != eTreeStyle.Erection)
                doc.SetTree(eTreeStyle.Erection);
            var j = 1;
            // hasAreas is true only when more than one top-level item is a crane; a single area
            // keeps its name while its zones are still renumbered.
            var hasAreas = doc.ActiveTree.Items.Count(i => i.ImgSource == "Crane") > 1;
            foreach (var area in doc.ActiveTree.Items.Where(i => i.ImgSource == "Crane"))
            {
                var k = 1;
                if (hasAreas)
                    area.TreeName = $"{ale.jnh("PA-", 61593)}{j}";
                foreach (var zone in area.Children.Where(i => i.ImgSource is "Zone"))
                {
                    zone.TreeName = $"{ale.jnh("ZN-", 61769)}{k}";
                    k++;
                }
                j++;
            }
            //No undoing this, once ran, do not undo
            doc.ClearUndoHistory();
        }

        /// <summary>
        /// Moves each selected entity, or its parent when the parent's ObjectType matches, under
        /// ActiveZone and then hides it. Entities with no IfcClass, excluded ImgSource values or no
        /// place among the top-level tree items are skipped, so a piece already inside a zone is
        /// not moved again.
        /// </summary>
        public void AddPiece(bool useSettings)
        {
            var doc = MVM.ActiveDoc;
            if (doc == null || doc.ActiveTree.Style != eTreeStyle.Erection)
                return;
            if (ActiveZone == null)
            {
                MVM.DisplayMessage(ale.jnh("Select a zone in the tree to add your activities to.", 58089));
                return;
            }
            ActiveZone.IsExpanded = true;
            var entities = doc.GetSelectedEntities();
            foreach (var ent in entities)
            {
                if (ent.IfcClass == null)
                    continue;
                var tent = ent;
                if (ent.Parent != null && ent.Parent.ObjectType != null && ent.Parent.ObjectType == ale.jnh("", 61757))
                    tent = ent.Parent;
                if (tent.ImgSource == ale.jnh("", 62026) || !doc.ActiveTree.Items.Contains(tent))
                    continue;

                var com = new MoveStepItemCommand(tent, ActiveZone, doc);
                com.Execute();
                doc.InsertUndoCommand(com);
                // Pieces placed in a zone are hidden; Delete sets IsVisible back to true when they
                // are removed.
                tent.IsVisible = false;
                if (useSettings)
                {
                    //Check for and add any Auto Activities
                    var autoactivity = MVM.Settings.ActivitySettings.AutoActivityItems.FirstOrDefault(i =>
                        i.IfcClasses.Split(',').Contains(tent.IfcClass) || i.TeklaClasses.Split(',').Contains(tent.TeklaClass));
                    // Uses the first settings entry whose comma-split lists hold the exact IFC or
                    // Tekla class. The parts are not trimmed, so in "IfcBeam, IfcColumn" the
                    // second entry is " IfcColumn" and does not match "IfcColumn".
                    if (autoactivity != null)
                    {
                        // existing is a deferred query that is run again on each Any call, so
                        // activity names already under the piece, or added earlier in this loop,
                        // are not added twice.
                        var existing = tent.Children.Where(i => i.ImgSource == ale.jnh("Activity", 87106));
                        foreach (var activity in autoactivity.Activities)
                        {
                            if (!existing.Any(i => i.TreeName == activity.Name))
                            {
                                var newItem = new XcEntity(doc);
                                newItem.Parent = tent;
                                newItem.ImgSource = ale.jnh("Activity", 63359);
                                newItem.TreeName = activity.Name;
                                tent.Children.Add(newItem);
                            }
                        }
                        tent.IsExpanded = false;
                    }
                }
            }
        }

        /// <summary>
        /// The parameterless overload always applies the auto-activity settings.
        /// </summary>
        public void AddPiece()
        {
            AddPiece(true);
        }

        /// <summary>
        /// Deselects everything, selects every top-level item and then lets Delete dispatch each
        /// one.
        /// </summary>
        public void Clear()
        {
            var doc = MVM.ActiveDoc;
            if (doc == null || doc.ActiveTree.Style != eTreeStyle.Erection)
                return;
            doc.DeselectAll();
            doc.SelectEntities(doc.ActiveTree.Items.ToList());
            Delete();
        }

        /// <summary>
        /// Makes each selected entity visible again and dispatches it by ImgSource; any value that
        /// matches no branch falls back to DeletePiece.
        /// </summary>
        public void Delete()
        {
            var doc = MVM.ActiveDoc;
            if (doc == null || doc.ActiveTree.Style != eTreeStyle.Erection)
                return;
            var ents = doc.GetSelectedEntities();
            foreach (var ent in ents)
            {
                ent.IsVisible = true;

                var imgSource = ent.ImgSource;
                if (imgSource == ale.jnh("Crane", 63509))
                {
                    DeleteCrane(ent, doc);
                }
                else if (imgSource == ale.jnh("Zone", 61335))
                {
                    DeleteZone(ent, doc);
                }
                else if (imgSource == ale.jnh("ConcretePiece", 59025))
                {
                    DeletePiece(ent, doc);
                }
                else if (imgSource == ale.jnh("Activity", 61904))
                {
                    DeleteActivity(ent);
                }
                else if (imgSource == ale.jnh("SteelPiece", 62975) || imgSource == ale.jnh("", 58682)
                         || imgSource == ale.jnh("", 59297) || imgSource == ale.jnh("", 63442))
                {
                    DeleteBrace(ent, doc);
                }
                else if (imgSource == ale.jnh("TempFence", 60955))
                {
                    DeleteFence(ent, doc);
                }
                else if (imgSource == ale.jnh("SupportShore", 60311) || imgSource == ale.jnh("", 62733))
                {
                    // Shores are the only branch deleted through a command, so this is the only
                    // deletion recorded for undo.
                    var com = new DeleteStepItemCommand(ent, doc, MVM);
                    com.Execute();
                    doc.InsertUndoCommand(com);
                }
                else
                {
                    DeletePiece(ent, doc);
                }

            }
        }

        /// <summary>
        /// Removes the crane's geometry, cascades into every child as a zone and removes the crane
        /// from the top level. The children are copied to an array because DeleteZone removes each
        /// one from crane.Children during the loop.
        /// </summary>
        public void DeleteCrane(XcEntity crane, XcDoc doc)
        {
            if (crane.Geometry != null)
            {
                MVM.GetGeometryLayer().Geometry.Remove(crane.Geometry);
            }
            var children = crane.Children.ToArray();
            for (int j = 0; j < children.Length; j++)
            {
                DeleteZone(children[j], doc);
            }
            doc.ActiveTree.Items.Remove(crane);
            crane.IsSelected = false;
            crane.IsAccented = false;
            if (ActiveCrane == crane)
            {
                ActiveCrane = null;
                UpdateStatusMessage();
            }
        }

        /// <summary>
        /// Detaches every child as a piece, then removes the zone from its parent. zone.Parent must
        /// be set, because a null parent throws at the Remove call.
        /// </summary>
        private void DeleteZone(XcEntity zone, XcDoc a)
        {
            var items = zone.Children.ToArray();
            for (int j = 0; j < items.Length; j++)
            {
                DeletePiece(items[j], a);
            }
            zone.Parent.Children.Remove(zone);
            zone.IsSelected = false;
            zone.IsAccented = false;
            if (ActiveZone == zone)
            {
                ActiveZone = null;
                UpdateStatusMessage();
            }
        }

        /// <summary>
        /// Moves the piece to the tree's top level with IsVisibleInTree false, so the entity stays
        /// in the document. A piece with no parent is left unchanged.
        /// </summary>
        private void DeletePiece(XcEntity piece, XcDoc a)
        {
            //Only removes from the Activity Editor, doesn't delete
            if (piece.Parent == null)
                return;
            piece.Parent.Children.Remove(piece);
            piece.Parent = null;
            piece.IsSelected = false;
            piece.IsMultiSelected = false;
            piece.IsVisibleInTree = false;
            a.ActiveTree.Items.Add(piece);
        }

        /// <summary>
        /// Removes an activity from its parent; a null activity or an orphan is ignored.
        /// </summary>
        private void DeleteActivity(XcEntity activity)
        {
            if (activity == null || activity.Parent == null)
                return;
            activity.Parent.Children.Remove(activity);
            activity.IsSelected = false;
        }

        /// <summary>
        /// When the brace has no parent, nothing is removed, including its geometry.
        /// </summary>
        private void DeleteBrace(XcEntity brace, XcDoc a)
        {
            if (brace != null && brace.Parent != null)
            {
                brace.Parent.Children.Remove(brace);
                brace.IsSelected = false;
                if (brace.Geometry != null)
                {
                    MVM.GetGeometryLayer().Geometry.Remove(brace.Geometry);
                }
            }
        }

        /// <summary>
        /// Treats the fence as a top-level item and removes both its geometry and its tree entry.
        /// </summary>
        public void DeleteFence(XcEntity fence, XcDoc doc)
        {
            if (fence.Geometry != null)
            {
                MVM.GetGeometryLayer().Geometry.Remove(fence.Geometry);
            }
            doc.ActiveTree.Items.Remove(fence);
            fence.IsSelected = false;
            fence.IsAccented = false;
        }

        public void Export()
        {
            Export(true);
        }

        /// <summary>
        /// The Yes/No choice becomes exportAll through OptionOneBool, and the checkbox sets
        /// IsShowingM before GenerateErection runs. Closing the dialog without confirming does
        /// nothing. Any exception from the export is logged and shown to the user with its message.
        /// </summary>
        public void Export(bool runAsync)
        {
            var doc = MVM.ActiveDoc;
            var sels = doc.GetSelectedEntities();
            var options = new OptionsDialogWindow();
            options.Message = ale.jnh("Do you want to include Metadata for drawings? Options are in the image overrides", 57388);
            options.Note = "";
            var all = new OptionsDialogButton();
            var sel = new OptionsDialogButton();
            all.OptionText = ale.jnh("Yes", 59641);
            sel.OptionText = ale.jnh("No", 61512);
            options.Options.Add(all);
            options.Options.Add(sel);
            options.OptionChecks.Add(new OptionsDialogCheck(ale.jnh("Show \"M-M\" on activity photos", 58483), true));
            options.Owner = System.Windows.Application.Current.MainWindow;
            var dialog = options.ShowDialog();
            if (dialog != true)
                return;
            var exportAll = options.OptionOneBool;
            try
            {
                IsShowingM = (bool)options.OptionChecks[0].IsChecked;
                GenerateErection(exportAll);
            }
            catch (Exception ex)
            {
                logger.Error(ex, ale.jnh("Error with PDF Report Export", 62530));
                MVM.DisplayMessage(ale.jnh("Unable to export PDF Daily Reports. Possible problem with input file.\n", 60086) + ex.Message);
            }
        }

        /// <summary>
        /// Adds an activity with the given name under each selected concrete entity and expands
        /// that entity. A non-string or empty argument shows a message. Entities that are not
        /// concrete are skipped silently, names are not checked for duplicates and nothing is
        /// recorded for undo.
        /// </summary>
        public void AddActivity(object activity)
        {
            var newName = activity as string;
            if (string.IsNullOrEmpty(newName))
            {
                MVM.DisplayMessage(ale.jnh("Invalid activity name.", 63487));
                return;
            }
            var doc = MVM.ActiveDoc;
            if (doc == null)
                return;
            if (doc.ActiveTree.Style != eTreeStyle.Erection)
                return;
            var pents = doc.GetSelectedEntities();
            if (pents.Count < 1)
            {
                MVM.DisplayMessage(ale.jnh("Select one or more pieces or activities in the tree to add your activities to.", 59217));
                return;
            }
            foreach (var pent in pents)
            {
                if (XcUtils.IsConcreteEntity(pent))
                {
                    var newItem = new XcEntity(doc);
                    newItem.ImgSource = ale.jnh("Activity", 62520);
                    newItem.TreeName = newName;
                    newItem.Parent = pent;
                    pent.Children.Add(newItem);
                    pent.IsExpanded = true;
                }
            }
        }
    }
}
