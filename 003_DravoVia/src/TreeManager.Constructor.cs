/*
 * TreeManager's constructor ties it to the main window view model, listens for that model's
 * property changes, and builds a command for each tree, step, clipboard, import/export and
 * piece-text action. It then prepares the option controls and default selections, starts watching
 * the step list, and loads the checked piece texts from user settings. The constructor runs its
 * steps in a fixed order: the option defaults are set only after SetupOptions has run.
 * CloseTogglePieceWindow closes the piece-text window if one is open and clears the stored
 * reference.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using NLog;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.Graphics;
using DravoVia.UI;
using DravoVia.Settings;

namespace DravoVia
{
    public partial class TreeManager : ViewModelBase
    {
        /// <summary>
        /// GetCurrentClassLogger names the logger after the declaring class, so log output from
        /// every part of TreeManager shares one logger name.
        /// </summary>
        private Logger _log = LogManager.GetCurrentClassLogger();
        private string _searchTerm = string.Empty;
        /// <summary>
        /// The selected search option is kept as a string, and its starting value is the text of
        /// the Name enum member, not the enum value itself.
        /// </summary>
        private string _selectedSearchOption = eSearchOption.Name.ToString();
        private string _selectedSubOption = string.Empty;
        /// <summary>
        /// These collections are ObservableCollection so bound views are notified of adds and
        /// removes without a manual refresh.
        /// </summary>
        private ObservableCollection<XcEntity> _treeItems = new ObservableCollection<XcEntity>();
        private ObservableCollection<XcSearchResultItem> _searchResults = new ObservableCollection<XcSearchResultItem>();
        private ObservableCollection<Control> _searchOptionControls = new ObservableCollection<Control>();
        private ObservableCollection<XcPieceText> _pieceTexts = new ObservableCollection<XcPieceText>();
        private ObservableCollection<Control> _autoNameOptionControls = new ObservableCollection<Control>();
        private ObservableCollection<Control> _autoStepsOptionControls = new ObservableCollection<Control>();
        private ObservableCollection<XcEntity> _stepItems = new ObservableCollection<XcEntity>();


        #region [Properties]




        #endregion


        #region [Constructors]


        /// <summary>
        /// mainVM must not be null, because its PropertyChanged event and its Settings.UserSettings
        /// are used here without a check.
        /// </summary>
        public TreeManager(MainWindowViewModel mainVM)
        {
            _mainWindowViewModel = mainVM;
            // Through this handler, the main window view model holds a reference to this
            // TreeManager for as long as the subscription stays in place.
            _mainWindowViewModel.PropertyChanged += OnMainWindowPropertyChanged;

            // Commands built with the long argument list pass an eCommandLocation, an
            // eLicenseTypes value and two eKeyModifiers. Commands built with the short form, such
            // as HideAllCommand, pass only the handler and one empty string.
            ShowAllCommand = Command.CreateNew(this.ShowAll, "", "", "", "", eCommandLocation.ScenePopup, eLicenseTypes.Default, eKeyModifiers.None, eKeyModifiers.None);
            HideAllCommand = Command.CreateNew(this.HideAll, "");
            IsolateSelectionCommand = Command.CreateNew(this.IsolateSelection, "", "", "", "", eCommandLocation.ScenePopup, eLicenseTypes.Default, eKeyModifiers.None, eKeyModifiers.None);
            ExpandAllCommand = Command.CreateNew(this.ExpandAll, "");
            CollapseAllCommand = Command.CreateNew(this.CollapseAll, "");
            SetOpaqueCommand = Command.CreateNew(this.PurgeTransparency, "");
            SetTransparentCommand = Command.CreateNew(this.ApplyTransparency, "");
            ShowSelectedCommand = Command.CreateNew(this.ShowSelected, "");
            HideSelectedCommand = Command.CreateNew(this.HideSelected, "");
            SearchCommand = Command.CreateNew(this.Search, "");
            // This call adds eKeyModifiers.Control and an extra trailing string argument, the same
            // pattern used for the toggle, copy and paste commands below.
            SearchResultsCommand = Command.CreateNew(this.SearchResults, "", "", "", "", eCommandLocation.ScenePopup, eLicenseTypes.Default, eKeyModifiers.Control, eKeyModifiers.None, "");


            // The step-editing commands in this group all pass DeviceContextMenu and the
            // Simulation license type.
            NewStepCommand = Command.CreateNew(this.NewStep, "", "", "", "", eCommandLocation.DeviceContextMenu, eLicenseTypes.Simulation, eKeyModifiers.None, eKeyModifiers.None);
            AddToStepCommand = Command.CreateNew(this.AddToStep, "", "", "", "", eCommandLocation.DeviceContextMenu, eLicenseTypes.Simulation, eKeyModifiers.None, eKeyModifiers.None);
            ToggleCriticalNoteCommand = Command.CreateNew(this.ToggleCriticalNote, "", "", "", "", eCommandLocation.DeviceContextMenu, eLicenseTypes.Simulation, eKeyModifiers.Alt, eKeyModifiers.None, "");
            AutoStepsCommand = Command.CreateNew(this.AutoSteps, "", "", "", "", eCommandLocation.DeviceContextMenu, eLicenseTypes.Simulation, eKeyModifiers.None, eKeyModifiers.None);
            AutoNameStepsCommand = Command.CreateNew(this.AutoNameSteps, "", "", "", "", eCommandLocation.DeviceContextMenu, eLicenseTypes.Simulation, eKeyModifiers.None, eKeyModifiers.None);
            CombineStepsCommand = Command.CreateNew(this.CombineSteps, "", "", "", "", eCommandLocation.DeviceContextMenu, eLicenseTypes.Simulation, eKeyModifiers.None, eKeyModifiers.None);
            MoveStepItemUpCommand = Command.CreateNew(this.MoveStepItemUp, "", "", "", "", eCommandLocation.DeviceContextMenu, eLicenseTypes.Simulation, eKeyModifiers.None, eKeyModifiers.None);
            MoveStepItemDownCommand = Command.CreateNew(this.MoveStepItemDown, "", "", "", "", eCommandLocation.DeviceContextMenu, eLicenseTypes.Simulation, eKeyModifiers.None, eKeyModifiers.None);

            CopyCommand = Command.CreateNew(this.Copy, "", "", "", "", eCommandLocation.DeviceContextMenu, eLicenseTypes.Simulation, eKeyModifiers.Control, eKeyModifiers.None, "");
            PasteCommand = Command.CreateNew(this.Paste, "", "", "", "", eCommandLocation.DeviceContextMenu, eLicenseTypes.Simulation, eKeyModifiers.Control, eKeyModifiers.None, "");


            PreviousStepCommand = Command.CreateNew(this.PreviousStep, "", "", "", "", eCommandLocation.TimelineContextMenu, eLicenseTypes.Default, eKeyModifiers.None, eKeyModifiers.None);
            NextStepCommand = Command.CreateNew(this.NextStep, "", "", "", "", eCommandLocation.TimelineContextMenu, eLicenseTypes.Default, eKeyModifiers.None, eKeyModifiers.None);
            PreviousStepItemCommand = Command.CreateNew(this.PreviousStepItem, "", "", "", "", eCommandLocation.ScenePopup, eLicenseTypes.Default, eKeyModifiers.None, eKeyModifiers.None);
            NextStepItemCommand = Command.CreateNew(this.NextStepItem, "", "", "", "", eCommandLocation.ScenePopup, eLicenseTypes.Default, eKeyModifiers.None, eKeyModifiers.None);
            

            ImageImportCommand = Command.CreateNew(this.ImportImage, "", "", "", "", eCommandLocation.FileMenu, eLicenseTypes.Default);
            ImportObjCommand = Command.CreateNew(this.ImportObj, "", "", "", "", eCommandLocation.FileMenu, eLicenseTypes.Default);
            ExportObjCommand = Command.CreateNew(this.ExportObj, "");
            CloneDataCommand = Command.CreateNew(this.CloneData, "", "", "", "", eCommandLocation.DeviceContextMenu, eLicenseTypes.Simulation, eKeyModifiers.None, eKeyModifiers.None);
            // Delete is the only command here that passes a non-empty string, "Delete", as its
            // fourth argument, and it is also the only one using the LaserProfilingV2 license
            // type.
            DeleteCommand = Command.CreateNew(this.Delete, "", "", "Delete", "", eCommandLocation.ScenePopup, eLicenseTypes.LaserProfilingV2, eKeyModifiers.None, eKeyModifiers.None);
            ShowPieceTextWindow = Command.CreateNew(this.TogglePieceTextWindow, "");
            
            SetupOptions();

            SelectedAutoNameOption = "Name";
            // First throws InvalidOperationException if AutoStepsOptions has no items at this
            // point, which would make the whole constructor fail, so this line depends on the
            // steps above.
            SelectedAutoStepsOption = AutoStepsOptions.First();

            // The handler is attached only here, so no change made to _stepItems earlier in this
            // constructor reaches OnStepItemsCollectionChanged.
            _stepItems.CollectionChanged += OnStepItemsCollectionChanged;
            // This reads the checked piece texts from user settings through the main view model,
            // so Settings and UserSettings must already be populated when TreeManager is created.
            ReadCustomPieceText(_mainWindowViewModel.Settings.UserSettings.CheckedPieceTexts);
        }


        #endregion


        #region [Interface Callbacks]


        /// <summary>
        /// Closing the window and then setting the field to null means that calling this when no
        /// window is open, or calling it twice, does nothing. It also ensures the field never
        /// points at a closed window.
        /// </summary>
        public void CloseTogglePieceWindow()
        {
            if (_pieceTextWindow != null) 
            {
                _pieceTextWindow.Close();
                _pieceTextWindow = null;
            }
        }

        #endregion
    }
}
