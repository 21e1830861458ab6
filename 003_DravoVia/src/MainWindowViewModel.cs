using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

using DravoVia.UI;
using DravoVia.Core;
using DravoVia.API;
using DravoVia.Geometry;
using DravoVia.Settings;

namespace DravoVia
{
    public partial class MainWindowViewModel : ViewModelBase
    {
        //Static Data

        private static MainWindowViewModel Instance_;

        private Dispatcher UIDispatcher_;
        private string OpenFileHeader_;
        private IXcGraphics Graphics_;
        private XcDoc ActiveDoc_;
        private XceleRAYtorClient Client_;
        private FrameworkElement GraphicsControl_;
        private IDialogService DialogService_;
        private double Progress_;
        private bool ProgressIsIndeterminate_;
        private LicensingViewModel LicenseManager_;
        private int SelectedRibbonTabIndex_;
        private int PreviousRibbonTabIndex_;
        private int Counter_;
        private bool Flag_;
        private bool Flag2_;
        private bool IsRibbonEnabled_ = true;
        private bool ShowModelTree_;
        private bool UseKeyBindings_ = true;
        private bool IsViewWindowPinned_;
        private Visibility PtConnectingVisibility_;
        private Visibility NewTicketMessageVisibility_;
        private string InfoMessage_;
        private ObservableCollection<Control> DimensionMenuItems_;
        private ObservableFlag _unitTestingFlag;
        private XcLayer _scaleLayer;
        private XcLayer _axesLayer;
        private XcLayer _hudTextLayer;
        private CriticalBracesWindow CriticalBracesWindow_;
        private XcSettings Settings_;
        private readonly ViewManager ViewManager_;
        private readonly TreeManager TreeManager_;
        private readonly CyteRelManager CyteRelManager_;
        private readonly BracingManager BracingManager_;
        private readonly ThemeColorManager ThemeColorManager_;
        private readonly DimensionManager DimensionManager_;
        private readonly TestManager TestManager_;
        private readonly SurfaceInfoManager SurfaceInfoManager_;
        private readonly ReferencedDocsManager ReferencedDocsManager_;
        private readonly LaserManager LaserManager_;
        private readonly ProjectionManager ProjectionManager_;
        private readonly MarkNumbersManager MarkNumbersManager_;
        private readonly SchedulingManager SchedulingManager_;
        private readonly PrintManager PrintManager_;
        private readonly GridManager GridManager_;
        private readonly CollaborationManager CollaborationManager_;
        private readonly ProgramSearchManager ProgramSearchManager_;
        private readonly BlockoutManager BlockoutManager_;
        private readonly MarkupManager MarkupManager_;
        private readonly ErectionManager ErectionManager_;
        private readonly FencingManager FencingManager_;
        private readonly FallProtectionManager FallProtectionManager_;
        private readonly DocumentPasswordManager DocumentPasswordManager_;
        private readonly QCManager QCManager_;
        private readonly ConnectionManager ConnectionManager_;
        private readonly ViewsManager ViewsManager_;
        private readonly AnnotationManager AnnotationManager_;
        private readonly StateManager StateManager_;
        private readonly BOMManager BOMManager_;
        private readonly NotificationManager NotificationManager_;
        private readonly Dictionary<string, ToolBase> Tools_;
        private OptionsBar OptionsBarDefault_;
        private OptionsBar OptionsBarActive_;
        private ulong Counter64_;

        public string OpenFileHeader
        {
            get { return OpenFileHeader_; }
            set { OpenFileHeader_ = value; FirePropertyChanged(ale.jnh("52571", 58208)); Refresh(); }
        }

        /// <summary>
        /// allows the view to notify the settings model when the user changes their settings.
        /// </summary>
        public event EventHandler SettingsChanged;

        public ViewManager ViewManager => ViewManager_;

        public TreeManager TreeManager => TreeManager_;

        public CyteRelManager CyteRelManager => CyteRelManager_;

        public BracingManager BracingManager => BracingManager_;

        public ThemeColorManager ThemeColorManager => ThemeColorManager_;

        public DimensionManager DimensionManager => DimensionManager_;

        public TestManager TestManager => TestManager_;
        public SurfaceInfoManager SurfaceInfoManager => SurfaceInfoManager_;
        public ReferencedDocsManager ReferencedDocsManager => ReferencedDocsManager_;
        public LaserManager LaserManager => LaserManager_;
        public ProjectionManager ProjectionManager => ProjectionManager_;
        public MarkNumbersManager MarkNumbersManager => MarkNumbersManager_;
        public SchedulingManager SchedulingManager => SchedulingManager_;
        public PrintManager PrintManager => PrintManager_;
        public GridManager GridManager => GridManager_;
        public CollaborationManager CollaborationManager => CollaborationManager_;
        public ProgramSearchManager ProgramSearchManager => ProgramSearchManager_;
        public BlockoutManager BlockoutManager => BlockoutManager_;
        public MarkupManager MarkupManager => MarkupManager_;
        public ErectionManager ErectionManager => ErectionManager_;
        public FencingManager FencingManager => FencingManager_;
        public FallProtectionManager FallProtectionManager => FallProtectionManager_;
        public DocumentPasswordManager DocumentPasswordManager => DocumentPasswordManager_;
        public QCManager QCManager => QCManager_;
        public ConnectionManager ConnectionManager => ConnectionManager_;
        public ViewsManager ViewsManager => ViewsManager_;

        public AnnotationManager AnnotationManager => AnnotationManager_;
        public StateManager StateManager => StateManager_;
        public BOMManager BOMManager => BOMManager_;
        public NotificationManager NotificationManager => NotificationManager_;
        public Dictionary<string, ToolBase> Tools => Tools_;
        internal LicensingViewModel LicenseManager => LicenseManager_;


        public Command HelpCommand { get; set; }
        public Command ReleaseNotesCommand { get; set; }
        public Command AboutCommand { get; set; }
        public Command CheckUpdatesCommand { get; set; }
        public Command OpenIfcCommand { get; set; }
        public Command OpenMostRecentFileCommand { get; set; }
        public Command CloseIfcCommand { get; set; }
        public Command ModelInfoCommand { get; set; }
        public Command DocumentPropertiesCommand { get; set; }
        public Command SettingsCommand { get; set; }
        public Command OpenLicenseWindowCommand { get; set; }
        public Command SaveDataCommand { get; set; }
        public Command SaveAsCommand { get; set; }
        public Command WatermarkCommand { get; set; }
        public Command UndoCommand { get; set; }
        public Command UndoToIndexCommand { get; set; }
        public Command RoundingCommand { get; set; }
        public Command HoloRAYtorExportCommand { get; set; }
        public Command ShowModelTreeCommand { get; set; }
        public Command ShowMarkupsCommand { get; set; }
        public Command ShowQCPaneCommand { get; set; }

        public Command ResetWindowsCommand { get; set; }

        /// <summary>
        /// reference to the only editor instance
        /// </summary>
        public static MainWindowViewModel Instance => Instance_;

        public Dispatcher UIDispatcher => UIDispatcher_;

        /// <summary>
        /// graphics engine that manages all scene
        /// </summary>
        public IXcGraphics Graphics => Graphics_;

        /// <summary>
        /// active document
        /// </summary>
        public XcDoc ActiveDoc
        {
            get => ActiveDoc_;
            set
            {
                if (ActiveDoc_ != value)
                {
                    if (ActiveDoc_ != null)
                        CloseActiveDoc();

                    ActiveDoc_ = value;
                    UpdateActiveDoc();
                }
            }
        }

        /// <summary>
        /// main user interface control for the graphics
        /// </summary>
        public FrameworkElement GraphicsControl => GraphicsControl_;

        /// <summary>
        /// scene in use
        /// </summary>
        public XcScene Scene => Graphics_.ActiveScene;

        public double Progress
        {
            get { return Progress_; }
            set
            {
                if (Progress_ != value)
                {
                    Progress_ = value;
                    FirePropertyChanged(ale.jnh("", 60110));
                }
            }
        }

        public Visibility ProgressVisibility
        {
            get { return _busyIndicatorVisibility; }
            set
            {
                if (_busyIndicatorVisibility != value)
                {
                    _busyIndicatorVisibility = value;
                    FirePropertyChanged(ale.jnh("", 57937));
                }
            }
        }

        public bool ProgressIsIndeterminate
        {
            get { return ProgressIsIndeterminate_; }
            set
            {
                if (ProgressIsIndeterminate_ != value)
                {
                    ProgressIsIndeterminate_ = value;
                    FirePropertyChanged(ale.jnh("", 62378));
                }
            }
        }

        public Visibility PtConnectingVisibility
        {
            get { return PtConnectingVisibility_; }
            set
            {
                PtConnectingVisibility_ = value;
                FirePropertyChanged(ale.jnh("", 61334));
            }
        }

        public Visibility NewTicketMessageVisibility
        {
            get { return NewTicketMessageVisibility_; }
            set
            {
                if (NewTicketMessageVisibility_ != value)
                {
                    NewTicketMessageVisibility_ = value;
                    FirePropertyChanged(ale.jnh("", 63112));
                }
            }
        }

        public string StatusMessage
        {
            get
            {
                return _statusText;

            }
        }

        public string InfoMessage
        {
            get { return InfoMessage_; }
        }

        /// <summary>
        /// bound to themeColor
        /// </summary>
        public SolidColorBrush ThemeColor
        {
            get { return _themeColorBrush; }
            set { _themeColorBrush = value; FirePropertyChanged(ale.jnh("", 62452)); }
        }

        /// <summary>
        /// window title
        /// </summary>
        public string WindowTitle
        {
            get
            {
                return _documentTitle;
            }
            set
            {
                if (_documentTitle != value)
                {
                    _documentTitle = value;
                    FirePropertyChanged(ale.jnh("", 58429));
                }
            }
        }

        public Visibility IsDebugVisibility
        {
            get { return Visibility.Collapsed; }
        }

        public bool IsDebug
        {
            get { return false; }
        }

        #region test menu and right panes (IsTestMenuVisible, ShowRightPane, ShowMarkups, ShowQCPane)

        /// <summary>
        /// code get: returns show test menu property
        /// code set: flips show test menu property, saves settings. Plays a sound when the menu is shown.
        /// </summary>
        public Visibility IsTestMenuVisible
        {
            get
            {
                if (Settings_.UserSettings.IsTestMenuVisible)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
            set
            {

                if (Settings_.UserSettings.IsTestMenuVisible)
                {
                    Settings_.UserSettings.IsTestMenuVisible = false;
                }
                else
                {
                    Settings_.UserSettings.IsTestMenuVisible = true;
                }
                Settings.Save();
                FirePropertyChanged(ale.jnh("", 58102));
                if (Settings_.UserSettings.IsTestMenuVisible)
                {
                    System.IO.Stream str_ = System.Windows.Application.GetResourceStream(new System.Uri(ale.jnh("", 58184))).Stream;
                    System.Media.SoundPlayer sndPlr = new System.Media.SoundPlayer(str_);
                    sndPlr.Play();
                    str_.Dispose();
                }
                DisplayMessage(ale.jnh("", 59115) + IsTestMenuVisible + ale.jnh("", 61956));
            }
        }

        /// <summary>
        /// code get: returns true if either ShowMarkups or ShowQCPane is true.
        /// right pane is the same as markups pane and QC pane. right panes are mutually exclusive so can never both be true.
        /// </summary>
        public bool ShowRightPane
        {
            get
            {
                return ShowMarkups || ShowQCPane;
            }
        }

        /// <summary>
        /// code get: returns ShowMarkups property in Settings
        /// code set: sets ShowMarkups - changes this value to false if no license is active.
        /// sets ShowQCPane to false if ShowMarkups is true.
        /// if ShowRightPane is false it sets Right Pane Width to 0.
        /// if the stored right pane width is less than 20 it sets right pane width to 250.
        /// </summary>
        public bool ShowMarkups
        {
            get
            {
                return Settings.UserSettings.ShowMarkups;
            }
            set
            {
                Settings.UserSettings.ShowMarkups = (LicenseManager_.HasActiveLicense() ? value : false);
                FirePropertyChanged(ale.jnh("", 60971));
                FirePropertyChanged(ale.jnh("", 63733));

                if (Settings.UserSettings.ShowMarkups)
                {
                    Settings.UserSettings.ShowQCPane = false;
                    FirePropertyChanged(ale.jnh("", 62303));
                    if (Settings.UserSettings.RightPaneWidth < 20f)
                        RightPaneWidth = new GridLength(250.0);
                    else
                        RightPaneWidth = new GridLength(Settings.UserSettings.RightPaneWidth);
                }
                if (!ShowRightPane)
                    RightPaneWidth = new GridLength(0.0);
            }
        }

        /// <summary>
        /// code get: returns ShowQcPane property in Settings
        /// code set: sets ShowQcPane - changes this value to false if the required license isn't activated.
        /// sets ShowMarkups to false if ShowQCPane is true.
        /// </summary>
        public bool ShowQCPane
        {
            get { return Settings.UserSettings.ShowQCPane; }
            set
            {
                Settings.UserSettings.ShowQCPane = (LicenseManager_.LicenseActivationStatus[ale.jnh("", 61033)] ? value : false);


                FirePropertyChanged(ale.jnh("", 59912));
                FirePropertyChanged(ale.jnh("", 62160));

                if (Settings.UserSettings.ShowQCPane)
                {
                    Settings.UserSettings.ShowMarkups = false;
                    FirePropertyChanged(ale.jnh("", 60570));
                    if (Settings.UserSettings.RightPaneWidth < 20f)
                        RightPaneWidth = new GridLength(250.0);
                    else
                        RightPaneWidth = new GridLength(Settings.UserSettings.RightPaneWidth);
                }
                if (!ShowRightPane)
                    RightPaneWidth = new GridLength(0.0);
            }
        }

        #endregion

        #region Options Bar (OptionsBarDefault, OptionsBarActive)

        public OptionsBar OptionsBarDefault
        {
            get
            {
                if (OptionsBarDefault_ == null)
                    OptionsBarDefault_ = new DefaultOptionsBar(this);
                return OptionsBarDefault_;
            }
        }

        /// <summary>
        /// active options bar
        /// falls back to OptionsBarDefault when none is set
        /// can be set
        /// </summary>
        public OptionsBar OptionsBarActive
        {
            get
            {
                if (OptionsBarActive_ == null)
                    OptionsBarActive_ = OptionsBarDefault;
                return OptionsBarActive_;
            }
            set
            {
                OptionsBarActive_ = value;
                FirePropertyChanged(ale.jnh("", 61627));
            }
        }

        #endregion

        /// <summary>
        /// license toggles. returns visuals
        /// </summary>
        public Visibility DesignLicenseVisibility
        {
            get { return LicenseManager_.LicenseHasAccess_Green(eLicenseTypes.Design_Verification); }
        }

        public Visibility ErectionLicenseVisibility
        {
            get { return LicenseManager_.LicenseHasAccess_Green(eLicenseTypes.Erection); }
        }
        public Visibility SchedulingLicenseVisibility
        {
            get { return LicenseManager_.LicenseHasAccess_Green(eLicenseTypes.Scheduling); }
        }

        public Visibility LaserLicenseVisibility
        {
            get { return LicenseManager_.LicenseHasAccess_Green(eLicenseTypes.Laser); }
        }

        public Visibility QCLicenseVisibility
        {
            get { return LicenseManager_.LicenseHasAccess_Green(eLicenseTypes.QC); }
        }

        /// <summary>
        /// returns Visible if a license is active, otherwise Collapsed.
        /// </summary>
        public Visibility AnyLicenseVisibility
        {
            get
            {
                return LicenseManager_.HasActiveLicense() ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        #region pane controls - model tree, pane, controls (ShowModelTree, ModelTreeWidth, RightPaneWidth, PropertiesHeight, TreeHeight, ResetWindows(), IsViewWindowPinned)

        /// <summary>
        /// code get: returns ShowModelTree
        /// code set: sets ShowModelTree and changes ModelTreeWidth to correct width.
        /// </summary>
        public bool ShowModelTree
        {
            get { return ShowModelTree_; }
            set
            {
                ShowModelTree_ = value;
                FirePropertyChanged(ale.jnh("", 62434));
                if (value)
                {
                    if (this.Settings.UserSettings.TreeWidth < 20f)
                        ModelTreeWidth = new GridLength(250.0);
                    else
                        ModelTreeWidth = new GridLength(Settings.UserSettings.TreeWidth);
                }
                else
                    ModelTreeWidth = new GridLength(0);
            }
        }


        /// <summary>
        /// code get: returns Model tree width from the user settings.  
        /// code set: sets Model Tree Width
        /// </summary>
        public GridLength ModelTreeWidth
        {
            get
            {
                return new GridLength(Settings.UserSettings.TreeWidth);
            }
            set
            {
                Settings.UserSettings.TreeWidth = (float)value.Value;
                _leftPaneWidth = value;
                FirePropertyChanged(ale.jnh("", 62614));
            }
        }

        /// <summary>
        /// code get: returns Right Pane width from the user settings.  
        /// code set: sets Pane Width
        /// </summary>
        public GridLength RightPaneWidth
        {
            get
            {
                return new GridLength(Settings.UserSettings.RightPaneWidth);
            }
            set
            {
                Settings.UserSettings.RightPaneWidth = (float)value.Value;
                _rightPaneWidth = value;
                FirePropertyChanged(ale.jnh("", 59370));
            }
        }

        /// <summary>
        /// code get: returns properties height from the user settings.  
        /// code set: sets properties heigh
        /// </summary>
        public GridLength PropertiesHeight
        {
            get
            {
                return new GridLength(Settings.UserSettings.PropertiesHeight, GridUnitType.Star);
            }
            set
            {
                Settings.UserSettings.PropertiesHeight = (float)value.Value;
                _bottomRowHeight = value;
                FirePropertyChanged(ale.jnh("", 57729));
            }
        }

        /// <summary>
        /// code get: returns tree height from the user settings.  
        /// code set: sets tree height
        /// </summary>
        public GridLength TreeHeight
        {
            get
            {
                return new GridLength(Settings.UserSettings.TreeHeight, GridUnitType.Star);
            }
            set
            {
                Settings.UserSettings.TreeHeight = (float)value.Value;
                _topRowHeight = value;
                FirePropertyChanged(ale.jnh("", 60536));
            }
        }

        /// <summary>
        /// resets window to default model tree width, properties height and right pane width.
        /// sets ShowMarkups to true, sets ShowModelTree to true.
        /// </summary>
        public void ResetWindows()
        {
            ModelTreeWidth = new GridLength(250.0);
            PropertiesHeight = new GridLength(300.0);
            ShowMarkups = true;
            ShowModelTree = true;
            if (LicenseManager_.HasActiveLicense())
                RightPaneWidth = new GridLength(250.0);
        }

        /// <summary>
        /// bool value for the checkbox for the viewwindow. Controls the visibility of that button.
        /// equivalent to the setting isViewWindowPinned
        /// </summary>
        public bool IsViewWindowPinned
        {
            get
            {
                return IsViewWindowPinned_;
            }
            set
            {
                IsViewWindowPinned_ = value;
            }
        }

        /// <summary>
        /// Whether the property grid is shown; tools listen for its change.
        /// </summary>
        public bool ShowPropertyGrid
        {
            get => ShowPropertyGrid_;
            set
            {
                ShowPropertyGrid_ = value;
                FirePropertyChanged(nameof(ShowPropertyGrid));
            }
        }
        private bool ShowPropertyGrid_;

        /// <summary>
        /// The active document's selected entities (none without a document).
        /// </summary>
        public List<XcEntity> SelectedEntities => ActiveDoc_?.SelectedEntities ?? new List<XcEntity>();

        /// <summary>
        /// user settings.
        /// </summary>
        public XcSettings Settings
        {
            get { return Settings_; }
        }
        #endregion

        /// <summary>
        /// The tab index of the selected tab
        /// If the current license does not allow the tab to be shown (ie. Markups for QC users)
        /// then this value will be overridden in the control
        /// </summary>
        public int SelectedRibbonTabIndex
        {
            get { return SelectedRibbonTabIndex_; }
            set
            {
                if (SelectedRibbonTabIndex_ != value)
                {
                    PreviousRibbonTabIndex = SelectedRibbonTabIndex;
                    SelectedRibbonTabIndex_ = value;
                    FirePropertyChanged(ale.jnh("", 60697));
                }
            }
        }

    }
}
