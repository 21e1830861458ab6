/*
 * Builds the main window's view model. It attaches the supplied graphics to a new scene and
 * camera, loads user settings and licensing, and creates the command set. It then creates the
 * feature managers and every concrete tool, registers fonts from the Font folder beside the
 * executable, and adds HUD layers for the scale and axes. The order is load-bearing: settings are
 * loaded before anything reads UserSettings, commands and PropertyChanged handlers exist before
 * managers and property setters run, and outside unit tests a background task imports QC
 * definitions last. The instance is also published through the static Instance_ and the builders'
 * static MainVM fields.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using DravoVia.API;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.Laser;
using DravoVia.Settings;
using DravoVia.UI;
using Color = System.Windows.Media.Color;

namespace DravoVia
{
    public partial class MainWindowViewModel : ViewModelBase
    {
        /// <summary>
        /// Backing fields start with panels hidden, toolbar and status bar shown, and empty status
        /// and title text.
        /// </summary>
        private Visibility _busyIndicatorVisibility = Visibility.Collapsed;
        private Visibility _laserPanelVisibility = Visibility.Collapsed;
        private Visibility _projectionPanelVisibility = Visibility.Collapsed;
        private string _statusText = string.Empty;
        private string _documentTitle = string.Empty;
        private bool _showToolbar = true;
        private bool _showStatusBar = true;
        /// <summary>
        /// Starts as an empty result, so code reading the last result never sees null before the
        /// first operation completes.
        /// </summary>
        private XcMethodResult _lastResult = new XcMethodResult();
        private bool _showGrid = true;
        /// <summary>
        /// Side panes start at a fixed 250 pixels, while the rows share the height by star weights
        /// 1 and 2: in a 900-pixel-high area the top row gets 300 and the bottom 600.
        /// </summary>
        private GridLength _leftPaneWidth = new GridLength(250d);
        private GridLength _rightPaneWidth = new GridLength(250d);
        private GridLength _topRowHeight = new GridLength(1d, GridUnitType.Star);
        private GridLength _bottomRowHeight = new GridLength(2d, GridUnitType.Star);
        /// <summary>
        /// Parsed from the same colour string the constructor later assigns to ThemeColor.
        /// </summary>
        private SolidColorBrush _themeColorBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF185E97"));
        private bool _showTooltips = true;
        private PrintDocument _printDocument = new PrintDocument();
        /// <summary>
        /// Filled from the saved recent-files list in the constructor and used to build the
        /// recent-file menu items below.
        /// </summary>
        private ObservableCollection<string> _recentIFCs = new ObservableCollection<string>();
        private ObservableCollection<Control> _recentFileMenuItems = new ObservableCollection<Control>();
        /// <summary>
        /// Public image cache keyed by string; nothing in this constructor adds to it.
        /// </summary>
        public Dictionary<string, BitmapImage> CachedImages = new Dictionary<string, BitmapImage>();
        private Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// A null settingsPath leaves XcSettings on its own default location; a non-null one is
        /// applied before Load so that file is read instead.
        /// </summary>
        public MainWindowViewModel(FrameworkElement graphicsControl, IXcGraphics graphics, IDialogService iDialogService, string settingsPath = null)
        {
            // Captures the dispatcher of the thread running the constructor, which should be the
            // UI thread, so work from other threads can be marshalled back to it.
            UIDispatcher_ = Dispatcher.CurrentDispatcher;

            Graphics_ = graphics;
            DialogService_ = iDialogService;
            GraphicsControl_ = graphicsControl;

            // The client is created with whatever token APIUtils returns, and its status is
            // checked right after.
            Client_ = new XceleRAYtorClient(
                    new XceleRAYtorClientConfig() { ClientStatusAndToken = APIUtils.GetToken() },
                    APIClientBase.ApiHttpClient);

            // Any token status other than SUCCESSFUL switches usage reporting off for the session.
            if (Client_.ClientStatus != DravoVia.API.APIUtils.ETokenResponse.SUCCESSFUL)
            {
                UsageReportUtils.UsageReportingEnabled = false;
            }

            //Allows access publically, within same thread as creation
            Instance_ = this;

            Log.Info("Main Window Starting Initialize");
            // A fresh scene and camera replace whatever the graphics object held, and the HUD
            // layers added near the end attach to this scene.
            Graphics.ActiveScene = new XcScene();

            Graphics.ActiveScene.ActiveCamera = new XcCamera();

            // The viewport takes the control's declared Width and Height, truncated to int, so
            // fractional sizes lose their fraction.
            Graphics.ActiveScene.ActiveCamera.SetViewport(0, 0, (int)graphicsControl.Width, (int)graphicsControl.Height);


            // Subscribed before any later setup moves the camera, so those transform changes also
            // reach OnCameraTransformChanged.
            Graphics.ActiveScene.ActiveCamera.TransformChanged += OnCameraTransformChanged;

            Color themeColor = (Color)ColorConverter.ConvertFromString("#FF185E97");
            ThemeColor = new SolidColorBrush(themeColor);

            Settings_ = new DravoVia.Settings.XcSettings();

            if (settingsPath != null)
                Settings_.CustomPath = settingsPath;
            
            // Must run before the first read of UserSettings below (background colour, axis size,
            // recent files, shortcuts).
            Settings_.Load();

            // the licences are read once the settings are: their update shows or hides the panes the settings keep
            LicenseManager_ = new LicensingViewModel();
            LicenseManager_.LicensingWindowClosed += OnLicensesUpdated;
           
            // Touch screens get twice the line-pick tolerance, 10 pixels instead of 5, since a
            // fingertip lands less precisely than a mouse pointer.
            if (HasTouchInput())
            {
                HitInfo.MinimumLinePickPixelDistance = 10;
            }
            else
            {
                HitInfo.MinimumLinePickPixelDistance = 5;
            }

            //Update the background color                
            Color color = Color.FromArgb((byte)Settings_.UserSettings.BackgroundTopColor.A,
                                         (byte)Settings_.UserSettings.BackgroundTopColor.R,
                                         (byte)Settings_.UserSettings.BackgroundTopColor.G,
                                         (byte)Settings_.UserSettings.BackgroundTopColor.B);

            (GraphicsControl_ as System.Windows.Controls.UserControl).Background = new SolidColorBrush(color);

            // These builders reach the view model through static fields, so creating a second view
            // model would redirect all of them to the newest one.
            AutoDimensionBuilder.MainVM = this;
            DimensionBuilder.MainVM = this;
            LaserBuilder.MainVM = this;
            SelectionNodeBuilder.MainVM = this;


            #region MainCommands

            // Help documents are loaded before the help-related commands below are created.
            LoadHelpDocs();

            // Command.CreateNew arguments run: action, header, icon key, glyph, tooltip, menu
            // location, required licence, then modifier keys and an optional key; Open, for
            // example, is Control+O, and Save As is Control+Shift+S.
            HelpCommand = Command.CreateNew(Help, "Help", "Icon-Help", "fa-question-circle", "Opens an Internet Browser to the Self-Help support at support.example.", eCommandLocation.NotUsed, eLicenseTypes.FreeLicense, eKeyModifiers.None);

            ReleaseNotesCommand = Command.CreateNew(ReleaseNotes, "Release Notes", "Icon-ReleaseNotes", "fa-list-alt", "Opens an Internet Browser to View Release Notes for software version.", eCommandLocation.NotUsed, eLicenseTypes.FreeLicense, eKeyModifiers.None);

            AboutCommand = Command.CreateNew(About, "About", "2013-About", "fa-info-circle", "Provides information about the software version and contacts for Contoso.", eCommandLocation.NotUsed, eLicenseTypes.FreeLicense, eKeyModifiers.None);

            CheckUpdatesCommand = Command.CreateNew(CheckUpdates, "Check for Updates", "Icon-CheckForUpdates", "fa-arrow-circle-o-down", "Check for updates", eCommandLocation.NotUsed, eLicenseTypes.FreeLicense, eKeyModifiers.None);

            OpenIfcCommand = Command.CreateNew(OpenIfc, "Open", "Icon-Open", "fa-folder-open", "Opens an *.IFC or *.XRX file", eCommandLocation.NotUsed, eLicenseTypes.FreeLicense, eKeyModifiers.Control, eKeyModifiers.None, "O");

            OpenMostRecentFileCommand = Command.CreateNew(ReopenAction, "Open_Recent*.IFC", "Icon-Open", "fa-folder-open", "Opens an *.IFC or *.XRX file", eCommandLocation.BackStage, eLicenseTypes.FreeLicense, eKeyModifiers.None, eKeyModifiers.None);

            CloseIfcCommand = Command.CreateNew(CloseIfc, "Close", "Icon-Close", "file-x", "Closes active file", eCommandLocation.NotUsed, eLicenseTypes.FreeLicense, eKeyModifiers.None);

            ModelInfoCommand = Command.CreateNew(ActiveDocProperties, "IFC Model Info", "Icon-ModelInfo", "fa-code", "Read out of IFC model info.", eCommandLocation.NotUsed, eLicenseTypes.FreeLicense, eKeyModifiers.None);


            DocumentPropertiesCommand = Command.CreateNew(DocumentProperties, "Properties", "Icon-DocumentProperties", "fa-align-left", "Display the document properties", eCommandLocation.NotUsed, eLicenseTypes.FreeLicense, eKeyModifiers.None);

            SettingsCommand = Command.CreateNew(OpenSettings, "Settings", "Icon-Preferences", "fa-cogs", "Open Settings", eCommandLocation.NotUsed, eLicenseTypes.FreeLicense, eKeyModifiers.Control, eKeyModifiers.None, ",");

 
            OpenLicenseWindowCommand = Command.CreateNew(ShowToolbar, "License", "Icon-Open", "fa-folder-open", "Opens license window to validate or deny a license if expired.", eCommandLocation.NotUsed, eLicenseTypes.FreeLicense, eKeyModifiers.None);


            SaveDataCommand = Command.CreateNew(SaveData, "Save", "Icon-Save", "fa-save", "Save Data For QC", eCommandLocation.NotUsed, eLicenseTypes.FreeLicense, eKeyModifiers.Control, eKeyModifiers.None, "S");

            SaveAsCommand = Command.CreateNew(SaveAs, "Save_As*.IFC", "Icon-SaveAs", "fa-align-justify", "Saves the current document to a different file location.", eCommandLocation.NotUsed, eLicenseTypes.FreeLicense, eKeyModifiers.Control, eKeyModifiers.Shift, "S");

            // Watermark and Undo are the only commands here that require CannonLicense; every
            // other command is available under FreeLicense.
            WatermarkCommand = Command.CreateNew(Watermark, "Watermark*.IFC", "wip", "fa-paperclip", "Watermark the current document with a logo and/or text.", eCommandLocation.TopBar, eLicenseTypes.CannonLicense, eKeyModifiers.None);

            UndoCommand = Command.CreateNew(Undo, "Undo", "Icon-Undo", "fa-undo", "Undo last action", eCommandLocation.BackStage, eLicenseTypes.CannonLicense, eKeyModifiers.Control, eKeyModifiers.None, "Z");

            // Uses the short overload, with only an action taking the index and a header.
            UndoToIndexCommand = Command.CreateNew((index) => UndoToIndex(index), "Undo To Index");

            ShowModelTreeCommand = Command.CreateNew(ModelTreeFlyOutMethod, "Show/Hide Model Tree", "Icon-DocumentOutline", "familyTree", "Show or hide the model tree", eCommandLocation.ViewMenu, eLicenseTypes.FreeLicense, eKeyModifiers.None);

            ShowMarkupsCommand = Command.CreateNew(ShowMarkupsToggle, "Show/Hide Compass Markups", "Icon-DocumentOutline", "", "Show or hide compass markups imported from a .dxf", eCommandLocation.ViewMenu, eLicenseTypes.FreeLicense, eKeyModifiers.None);

            ShowQCPaneCommand = Command.CreateNew(ContentsFlyoutMethod, "Show/Hide QC Dock", "Icon-DocumentOutline", "Bolt", "Show or hide the QC pane", eCommandLocation.ViewMenu, eLicenseTypes.FreeLicense, eKeyModifiers.None);

            ResetWindowsCommand = Command.CreateNew(ResetWindows, "Reset Layout", "Icon-ResetLayout", "fa-list", "Resets the application layout to its initial state", eCommandLocation.ViewMenu, eLicenseTypes.FreeLicense, eKeyModifiers.None);

            #endregion

            // Hooked before the managers are built and before ShowModelTree is set, so property
            // changes raised from then on reach OnDocumentPropertyChanged.
            PropertyChanged += OnDocumentPropertyChanged;

            #region manager initialization


            // Every manager receives this partly built view model; ones created earlier cannot
            // rely on managers created after them being assigned yet.
            DocumentPasswordManager_ = new DocumentPasswordManager(this);
            ViewManager_ = new ViewManager(this);
            TreeManager_ = new TreeManager(this);
            CyteRelManager_ = new CyteRelManager(this);
            BracingManager_ = new BracingManager(this);
            ThemeColorManager_ = new ThemeColorManager(this);
            DimensionManager_ = new DimensionManager(this);
            TestManager_ = new TestManager(this);
            SurfaceInfoManager_ = new SurfaceInfoManager(this);
            ReferencedDocsManager_ = new ReferencedDocsManager(this);
            MarkNumbersManager_ = new MarkNumbersManager(this);
            SchedulingManager_ = new SchedulingManager(this);
            PrintManager_ = new PrintManager(this);
            GridManager_ = new GridManager(this);
            CollaborationManager_ = new CollaborationManager(this);
            ProgramSearchManager_ = new ProgramSearchManager(this);
            MarkupManager_ = new MarkupManager(this);
            BlockoutManager_ = new BlockoutManager(this);
            FencingManager_ = new FencingManager(this);
            FallProtectionManager_ = new FallProtectionManager(this);
            QCManager_ = new QCManager(this);
            ConnectionManager_ = new ConnectionManager(this);
            AnnotationManager_ = new AnnotationManager(this);
            StateManager_ = new StateManager(this);
            // In unit tests the flag starts with the value true; otherwise it starts empty (null),
            // which decides whether licences are refreshed at once below.
            _unitTestingFlag = IsUnitTesting ? new ObservableFlag(true) : new ObservableFlag(null);
            ViewsManager_ = new ViewsManager(this);
            BOMManager_ = new BOMManager(this);
            ErectionManager_ = new ErectionManager(this);
            NotificationManager_ = new NotificationManager(this);

            //if we're in a test, fire here so the test doesn't need to wait for the on change event
            if (_unitTestingFlag.HasValue)
            {
                OnLicensesUpdated(null, null);
            }

            // Subscribed after the immediate test-time call, so a later change to the flag's value
            // triggers the licence refresh again.
            _unitTestingFlag.ValueChanged += OnLicensesUpdated;

            #endregion

            // The modified flag is cleared after this assignment, so changes made during startup
            // do not appear as unsaved user edits.
            ShowModelTree = true;
            this.Settings.UserSettings.IsModified = false;

            // Tools are discovered by reflection: each concrete, non-abstract subclass of ToolBase
            // in ToolBase's assembly is created with a constructor taking this view model and
            // stored under its short type name. A type lacking such a constructor makes Activator
            // throw, and two tool classes with the same name in different namespaces make Add
            // throw for a duplicate key.
            Tools_ = new Dictionary<string, ToolBase>();

            foreach (Type type in Assembly.GetAssembly(typeof(ToolBase)).GetTypes()
                .Where(myType => myType.IsClass && !myType.IsAbstract && myType.IsSubclassOf(typeof(ToolBase))))
            {
                Tools.Add(type.Name, (ToolBase)Activator.CreateInstance(type, this));
            }

            // Created only after the tool dictionary is filled.
            LaserManager_ = new LaserManager(this);
            ProjectionManager_ = new ProjectionManager(this);


            // Shortcut settings are loaded after all commands exist and before WireCommands runs.
            this.Settings.LoadKeyboardShortcutSettings();

            // The saved list is copied item by item, in stored order, before UpdateRecentFilesMenu
            // builds menu entries from the collection.
            foreach (string s in Settings_.UserSettings.RecentFilesCollection)
            {
                _recentIFCs.Add(s);
            }


            UpdateRecentFilesMenu();
            WireCommands();


            #region Load Saved FONTS

            // The Open menu header reflects the read-only setting as it stands at startup.
            if (this.Settings.UserSettings.ReadOnlyIFC)
                OpenFileHeader = "Open Read Only _File*.IFC";
            else
                OpenFileHeader = "Open _File*.IFC";

            //open the directory where the fonts are stored
            string[] files = System.IO.Directory.GetFiles(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Font\\");

            //find every file ending with .ttf
            foreach (var file in files)
            {
                // The suffix test is case-sensitive, so a file named with ".TTF" is skipped.
                if (file.EndsWith(".ttf"))
                {
                    // Cuts off the four characters of ".ttf" to find the companion file:
                    // "Font\Arial.ttf" needs "Font\Arial.lux.txt". A missing companion throws
                    // FileNotFoundException, as does a missing Font folder in GetFiles, and either
                    // stops the constructor.
                    string luxFilePath = file.Substring(0, file.Length - 4);

                    // Both streams are closed as soon as AddFont returns, so the font and lux data
                    // have to be read within that call.
                    using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read))
                    {
                        using (FileStream luxStream = new FileStream(luxFilePath + ".lux.txt", FileMode.Open, FileAccess.Read))
                        {
                            //load the font together with its matching .lux file and add them to the font manager
                            FontManager.Instance.AddFont(stream, new StreamReader(luxStream), file);
                        }
                    }
                }
            }

            #endregion

            #region SCALE SETTINGS

            // The scale layer is a HUD overlay with its own camera, and disabling extents keeps it
            // out of the model's bounds. Its square viewport sits at the origin with AxisSize
            // pixels a side, and the clip range of -40 to 40 is symmetric about the camera.
            _scaleLayer = new XcLayer();

            _scaleLayer.IsHUDLayer = true;
            _scaleLayer.ExtentsEnabled = false;

            _scaleLayer.CameraOverride = new XcCamera();
            _scaleLayer.CameraOverride.OrthoZoom = 30;
            _scaleLayer.CameraOverride.SetViewport(0, 0, Settings_.UserSettings.AxisSize, Settings_.UserSettings.AxisSize);

            _scaleLayer.CameraOverride.NearClipPlane = -40;
            _scaleLayer.CameraOverride.FarClipPlane = 40;

            DravoVia.Geometry.XcAxis xcAxis = new DravoVia.Geometry.XcAxis();

            // The axis is drawn a third of the viewport wide in float arithmetic: an AxisSize of
            // 120 gives a 40-pixel line.
            xcAxis.PixelLineLength = Settings_.UserSettings.AxisSize / 3f;
            _scaleLayer.Geometry.Add(xcAxis);

            Graphics.ActiveScene.AddLayer("UtilityLayer", _scaleLayer);

            _axesLayer = new XcLayer();

            _axesLayer.IsHUDLayer = true;
            _axesLayer.ExtentsEnabled = false;


            // The axes viewport starts AxisSize pixels in and 10 pixels up, placing it beside the
            // scale viewport rather than on top of it: with AxisSize 120 it spans x from 120 to
            // 240.
            XcCamera cam = new XcCamera { OrthoZoom = 2.5f, NearClipPlane = -40, FarClipPlane = 40 };
            cam.SetViewport(Settings_.UserSettings.AxisSize, 10, Settings_.UserSettings.AxisSize, Settings_.UserSettings.AxisSize);

            _axesLayer.CameraOverride = cam;

            Graphics.ActiveScene.AddLayer("AxesLayer", _axesLayer);

            // The text layer keeps a default camera of its own and, unlike the other two, is not
            // flagged as a HUD layer.
            _hudTextLayer = new XcLayer();

            _hudTextLayer.ExtentsEnabled = false;

            _hudTextLayer.CameraOverride = new XcCamera();

            Graphics.ActiveScene.AddLayer("HUDText", _hudTextLayer);
            // Set only after all three layers are added to the scene.
            ShowScale = false;

            Graphics.ActiveScene.BaseLineWidth = Settings.UserSettings.BaseLineWidth;

            #endregion

            // Runs on a thread-pool thread, not the UI dispatcher. It polls up to 10 times at 250
            // ms intervals, at most 2.5 seconds, for AnnotationManager and ViewsManager to be
            // non-null before running the settings click once.
            if (!IsUnitTesting)
            {
                //imports the qc defs after everything else loads                

                Task.Factory.StartNew(() =>
                    {
                        RoutedEventArgs evt = new RoutedEventArgs();
                        //make sure everything else initialized already.
                        for (int i = 0; i < 10; i++)
                        {
                            if (AnnotationManager != null && ViewsManager != null)
                            {
                                AnnotationCommand_SettingsClick(null, evt);
                                break;
                            }
                            else
                            {
                                Thread.Sleep(250);
                            }
                        }

                        // Runs whether or not the polling loop found both managers, and the
                        // tracker types are refreshed only after this import finishes.
                        QCManager.ImportQCDefs();

                        CyteRelManager.RefreshTrackerTypes();
                    });
            }


            Log.Info("Main Window Done Initializing");
        }
    }
}
