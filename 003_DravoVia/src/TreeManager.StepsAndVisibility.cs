/*
 * Runs the Steps-tree operations of the tree manager: automatic step generation, automatic step
 * naming, combining steps, creating steps and adding entities to them, plus visibility,
 * transparency and expand/collapse actions on entities. Each method reads the active document from
 * _mainWindowViewModel when it is called and returns early, sometimes with a message, when there
 * is none. Combine, new-step and add-to-step edits run through command objects that are executed
 * and then pushed onto the document's undo history, while AutoSteps and AutoNameSteps clear that
 * history instead. The two option strings bound through SelectedAutoStepsOption and
 * SelectedAutoNameOption are read back by AutoSteps and AutoNameSteps.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DravoVia.Commands;
using DravoVia.Core;
using DravoVia.Graphics;
using DravoVia.Settings;
using DravoVia.UI;

namespace DravoVia
{
    public partial class TreeManager : ViewModelBase
    {
        #region Properties

        /// <summary>
        /// Needs a document that already has a Steps tree, and switches to it if another tree is
        /// active. It then sets extraOption through the dual-deck dialog, the override flag, the
        /// selection dialog or a plain confirmation, and uses it to choose between rebuilding the
        /// Steps tree from scratch and auto-stepping only the selected entities into the existing
        /// steps.
        /// </summary>
        public void AutoSteps(bool overrideAllStepsWindow)
        {
            XcDoc doc = _mainWindowViewModel.ActiveDoc;
            if (doc == null || !doc.Trees.Any(c => c.Style == eTreeStyle.Steps))
            {
                _mainWindowViewModel.DisplayMessage("Auto Steps requires that the 'Steps' tree type is active for this document.");
                return;
            }

            if (doc.ActiveTree.Style != eTreeStyle.Steps)
            {
                doc.DeselectAll();
                doc.SetTree(eTreeStyle.Steps);
            }

            bool extraOption = false;
            // First check if dual deck option
            bool isPAConcreteDD = XcUtils.IsDualDeck(doc);
            eDualDeckOption option = eDualDeckOption.Pour1;
            if (isPAConcreteDD)
            {
                DualDeckWindow dd = new DualDeckWindow();
                var result = dd.ShowDialog();
                // ShowDialog returns a nullable bool, and a false result cancels the whole
                // operation before anything is changed.
                if (!result.Value)
                    return;
                option = dd.SelectedOption;
                // Only the Auto choice can lead to the incremental branch below. Pour1, Pour2 and
                // Trusses always force a full rebuild.
                if (option == eDualDeckOption.Auto)
                    extraOption = true;
            }
            // Then check for existing steps
            else if (overrideAllStepsWindow)
            {
                extraOption = true;
            }
            else if (doc.SelectedEntity != null)
            {
                OptionsDialogWindow dlg = new OptionsDialogWindow();
                dlg.Message = "Do you want to add any unstepped members to the existing steps?";
                dlg.Note = "This can be used to add missed members to the existing steps step after an import.";

                OptionsDialogButton btnYes = new OptionsDialogButton();
                OptionsDialogButton btnNo = new OptionsDialogButton();
                btnYes.OptionText = "Yes - There are unstepped members that should be added to the existing steps.";
                btnNo.OptionText = "No - There are no unstepped members to be added to the existing steps.";
                btnYes.UriString = "Icons/HandPointRight-b.png";
                btnNo.UriString = "Icons/appbar.check.png";

                dlg.Options.Add(btnYes);
                dlg.Options.Add(btnNo);


                dlg.Owner = Application.Current.MainWindow;
                var result = dlg.ShowDialog();
                if (result != true)
                    return;
                // extraOption is set to the inverse of OptionOneBool, so the button chosen in this
                // dialog decides which branch runs below.
                extraOption = !dlg.OptionOneBool;
            }
            // Finally confirm user wants to auto generate steps
            else if (_mainWindowViewModel.DisplayMessageYesNo("This will automatically create steps for all placed structural geometry.") != MessageBoxResult.Yes)
                return;

            var eOption = eAutoStepsOption.StepByFloor;
            // If _selectedAutoStepsOption names no member, TryParse overwrites eOption with the
            // enum's default value, not with the StepByFloor initializer.
            Enum.TryParse(_selectedAutoStepsOption, out eOption);          

            List<XcEntity> selectedSteps = doc.SelectedEntities;

            // Holds the existing top-level steps minus the selected ones. Only its Count is read,
            // in the branch test below.
            List<XcEntity> stepsToClear = new List<XcEntity>(doc.ActiveTree.Items);

            // Don't delete the selected steps to avoid an error
            foreach (XcEntity ent in selectedSteps)
            {
                if (stepsToClear.Contains(ent))
                    stepsToClear.Remove(ent);
            }

            // && binds tighter than ||, so this rebuilds when extraOption is false, or when a dual
            // deck uses a non-Auto option, or when there are no unselected steps and the option is
            // not Auto. For example, with no dual deck, override on and three unselected steps,
            // extraOption is true, option stays Pour1 and the count is 3, so the incremental
            // branch runs.
            if (!extraOption || (isPAConcreteDD && option != eDualDeckOption.Auto || (stepsToClear.Count <= 0 && option != eDualDeckOption.Auto)))
            {
                doc.ClearUndoHistory();

                // Switches away from the Steps tree first, so the tree about to be removed from
                // doc.Trees is no longer the active one.
                doc.SetTree(eTreeStyle.Tree);

                // *** Delete Old Steps if present ***

                XcTree treeToRemove = doc.Trees.Where(c => c.Style == eTreeStyle.Steps).FirstOrDefault();
                if (treeToRemove != null)
                {
                    doc.Trees.Remove(treeToRemove);
                }

                // *** Steps ***

                XcTree tree = TreeBuilder.BuildSteps(doc);
                // The rebuilt Steps tree goes to the front of doc.Trees and becomes active, so the
                // later StepsBuilder calls operate on it through doc.ActiveTree.
                doc.Trees.Insert(0, tree);
                doc.ActiveTree = tree;

                // add all geom
                foreach (var item in tree.Items)
                {
                    TreeBuilder.AttachGeometry(item, doc);
                }

                // *** Automatically create steps ***

                if (isPAConcreteDD)
                {
                    // Auto cannot reach this point, because a dual deck with Auto always takes the
                    // incremental branch.
                    if (option == eDualDeckOption.Pour1)
                        StepsBuilder.BuildDualDeckPour1(doc, eOption, _mainWindowViewModel);
                    else if (option == eDualDeckOption.Pour2)
                        StepsBuilder.BuildDualDeckPour2(doc, eOption);
                    else if (option == eDualDeckOption.Trusses)
                        StepsBuilder.BuildDualDeckTrusses(doc, eOption);
                }
                else
                {
                    StepsBuilder.Build(doc, eOption);
                }

                StepsBuilder.ApplySettings(doc.ActiveTree, doc, _mainWindowViewModel, eOption, true);
                
                // Names the steps with the settings, reorders them, then names them a second time
                // with null settings and the flag set to true, so the final names follow the
                // applied order.
                StepsBuilder.NameSteps(doc.ActiveTree, false, _mainWindowViewModel.Settings, doc, false, "");
                StepsBuilder.ApplyOrdering(doc.ActiveTree, doc, _mainWindowViewModel);
                StepsBuilder.NameSteps(doc.ActiveTree, false, null, doc, true, "");
            }
            else
            {
                doc.ClearUndoHistory();

                // The first Steps tree gets the new steps appended at the end of this branch.
                // doc.ActiveTree is separately cleared and refilled with the unselected old steps.
                XcTree activeTree =  doc.Trees.Where(c => c.Style == eTreeStyle.Steps).FirstOrDefault();

                // This entity is passed as selectedStep to ApplySettings and NameSteps, so
                // settings and numbering are applied relative to it.
                XcEntity selectedStep = XcUtils.GetPAConcreteEntity(activeTree.Items);

                // Snapshot of the current top-level items, taken before the active tree is cleared
                // further down.
                List<XcEntity> stepEntities = new List<XcEntity>();
                foreach (XcEntity item in doc.ActiveTree.Items)
                {
                    stepEntities.Add(item);
                }

                //*** Remove Steps that are selected ***//
                var selectedEntities = doc.GetSelectedEntities();
                {
                    List<XcEntity> selectedEnts = new List<XcEntity>();
                    foreach (XcEntity ent in selectedEntities)
                    {
                        // A selected member inside a step is removed from that step's children.
                        // Its place is then decided again by the auto-stepping below.
                        if (ent.Parent != null && ent.Parent.IsStep)
                        {
                            ent.Parent.Children.Remove(ent);
                        }

                        // A selected step contributes its children rather than itself, so its
                        // members are re-stepped.
                        if (ent.IsStep)
                            selectedEnts.AddRange(ent.Children);
                        else
                            selectedEnts.Add(ent);
                    }
                    // The old top-level items that were not selected are kept here and put back
                    // after the new steps are built.
                    IEnumerable<XcEntity> stepsToAutoTemp = stepEntities.ToList().Except(selectedEntities).ToList();
                    // Three filters drop steps, then entities whose parent is a step, then
                    // entities whose parent is a component, so only loose structural entities are
                    // auto-stepped.
                    IEnumerable<XcEntity> entsToAutoTemp = selectedEnts.ToList().Except<XcEntity>(selectedEnts.ToList().Where(c => c.IsStep));
                    IEnumerable<XcEntity> entsToAuto = entsToAutoTemp.ToList().Except<XcEntity>(entsToAutoTemp.ToList().Where(c => c.Parent != null && c.Parent.IsStep));
                    entsToAuto = entsToAuto.ToList().Except<XcEntity>(entsToAuto.ToList().Where(c => c.Parent != null && c.Parent.IsComponent)).ToList();

                    doc.DeselectAll();

                    // The active tree temporarily holds just the entities to auto-step, because
                    // StepsBuilder.Build works on doc.ActiveTree.
                    doc.ActiveTree.Items.Clear();
                    foreach (XcEntity ent in entsToAuto)
                    {
                        doc.ActiveTree.Items.Add(ent);
                    }

                    // *** Automatically create steps ***
                    StepsBuilder.Build(doc, eOption);
                    _mainWindowViewModel.Refresh();

                    StepsBuilder.ApplySettings(doc.ActiveTree, doc, _mainWindowViewModel, eOption, false, selectedStep);

                    StepsBuilder.NameSteps(doc.ActiveTree, false, _mainWindowViewModel.Settings, doc, selectedStep, false, "");
                    StepsBuilder.ApplyOrdering(doc.ActiveTree, doc, _mainWindowViewModel);
                    StepsBuilder.NameSteps(doc.ActiveTree, false, null, doc, true, "");
                    {
                        // Captures the steps that Build and the naming passes just produced,
                        // before the active tree is rebuilt.
                        List<XcEntity> stepEntitiesDummy = new List<XcEntity>();
                        foreach (XcEntity item in doc.ActiveTree.Items)
                        {
                            stepEntitiesDummy.Add(item);
                        }

                        doc.ActiveTree.Items.Clear();

                        // The unselected old steps are restored first, then the new steps are
                        // appended to activeTree. When that is the same tree as doc.ActiveTree,
                        // the old steps come before the new ones.
                        foreach (XcEntity item in stepsToAutoTemp)
                        {
                            doc.ActiveTree.Items.Add(item);
                        }

                        foreach (XcEntity item in stepEntitiesDummy)
                        {
                            activeTree.Items.Add(item);
                        }
                        // The newly created steps are left selected so the user can see what was
                        // added.
                        doc.SelectEntities(stepEntitiesDummy);
                        _mainWindowViewModel.Refresh();
                    }
                }
            }
            // Reached after both branches, though not after any of the early returns.
            doc.ClearUndoHistory();
        }

        /// <summary>
        /// Parameterless entry point that always shows the existing-steps dialog or the
        /// confirmation instead of overriding them.
        /// </summary>
        public void AutoSteps()
        {
            AutoSteps(false);
        }

        public string[] AutoNameOptions
        {
            // A new array of eight labels is built on every read. The chosen label reaches
            // NameSteps only under unit testing, through SelectedAutoNameOption.
            get { return new string[] { "Start Numbering Relative to Selected Step", "Preserve Names of Unselected Steps", "Number All Steps by Global Level", "Number All Steps by Local Floor Level", "Number All Steps by Global Elevation", "Number All Steps by Local Elevation", "Relabel by Global Level and Structural Component", "Relabel by Global Level and Structural Component, Across All Local Floor Levels" }; }
        }

        /// <summary>
        /// dlg stays null unless a step is selected, in which case the dialog sets
        /// selectedOptionBool and the keep-names check box. Otherwise a yes/no confirmation is
        /// required and all steps are named.
        /// </summary>
        public void AutoNameSteps()
        {
            XcDoc doc = _mainWindowViewModel.ActiveDoc;
            OptionsDialogWindow dlg = null;
            if (doc == null || !doc.Trees.Any(c => c.Style == eTreeStyle.Steps))
            {
                _log.Info("Use Auto Steps Name requires that the 'Steps' tree type is active for this document.");
                _mainWindowViewModel.DisplayMessage("Use Auto Steps Name requires that the 'Steps' tree type is active for this document.");
                return;
            }

            bool selectedOptionBool = true;

            // 1. Determine which naming model
            if (doc.SelectedEntity != null && doc.SelectedEntity.IsStep)  // Ask which option if something is selected
            {
                dlg = new OptionsDialogWindow();
                dlg.Message = "An option is selected. Do you want to name the remaining steps relative to this one or disregard the selection?";

                OptionsDialogButton one = new OptionsDialogButton();
                OptionsDialogButton two = new OptionsDialogButton();
                one.OptionText = "Name the remaining steps relative to the selected step - A selection is present, so the remaining steps will continue from this numbering.";
                two.OptionText = "Name all steps without considering selection - The selection will be disregarded so all steps are enumerated from the global model.";
                one.UriString = "Icons/compass-b.png";
                two.UriString = "Icons/compass-arrow-b.png";

                dlg.Options.Add(one);
                dlg.Options.Add(two);
                // Index 0 of OptionChecks is read further down as the keep-existing-names flag.
                dlg.OptionChecks.Add(new OptionsDialogCheck("Select this option to re-order all steps in the sequence in which they were added.", false));

                dlg.Owner = Application.Current.MainWindow;
                var result = dlg.ShowDialog();
                if (result != true)
                    return;

                selectedOptionBool = dlg.OptionOneBool;
            }
            // OR If nothing is selected, confirm user wants to name all steps
            else if (_mainWindowViewModel.DisplayMessageYesNo("This will name all steps in the active document.") != MessageBoxResult.Yes)
                return;

            // 2. Ensure we are on the correct tree type
            if (doc.ActiveTree.Style != eTreeStyle.Steps)
            {
                // The tree switch happens only after the user has confirmed, so cancelling leaves
                // the active tree unchanged.
                doc.SetTree(eTreeStyle.Steps);
            }

            // 3. Run step naming
            if (selectedOptionBool)
            {
                // Without a dialog there is no check box, so existing names are never kept.
                if (dlg == null)
                    _keepExistingStepNames = false;
                else
                    _keepExistingStepNames = dlg.OptionChecks[0].IsChecked.Value;

                // Under unit testing, names are always kept and the bound auto-name option string
                // is passed. Interactive runs pass an empty string.
                if (_mainWindowViewModel.IsUnitTesting)
                {
                    _keepExistingStepNames = true;
                    StepsBuilder.NameSteps(doc.ActiveTree, false, _mainWindowViewModel.Settings, doc, _keepExistingStepNames, _mainWindowViewModel.TreeManager.SelectedAutoNameOption);
                }
                else
                {
                    StepsBuilder.NameSteps(doc.ActiveTree, false, _mainWindowViewModel.Settings, doc, _keepExistingStepNames, "");
                }
            }
            else
            {
                // Reached only when the dialog was shown, since selectedOptionBool can become
                // false only from OptionOneBool, so dlg is not null here. The true second argument
                // disregards the selection.
                _keepExistingStepNames = dlg.OptionChecks[0].IsChecked.Value;

                if (_mainWindowViewModel.IsUnitTesting)
                {
                    StepsBuilder.NameSteps(doc.ActiveTree, true, _mainWindowViewModel.Settings, doc, _keepExistingStepNames, _mainWindowViewModel.TreeManager.SelectedAutoNameOption);
                }
                else
                {
                    StepsBuilder.NameSteps(doc.ActiveTree, true, _mainWindowViewModel.Settings, doc, _keepExistingStepNames, "");
                }
            }            

            doc.ClearUndoHistory();
        }
        /// <summary>
        /// Non-step entities in the selection are ignored, so selecting one step and two members
        /// still counts as one and is refused. The command is executed, recorded for undo, and then
        /// the document's step items are updated.
        /// </summary>
        public void CombineSteps()
        {
            XcDoc doc = _mainWindowViewModel.ActiveDoc;
            if (doc == null)
                return;

            var selected = doc.GetSelectedEntities().Where(c => c.IsStep).ToList();
            if (selected.Count < 2)
            {
                _mainWindowViewModel.DisplayMessage("You must select two or more steps to combine");
                return;
            }

            if (_mainWindowViewModel.DisplayMessageYesNo("Are you sure you wish to combine the selected steps?") != MessageBoxResult.Yes)
                return;

            CombineStepsCommand cmd = new CombineStepsCommand(selected, doc);
            cmd.Execute();
            doc.InsertUndoCommand(cmd);

            doc.UpdateStepItems();
        }

        /// <summary>
        /// Hides or shows everything by delegating to the view manager.
        /// </summary>
        private void ShowAll()
        {
            _mainWindowViewModel.ViewManager.ShowAll();
        }

        private void HideAll()
        {
            _mainWindowViewModel.ViewManager.HideAll();
        }

        /// <summary>
        /// Expands each top-level item of the active tree and, through the recursive overload,
        /// every descendant below it. The recursion is as deep as the tree.
        /// </summary>
        private void ExpandAll()
        {
            if (_mainWindowViewModel.ActiveDoc != null)
            {
                foreach (XcEntity ent in _mainWindowViewModel.ActiveDoc.ActiveTree.Items)
                {
                    ent.IsExpanded = true;
                    ExpandAll(ent);
                }
            }
        }

        private void ExpandAll(XcEntity ent)
        {
            foreach (XcEntity child in ent.Children)
            {
                child.IsExpanded = true;
                ExpandAll(child);
            }
        }

        /// <summary>
        /// Mirror of ExpandAll: collapses each top-level item and all its descendants.
        /// </summary>
        public void CollapseAll()
        {
            if (_mainWindowViewModel.ActiveDoc != null)
            {
                foreach (XcEntity ent in _mainWindowViewModel.ActiveDoc.ActiveTree.Items)
                {
                    ent.IsExpanded = false;
                    CollapseAll(ent);
                }
            }
        }

        private void CollapseAll(XcEntity ent)
        {
            foreach (XcEntity child in ent.Children)
            {
                child.IsExpanded = false;
                CollapseAll(child);
            }
        }

        /// <summary>
        /// Clears transparency on each selected entity. The context menu is refreshed even when no
        /// document is open.
        /// </summary>
        private void PurgeTransparency()
        {
            XcDoc doc = _mainWindowViewModel.ActiveDoc;
            if (doc != null)
            {
                List<XcEntity> ents = doc.GetSelectedEntities();
                foreach (XcEntity ent in ents)
                {
                    ent.IsTransparent = false;
                }
            }
            _mainWindowViewModel.ViewManager.UpdateContextMenu();
        }

        /// <summary>
        /// Sets every selected entity transparent, then refreshes the context menu so its items
        /// match the new state.
        /// </summary>
        private void ApplyTransparency()
        {
            XcDoc doc = _mainWindowViewModel.ActiveDoc;
            if (doc != null)
            {
                List<XcEntity> ents = doc.GetSelectedEntities();
                foreach (XcEntity ent in ents)
                {
                    ent.IsTransparent = true;
                }
            }
            _mainWindowViewModel.ViewManager.UpdateContextMenu();
        }

        /// <summary>
        /// Hides each selected entity. Other entities keep their visibility.
        /// </summary>
        private void HideSelected()
        {
            XcDoc doc = _mainWindowViewModel.ActiveDoc;
            if (doc != null)
            {
                List<XcEntity> ents = doc.GetSelectedEntities();
                foreach (XcEntity ent in ents)
                {
                    ent.IsVisible = false;
                }
            }
            _mainWindowViewModel.ViewManager.UpdateContextMenu();
        }

        /// <summary>
        /// Shows each selected entity, then refreshes the context menu, as the other selection
        /// actions do.
        /// </summary>
        private void ShowSelected()
        {
            XcDoc doc = _mainWindowViewModel.ActiveDoc;
            if (doc != null)
            {
                List<XcEntity> ents = doc.GetSelectedEntities();
                foreach (XcEntity ent in ents)
                {
                    ent.IsVisible = true;
                }
            }
            _mainWindowViewModel.ViewManager.UpdateContextMenu();
        }

        /// <summary>
        /// Acts only on the single SelectedEntity. When several are selected, only that one is
        /// toggled.
        /// </summary>
        public void ToggleCriticalNote()
        {
            XcDoc doc = _mainWindowViewModel.ActiveDoc;
            if (doc != null)
            {
                XcEntity ent = doc.SelectedEntity;
                if (ent != null)
                {
                    ent.IsNoteCritical = !ent.IsNoteCritical;
                }
            }
        }

        private void IsolateSelection()
        {
            XcDoc doc = _mainWindowViewModel.ActiveDoc;
            if (doc == null)
                return;

            var selected = doc.GetSelectedEntities();

            IsolateSelection(selected);
        }

        /// <summary>
        /// An empty sequence shows a message and leaves visibility untouched. Otherwise everything
        /// is hidden first and only the given entities are made visible again. The sequence is
        /// enumerated twice.
        /// </summary>
        public void IsolateSelection(IEnumerable<XcEntity> ents)
        {
            if (_mainWindowViewModel.ActiveDoc == null)
                return;
            if (!ents.Any())
            {
                _mainWindowViewModel.DisplayMessage("Please select an object to Isolate first.");
                return;
            }

            HideAll();
            foreach (XcEntity ent in ents)
            {
                ent.IsVisible = true;
            }
        }

        /// <summary>
        /// Does nothing unless the Steps tree is active. The new step is inserted just after a
        /// selected top-level step, unless that step is last or not a top-level item, in which case
        /// the index-free constructor is used. For example, with five steps and the third selected,
        /// IndexOf gives 2 and the new step goes to index 3. With the fifth selected, i is 4, the
        /// test fails and no index is passed.
        /// </summary>
        public void NewStep()
        {
            XcDoc doc = _mainWindowViewModel.ActiveDoc;
            if (doc == null || doc.ActiveTree.Style != eTreeStyle.Steps)
                return;

            XcCommand cmd;
            if (doc.SelectedEntity != null && doc.SelectedEntity.IsStep)
            {
                int i = doc.ActiveTree.Items.IndexOf(doc.SelectedEntity);
                if (i >= 0 && i < doc.ActiveTree.Items.Count - 1)
                {
                    cmd = new NewStepCommand(i + 1, doc);
                }
                else
                {
                    cmd = new NewStepCommand(doc);
                }
            }
            else
            {
                cmd = new NewStepCommand(doc);
            }
            cmd.Execute();
            doc.InsertUndoCommand(cmd);
        }

        /// <summary>
        /// The first selected step becomes the target and the remaining selections are its members.
        /// With no step selected, the index-free command overload is used.
        /// </summary>
        public void AddToStep()
        {
            XcDoc doc = _mainWindowViewModel.ActiveDoc;
            if (doc == null || doc.ActiveTree.Style != eTreeStyle.Steps)
                return;

            var selected = doc.GetSelectedEntities();
            var active = selected.FirstOrDefault(c => c.IsStep);

            XcCommand cmd;
            if (active != null)
            {
                selected.Remove(active);

                foreach (var item in selected)
                {
                    // If any remaining selection is already a child of the target step, the method
                    // returns silently and nothing is added.
                    if (item.Parent != null && item.Parent == active)
                        return; // Just return if you try to add a parent to the same name (such as a PA member to pa content)
                }
            }

            if (selected.Count < 1)
            {
                _mainWindowViewModel.DisplayMessage("No unstepped items are selected so there is nothing to add to the selected step.");
                return;
            }

            if (active == null)
            {
                cmd = new AddToStepCommand(selected, doc);
            }
            else
            {
                cmd = new AddToStepCommand(selected, doc, active);
            }

            // The selection is cleared before the command runs, while selected still holds the
            // entities to add.
            doc.DeselectAll();

            cmd.Execute();
            doc.InsertUndoCommand(cmd);
        }
        /// <summary>
        /// Stores the label without checking it against AutoNameOptions, and raises the change
        /// notification for bindings.
        /// </summary>
        public string SelectedAutoNameOption
        {
            get
            {
                return _selectedAutoNameOption;
            }
            set
            {
                _selectedAutoNameOption = value;
                this.FirePropertyChanged("SelectedAutoNameOption");
            }
        }

        public string[] AutoStepsOptions
        {
            // The enum member names are offered as labels, so AutoSteps can parse the chosen one
            // back with Enum.TryParse.
            get { return Enum.GetNames(typeof(eAutoStepsOption)); }
        }

        /// <summary>
        /// Bound selection from AutoStepsOptions, read by AutoSteps when it parses eOption.
        /// </summary>
        public string SelectedAutoStepsOption
        {
            get
            {
                return _selectedAutoStepsOption;
            }
            set
            {
                _selectedAutoStepsOption = value;
                this.FirePropertyChanged("SelectedAutoStepsOption");
            }
        }


        #endregion Properties
    }
}
