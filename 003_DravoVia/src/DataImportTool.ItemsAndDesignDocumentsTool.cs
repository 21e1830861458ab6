/*
 * Lists the design-document links stored on the active document's selected entity and opens a
 * chosen one through the shell; three small holder classes pair entities with a distance and
 * names. OnStart runs only when the active document passes IsStructureWorksDoc; otherwise it shows
 * a message and deactivates the tool. It then replaces any open window, reads the selected entity
 * into DesignDocuments through UpdateEntity, and shows a window bound to this tool. A change of
 * the active document re-reads the entity while the tool is active, and OnClose empties the list
 * and closes the window.
 */
using Fluent;
using NLog;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DravoVia.Core;
using DravoVia.IFC;

namespace DravoVia
{
    /// <summary>
    /// EntityName reads Entity.TreeName, so Entity must be set before EntityName is read or bound.
    /// </summary>
    public class DataImportLoadListReassociationItem
    {
        private XcEntity _entity;
        private float _distance;
        private string _crane;
        private string _zone;

        public string EntityName => Entity.TreeName;

        public XcEntity Entity { get => _entity; set => _entity = value; }
        public float Distance { get => _distance; set => _distance = value; }

        public string Crane { get => _crane; set => _crane = value; }

        public string Zone { get => _zone; set => _zone = value; }


    }

    public class DataImportLevelsReassociationItem
    {
        private XcEntity _entity;
        private float _distance;
        private string _level;

        public string EntityName => Entity.TreeName;

        public XcEntity Entity { get => _entity; set => _entity = value; }
        public float Distance { get => _distance; set => _distance = value; }

        public string Level { get => _level; set => _level = value; }

    }

    /// <summary>
    /// Pairs an imported entity with a current one and a distance; both name properties need their
    /// entity set before they are read.
    /// </summary>
    public class DataImportResultItem
    {
        private XcEntity _importedEntity;
        private XcEntity _currentEntity;
        private float _distance;

        public string ImportedEntityName => ImportedEntity.TreeName;
        public string CurrentEntityName => CurrentEntity.TreeName;

        public XcEntity ImportedEntity { get => _importedEntity; set => _importedEntity = value; }
        public XcEntity CurrentEntity { get => _currentEntity; set => _currentEntity = value; }
        public float Distance { get => _distance; set => _distance = value; }
    }

    public class DesignDocumentsTool : ToolBase
    {
        private Logger _log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// A value of -1 means no row is selected, and OpenDocument then does nothing.
        /// </summary>
        int _selectedTableIndex = -1;
        public int SelectedTableIndex { get => _selectedTableIndex; set { _selectedTableIndex = value; FirePropertyChanged(nameof(SelectedTableIndex)); } }
        private XcEntity _targetEntity;
        private Command _openDocumentCommand;
        /// <summary>
        /// Gives an empty string while no entity is targeted, so the heading shows nothing.
        /// </summary>
        public string TableSummary
        {
            get
            {
                if (_targetEntity == null)
                    return "";


                return "Design documents for " + _targetEntity.MarkNumber;
            }
        }

        /// <summary>
        /// UpdateEntity refills this from the entity's properties; each entry is a link or path
        /// that OpenDocument passes to the shell.
        /// </summary>
        ObservableCollection<string> _designDocuments = new ObservableCollection<string>();
        public ObservableCollection<string> DesignDocuments { get => _designDocuments; set => _designDocuments = value; }
        public Command OpenDocumentCommand { get => _openDocumentCommand; set => _openDocumentCommand = value; }
        public DesignDocumentsTool(MainWindowViewModel mainVM) : base(mainVM,
                                                eLicenseTypes.Office,
                                                eDocType.Tekla,
                                                eTreeStyle.NamePrefix8 | eTreeStyle.Containers,
                                                "Analysis Reports",
                                                eCommandLocation.Home,
                                                eCyteRelRequirements.Receiving)
        {
            _mainVM = mainVM;
            OpenDocumentCommand = Command.CreateNew(OpenDocument, "Open this design document outside of XceleRAYtor");
        }

        private void OpenDocument()
        {
            // Any index of -1 or lower counts as no selection.
            if (_selectedTableIndex <= -1)
                return;

            var link = DesignDocuments[_selectedTableIndex];
            var proc = new System.Diagnostics.Process();
            // UseShellExecute lets the operating system open the path or URL with its associated
            // application instead of running it as a program.
            proc.StartInfo = new System.Diagnostics.ProcessStartInfo(link) { UseShellExecute = true };
            proc.Start();
        }

        DesignDocumentsWindow _dw;

        protected override void OnStart()
        {
            var doc = _mainVM.ActiveDoc;
            if (doc == null || doc.IsStructureWorksDoc() == false)
            {
                _mainVM.DisplayMessage("No Tekla Structures document open");
                IsActive = false;
                return;
            }

            // A window left from an earlier start is closed first, so only one stays open.
            if (_dw != null)
            {
                _dw.Close();
                _dw = null;
            }
            // The entity and list are read before the window is built, so it shows filled data
            // from the start.
            UpdateEntity();
            _dw = new DesignDocumentsWindow(this);
            // Owning the window to the main window keeps it above the main window.
            _dw.Owner = System.Windows.Application.Current.MainWindow;

            _dw.Show();
        }


        protected override void OnClose()
        {
            // Clearing the list and entity makes the next start begin empty; _dw keeps its
            // reference until OnStart replaces it.
            DesignDocuments.Clear();
            _targetEntity = null;
            if (_dw != null)
            {
                _dw.Close();
            }
        }

        protected override void OnActiveDocPropertyChanged(string propertyName)
        {
            // Reacts only while the tool is active and only to a change of ActiveDoc.
            if (IsActive && propertyName == nameof(_mainVM.ActiveDoc))
            {
                UpdateEntity();
            }
        }

        private void UpdateEntity()
        {
            // May be null, which leaves TableSummary empty.
            _targetEntity = _mainVM.ActiveDoc.SelectedEntity;
            FirePropertyChanged(nameof(TableSummary));

            // With no selected entity the list keeps its previous entries.
            if (_targetEntity != null)
            {
                DesignDocuments.Clear();
                // Each property whose name contains "DesignDoc" (for example "DesignDoc1" and
                // "DesignDoc2") adds its value, in the order the properties are enumerated.
                foreach (var prop in _targetEntity.Properties.Where(a => a.Name.Contains("DesignDoc")))
                {
                    DesignDocuments.Add(prop.Value);
                }

                FirePropertyChanged(nameof(DesignDocuments));
            }

        }
    }
}
