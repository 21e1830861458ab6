/*
 * Drives an interactive projector calibration window: the user picks a projector, unlocks it with
 * a license file, chooses or browses a calibration, then moves a reticle and captures the laser
 * position for each numbered target into the calibration's LaserPoints. Selecting a projector runs
 * ConnectToProjector on a background task, and only a validated license sets markerActive, which
 * the calibration selector and the projector-side calibrate step in CaptureMarker require. The
 * capture commands (single, large-area spiral, auto recapture, targetless) write the point for
 * SelectedTarget at an index parsed from its circle name and, after a success, move on to the next
 * target. Once no laser point is the zero vector, the calibration is computed and its targets are
 * projected. Calibrations are read from and written back to cal.xml in the roaming application
 * data folder, with a placeholder entry kept at index 0 of the list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using DravoVia.Core;

namespace DravoVia
{
    /// <summary>
    /// Tool used to calibrate the SytaVex projector
    /// </summary>
    public class ZCalibrationTool : ToolBase
    {
        /// <summary>
        /// Backing field for SelectedProjector; OnStart and the closing handler assign it directly
        /// so the setter's connect and rescan logic does not run.
        /// </summary>
        private DravoVia.Settings.Projector selectedProjector;
        /// <summary>
        /// Backing field for SelectedCalibration; ReadCalibration, WriteCalibration and
        /// UpdateSelectedCalibration replace it without raising change notification.
        /// </summary>
        private DravoVia.Laser.Calibration selectedCalibration;
        /// <summary>
        /// Target whose laser point the next capture fills; its circle name is "Target" followed by
        /// a 1-based number, which the capture code reads with Substring(6).
        /// </summary>
        private CalibrationTargetContainer selectedTarget;

        /// <summary>
        /// UpdateProjectorList replaces this instance rather than filling it, so views see new
        /// projectors only through the "Projectors" notification raised afterwards.
        /// </summary>
        private ObservableCollection<DravoVia.Settings.Projector> projectors = new ObservableCollection<DravoVia.Settings.Projector>();
        /// <summary>
        /// Index 0 always holds a placeholder ("Current" from the constructor, "Browse" after
        /// ReadCalibration); WriteCalibration leaves that entry out when it serializes.
        /// </summary>
        private ObservableCollection<DravoVia.Laser.Calibration> calibrations = new ObservableCollection<DravoVia.Laser.Calibration>();

        /// <summary>
        /// Every assignment through StatusMessage also appends to verboseLog.
        /// </summary>
        private string statusMessage = string.Empty;
        /// <summary>
        /// Grows without bound for the life of the tool; it is only ever appended to and is shown
        /// by the verbose window.
        /// </summary>
        private string verboseLog = string.Empty;

        /// <summary>
        /// Whether or not the reticle has been activated
        /// </summary>
        private bool markerActive;

        /// <summary>
        /// Process lock param so that calibration doesn't start again before current one is finished
        /// </summary>
        private bool calibrating;

        /// <summary>
        /// Whether or not to move the reticle when the laser chooses to
        /// </summary>
        private bool autoCalibrating;

        /// <summary>
        /// X location of the reticle
        /// </summary>
        private float cursorX = 0.0f;

        /// <summary>
        /// Y location of the reticle
        /// </summary>
        private float cursorY = 0.0f;

        /// <summary>
        /// Height of the projector
        /// projectors height is measured from the bed
        /// </summary>
        private float height;

        /// <summary>
        /// Size of the reticle being drawn
        /// </summary>
        private int reticleSize;
        
        /// <summary>
        /// Whether or not projectors or calibrations are being loaded
        /// </summary>
        private bool loading;

        /// <summary>
        /// Window of the tool that is swapped
        /// </summary>
        private ZCalibrationWindow win;

        /// <summary>
        /// Window of the verbose info
        /// </summary>
        private CalibrationVerboseWindow vwin;

        /// <summary>
        /// Default loading texts; UpdateProjectorList swaps in its own texts while scanning and
        /// restores these two when it finishes.
        /// </summary>
        private string loadingHeader = "Loading";
        private string loadingMessage = "Waiting For Projectors";
        /// <summary>
        /// Lookups search the values by their circle name rather than by key, and the entry count
        /// sets the highest target number a capture can advance to.
        /// </summary>
        private Dictionary<string, CalibrationTargetContainer> targets = new Dictionary<string, CalibrationTargetContainer>();
        
        /// <summary>
        /// Backs the Scale property; nothing in this class reads it besides that property.
        /// </summary>
        private double xScale = 1.0;

        /// <summary>
        /// Receives exceptions from failed calibration file writes.
        /// </summary>
        private NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        #region Command Members
        /// <summary>
        /// Each command is created once in the constructor and bound to one private or public
        /// method of this tool.
        /// </summary>
        private Command calibrateCommand;
        private Command autoCalibrateCommand;
        private Command verboseWindowCommand;
        private Command followTargetCommand;
        private Command largeAreaCaptureCommand;
        private Command clearCalibrationCommand;
        private Command targetlessCaptureCommnad;
        private Command showTargetsCommand;
        #endregion
        #region Command Setters/Getters
        /// <summary>
        /// Command to capture the laser location of the cursor
        /// </summary>
        public Command CalibrateCommand
        {
            get { return calibrateCommand; }
            set { calibrateCommand = value;
            }
        }
        /// <summary>
        /// Command to follow the laser and recapture its locations
        /// </summary>
        public Command AutoCalibrateCommand
        {
            get { return autoCalibrateCommand; }
            set { autoCalibrateCommand = value;
            }
        }
        /// <summary>
        /// Command to open verbose look at calibration
        /// </summary>
        public Command VerboseWindowCommand
        {
            get { return verboseWindowCommand; }
            set { verboseWindowCommand= value;
            }
        }
        /// <summary>
        /// Command to follow the target when the laser move from target to target
        /// </summary>
        public Command FollowTargetCommand
        {
            get { return followTargetCommand; }
            set { followTargetCommand = value; }
        }
        /// <summary>
        /// Command to search a larger area to find the beem show location
        /// </summary>
        public Command LargeAreaCaptureCommand
        {
            get { return largeAreaCaptureCommand; }
            set { largeAreaCaptureCommand = value; }
        }
        /// <summary>
        /// Command to clear all calibration data
        /// </summary>
        public Command ClearCalibrationCommand
        {
            get { return clearCalibrationCommand; }
            set { clearCalibrationCommand = value; }
        }
        /// <summary>
        /// Command to capture the location of hte reticle without matching it to a target
        /// </summary>
        public Command TargetlessCaptureCommnad { 
            get { return targetlessCaptureCommnad; }
            set { targetlessCaptureCommnad = value; }
        }
        /// <summary>
        /// Command to show the target locations
        /// </summary>
        public Command ShowTargetsCommand { 
            get { return showTargetsCommand; }
            set { showTargetsCommand = value; }
        }

        #endregion
        #region Properties
        /// <summary>
        /// Projector dropdown list
        /// </summary>
        public ObservableCollection<DravoVia.Settings.Projector> Projectors
        {
            get { return this.projectors; }
        }
        /// <summary>
        /// Calibration dropdown list
        /// </summary>
        public ObservableCollection<DravoVia.Laser.Calibration> Calibrations
        {
            get { return this.calibrations; }
        }
        /// <summary>
        /// Currently selected Projector
        /// </summary>
        public DravoVia.Settings.Projector SelectedProjector
        {
            get { return this.selectedProjector; }
            // Either branch raises the change notification itself, because views bound to the
            // dropdown must see both the reset to null and a real choice.
            set
            {
                // The "None" entry is the placeholder UpdateProjectorList appends after
                // reconnecting to the last laser; choosing it forgets that laser, saves settings
                // and rescans instead of connecting.
                if (value is not null && value.ToString() == "None")
                {
                    selectedProjector = null;
                    FirePropertyChanged("SelectedProjector");
                    _mainVM.Settings.UserSettings.LastConnectedLaser = null;
                    _mainVM.Settings.Save();
                    UpdateProjectorList();
                    return;
                }
                // Any other value, null included, is stored and announced; only a non-null value
                // starts a connection.
                selectedProjector = value;
                this.FirePropertyChanged("SelectedProjector");
                if (selectedProjector is not null)
                {
                    // ConnectToProjector is async void, so this setter returns while activation
                    // and license checks are still running on a background task.
                    ConnectToProjector();
                }
            }
        }

        /// <summary>
        /// The selected calibration
        /// </summary>
        public DravoVia.Laser.Calibration SelectedCalibration
        {
            get { return selectedCalibration; }
            set {
                // markerActive is set only by ConnectToProjector after a license validates, so
                // until then any choice is rejected, cleared and reported to the user.
                if (markerActive)
                {
                    selectedCalibration = value;
                    // UpdateSelectedCalibration can replace or null selectedCalibration (browse,
                    // cancel, invalid file), and WriteCalibration can swap it again, so
                    // notification is raised after both have run.
                    UpdateSelectedCalibration();
                    WriteCalibration();
                    FirePropertyChanged("SelectedCalibration");
                    // LastKnownDeviation is computed from SelectedCalibration.RMSE, so it has to
                    // be re-raised whenever the calibration changes.
                    FirePropertyChanged("LastKnownDeviation");
                    // Capture restarts at Target1; on an empty dictionary FirstOrDefault yields a
                    // default pair whose Value is null, leaving no target selected.
                    SelectedTarget = CalibrationTargetElements.FirstOrDefault(x => x.Value.Circle.Name == "Target1").Value;
                }
                else
                {
                    {
                        _mainVM.DisplayMessage("Please select a projector to unlock calibrations");
                        selectedCalibration = null;
                        FirePropertyChanged("SelectedCalibration");
                    }
                }
            }
        }

        /// <summary>
        /// The target we are allowed to capture next
        /// </summary>
        public CalibrationTargetContainer SelectedTarget
        {
            get { return selectedTarget; }
            set 
            { 
                // Stored without checks; the capture methods treat null as "nothing left to
                // capture" and return early.
                selectedTarget = value;
                FirePropertyChanged("SelectedTarget");
            }
        }
        /// <summary>
        /// The max amount we are allowed to move the laser to capture a new point
        /// </summary>
        public double LastKnownDeviation
        {
            get
            {
                // 999 stands for "no deviation known"; the closing handler compares RMSE with the
                // same 999 to decide that nothing was calibrated.
                if (SelectedCalibration is not null)
                {
                    return SelectedCalibration.RMSE;
                }
                return 999;
            }
        }
        /// <summary>
        /// The X value of the crosshair (in mm)
        /// </summary>
        public float CursorX
        {
            get { return this.cursorX; }
            set
            {
                // Clamped to the same ±2100 as ProjMinX and ProjMaxX, e.g. 2500 becomes 2100, and
                // every assignment pushes the reticle to the projector through DrawReticle.
                this.cursorX = DravoVia.Geometry.GeomUtils.Clamp(value, -2100f, 2100f);
                DrawReticle();
                FirePropertyChanged("CursorX");
            }
        }
        /// <summary>
        /// The Y value of the crosshair (in mm)
        /// </summary>
        public float CursorY
        {
            get { return this.cursorY; }
            set
            {
                // Clamped to ±3000 to match ProjMinY and ProjMaxY, e.g. -3500 becomes -3000, and
                // the reticle is redrawn on each assignment.
                this.cursorY = DravoVia.Geometry.GeomUtils.Clamp(value, -3000f, 3000f);
                DrawReticle();
                FirePropertyChanged("CursorY");
            }
        }

        /// <summary>
        /// Scale of the tool
        /// </summary>
        public double Scale
        {
            get { return xScale; }
            set
            {
                xScale = value;
                FirePropertyChanged("Scale");
            }
        }

        /// <summary>
        /// Flag to be set when loading calibrations or connecting projectors
        /// </summary>
        public bool Loading
        {
            get { return loading; }
            // Drives the loading overlay; IsClientReachable, UpdateProjectorList and
            // ConnectToProjector set it around their slow calls.
            set { loading = value; FirePropertyChanged("Loading"); }
        }
        /// <summary>
        /// Status message for bottom bar
        /// </summary>
        public string StatusMessage
        {
            get { return statusMessage; }
            set {
                statusMessage = value;
                // The log line is the message followed by " mm" and a newline, so "Found Point For
                // Target3" is logged as "Found Point For Target3 mm".
                VerboseLog += statusMessage + " mm\n";
                FirePropertyChanged("StatusMessage");
            }
        }

        /// <summary>
        /// Verbose log of all of the moves and results
        /// </summary>
        public string VerboseLog
        {
            get { return verboseLog; }
            set { verboseLog = value; FirePropertyChanged("VerboseLog"); }
        }
        /// <summary>
        /// Callibration Target elements
        /// </summary>
        public Dictionary<string, CalibrationTargetContainer> CalibrationTargetElements
        {
            // The same dictionary instance for the tool's lifetime; the capture code reads both
            // its values and its count.
            get { return targets; }
        }
        /// <summary>
        /// Loading popout header label
        /// </summary>
        public string LoadingHeader
        {
            get { return loadingHeader; }
            set { loadingHeader = value; FirePropertyChanged("LoadingHeader"); }
        }
        /// <summary>
        /// Loading popout message label
        /// </summary>
        public string LoadingMessage
        {
            get { return loadingMessage; }
            set { loadingMessage = value; FirePropertyChanged("LoadingMessage"); }
        }
        /// <summary>
        /// Tool X bound semi-arbitrary at -2100 and 2100
        /// </summary>
        public double ProjMinX
        {
            get { return projMinX; }
        }
        /// <summary>
        /// Tool X bound semi-arbitrary at -2100 and 2100
        /// </summary>
        public double ProjMaxX
        {
            get { return projMaxX; }
        }
        /// <summary>
        /// Tool Y bound semi-arbitrary at -3000 and 3000
        /// </summary>
        public double ProjMinY
        {
            get { return projMinY; }
        }
        /// <summary>
        /// Tool Y bound semi-arbitrary at -3000 and 3000
        /// </summary>
        public double ProjMaxY
        {
            get { return projMaxY; }
        }
        #endregion
        /// <summary>
        /// X bound injection 
        /// </summary>
        private double projMinX = -2100.0;
        /// <summary>
        /// X bound injection
        /// </summary>
        private double projMaxX = 2100.0;

        /// <summary>
        /// Y bound injection
        /// </summary>
        private double projMinY = -3000;

        /// <summary>
        /// Y bound injection
        /// </summary>
        private double projMaxY = 3000;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mainVM"></param>
        public ZCalibrationTool(MainWindowViewModel mainVM) : base(mainVM, eLicenseTypes.TIER_0, eDocType.UNDEFINED, DravoVia.Core.eTreeStyle.None, "ZCalibrationTool", eCommandLocation.RIBBON_TAB_TABASSIST) 
        {
            // Seeds index 0 with a "Current" placeholder; ReadCalibration later clears the list
            // and puts "Browse" in that slot.
            DravoVia.Laser.Calibration currentCal = new DravoVia.Laser.Calibration();
            currentCal.FilePath = "Current";
            Calibrations.Add(currentCal);
            CalibrateCommand = Command.CreateNew(this.Calibrate, "Capture Laser Location");
            AutoCalibrateCommand = Command.CreateNew(this.AutoCalibrate, "Recapture each location");
            VerboseWindowCommand = Command.CreateNew(this.OpenVerboseWindow, "Look at verbose data");
            FollowTargetCommand = Command.CreateNew(this.CaptureNext, "Follow target with capture");
            LargeAreaCaptureCommand = Command.CreateNew(this.LargeCapture, "Capture at Large Displacement");
            ClearCalibrationCommand = Command.CreateNew(this.ClearCalibrationData, "Clear all Calibration Data");
            TargetlessCaptureCommnad = Command.CreateNew(this.TargetLessCapture, "Capture for the next target");
            ShowTargetsCommand = Command.CreateNew(this.ShowTargets, "Show Targets");
        }
        /// <summary>
        /// Called when the tool is activated
        /// </summary>
        protected override void OnStart()
        {
            // A window that is already open makes a second start a no-op, so only one calibration
            // window exists at a time.
            if (win is not null)
            {
                return;
            }
            // Without the local client the tool switches itself off again before any window is
            // created.
            if (!IsClientReachable())
            {
                IsActive = false;
                return;
            }
            // Selections are reset on the fields, skipping the setters' connect, message and
            // file-write logic, and bindings are then told explicitly.
            selectedProjector = null;
            selectedCalibration = null;
            selectedTarget = null;
            FirePropertyChanged("SelectedProjector");
            FirePropertyChanged("SelectedCalibration");
            FirePropertyChanged("SelectedTarget");

            // Clearing the status still appends a " mm" line to the verbose log through the
            // setter.
            StatusMessage = "";
            // Cursor fields are zeroed directly, skipping the clamp and the reticle draw that the
            // properties would trigger.
            cursorX = 0;
            cursorY = 0;
            // The reticle size follows from the stored projector height and is rounded to the
            // nearest whole number before it is used in every reticle and capture call.
            height = _mainVM.Settings.UserSettings.GetProjectorHeight();
            reticleSize = (int)Math.Round(DravoVia.Laser.SytaVexUtils.GetReticleSize(height), 0);
            win = new ZCalibrationWindow(this);
            win.Owner = System.Windows.Application.Current.MainWindow;
            // The closing handler deactivates the projector and saves calibrations, so it must be
            // attached before the window can be closed.
            win.Closing += new System.ComponentModel.CancelEventHandler(this.CalibrationToolClosing);
            win.DataContext = this;
            win.Show();
            
            // The dropdown is filled after the window is shown, starting with the "Browse"
            // placeholder.
            ReadCalibration();
        }
        /// <summary>
        /// checks to see if the server is online and closes tool if it cannot be updated
        /// </summary>
        /// <returns></returns>
        public bool IsClientReachable()
        {
            // Loading brackets the synchronous online check; every path resets it before
            // returning.
            Loading = true;
            if (!DravoVia.Laser.SytaVexUtils.ClientOnline())
            {
                _mainVM.DisplayMessage("Please Open SytaVex on this PC to calibrate");
                Loading = false;
                return false;
            }
            Loading = false;
            return true;
        }
        /// <summary>
        /// Look for gateways on the network
        /// </summary>
        public async void UpdateProjectorList()
        {
            // async void: callers continue immediately while the projector search runs on
            // background tasks.
            LoadingHeader = "Please Wait";
            LoadingMessage = "Connecting to Projectors";
            Loading = true;
            List<DravoVia.Settings.Projector> targetProjectors = null;
            bool loadLastConnected = false;
            // A remembered laser address is tried first; if it is online and activates, it becomes
            // the only projector and the network scan is skipped, otherwise the address is cleared
            // and settings saved.
            if (!string.IsNullOrEmpty(_mainVM.Settings.UserSettings.LastConnectedLaser))
            {
                try
                {
                    await Task.Factory.StartNew(() =>
                    {
                        if (DravoVia.Laser.SytaVexUtils.IsProjectorOnline(_mainVM.Settings.UserSettings.LastConnectedLaser))
                        {
                            if (DravoVia.Laser.SytaVexUtils.ActivateProjector(_mainVM.Settings.UserSettings.LastConnectedLaser))
                            {
                                targetProjectors = new List<DravoVia.Settings.Projector>();
                                targetProjectors.Add(new DravoVia.Settings.Projector() { IP = _mainVM.Settings.UserSettings.LastConnectedLaser });
                                loadLastConnected = true;
                            }
                            else
                            {
                                _mainVM.Settings.UserSettings.LastConnectedLaser = null;
                                _mainVM.Settings.Save();
                            }
                        }
                        else
                        {
                            _mainVM.Settings.UserSettings.LastConnectedLaser = null;
                            _mainVM.Settings.Save();
                        }
                    });
                }
                catch
                {
                    _mainVM.DisplayMessage("Failed find last connected Projector when local server is online, something may have gone wrong with network drivers.");
                }
            }
            // FindGateway runs off the UI thread; a null targetProjectors makes it scan the
            // network, a one-item list is returned as is.
            var foundProjectors = await Task<List<DravoVia.Settings.Projector>>.Factory.StartNew(() => FindGateway(targetProjectors));
            // A new collection instance replaces the old one, which is why "Projectors" is raised
            // at the end.
            projectors = new ObservableCollection<DravoVia.Settings.Projector>(foundProjectors);
            // The "None" placeholder is added only after an automatic reconnect, giving the user a
            // way to drop that projector through the SelectedProjector setter.
            if (loadLastConnected)
            {
                var invalidProjector = new DravoVia.Settings.Projector();
                invalidProjector.IP = "";
                invalidProjector.Name = "None";
                Projectors.Add(invalidProjector);
            }
            Loading = false;
            LoadingHeader = "Loading";
            LoadingMessage = "Waiting For Projectors";

            FirePropertyChanged("Projectors");
        }
        /// <summary>
        /// Scans the projector's presets to find
        /// </summary>
        /// <param name="projectors"></param>
        /// <returns></returns>
        public List<DravoVia.Settings.Projector> FindGateway(List<DravoVia.Settings.Projector> projectors = null)
        {
            // Exceptions from scanning are caught here and reported, so the caller always gets a
            // list back.
            try
            {
                // A list passed in is returned unchanged; only a null argument triggers a scan.
                if(projectors is null)
                {
                    projectors = new List<DravoVia.Settings.Projector>();
                    // Distinct removes repeated addresses, so a projector answering twice yields
                    // one entry, e.g. scan results A, B, A give two projectors.
                    foreach (string ip in DravoVia.Laser.SytaVexUtils.ScanProjectors().Distinct().ToList())
                    {
                        // Scanned projectors carry only their IP; distance and other values are
                        // filled later by ConnectToProjector.
                        var proj = new DravoVia.Settings.Projector();
                        proj.IP = ip;
                        projectors.Add(proj);
                    }
                }
            }
            catch (Exception)
            {
                // On failure the list holds whatever projectors were added before the exception,
                // possibly none.
                _mainVM.DisplayMessage("This form of calibration is only made for sytavex firmwares version 4 and below");
            }
            return projectors;
        }
        /// <summary>
        /// Tool Closing event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CalibrationToolClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try { 
                if(selectedCalibration is not null)
                {
                    // An RMSE of 999 means the calibration never completed, so the projector is
                    // released and state reset without asking, and the method returns before
                    // WriteCalibration runs.
                    if (SelectedCalibration.RMSE == 999)
                    {
                        if (SelectedProjector is not null)
                        {
                            DravoVia.Laser.SytaVexUtils.DeactivateProjector(SelectedProjector.IP);
                        }
                        selectedCalibration = null;
                        selectedProjector = null;
                        win = null;
                        IsActive = false;
                        return;
                    }
                    // A calibration last run more than three hours ago triggers a prompt, and any
                    // answer other than Yes sets e.Cancel so the window stays open.
                    if (SelectedCalibration.LastCalibration < DateTime.Now.AddHours(-3))
                    {
                        if (_mainVM.DisplayMessageYesNo("This calibration is now " + SelectedCalibration.LastCalibration + ", would you like to save this as a new calibration?") != MessageBoxResult.Yes)
                        {
                            e.Cancel = true;
                        }
                    }
                }
                // Clearing win lets a later OnStart open a fresh window.
                win = null;
                this.IsActive = false;
                if(SelectedProjector is not null)
                {
                    DravoVia.Laser.SytaVexUtils.DeactivateProjector(SelectedProjector.IP);
                }
            }
            catch
            {
                _mainVM.DisplayMessage("Failed to shut down calibration tool, nothing saved.");
            }
            // Runs after the try block, so it is reached even when shutdown failed;
            // WriteCalibration itself does nothing unless a calibration is marked modified.
            WriteCalibration();
        }
        /// <summary>
        /// Read the calibration points saved to file
        /// </summary>
        /// <returns></returns>
        private bool ReadCalibration()
        {
            // The list is rebuilt from disk each call, so any unsaved calibrations not in the file
            // disappear from the dropdown.
            selectedCalibration = null;
            calibrations.Clear();
            // "Browse" takes index 0, the slot WriteCalibration skips when saving.
            Calibrations.Add(new DravoVia.Laser.Calibration() { FilePath = "Browse" });
            // The file lives at %AppData%\cal.xml for the current user.
            string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\cal.xml";
            // A missing file is not an error: the dropdown then holds only "Browse" and true is
            // returned.
            if (!System.IO.File.Exists(path))
            {
                return true;
            }

            System.IO.FileStream fs;
            try
            {
                // FileShare.ReadWrite lets the file open even while another handle has it open for
                // writing.
                fs = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, FileShare.ReadWrite);
            }
            catch
            {
                // Returns false when the file exists but cannot be opened; the list still contains
                // the "Browse" entry.
                return false;
            }

            System.Xml.Serialization.XmlSerializer reader = new System.Xml.Serialization.XmlSerializer(typeof(List<DravoVia.Laser.Calibration>));
            // The file holds a serialized List of calibrations; each is appended after the
            // placeholder in file order.
            var calibList = new ObservableCollection<DravoVia.Laser.Calibration>((List<DravoVia.Laser.Calibration>)reader.Deserialize(fs));
            fs.Close();
            fs.Dispose();
            foreach(var calib in calibList)
            {
                Calibrations.Add(calib);
            }
            return true;
        }
        /// <summary>
        /// Save the calibration points to file
        /// </summary>
        /// <returns></returns>
        private bool WriteCalibration()
        {
            // Nothing is written when no calibration is modified or none is selected; that case
            // still counts as success.
            if (calibrations.All(x => x.Modified == false) || selectedCalibration is null)
            {
                return true;
            }
            // calibrating makes UpdateSelectedCalibration ignore calls while the list is being
            // rebuilt below.
            calibrating = true;
            string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\cal.xml";
            // The first modified calibration in list order is the one saved, which need not be the
            // selected one.
            DravoVia.Laser.Calibration cal = calibrations.FirstOrDefault(x => x.Modified == true);
            DravoVia.Laser.Calibration calibWriter = cal;
            // A calibration whose RMSE exceeds the user's MaxDeviation is not saved, e.g. RMSE 3.2
            // against a limit of 2.0, yet true is still returned.
            if (calibWriter.RMSE > _mainVM.Settings.UserSettings.MaxDeviation)
            {
                calibrating = false;
                return true;
            }
            // Reloading from disk makes the file the base, so only this one calibration's changes
            // are merged into what is saved.
            calibrations.Clear();
            ReadCalibration();

            // Matching is by FilePath: an existing entry is replaced at the same index, keeping
            // its place, otherwise the calibration is appended.
            var editCal = calibrations.FirstOrDefault(x => x.FilePath == calibWriter.FilePath);
            if (editCal is not null)
            {
                calibrations[calibrations.IndexOf(editCal)] = calibWriter;
            }
            else
            {
                calibrations.Add(calibWriter);
            }
            // The saved calibration becomes the selection without notification, since the callers
            // raise it.
            selectedCalibration = calibWriter;

            //stream object to write file
            try
            {
                System.Xml.Serialization.XmlSerializer writer = new System.Xml.Serialization.XmlSerializer(typeof(List<DravoVia.Laser.Calibration>));
                System.IO.TextWriter filestream = new StreamWriter(path);
                // GetRange(1, Count - 1) drops the placeholder, e.g. the list Browse, A, B is
                // saved as A, B; StreamWriter overwrites the previous file.
                writer.Serialize(filestream, calibrations.ToList().GetRange(1, calibrations.Count - 1));
                filestream.Close();
            }
            catch (Exception e)
            {
                // A failed write is logged and reported as false; the calibrating flag is cleared
                // on both exits.
                logger.Error(e);
                calibrating = false;
                return false;
            }
            calibrating = false;
            return true;
        }
        /// <summary>
        /// Updates the calibration from its filepath
        /// </summary>
        private void UpdateSelectedCalibration()
        {
            // Skipped during a file write or dialog (calibrating) and when nothing is selected.
            if (calibrating || selectedCalibration is null)
            {
                return;
            }
            
            // "Browse" is the placeholder entry; choosing it opens a file dialog instead of
            // loading a calibration.
            if (selectedCalibration.FilePath == "Browse")
            {
                if (markerActive)
                {
                    // calibrating is held for the duration of the dialog so a nested selection
                    // change cannot reopen it.
                    calibrating = true;
                    Microsoft.Win32.OpenFileDialog fileDialog = new Microsoft.Win32.OpenFileDialog();
                    bool? result = fileDialog.ShowDialog();
                    // A cancelled dialog clears the selection and target, leaving nothing to
                    // capture.
                    if (result != true)
                    {
                        selectedCalibration = null;
                        calibrating = false;
                        selectedTarget = null;
                        return;
                    }
                    DravoVia.Laser.Calibration cal = new DravoVia.Laser.Calibration();
                    cal.FilePath = fileDialog.FileName;
                    // The reticle returns to the origin before the new file is checked.
                    SetCursor(0, 0,true);
                    if (cal.IsCalFileValid())
                    {
                        // Points are loaded only after IsCalFileValid accepts the file.
                        cal.LoadCalPts();
                        calibrations.Add(cal);
                        selectedCalibration = cal;

                        // Set to the previous calibration matching if it exists
                        DravoVia.Laser.Calibration previousCal = null;
                        // The search starts at the front of the list, so an entry already loaded
                        // from the same path is found before the one just appended.
                        foreach (DravoVia.Laser.Calibration curCal in calibrations)
                        {
                            if (curCal.FilePath.Equals(cal.FilePath))
                            {
                                previousCal = curCal;
                                break;
                            }
                        }
                        if (previousCal is not null)
                        {
                            calibrations.Remove(cal);
                            selectedCalibration = previousCal;
                        }

                        calibrating = false;
                    }
                    else
                    {
                        // An invalid file clears selection and target and refreshes the dropdown
                        // binding.
                        _mainVM.DisplayMessage("File is not valid Calibration File");
                        selectedCalibration = null;
                        calibrating = false;
                        selectedTarget = null;
                        this.FirePropertyChanged("Calibrations");
                    }
                }
                else
                {
                    _mainVM.DisplayMessage("Please pick a projector to unlock calibrations");
                }
            } 
            else
            {
                try
                {
                    if (markerActive)
                    {
                        // A stored calibration is sent to the projector with the last argument
                        // false, unlike the true passed in CaptureMarker after a fresh capture.
                        string calString = DravoVia.Laser.SytaVexUtils.Calibrate(SelectedProjector.IP, selectedCalibration, false);
                        // Success is detected by comparing the returned text with
                        // CalibrationPassed; any other text is shown to the user and the captured
                        // points are zeroed.
                        if (calString == DravoVia.Laser.SytaVexUtils.CalibrationPassed)
                        {
                            ShowTargets();
                        }
                        else
                        {
                            _mainVM.DisplayMessage(calString);
                            ClearCalibrationData();
                        }
                    }
                    else
                    {
                        _mainVM.DisplayMessage("Please pick a projector to unlock calibrations");
                    }
                }
                catch
                {
                    // Exceptions from the projector call are reported without changing the
                    // selection.
                    _mainVM.DisplayMessage("Failed to load calibration to projector, setting to false.");
                }
            }
        }
        /// <summary>
        /// Updates the reticle in the connected projector
        /// </summary>
        private void DrawReticle()
        {
            // Nothing is drawn without a projector, and auto calibration suppresses drawing so the
            // many cursor moves it makes do not redraw the reticle.
            if (SelectedProjector is null || autoCalibrating)
            {
                return;
            }
            try
            {
                // The reticle is drawn at the cursor with the size from OnStart and the
                // projector's measured distance, always with Z at 0.
                DravoVia.Laser.SytaVexUtils.UpdateReticle(SelectedProjector.IP, new DravoVia.Geometry.XcVector3(cursorX, cursorY, 0), this.reticleSize, SelectedProjector.ProjectorDistance, sytavex.thrift.MarkerType.RECTICLE);
            }
            catch
            {
                _mainVM.DisplayMessage("Failed to update reticle");
            }
        }
        /// <summary>
        /// Updates the cursor values (also calls update reticle)
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="ignoreSuppression"></param>
        public void SetCursor(float x, float y, bool ignoreSuppression = false)
        {
            // Each property assignment clamps its value and redraws the reticle.
            this.CursorX = x;
            this.CursorY = y;

            DrawReticle();
        }
        #region Commands
        /// <summary>
        /// Capture the location of the laser marker
        /// </summary>
        private void Calibrate()
        {
            // Wraps CaptureMarker for the command binding and discards its success flag.
            CaptureMarker();
        }
        /// <summary>
        /// Captures the marker location and snaps the reticle to it
        /// </summary>
        /// <returns></returns>
        private bool CaptureMarker()
        {
            try
            {
                // Without a target there is nothing to record, so false is returned before the
                // projector is contacted.
                if (SelectedTarget is null)
                {
                    return false;
                }
                // Marked modified before the capture, so WriteCalibration will consider this
                // calibration even if the capture then fails.
                SelectedCalibration.Modified = true;
                //get update to locations
                DravoVia.Laser.ProjectorCaptureResult result = DravoVia.Laser.SytaVexUtils.CaptureTarget(SelectedProjector.IP, new DravoVia.Geometry.XcVector3(cursorX, cursorY, 0), this.reticleSize, SelectedProjector.ProjectorDistance);

                // CaptureSuccess means the marker was found; the found location is what gets
                // stored.
                if (result.CaptureSuccess)
                {
                    StatusMessage = "Found Point For " + SelectedTarget.Circle.Name;
                    // In manual use the cursor snaps to the found position and the reticle is
                    // redrawn there; auto calibration keeps its own cursor sequence.
                    if (!autoCalibrating)
                    {
                        cursorX = result.Location.X;
                        cursorY = result.Location.Y;
                        DravoVia.Laser.SytaVexUtils.UpdateReticle(SelectedProjector.IP, new DravoVia.Geometry.XcVector3(cursorX, cursorY, 0), this.reticleSize, SelectedProjector.ProjectorDistance, sytavex.thrift.MarkerType.RECTICLE);
                    }

                    // Substring(6) drops the "Target" prefix, so "Target3" gives 3 and fills
                    // LaserPoints[2].
                    var pointIndex = int.Parse(SelectedTarget.Circle.Name.Substring(6));
                    SelectedCalibration.LaserPoints[pointIndex-1] = result.Location;

                    //Change the CheckBox for the points
                    if (pointIndex < targets.Count)
                    {
                        // The next target is chosen only below the target count, e.g. with 12
                        // targets a capture for Target12 leaves Target12 selected.
                        SelectedTarget = CalibrationTargetElements.FirstOrDefault(x => x.Value.Circle.Name == $"Target{pointIndex + 1}").Value;
                    }

                    // Completion is checked after every capture and means no point is still the
                    // zero vector.
                    if (AllTargetsCaptured())
                    {
                        if (markerActive)
                        {
                            // Projector-side calibration runs only with an unlocked marker; a
                            // passing result shows the deviation, projects the targets and clears
                            // SelectedTarget so further captures stop.
                            string calString = DravoVia.Laser.SytaVexUtils.Calibrate(SelectedProjector.IP, selectedCalibration, true);
                            if (calString == DravoVia.Laser.SytaVexUtils.CalibrationPassed)
                            {
                                StatusMessage = "Calibration Finished, Deviation: " + $"{selectedCalibration.RMSE}" + " mm";
                                FirePropertyChanged("CaptureLog");
                                ShowTargets();
                                SelectedTarget = null;
                            }
                            else
                            {
                                _mainVM.DisplayMessage(calString);
                                // A failing result is shown and all points are zeroed, restarting
                                // capture at Target1.
                                ClearCalibrationData();
                            }
                        }
                        else
                        {
                            _mainVM.DisplayMessage("Please Select a projector to continue");
                        }
                    }

                }
                else
                {
                    StatusMessage = "Cannot Find Point For " + SelectedTarget.Circle.Name;
                    // During auto calibration a missed point is skipped by moving to the next
                    // target so the loop can carry on; manually the reticle is redrawn at the
                    // cursor for another try.
                    if (autoCalibrating)
                    {
                        var targetIndex = int.Parse(SelectedTarget.Circle.Name.Substring(6));
                        if (targetIndex < targets.Count)
                        {
                            SelectedTarget = CalibrationTargetElements.FirstOrDefault(x => x.Value.Circle.Name == $"Target{targetIndex + 1}").Value;
                        }
                    }
                    else
                    {
                        DrawReticle();
                    }
                }
                // LargeCapture relies on this flag to stop its search at the first hit.
                return result.CaptureSuccess;
            }
            catch
            {
                // Any exception, such as a target name without a number, is reported and false
                // returned.
                _mainVM.DisplayMessage("Failed to get reticle location, check to see that it has been drawn and is visible.");
            }
            return false;
        }
        /// <summary>
        /// Checks to see if all targets have been captured or not
        /// </summary>
        /// <returns></returns>
        public bool AllTargetsCaptured()
        {
            // The zero vector doubles as the "not captured" marker, so a point located exactly at
            // the origin counts as missing; an empty point list counts as complete.
            bool clearCaptured = true;
            //check our points arent clear
            foreach (DravoVia.Geometry.XcVector3 point in SelectedCalibration.LaserPoints)
            {
                //if we find a clear point, all targets havent been captured
                if (point == DravoVia.Geometry.XcVector3.Zero)
                {
                    clearCaptured = false;
                    break;
                }
            }
            return clearCaptured;
        }
        /// <summary>
        /// Recaptures each of the previously captured target locations.
        /// </summary>
        private void AutoCalibrate()
        {
            // Nothing happens without a selected calibration.
            if(SelectedCalibration is null)
            {
                return;
            }

            // If we already have the laser points
            // store away and clear
            if (AllTargetsCaptured())
            {
                foreach (DravoVia.Laser.Calibration cal in calibrations)
                {
                    cal.PreviousLaserPoints.Clear();
                    // For each point basically move the list to the previous
                    // List and then set the point to zero.
                    foreach (DravoVia.Geometry.XcVector3 point in cal.LaserPoints)
                    {
                        cal.PreviousLaserPoints.Add(point);
                    }
                    for (int i = 0; i < cal.LaserPoints.Count; i++)
                    {
                        cal.LaserPoints[i] = DravoVia.Geometry.XcVector3.Zero;
                    }
                }
            }

            // The flag stops DrawReticle and the snap in CaptureMarker so the cursor moves only
            // through the loop below.
            autoCalibrating = true;
            // Recapture restarts at Target1 and advances with each capture, so previous points are
            // matched to targets in list order.
            SelectedTarget = CalibrationTargetElements.FirstOrDefault(x => x.Value.Circle.Name == "Target1").Value;

            // Now move to each of the captured locations so that we can reallocate the previous 
            // points. This also prevents the reticle from moving and messing up
            // the capture process.
            foreach (DravoVia.Geometry.XcVector3 point in SelectedCalibration.PreviousLaserPoints)
            {
                // The cursor fields are set directly, skipping the clamp and the reticle draw the
                // properties would do.
                cursorX = point.X;
                cursorY = point.Y;
                Calibrate();
            }
            // Ends with Target12 selected and auto mode off, so manual captures and reticle
            // drawing resume.
            SelectedTarget = CalibrationTargetElements.FirstOrDefault(x => x.Value.Circle.Name == "Target12").Value;
            autoCalibrating = false;
        }

        /// <summary>
        /// Draws the custom calibration points
        /// </summary>
        private void ShowTargets()
        {
            // Without a projector nothing is drawn.
            if (SelectedProjector is null)
            {
                return;
            }
            DravoVia.Geometry.XcLines lines = new DravoVia.Geometry.XcLines();

            // Each calibration point becomes four line points, e.g. (100, 200) gives (23.8, 200),
            // (176.2, 200), (100, 123.8) and (100, 276.2).
            foreach (DravoVia.Geometry.XcVector3 point in SelectedCalibration.CalibrationPoints)
            {
                // -76.2mm required for a +/-3 inch nudge from each target.
                lines.Points.Add(new DravoVia.Geometry.XcVector3(point.X - 76.2f, point.Y, point.Z));
                lines.Points.Add(new DravoVia.Geometry.XcVector3(point.X + 76.2f, point.Y, point.Z));
                lines.Points.Add(new DravoVia.Geometry.XcVector3(point.X, point.Y - 76.2f, point.Z));
                lines.Points.Add(new DravoVia.Geometry.XcVector3(point.X, point.Y + 76.2f, point.Z));
            }
            try
            {
                // All marks are sent in one shape; a projector error is reported rather than
                // thrown.
                DravoVia.Laser.SytaVexUtils.ProjectShape(SelectedProjector.IP, lines);
            }
            catch
            {
                _mainVM.DisplayMessage("Failed to show calibration targets");
            }
        }
        /// <summary>
        /// Opens the verbose window
        /// </summary>
        private void OpenVerboseWindow()
        {
            // Any window already owned by the tool window blocks a second one, so at most one
            // verbose window opens.
            if (win.OwnedWindows.Count > 0)
            {
                return;
            }
            vwin = new CalibrationVerboseWindow();
            vwin.DataContext = this;
            // Owned by the tool window, so it closes and minimizes along with it.
            vwin.Owner = win;
            vwin.Show();
        }
        /// <summary>
        /// Spin waits for a light when the calibration tool is listening for a capture to respond to a newly selected target
        /// </summary>
        private async void CaptureNext()
        {
            // async void: the command returns at once while listening runs on background tasks.
            try
            {
                StatusMessage = "Listening...";
                // A fixed five second pause runs on a worker thread before listening starts,
                // keeping the UI responsive.
                await Task.Factory.StartNew(() => { Thread.Sleep(5000); });
                // Listening runs on a worker thread; its exceptions surface through the await and
                // are reported.
                await Task.Factory.StartNew(() => ListeningForData());
            }
            catch
            {
                _mainVM.DisplayMessage("Failed while listening for a capture");
            }
        }
        /// <summary>
        /// Captures the marker at greater and greater movement/radius's until it finds the marker.
        /// </summary>
        private void LargeCapture()
        {
            // A projector and a target are required before any capture is attempted.
            if (SelectedProjector is null || SelectedTarget is null)
            {
                return;
            }
            // The search tries the start point plus 25 spiral points.
            var displacementSteps = 25;
            DravoVia.Geometry.XcVector3 pointTarget = new DravoVia.Geometry.XcVector3(cursorX, cursorY, 0);
            List<DravoVia.Geometry.XcVector3> checkPoints = new List<DravoVia.Geometry.XcVector3>();
            checkPoints.Add(pointTarget);
            // The spiral's reach scales with a distance derived from the stored projector height.
            var distance = DravoVia.Laser.ProjectorUtils.DistanceConverter(_mainVM.Settings.UserSettings.GetProjectorHeight());
            // search in a wider # of points around the circle
            var maxAngle = Math.PI * 10;
            // but also extend the radius outward
            double maxRadius = 20 * distance;
            // Step i lies at angle 0.4π·i and radius maxRadius·i/25, tracing five turns outward;
            // e.g. with a distance of 5 the radius limit is 100, and step 5 sits 20 to the right
            // of the start.
            for (int i = 0; i < displacementSteps; i++)
            {
                var angle = (maxAngle / displacementSteps) * i;
                var radius = (maxRadius / displacementSteps) * i;
                DravoVia.Geometry.XcVector3 point = new DravoVia.Geometry.XcVector3()
                {
                    X = (float)(pointTarget.X + (radius * Math.Cos(angle))),
                    Y = (float)(pointTarget.Y + (radius * Math.Sin(angle)))
                };
                // Step 0 repeats the start point because both its angle and radius are zero.
                checkPoints.Add(point);
            }
            //loop through the displacements
            foreach (var point in checkPoints)
            {
                // Cursor fields are set without clamping, and CaptureMarker snaps them on success,
                // so the cursor ends at the found point or the last point tried.
                cursorX = point.X;
                cursorY= point.Y;
                if (CaptureMarker()){
                    break;
                }
            }
        }
        /// <summary>
        /// Clears all calibration Points
        /// </summary>
        private void ClearCalibrationData()
        {
            // Nothing happens without a selected calibration.
            if(SelectedCalibration is null)
            {
                return;
            }
            // Zeroing every point marks all targets as uncaptured, because the zero vector is the
            // empty marker.
            for(int i = 0; i < SelectedCalibration.LaserPoints.Count; i++)
            {
                SelectedCalibration.LaserPoints[i] = DravoVia.Geometry.XcVector3.Zero;
            }
            // Capture restarts at Target1.
            SelectedTarget = CalibrationTargetElements.FirstOrDefault(x => x.Value.Circle.Name == "Target1").Value;
        }
        /// <summary>
        /// Reconnects to the selected projector
        /// </summary>
        public void RefreshConnection()
        {
            // Reconnection needs a projector already selected; the full activation and license
            // check runs again.
            if (SelectedProjector is null)
            {
                return;
            }
            ConnectToProjector();
        }
        /// <summary>
        /// Only update internal display points, do not wait for a laser capture. Indepent of selected target
        /// </summary>
        public void TargetLessCapture()
        {
            // No target means nothing to record.
            if(SelectedTarget is null)
            {
                return;
            }
            // The index comes from the target name as in CaptureMarker, e.g. "Target5" fills
            // LaserPoints[4].
            var pointIndex = int.Parse(SelectedTarget.Circle.Name.Substring(6));
            // The cursor position is stored as is; no projector capture confirms it.
            SelectedCalibration.LaserPoints[pointIndex - 1] = new DravoVia.Geometry.XcVector3(cursorX, cursorY, 0);

            //Change the CheckBox for the points
            if (pointIndex < targets.Count)
            {
                SelectedTarget = CalibrationTargetElements.FirstOrDefault(x => x.Value.Circle.Name == $"Target{pointIndex + 1}").Value;
            }
            
            // With all points set, the calibration is computed by the calibration object itself
            // rather than sent to the projector.
            if (AllTargetsCaptured())
            {
                SelectedCalibration.Calibrate();
                ShowTargets();
                StatusMessage = "Calibration Deviation: " + $"{selectedCalibration.RMSE}" +" mm";
                FirePropertyChanged("CaptureLog");
            }
        }
        /// <summary>
        /// Returns the max deviation (in mm) for the thread
        /// </summary>
        /// <returns></returns>
        public float GetMaxDeviation()
        {
            // Reads the user's setting each call, so changes in settings apply at once.
            return _mainVM.Settings.UserSettings.MaxDeviation;
        }
        #endregion
        #region util
        /// <summary>
        /// Connects to the selected projector.
        /// Emergency deactivates the projector when The calibration tool cannot connect
        /// </summary>
        private async void ConnectToProjector()
        {
            // activated stays true unless the projector rejects activation, so an exception from
            // inside the task is handled by the catch below instead.
            var activated = true;
            Loading = true;
            try
            {
                // Activation and license checks run off the UI thread; the outer method awaits
                // them before reading back the projector distance.
                await Task.Factory.StartNew(() =>
                {
                    if (DravoVia.Laser.SytaVexUtils.ActivateProjector(SelectedProjector.IP))
                    {
                        // A half second pause follows activation before settings are saved and
                        // licenses are tried.
                        Thread.Sleep(500);
                        _mainVM.Settings.UserSettings.LastConnectedLaser = SelectedProjector.IP;
                        _mainVM.Settings.Save();

                        // Only .txt files directly in the license folder are tried.
                        string[] licenseFiles = Directory.GetFiles(_mainVM.Settings.UserSettings.ZLicensePath, "*.txt");
                        List<string> possibleLicenses = new List<string>();
                        foreach (var license in licenseFiles)
                        {
                            if (!System.IO.File.Exists(license))
                            {
                                continue;
                            }
                            
                            // Every file is tried even after one validates; any valid license sets
                            // markerActive, and rejected files are collected for the error
                            // message.
                            if (DravoVia.Laser.SytaVexUtils.ActivateLicense(SelectedProjector.IP, license) == DravoVia.Laser.SytaVexUtils.LicenseValid)
                            {
                                markerActive = true;
                            }
                            else
                            {
                                possibleLicenses.Add(license);
                                continue;
                            }
                        }

                        // Without a valid license the message depends on how many files were
                        // found: none, exactly one rejected file named, or a comma-separated list
                        // of them all.
                        if (!markerActive)
                        {
                            if (licenseFiles.Length == 0)
                            {
                                _mainVM.DisplayMessage("No license file found in license directory, make sure settings are correct and there are text files with Z-Laser License strings");
                            }
                            else if (possibleLicenses.Count == 1)
                            {
                                _mainVM.DisplayMessage("License remedy was incorrect: " + possibleLicenses[0]);
                            }
                            else
                            {
                                string possibleString = string.Join(", ", possibleLicenses);
                                _mainVM.DisplayMessage("None of the possible licenses have been validated: " + possibleString);
                            }
                            
                            markerActive = false;
                            // The projector is deactivated and the selection cleared so
                            // calibrations stay locked.
                            DravoVia.Laser.SytaVexUtils.DeactivateProjector(SelectedProjector.IP);
                            SelectedProjector = null;
                            return;
                        }
                    }
                    else
                    {
                        activated = false;
                    }
                });

                // Set inside the task when activation failed; the message and reset happen here
                // after the await.
                if (!activated)
                {
                    _mainVM.DisplayMessage("Failed to activate the selected projector.");
                    SelectedProjector = null;
                }
            }
            catch
            {
                _mainVM.DisplayMessage("Failed to activate projector");
            }

            // The distance is read only if a projector is still selected after activation; reticle
            // and capture calls pass this value.
            if (SelectedProjector is not null)
            {
                SelectedProjector.ProjectorDistance = DravoVia.Laser.SytaVexUtils.GetProjectorDistance(SelectedProjector.IP);
            }
            Loading = false;
        }
        /// <summary>
        /// Listens for a light being turned then responds, off by default.
        /// </summary>
        private void ListeningForData()
        {
            // Counts consecutive failures, since each success resets it to zero.
            byte failCount = 0;
            // Listening ends after five failures in a row; as long as the marker keeps being
            // found, the loop keeps going.
            while (failCount < 5)
            {
                DravoVia.Laser.ProjectorCaptureResult result = DravoVia.Laser.SytaVexUtils.CaptureTarget(SelectedProjector.IP, new DravoVia.Geometry.XcVector3(cursorX, cursorY, 0), this.reticleSize, SelectedProjector.ProjectorDistance);
                // Success means the capture call itself worked, while CaptureSuccess means the
                // marker was found; either being false counts as a failure.
                if (result.Success)
                {
                    if (result.CaptureSuccess)
                    {
                        failCount = 0;
                        // The cursor follows the found marker so the next capture looks there, but
                        // no laser point is recorded and the reticle is not redrawn.
                        cursorX = result.Location.X;
                        cursorY = result.Location.Y;
                    }
                    else
                    {
                        failCount++;
                    }
                }
                else
                {
                    failCount++;
                }
            }
        }
        #endregion
    }
}
