/*
 * Drives a laser projector calibration window: the user picks a projector and a calibration file,
 * steps a projected cursor onto each numbered target, and captures laser positions until every
 * target has one. The picked projector is located by a background handshake and bus scan. Capture
 * results fill the selected calibration's LaserPoints in target order, and once all are non-zero
 * the calibration is computed and its crosshairs are projected. Calibrations live in one XML list
 * in the application data folder, always with a "<New...>" placeholder at index 0 that is never
 * saved. Window closing decides whether to confirm, stop the projector and write the modified
 * calibration back.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Xml.Serialization;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.Laser;

using DravoVia.Settings;

namespace DravoVia
{
    public class CalibrationTool : ToolBase
    {
        private ObservableCollection<Projector> _projectors = new ObservableCollection<Projector>();
        public ObservableCollection<Projector> Projectors { get { return _projectors; } }

        private ObservableCollection<Calibration> _calibrations = new ObservableCollection<Calibration>();
        public ObservableCollection<Calibration> CalibrationList { get { return _calibrations; } }

        private Projector _selectedProjector;
        /// <summary>
        /// Setting a non-null projector starts the asynchronous handshake and bus scan; setting
        /// null only raises the change.
        /// </summary>
        public Projector SelectedProjector
        {
            get { return _selectedProjector; }
            set
            {
                _selectedProjector = value;
                FirePropertyChanged("SelectedProjector");
                if (_selectedProjector != null)
                {
                    RefreshConnection();
                }
            }
        }
        private Calibration _selectedCalibration;
        /// <summary>
        /// ShowFileDialog may swap the value just stored: the "&lt;New...&gt;" placeholder becomes
        /// a newly loaded calibration, or null if the dialog is cancelled. Only then is a modified
        /// calibration written and the first target ("Target1") selected; with no target entries,
        /// the default pair yields a null target.
        /// </summary>
        public Calibration SelectedCalibration
        {
            get { return _selectedCalibration; }
            set
            {
                _selectedCalibration = value;
                ShowFileDialog();
                WriteCalibration();
                FirePropertyChanged("SelectedCalibration");
                FirePropertyChanged("LastKnownDeviation");
                SelectedTarget = CalibrationTargetElements.Where(c => c.Value.Circle.Name == "Target1").FirstOrDefault().Value;
            }
        }
        private CalibrationTargetContainer _selectedTarget;
        public CalibrationTargetContainer SelectedTarget
        {
            get { return _selectedTarget; }
            set
            {
                _selectedTarget = value;
                FirePropertyChanged("SelectedTarget");
            }
        }
        /// <summary>
        /// 999 is the value reported when nothing is selected, and the closing handler treats a
        /// calibration whose RMSE equals 999 as one to discard without saving.
        /// </summary>
        public double LastKnownDeviation { get { if (_selectedCalibration != null) return _selectedCalibration.RMSE; return 999; } }
        private int _CursorX;
        /// <summary>
        /// Values outside ±29127 are clamped, so setting 30000 stores 29127, and each set also
        /// moves the projected cursor. Code that writes _CursorX directly skips the clamp, the
        /// projection and the change notice.
        /// </summary>
        public int CursorX
        {
            get { return _CursorX; }
            set
            {
                if (value < -29127)
                {
                    value = -29127;
                }
                if(value > 29127)
                {
                    value = 29127;
                }
                _CursorX = value;
                ProjectCursor();
                FirePropertyChanged("CursorX");
            }
        }
        private int _CursorY;
        public int CursorY
        {
            get { return _CursorY; }
            set
            {
                if (value < -29127)
                {
                    value = -29127;
                }
                if (value > 29127)
                {
                    value = 29127;
                }
                _CursorY = value;
                ProjectCursor();
                FirePropertyChanged("CursorY");
            }
        }
        private double _scale = 1.0;
        public double Scale { get { return _scale; } set { _scale = value; FirePropertyChanged("Scale"); } }
        private bool _Loading = false;
        public bool Loading { get { return _Loading; } set { _Loading = value; FirePropertyChanged("Loading"); } }
        private string _StatusMessage = "";
        /// <summary>
        /// Every status message is also appended to VerboseLog with a CRLF, so the verbose window
        /// holds the full history.
        /// </summary>
        public string StatusMessage { get { return _StatusMessage; }
            set { 
                _StatusMessage = value;
                VerboseLog = VerboseLog + _StatusMessage + "\r\n";
                FirePropertyChanged("StatusMessage");
            }
        }
        private string _VerboseLog = "";
        public string VerboseLog { get { return _VerboseLog; }
            set
            { 
                _VerboseLog = value;
                FirePropertyChanged("VerboseLog");
            }
        }
        public Dictionary<string, CalibrationTargetContainer> CalibrationTargetElements { get { return _calibrationTargetElements; } }

        private string _LoadingHeader = "Loading";
        public string LoadingHeader { get { return _LoadingHeader; } set { _LoadingHeader = value; FirePropertyChanged("LoadingHeader"); } }
        private string _LoadingMessage = "Loading";
        public string LoadingMessage { get { return _LoadingMessage; } set { _LoadingMessage = value; FirePropertyChanged("LoadingMessage"); } }

        public Command CalibrateCommand { get; set; }
        public Command AutoCalibrateCommand { get; set; }
        public Command VerboseWindowCommand { get; set; }
        public Command FollowTargetCommand { get; set; }
        public Command LargeAreaCaptureCommand { get; set; }
        public Command ClearCalibrationCommand { get; set; }
        public Command TargetlessCaptureCommnad { get; set; }
        public Command ShowTargetsCommand { get; set; }

        private Dictionary<string, CalibrationTargetContainer> _calibrationTargetElements = new Dictionary<string, CalibrationTargetContainer>();
        /// <summary>
        /// While true, ShowFileDialog returns at once, so a SelectedCalibration set during a write
        /// or an open dialog can't open another dialog.
        /// </summary>
        private bool _WriteCalibrationProcessing = false;
        /// <summary>
        /// While true, ProjectCursor does nothing and CaptureCurrentTarget neither moves the cursor
        /// nor stops on a failed target; it advances to the next one instead.
        /// </summary>
        private bool _AutoCalibrate = false;

        private NLog.Logger _log = LogManager.GetCurrentClassLogger();

        private CalibrationWindow _CalibrationWindow;
        private CalibrationVerboseWindow _VerboseWindow;

        #region Constructor
        public CalibrationTool(MainWindowViewModel mainVM)
            : base(mainVM, DravoVia.Core.eLicenseTypes.LaserManagement, eDocType.ModeSelect, eTreeStyle.None, "Calibration", eCommandLocation.BottomLeft, eCyteRelRequirements.None)
        {
            // The placeholder at index 0 is the entry whose selection opens the file dialog;
            // WriteCalibration skips index 0 when saving.
            Calibration defaultCalibration = new Calibration();
            defaultCalibration.FilePath = "<New...>";
            _calibrations.Add(defaultCalibration);
            CalibrateCommand = Command.CreateNew(Calibrate, "Capture Target");
            AutoCalibrateCommand = Command.CreateNew(AutoCalibrate, "Recalibrate Machine");
            VerboseWindowCommand = Command.CreateNew(VerboseWindow, "Verbose Log");
            FollowTargetCommand = Command.CreateNew(FollowTarget, "Follow Target Crosshair");
            LargeAreaCaptureCommand = Command.CreateNew(LargeCapture, "Large Fallback Capture");
            ClearCalibrationCommand = Command.CreateNew(ClearCalibrationData, "Clear Calibration");
            TargetlessCaptureCommnad = Command.CreateNew(TargetLessCapture, "Targetless");
            ShowTargetsCommand = Command.CreateNew(ShowTargets, "Targetless");
        }
        #endregion Constructor

        #region Start/Stop Functionality
        /// <summary>
        /// Returns at once if the window is already open, so a second start leaves the current
        /// session alone. Selections are reset before the window exists and the cursor fields are
        /// zeroed without projecting; the saved calibrations are loaded last.
        /// </summary>
        protected override void OnStart()
        {
            if (_CalibrationWindow != null) return;
            _projectors.Clear();
            foreach (Projector p in _mainVM.Settings.ProjectorSettings.Projectors.OrderBy(p => p.Name))
            {
                _projectors.Add(p);
            }
            SelectedProjector = null;
            SelectedCalibration = null;
            SelectedTarget = null;
            StatusMessage = "";
            _CursorX = 0;
            _CursorY = 0;

            _CalibrationWindow = new CalibrationWindow(this);
            _CalibrationWindow.Owner = Application.Current.MainWindow;
            _CalibrationWindow.Closing += _toolWindow_Closing;
            _CalibrationWindow.DataContext = this;
            _CalibrationWindow.Show();

            ReadCalibration();
        }
        /// <summary>
        /// FindGateway runs on a worker thread while the loading overlay shows. The collection is
        /// replaced, not refilled, so the Projectors change notice is needed for bindings to pick
        /// up the new instance.
        /// </summary>
        public async void UpdateProjectorList()
        {
            LoadingHeader = "Scanning Networks";
            LoadingMessage = "Scanning networks for projector gateways.";
            Loading = true;
            List<Projector> gateways = await Task<List<Projector>>.Factory.StartNew(FindGateway);
            _projectors = new ObservableCollection<Projector>(gateways);
            Loading = false;
            LoadingHeader = "Loading";
            LoadingMessage = "Loading";
            FirePropertyChanged("Projectors");
        }
        /// <summary>
        /// Triggers the settings' projector scan, then keeps only online projectors, sorted by name
        /// plus IP with the alphanumeric comparer. Named projectors are moved ahead of those with
        /// an empty name and keep their sorted order: for sorted named A, B, reversing gives B, A,
        /// and inserting each at index 0 leaves A, B at the front.
        /// </summary>
        public List<Projector> FindGateway()
        {
            _mainVM.Settings.ProjectorSettings.ScanProjectorCommand.DoExecute(new object());
            List<Projector> onlineProjectors = _mainVM.Settings.ProjectorSettings.Projectors.Where(p => p.IsOnline).ToList();
            onlineProjectors.Sort((x, y) => new AlphanumComparator().Compare(x.Name + " " + x.IP, y.Name + " " + y.IP));
            List<Projector> namedProjectors = onlineProjectors.Where(p => p.Name != "").ToList();
            namedProjectors.Reverse();
            foreach (Projector p in namedProjectors)
            {
                onlineProjectors.Remove(p);
                onlineProjectors.Insert(0, p);
            }
            return onlineProjectors;
        }
        /// <summary>
        /// A calibration whose RMSE is 999 stops the projector and closes without saving. One older
        /// than three hours needs a Yes to close; any other answer cancels the close and leaves all
        /// state unchanged. Otherwise the projector is stopped and any modified calibration is
        /// written.
        /// </summary>
        private void _toolWindow_Closing(object sender, CancelEventArgs e)
        {
            if (_selectedCalibration != null)
            {
                if(_selectedCalibration.RMSE == 999)
                {
                    if (_selectedProjector != null)
                    {
                        ProjectorUtils.StopProjector(_selectedProjector.IP);
                    }
                    _selectedCalibration = null;
                    _selectedProjector = null;
                    _CalibrationWindow = null;
                    IsActive = false;
                    return;
                }
                if (_selectedCalibration.LastCalibration < DateTime.Now.AddHours(-3))
                {
                    if (_mainVM.DisplayMessageYesNo(string.Format("Your current calibration is out of date, {0}.\r\n\r\nAre you sure you want to close?", _selectedCalibration.LastCalibration)) != MessageBoxResult.Yes)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
            _CalibrationWindow = null;
            IsActive = false;
            if (_selectedProjector != null)
            {
                ProjectorUtils.StopProjector(_selectedProjector.IP);
            }
            WriteCalibration();
        }
        #endregion Start/Stop Functionality
        #region Functionality
        /// <summary>
        /// Rebuilds the list as the placeholder followed by the saved entries and clears the
        /// selection. A missing file counts as success with only the placeholder; a file that can't
        /// be opened returns false. FileShare.ReadWrite lets the read proceed while another handle
        /// has the file open.
        /// </summary>
        private bool ReadCalibration()
        {
            _selectedCalibration = null;
            _calibrations.Clear();
            Calibration defaultCalibration = new Calibration();
            defaultCalibration.FilePath = "<New...>";
            _calibrations.Add(defaultCalibration);
            string myDocumentPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\DravoVia\\LaserCal.xml";
            if (File.Exists(myDocumentPath) == false)
            {
                return true;
            }
            FileStream fileStream;
            try
            {
                fileStream = new FileStream(myDocumentPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            }
            catch
            {
                return false;
            }
            var readCalibration = new XmlSerializer(typeof(List<Calibration>));
            ObservableCollection<Calibration> savedCalibrations = new ObservableCollection<Calibration>((List<Calibration>)readCalibration.Deserialize(fileStream));
            fileStream.Close();
            fileStream.Dispose();
            foreach (Calibration s in savedCalibrations)
            {
                _calibrations.Add(s);
            }
            return true;
        }
        /// <summary>
        /// Nothing is written unless a calibration is selected and at least one is marked Modified;
        /// only the first modified one is saved. One whose RMSE exceeds the user's MaxDeviation is
        /// silently kept out of the file.
        /// </summary>
        private bool WriteCalibration()
        {
            if (_calibrations.All(c => c.Modified == false) || _selectedCalibration == null)
            {
                return true;
            }
            _WriteCalibrationProcessing = true;
            string write_path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\DravoVia\\LaserCal.xml";
            Calibration writeCalibration = _calibrations.Where(c => c.Modified == true).FirstOrDefault();
            if (writeCalibration.RMSE > _mainVM.Settings.UserSettings.MaxDeviation)
            {
                _WriteCalibrationProcessing = false;
                return true;
            }
            // The file is re-read so the saved list is current; an entry with the same FilePath is
            // replaced in place, otherwise the calibration is appended.
            _calibrations.Clear();
            ReadCalibration();
            var foundCalibration = _calibrations.Where(c => c.FilePath == writeCalibration.FilePath).FirstOrDefault();
            if(foundCalibration != null)
            {
                _calibrations[_calibrations.IndexOf(foundCalibration)] = writeCalibration;
            }
            else
            {
                _calibrations.Add(writeCalibration);
            }
            try
            {
                var writer = new System.Xml.Serialization.XmlSerializer(typeof(List<Calibration>));
                var file = new StreamWriter(write_path);
                    // GetRange(1, Count - 1) drops the "<New...>" placeholder at index 0, so it is
                    // never serialized.
                    writer.Serialize(file, _calibrations.ToList().GetRange(1, _calibrations.Count-1));
                file.Close();
            }
            catch (Exception ex)
            {
                _log.Error(ex);
                _WriteCalibrationProcessing = false;
                return false;
            }
            _WriteCalibrationProcessing = false;
            return true;
        }
        /// <summary>
        /// Selecting the placeholder opens a file dialog; cancelling clears the selection and
        /// target. Choosing a file creates a calibration from it with LoadCalPts, adds it and makes
        /// it the selection. Selecting any existing calibration projects its target crosshairs.
        /// </summary>
        private void ShowFileDialog()
        {
            if (_WriteCalibrationProcessing == true) return;
            if (_selectedCalibration == null) return;
            if (_selectedCalibration.FilePath == "<New...>")
            {
                _WriteCalibrationProcessing = true;
                Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog();
                bool? result = dialog.ShowDialog();
                if (result != true)
                {
                    _selectedCalibration = null;
                    _WriteCalibrationProcessing = false;
                    _selectedTarget = null;
                    FirePropertyChanged("SelectedTarget");
                    return;
                }
                Calibration newCalibration = new Calibration();
                newCalibration.FilePath = dialog.FileName;
                newCalibration.LoadCalPts();
                _calibrations.Add(newCalibration);
                _selectedCalibration = newCalibration;
                _WriteCalibrationProcessing = false;
                return;
            }
            ShowTargets();
        }
        private void ProjectCursor()
        {
            if (SelectedProjector == null) return;
            if (_AutoCalibrate) return;
            ProjectorUtils.ProjectCursor(_CursorX, _CursorY, _mainVM.Settings.UserSettings.GetProjectorHeight(), SelectedProjector.IP);
        }
        private void Calibrate()
        {
            CaptureCurrentTarget();
        }
        /// <summary>
        /// Uses the current cursor as the starting position for the capture and marks the
        /// calibration modified before the attempt. The target number comes from the text after
        /// "Target" (6 characters): for "Target3", Substring(6) gives 3, the location goes to
        /// LaserPoints[2], and "Target4" is selected if 3 is below the target count.
        /// </summary>
        private bool CaptureCurrentTarget()
        {
            if (_selectedTarget == null) return false;
            _selectedCalibration.Modified = true;
            var captureTarget = ProjectorUtils.CaptureTarget(_selectedProjector.IP, _mainVM.Settings.UserSettings.GetProjectorHeight(), _CursorX, _CursorY, _AutoCalibrate);
            if (captureTarget.CaptureSuccess == true)
            {
                StatusMessage = "Successful calibration - " + _selectedTarget.Circle.Name;
                if (_AutoCalibrate == false)
                {
                    _CursorX = (int)Math.Round(captureTarget.Location.X, 0);
                    _CursorY = (int)Math.Round(captureTarget.Location.Y, 0);
                    // In manual mode the cursor snaps to the captured location, rounded, so the
                    // next capture starts from there.
                    ProjectorUtils.ProjectCursor(_CursorX, _CursorY, _mainVM.Settings.UserSettings.GetProjectorHeight(), _selectedProjector.IP);
                }
                var targetIndex = int.Parse(_selectedTarget.Circle.Name.Substring(6));
                _selectedCalibration.LaserPoints[targetIndex - 1] = captureTarget.Location;
                if (targetIndex < _calibrationTargetElements.Count)
                {
                    SelectedTarget = CalibrationTargetElements.Where(t => t.Value.Circle.Name == ("Target" + (targetIndex + 1))).FirstOrDefault().Value;
                }
                // The selection is cleared so a further Capture Target press returns false instead
                // of overwriting a point.
                if (AllTargetsCaptured() == true)
                {
                    _selectedCalibration.Calibrate();
                    ShowTargets();
                    StatusMessage = string.Format("All targets captured. Calibration deviation: {0:0.##}", _selectedCalibration.RMSE);
                    FirePropertyChanged("LastKnownDeviation");
                    SelectedTarget = null;
                }
            }
            else
            {
                StatusMessage = "Unsuccessful calibration - " + _selectedTarget.Circle.Name;
                if (_AutoCalibrate == true)
                {
                    var targetIndex = int.Parse(_selectedTarget.Circle.Name.Substring(6));
                    if (targetIndex < _calibrationTargetElements.Count)
                    {
                        SelectedTarget = CalibrationTargetElements.Where(t => t.Value.Circle.Name == ("Target" + (targetIndex + 1))).FirstOrDefault().Value;
                    }
                }
            }
            return captureTarget.CaptureSuccess;
        }
        /// <summary>
        /// A point equal to XcVector3.Zero counts as not captured, so a real capture exactly at the
        /// origin can't be told apart. An empty list counts as fully captured.
        /// </summary>
        public bool AllTargetsCaptured()
        {
            bool allCaptured = true;
            foreach (XcVector3 pt in _selectedCalibration.LaserPoints)
            {
                if (pt == XcVector3.Zero)
                {
                    allCaptured = false;
                    break;
                }
            }
            return allCaptured;
        }
        /// <summary>
        /// When every target is captured, each calibration's points are copied to
        /// PreviousLaserPoints and zeroed. The selected calibration's previous points are then used
        /// in order as starting cursors for one capture each, starting from Target1. Because a
        /// failed target still advances in this mode, the Nth previous point is always paired with
        /// the Nth target. If not all targets were captured, the older PreviousLaserPoints are
        /// reused as they are.
        /// </summary>
        private void AutoCalibrate()
        {
            if (_selectedCalibration == null) return;
            if (AllTargetsCaptured() == true)
            {
                foreach (Calibration c in _calibrations)
                {
                    c.PreviousLaserPoints.Clear();
                    foreach (XcVector3 pt in c.LaserPoints)
                    {
                        c.PreviousLaserPoints.Add(pt);
                    }
                    for (int i = 0; i < c.LaserPoints.Count; i++)
                    {
                        c.LaserPoints[i] = XcVector3.Zero;
                    }
                }
            }
            _AutoCalibrate = true;
            SelectedTarget = _calibrationTargetElements.Where(c => c.Value.Circle.Name == "Target1").FirstOrDefault().Value;

            foreach (XcVector3 point in _selectedCalibration.PreviousLaserPoints)
            {
                _CursorX = (int)Math.Round(point.X, 0);
                _CursorY = (int)Math.Round(point.Y, 0);
                Calibrate();
            }
            SelectedTarget = _calibrationTargetElements.Where(c => c.Value.Circle.Name == "Target1").FirstOrDefault().Value;
            _AutoCalibrate = false;
        }
        /// <summary>
        /// Retries the bus scan once with 100 in place of 10 if the first scan finds nothing.
        /// </summary>
        private List<byte> GetProjectorBusID(string ip)
        {
            List<byte> results = ProjectorUtils.BusScan(ip, 10);
            if (results.Count == 0)
            {
                results = ProjectorUtils.BusScan(ip, 100);
            }
            return results;
        }
        /// <summary>
        /// Projects a cross for every calibration point, each point adding two segments 76.2 units
        /// long on either side in X and Y, passed with the selected calibration to ProjectShape.
        /// </summary>
        private void ShowTargets()
        {
            if (_selectedProjector == null || _selectedCalibration == null) return;
            XcLines targetLines = new XcLines();
            foreach (XcVector3 pt in _selectedCalibration.CalibrationPoints)
            {
                targetLines.Points.Add(new XcVector3(pt.X - 76.2f, pt.Y, pt.Z));
                targetLines.Points.Add(new XcVector3(pt.X + 76.2f, pt.Y, pt.Z));
                targetLines.Points.Add(new XcVector3(pt.X, pt.Y - 76.2f, pt.Z));
                targetLines.Points.Add(new XcVector3(pt.X, pt.Y + 76.2f, pt.Z));
            }
            ProjectorUtils.ProjectShape(targetLines, _selectedProjector.IP, 0, 0, true, _selectedCalibration, 1.0f);
        }
        private void VerboseWindow()
        {
            // Any window already owned by the calibration window, not only a verbose window, stops
            // a new one from opening.
            if(_CalibrationWindow.OwnedWindows.Count > 0) return;
            _VerboseWindow = new CalibrationVerboseWindow();
            _VerboseWindow.DataContext = this;
            _VerboseWindow.Owner = _CalibrationWindow;
            _VerboseWindow.Show();
        }
        /// <summary>
        /// Waits five seconds on a worker thread before tracking starts, then runs FindTarget on a
        /// worker thread.
        /// </summary>
        private async void FollowTarget()
        {
            StatusMessage = "Attempting to track target. Press ESC to cancel.";
            await Task.Factory.StartNew(() => Thread.Sleep(5000));
            await Task.Factory.StartNew(() => FindTarget());
        }
        /// <summary>
        /// Repeatedly captures from the current cursor and moves the cursor to each hit,
        /// reprojecting after every attempt. A success resets the failure count, so tracking ends
        /// only after five failures in a row. The cursor is truncated here rather than rounded.
        /// </summary>
        private void FindTarget ()
        {
            int passFails = 0;
            while (passFails < 5)
            {
                var captureTarget = ProjectorUtils.CaptureTarget(_selectedProjector.IP, _mainVM.Settings.UserSettings.GetProjectorHeight(), _CursorX, _CursorY, false);
                if (captureTarget.Success && captureTarget.CaptureSuccess)
                {
                    passFails = 0;
                    _CursorX = (int)captureTarget.Location.X;
                    _CursorY = (int)captureTarget.Location.Y;
                }
                else
                {
                    passFails++;
                }
                ProjectorUtils.ProjectCursor(_CursorX, _CursorY, _mainVM.Settings.UserSettings.GetProjectorHeight(), _selectedProjector.IP);
            }
        }
        /// <summary>
        /// Tries captures along a spiral around the cursor and stops at the first success. The 26
        /// positions are the cursor itself plus 25 steps of 10π/25 = 0.4π radians and 20·d/25 =
        /// 0.8·d in distance, where d comes from DistanceConverter for the projector height, giving
        /// five turns. Step 0 has distance 0, so the cursor position is tried twice.
        /// </summary>
        private void LargeCapture()
        {
            if (SelectedProjector == null) return;
            if (_selectedTarget == null) return;
            int radii = 25;
            XcVector3 scanPoint = new XcVector3(_CursorX, _CursorY, 0);
            List<XcVector3> positions = new List<XcVector3>();
            positions.Add(scanPoint);
            int distanceConvert = ProjectorUtils.DistanceConverter(_mainVM.Settings.UserSettings.GetProjectorHeight());
            double angleRange = Math.PI * 10;
            double distanceRange = 20 * distanceConvert;
            for (int i = 0; i < radii; i++)
            {
                double angle = angleRange / radii * i;
                double distance = distanceRange / radii * i;
                XcVector3 radiiPosition = new XcVector3()
                {
                    X = (float)(scanPoint.X + distance * Math.Cos(angle)),
                    Y = (float)(scanPoint.Y + distance * Math.Sin(angle))
                };
                positions.Add(radiiPosition);
            }
            foreach (XcVector3 pt in positions)
            {
                _CursorX = (int)Math.Round(pt.X, 0);
                _CursorY = (int)Math.Round(pt.Y, 0);
                if (CaptureCurrentTarget()) break;
            }
        }
        /// <summary>
        /// Zeroes every laser point so AllTargetsCaptured is false again, and selects Target1 to
        /// restart capturing.
        /// </summary>
        private void ClearCalibrationData()
        {
            if (_selectedCalibration == null) return;
            for (int i = 0; i < _selectedCalibration.LaserPoints.Count; i++)
            {
                _selectedCalibration.LaserPoints[i] = XcVector3.Zero;
            }
            SelectedTarget = _calibrationTargetElements.Where(c => c.Value.Circle.Name == "Target1").FirstOrDefault().Value;
        }
        public void RefreshConnection()
        {
            if (_selectedProjector == null) return;
            ScanProjector();
        }
        /// <summary>
        /// The handshake and bus scan run on a worker thread. Several IDs open a chooser whose -1
        /// result means none was chosen; a single ID is applied directly; none shows a message and
        /// clears the projector, which in turn skips any further scan.
        /// </summary>
        private async void ScanProjector()
        {
            var scanTask = Task<List<byte>>.Factory.StartNew(ScanProjectorBus);
            Loading = true;
            var busIds = await scanTask;
            if(busIds.Count > 1)
            {
                BusScanUI busScan = new BusScanUI(busIds);
                busScan.Owner = Application.Current.MainWindow;
                busScan.ShowDialog();
                if (busScan.SelectedID != -1)
                {
                    ProjectorUtils.SetProjectorID((byte)busScan.SelectedID);
                }
            }
            else if (busIds.Count == 1)
            {
                ProjectorUtils.SetProjectorID(busIds[0]);
            }
            else
            {
                _mainVM.DisplayMessage("Unable to locate projector. Ensure IP address is correct.");
                SelectedProjector = null;
            }
            Loading = false;
        }
        private List<byte> ScanProjectorBus()
        {
            ProjectorUtils.HandShake(_selectedProjector.IP);
            return GetProjectorBusID(_selectedProjector.IP);
        }
        /// <summary>
        /// Records the current cursor as the target's laser point without any capture, then
        /// advances and finishes the calibration the same way CaptureCurrentTarget does.
        /// </summary>
        public void TargetLessCapture()
        {
            if (_selectedTarget == null) return;
            var targetIndex = int.Parse(_selectedTarget.Circle.Name.Substring(6));
            _selectedCalibration.LaserPoints[targetIndex - 1] = new XcVector3(_CursorX, _CursorY, 0);
            if (targetIndex < _calibrationTargetElements.Count)
            {
                SelectedTarget = CalibrationTargetElements.Where(t => t.Value.Circle.Name == ("Target" + (targetIndex + 1))).FirstOrDefault().Value;
            }
            // Finish up calibration
            if (AllTargetsCaptured() == true)
            {
                _selectedCalibration.Calibrate();
                ShowTargets();
                StatusMessage = string.Format("All targets captured. Calibration deviation: {0:0.##}", _selectedCalibration.RMSE);
                FirePropertyChanged("LastKnownDeviation");
            }
        }
        public float GetMaxDeviation()
        {
            return _mainVM.Settings.UserSettings.MaxDeviation;
        }
        #endregion Functionality
    }
}
