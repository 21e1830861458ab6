/*
 * Keeps an ordered list of numbered revision entries for the active document and shows it in a
 * revisions window bound to this tool. Its commands add an entry, delete the newest entry, or
 * rebuild a "Revision Log" branch at the top of the active tree. Closing the tool serializes the
 * list into the document's "RevisionData" custom data.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using DravoVia.Core;

namespace DravoVia
{
    public class RevisionManagmentTool : ToolBase
    {
        /// <summary>
        /// The tool's key in MainWindowViewModel.Tools (the tools are keyed by their type's name).
        /// </summary>
        public const string NAME = nameof(RevisionManagmentTool);

        public ObservableCollection<XcRevisionEntry> RevisionEntries { get { return _revisionEntries; } }
        private ObservableCollection<XcRevisionEntry> _revisionEntries = new ObservableCollection<XcRevisionEntry>();

        public Command AddRevisionCommand
        {
            get { return addRevisionCommand; }
            set { addRevisionCommand = value; }
        }
        private Command addRevisionCommand;

        public Command AddStepCommand
        {
            get { return addStepCommand; }
            set { addStepCommand = value; }
        }
        private Command addStepCommand;

        public Command DeleteCommand
        {
            get { return deleteCommand; }
            set { deleteCommand = value; }
        }
        private Command deleteCommand;



        /// <summary>
        /// Registered as a Pro tool for zone explorer documents using the Archetype tree; the
        /// constructor only wires the three commands to their handlers.
        /// </summary>
        public RevisionManagmentTool(MainWindowViewModel mainVM)
            : base(mainVM, eLicenseTypes.Pro, eDocType.DrawingZoneExplorer, eTreeStyle.Archetype, "Create Revision Managment Steps in Zone Explorer.", eCommandLocation.CyteRel, eCyteRelRequirements.None)
        {
            AddRevisionCommand = Command.CreateNew(AddRevision, "ADD");
            AddStepCommand = Command.CreateNew(AddStep, "ADD");
            DeleteCommand = Command.CreateNew(DeleteStep, "Delete");
        }
        protected override void OnStart()
        {
            Window = new RevisionsWindow(this, _mainVM.Settings.ReleaseSettings);
            Window.DataContext = this;
        }
        protected override void OnClose()
        {
            StringBuilder data = new StringBuilder();
            foreach (XcRevisionEntry entry in RevisionEntries)
            {
                data.Append(entry.ToString() + "/*/*/");
            }

            _mainVM.ActiveDoc.CustomData["RevisionData"] = data.ToString();
        }
        /// <summary>
        /// A new entry takes the highest existing number plus one, so entries 1, 2 and 5 give 6,
        /// and the first entry gets 1. A parameter that is not a string falls back to the title
        /// "Update". Each addition marks the document modified.
        /// </summary>
        public void AddRevision(object parameter)
        {
            var newTitle = parameter as string ?? "Update";
            if(RevisionEntries.Count == 0)
            {
                RevisionEntries.Add(new XcRevisionEntry() 
                { RevisionNumber = 1, Description = newTitle });
                _mainVM.ActiveDoc.IsModified = true;
                return;
            }
            RevisionEntries.Add(new XcRevisionEntry() { RevisionNumber = RevisionEntries.Max(a => a.RevisionNumber) + 1, Description = newTitle });
            _mainVM.ActiveDoc.IsModified = true;

        }

        /// <summary>
        /// Replaces the earlier log: the first top-level item carrying "RevisionStep" is removed. A
        /// new branch with one read-only child per entry, named number-description, is then
        /// inserted at the top.
        /// </summary>
        private void AddStep()
        {
            var doc = _mainVM.ActiveDoc;
            foreach (var item in _mainVM.ActiveDoc.ActiveTree.Items)
            {
                if(item.CustomData.ContainsKey("RevisionStep"))
                {
                    _mainVM.ActiveDoc.ActiveTree.Items.Remove(item);
                    // Leaving the loop right after the removal avoids enumerating the collection
                    // after it changed; only the first log item is removed.
                    break;
                }
            }
            XcEntity StepList = new XcEntity(doc);
            StepList.ImgSource = "Icons/Feature_Rev_CL.tiff";
            StepList.TreeName = "Revision Log";
            StepList.CustomData["RevisionStep"] = "LOG";
            StepList.IsTreeNameReadOnly = false;

            foreach (XcRevisionEntry entry in RevisionEntries)
            {
                var revEntry = new XcEntity(doc);
                revEntry.ImgSource = "Icons/revision_steps.png";
                revEntry.TreeName = entry.RevisionNumber.ToString() + "-" + entry.Description.ToString();
                revEntry.IsTreeNameReadOnly = true;
                StepList.AddMoveChild(revEntry);
            }
            doc.ActiveTree.Items.Insert(0, StepList);
        }

        /// <summary>
        /// Removes only the newest entry, and only when it reports CanBeDeleted, so earlier entries
        /// stay; an empty list does nothing.
        /// </summary>
        public void DeleteStep()
        {
            if (RevisionEntries.Count > 0 && RevisionEntries.Last().CanBeDeleted)
            {
                RevisionEntries.Remove(RevisionEntries.Last());
                _mainVM.ActiveDoc.IsModified = true;
            }

        }
    }
}
