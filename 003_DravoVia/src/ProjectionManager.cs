/*
 * Drives an external laser projector process in two ways: over a local TCP connection with
 * length-prefixed binary commands, or through ProjectorUtils and SytaVexUtils for the projectors
 * chosen in the calibration tools. Each TCP command gets its connection from GetTcpClient. That
 * method refuses to work until a projector has been chosen through the SelectedProjector setter or
 * RefreshProjector, starts the process when none is running, and caches one connection in
 * _tcpClient. RefreshProjector restarts the process, finds projector IDs over UDP and writes them
 * to the current user's registry before launching it again. Document selection changes trigger
 * ShowLayer and StartProjectionNew, and _isProjecting lets ApplyOffset resend a running
 * projection.
 */
using NLog;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Media3D;
using System.Windows.Media;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.Laser;
using DravoVia.Settings;
using DravoVia.UI;
using System.Net.NetworkInformation;
using Microsoft.Win32;

namespace DravoVia
{
    /// <summary>
    /// The state here is shared by all commands: the cached TCP client, the selected projector, the
    /// _first gate and the projecting flag. The constructor subscribes to the main view model, and
    /// that handler then subscribes to each document as it becomes active.
    /// </summary>
    public class ProjectionManager : ViewModelBase
    {
        //DLL Imports
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern IntPtr GetForegroundWindow();

        /// <summary>
        /// Used together with GetForegroundWindow by GetActiveWindowTitle to read the caption of
        /// the window that currently has focus.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern int GetWindowText(IntPtr hWnd, System.Text.StringBuilder text, int count);

        //Variables
        private MainWindowViewModel _mainWindow;
        /// <summary>
        /// Created lazily by GetTcpClient and reused by every TCP command. closeTcpClient clears
        /// it, and so does a ribbon tab change, so the next command opens a fresh connection.
        /// </summary>
        private TcpClient _tcpClient;
        /// <summary>
        /// Which of the two tools is read depends on SelectedProjectorTypeIndex: 0 selects
        /// _calibrationTool, any other value selects _zCalibrationTool (see ApplyOffset,
        /// StartProjectionNew and EndProjectionNew).
        /// </summary>
        private CalibrationTool _calibrationTool;
        private ZCalibrationTool _zCalibrationTool;
        private Settings.Projector _selectedProjector;
        /// <summary>
        /// Set by each StartProjection overload and by StartProjectionNew; cleared by
        /// StopProjection and EndProjectionNew. ApplyOffset resends only while it is true, and
        /// LaserComboboxLoaded leaves the _first gate alone while it is true.
        /// </summary>
        private bool _isProjecting = false;
        private bool _hasProjector = false;
        private Logger _logger = LogManager.GetCurrentClassLogger();

        public Command AutoCalibrateCommand { get; set; }
        public Command StartProjectionCommand { get; set; }
        public Command StopProjectionCommand { get; set; }
        public Command ApplyOffsetCommand { get; set; }
        public Command ShowTargetsCommand { get; set; }
        public Command RefreshProjectorCommand { get; set; }
        public Command ProjectorInfoCommand { get; set; }
        public Command StartProjectionNewCommand { get; set; }
        public Command EndProjectionNewCommand { get; set; }

        /// <summary>
        /// Read-only from outside; only the start and stop methods change it.
        /// </summary>
        public bool IsProjecting { get => _isProjecting; }

        /// <summary>
        /// Assigning a projector from the UI unblocks TCP commands and then runs the full
        /// RefreshProjector sequence on the calling thread.
        /// </summary>
        public Settings.Projector SelectedProjector
        {
            get { return _selectedProjector; }
            set
            {
                // A null assignment keeps the previously selected projector, raises no change
                // notification, and only resets the cursor to the arrow.
                if (value == null)
                {
                    Mouse.OverrideCursor = Cursors.Arrow;
                    return;
                }
                _selectedProjector = value;
                FirePropertyChanged(nameof(SelectedProjector));
                // The projector's form is loaded and the modal alignment dialog runs only when a
                // document is open, a form is assigned and its file exists. This happens before
                // the refresh below.
                if (_mainWindow.ActiveDoc != null)
                {
                    if (_selectedProjector.FormAssigned && File.Exists(_selectedProjector.FormPath))
                    {
                        _mainWindow.LaserManager.SelectForm(_selectedProjector.FormPath);
                        FormAlignmentWindow fAligneWindow = new FormAlignmentWindow(_mainWindow);
                        fAligneWindow.ShowDialog();
                    }
                }
                // Clearing _first lets GetTcpClient connect. RefreshProjector then blocks the UI
                // thread while it restarts the projector process and rediscovers IDs.
                _first = false;
                RefreshProjector();
            }
        }

        /// <summary>
        /// Gate checked by GetTcpClient: while it is true, no TCP command is sent. It starts true,
        /// is cleared by the SelectedProjector setter and RefreshProjector, and is set again by
        /// LaserComboboxLoaded when a stored projector is restored while nothing is projecting.
        /// </summary>
        private bool _first = true;

        /// <summary>
        /// Set true at the end of a RefreshProjector run that gets through discovery and the
        /// restart.
        /// </summary>
        public bool HasProjector { get => _hasProjector; set { _hasProjector = value; FirePropertyChanged(nameof(HasProjector)); } }

        /// <summary>
        /// Listeners are attached before the tools are looked up. The tools are cast with as, so a
        /// tool of another type leaves its field null, and the methods that read SelectedProjector
        /// from it would then throw.
        /// </summary>
        public ProjectionManager(MainWindowViewModel mainVM)
        {
            _mainWindow = mainVM;

            LoadListeners();

            _calibrationTool = (_mainWindow.Tools[PluginTool.CALIBRATIONTOOL] as CalibrationTool);
            _zCalibrationTool = (_mainWindow.Tools[PluginTool.ZCALIBRATIONTOOL] as ZCalibrationTool);

            // The ribbon and context-menu commands share the same location, license and modifier
            // arguments. ApplyOffset, StartProjectionNew and EndProjectionNew are created with a
            // name only.
            AutoCalibrateCommand = Command.CreateNew(AutoCalibrate, "LaserAutoCalCommand", "Laser auto cal command", "Run auto calibration", "ICONLASERAUTOCAL", eCommandLocation.Ribbon | eCommandLocation.ContextMenu, eLicenseTypes.DEMO, eKeyModifiers.None, eKeyModifiers.None);

            StartProjectionCommand = Command.CreateNew(StartProjection, "StartProjectionCommand", "Start projection", "Start projection", "ICONPROJECTSTART", eCommandLocation.Ribbon | eCommandLocation.ContextMenu, eLicenseTypes.DEMO, eKeyModifiers.None, eKeyModifiers.None);

            StopProjectionCommand = Command.CreateNew(StopProjection, "StopProjectionCommand", "Stop projection", "Stop projection", "ICONPROJECTSTOP", eCommandLocation.Ribbon | eCommandLocation.ContextMenu, eLicenseTypes.DEMO, eKeyModifiers.None, eKeyModifiers.None);

            ApplyOffsetCommand = Command.CreateNew(ApplyOffset, "ApplyOffsetCommand");

            ShowTargetsCommand = Command.CreateNew(ShowTargets, "TargetsCommand","Show Targets","Show Targets","ICONSHOWTARGETS", eCommandLocation.Ribbon | eCommandLocation.ContextMenu, eLicenseTypes.DEMO, eKeyModifiers.None, eKeyModifiers.None);

            RefreshProjectorCommand = Command.CreateNew(RefreshProjector, "RefreshProjectorCommand", "Refresh Projectors", "Refresh Projectors", "ICONLASERREFRESH", eCommandLocation.Ribbon | eCommandLocation.ContextMenu, eLicenseTypes.DEMO, eKeyModifiers.None, eKeyModifiers.None);

            ProjectorInfoCommand = Command.CreateNew(ProjectorInfo, "ProjectorInfoCommand", "Projector info", "Projector info", "ICONLASERINFO", eCommandLocation.Ribbon | eCommandLocation.ContextMenu, eLicenseTypes.DEMO, eKeyModifiers.None, eKeyModifiers.None);

            StartProjectionNewCommand = Command.CreateNew(StartProjectionNew, "StartProjectionNewCommand");

            EndProjectionNewCommand = Command.CreateNew(EndProjectionNew, "EndProjectionNewCommand");
        }

        /// <summary>
        /// Only the main view model is watched here; document subscriptions are added later,
        /// whenever ActiveDoc changes.
        /// </summary>
        private void LoadListeners()
        {
            _mainWindow.PropertyChanged += MainWindowPropertyChanged;
        }

        /// <summary>
        /// Removing the handler before adding it keeps exactly one DocPropertyChanged subscription
        /// when the same document becomes active again. A document that was active earlier keeps
        /// its subscription, but DocPropertyChanged always works on the current ActiveDoc.
        /// </summary>
        private void MainWindowPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(MainWindowViewModel.ActiveDoc))
            {
                if (_mainWindow.ActiveDoc != null)
                {
                    _mainWindow.ActiveDoc.PropertyChanged -= DocPropertyChanged;
                    _mainWindow.ActiveDoc.PropertyChanged += DocPropertyChanged;
                }
            }

            // Switching ribbon tabs drops the cached client reference, so the next GetTcpClient
            // call creates and connects a new TcpClient.
            if (e.PropertyName == nameof(MainWindowViewModel.SelectedRibbonTabIndex))
            {
                _tcpClient = null;
            }
        }

        /// <summary>
        /// Reacts to two document properties. A new selected entity switches the projected layer
        /// over TCP. A new step item also dims the other parts of the step and starts a projection
        /// through the new API.
        /// </summary>
        private void DocPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            XcDoc doc = _mainWindow.ActiveDoc;
            if (doc == null) return;
            // Selected entity changed, switch layers
            if (e.PropertyName == nameof(XcDoc.SelectedEntity))
            {
                var selectedEntity = doc.SelectedEntity;
                if (selectedEntity != null)
                {
                    // Only entities whose image source is Icons.COLORGREEN switch the projector
                    // layer; such an entity is also made visible.
                    if (selectedEntity.ImgSource == Icons.COLORGREEN)
                    {
                        selectedEntity.IsVisible = true;
                        ShowLayer(selectedEntity.LaserLayer);
                    }
                }
            }
            // Selected step item changed, switch layers and highlight entity
            else if (e.PropertyName == nameof(XcDoc.SelectedStepItem))
            {
                var selectedEntity = doc.SelectedEntity;
                if (selectedEntity != null)
                {
                    // Every child is reset to opaque first, so moving between steps never leaves
                    // earlier steps dimmed, even when the new step item is not green.
                    if (selectedEntity.IsStep)
                    {
                        foreach (var item in selectedEntity.Children)
                        {
                            item.IsTransparent = false;
                        }

                        var selectedStepItem = doc.SelectedStepItem;
                        if (selectedStepItem != null)
                        {
                            // For a green step item, all children of the step entity are dimmed,
                            // then the step item's own entities are made opaque, visible and
                            // unhighlighted, so only the current step stands out. Its group layer
                            // is shown over TCP and also sent through StartProjectionNew.
                            if (selectedStepItem.ImgSource == Icons.COLORGREEN)
                            {
                                foreach (var item in selectedEntity.Children)
                                {
                                    item.IsTransparent = true;
                                }
                                foreach (var item in selectedStepItem.Entities)
                                {
                                    item.IsHighlighted = false;
                                    item.IsVisible = true;
                                    item.IsTransparent = false;
                                }
                                string layerName = LaserBuilder.GetGroupLaserLayerName(selectedStepItem);
                                ShowLayer(layerName);
                                StartProjectionNew();
                            }
                        }
                    }
                }
            }
        }
        //TCP Communications
        public XcMethodResult GetTcpClient()
        {
            // On success Value holds the cached TcpClient. On failure Success is false and Message
            // holds the text that callers log or show; callers that only read Value receive null.
            XcMethodResult res = new XcMethodResult();
            // Blocks all TCP commands until a projector was chosen through the setter or
            // RefreshProjector, because _first stays true until one of them clears it.
            if (_selectedProjector == null || _first == true)
            {
                res.Success = false;
                res.Message = "No Projector selected";
                return res;
            }

            //Make sure the projektor is running
            CheckRunProjektor();

            // The same client object is kept across calls and is only replaced after
            // closeTcpClient or a ribbon tab change sets the field to null.
            if (_tcpClient == null)
            {
                _tcpClient = new TcpClient();
            }

            // Connects to the loopback address on UserSettings.LaserPort, which ConnectLAP copies
            // from the registry. On a connection error the message names only the port, and the
            // exception text is not kept.
            if (!_tcpClient.Connected)
            {
                try
                {
                    _tcpClient.Connect(IPAddress.Loopback, _mainWindow.Settings.UserSettings.LaserPort);
                }
                catch (Exception ex)
                {
                    _logger.Error("Connection error on port " + _mainWindow.Settings.UserSettings.LaserPort.ToString());
                    res.Success = false;
                    res.Message = "Connection error on port " + _mainWindow.Settings.UserSettings.LaserPort.ToString();
                    return res;
                }
            }

            // Reaching this point means the client is connected, either from an earlier call or
            // from the Connect just above.
            res.Success = true;
            res.Value = _tcpClient;
            return res;
        }
        /// <summary>
        /// Close, Dispose and nulling the field together make the next GetTcpClient call build a
        /// new client instead of reusing a closed one.
        /// </summary>
        private void closeTcpClient()
        {
            if (_tcpClient == null)
            {
                return;
            }
            _tcpClient.Close();
            _tcpClient.Dispose();
            _tcpClient = null;
        }
        /// <summary>
        /// Looks for a running instance of the Projektor process under each of its known process names
        /// </summary>
        private Process[] GetRunningProjektorProcesses()
        {
            // The three names are tried in order and the first non-empty result is returned, so
            // processes are only ever reported under one name. An empty array means none of them
            // is running.
            Process[] processes = Process.GetProcessesByName("PROJEKTOR");
            if (processes.Length == 0)
            {
                processes = Process.GetProcessesByName("WOIProjektor");
                if (processes.Length == 0)
                {
                    processes = Process.GetProcessesByName("zFreeProjektor");
                }
            }
            return processes;
        }

        /// <summary>
        /// Starts a Calibration Run
        /// </summary>
        public void AutoCalibrate()
        {
            // A failed connection is both logged and shown; nothing is sent in that case.
            XcMethodResult res = GetTcpClient();
            if (!res.Success)
            {
                _logger.Error(res.Message);
                _mainWindow.DisplayMessage(res.Message);
                return;
            }
            TcpClient tcpClient = res.Value as TcpClient;

            // The calibration path is the request payload, so an empty setting stops the call
            // before anything is written to the stream.
            if (string.IsNullOrEmpty(_mainWindow.Settings.UserSettings.LaserCalibrationFile))
            {
                _logger.Info("No calibration file selected");
                _mainWindow.DisplayMessage("No calibration file selected");
                return;
            }
            // Request layout: four 16-bit words (total length, 2, 1, command 16) followed by the
            // ASCII calibration path with no terminator. The length counts the 8 header bytes, so
            // a 12-byte path such as C:\cal\a.xyz gives 20. Convert.ToUInt16 throws
            // OverflowException for paths longer than 65527 bytes.
            var calibFileByteArray = Encoding.ASCII.GetBytes(_mainWindow.Settings.UserSettings.LaserCalibrationFile);
            var commandLength = Convert.ToUInt16(8 + calibFileByteArray.Length);
            var headerBytes = new ushort[] { commandLength, 02, 01, 16 };

            var memoryStream = new MemoryStream();
            memoryStream.Write(BitConverter.GetBytes(headerBytes[0]), 0, 2);
            memoryStream.Write(BitConverter.GetBytes(headerBytes[1]), 0, 2);
            memoryStream.Write(BitConverter.GetBytes(headerBytes[2]), 0, 2);
            memoryStream.Write(BitConverter.GetBytes(headerBytes[3]), 0, 2);
            memoryStream.Write(calibFileByteArray, 0, calibFileByteArray.Length);

            // NoDelay is set so the small request is sent immediately instead of being held back
            // by Nagle batching.
            tcpClient.NoDelay = true;
            var nStream = tcpClient.GetStream();
            // A read with a 500 ms timeout runs before the request is sent. It consumes whatever
            // the server had already queued, so the later read receives this command's reply; its
            // timeout exception is ignored.
            nStream.ReadTimeout = 500;
            byte[] receivedBuf = new byte[2048];
            try
            {
                nStream.Read(receivedBuf, 0, 2048);
            }
            catch (Exception ex)
            {

            }

            // Only now is the assembled request written, after the pending data has been drained
            // above.
            var arr = memoryStream.ToArray();
            nStream.Write(arr, 0, arr.Length);

            receivedBuf = new byte[2048];
            // Calibration may take a while, so the reply read waits up to 20 s with the wait
            // cursor. The arrow cursor is restored on both the exception path and the normal path.
            nStream.ReadTimeout = 20000;
            int receivedLength = 0;
            Mouse.OverrideCursor = Cursors.Wait;
            try
            {
                receivedLength = nStream.Read(receivedBuf, 0, 2048);
            }
            catch (Exception ex)
            {
                Mouse.OverrideCursor = Cursors.Arrow;
                var errorString = "Failed to read response, exception: " + ex;
                _logger.Error(errorString);
                _mainWindow.DisplayMessage(errorString);
                return;
            }
            Mouse.OverrideCursor = Cursors.Arrow;

            // Replies shorter than 86 bytes are rejected before any parsing, with a message shown.
            if (receivedLength < 86)
            {
                var errorString = "Received response is too small";
                _logger.Error(errorString);
                _mainWindow.DisplayMessage(errorString);
                return;
            }
            // Reply layout: six 16-bit words (length, protocol, cluster, command, status, record
            // count). Each projector record follows: 32 characters of name, a 16-bit address, a
            // 16-bit status, a 32-bit RMS value, a 16-bit target count, and that many 8-byte
            // targets (16-bit number, 16-bit status, 32-bit deviation).
            BinaryReader binaryReader = new BinaryReader(new MemoryStream(receivedBuf));
            List<ProjectorCalData> projectorCalData = new List<ProjectorCalData>();
            binaryReader.ReadUInt16(); //length
            binaryReader.ReadUInt16(); //protocol
            binaryReader.ReadUInt16(); //cluster
            binaryReader.ReadUInt16(); //command
            // The fifth word is the reply status and the sixth the number of projector records;
            // the loop below depends on both.
            var commandType = binaryReader.ReadUInt16(); //command type
            var substatus = binaryReader.ReadUInt16(); //substatus;
            // A status of 0 or 1 continues. Values 2, 3 and 4 append a specific reason, and any
            // other value above 1 shows only the generic text.
            if (commandType > 1)
            {
                string error = "Failed to read response";
                if (commandType == 2)
                {
                    error += ", device not connected";
                }
                if (commandType == 3)
                {
                    error += ", invalid file";
                }
                if (commandType == 4)
                {
                    error += ", file not readable";
                }
                _logger.Error(error);
                _mainWindow.DisplayMessage(error);
                return;
            }
            // The loop runs from 1 through substatus inclusive, so it reads exactly substatus
            // records, and none when substatus is 0.
            for (int i = 1; i <= substatus; i++)
            {
                ProjectorCalData data = new ProjectorCalData();
                data.Name = binaryReader.ReadChars(32);
                data.Address = binaryReader.ReadUInt16();
                data.CalStatus = binaryReader.ReadUInt16();
                data.RootMeanSq = binaryReader.ReadUInt32();
                data.TargetCnt = binaryReader.ReadUInt16();

                // A projector reporting zero targets is read but not added to the list, which also
                // keeps the division below away from a zero count.
                if (data.TargetCnt != 0)
                {
                    int[] tNums = new int[data.TargetCnt];
                    int[] tStats = new int[data.TargetCnt];
                    uint[] tDevs = new uint[data.TargetCnt];
                    uint counter = 0;
                    for (int num = 0; num < data.TargetCnt; num++)
                    {
                        tNums[num] = binaryReader.ReadUInt16();
                        tStats[num] = binaryReader.ReadUInt16();
                        tDevs[num] = binaryReader.ReadUInt32();
                        counter += tDevs[num];
                    }
                    data.TargetNums = tNums;
                    data.TargetStats = tStats;
                    data.TargetDevs = tDevs;
                    // Integer mean over the targets: deviations 150 and 251 give 401 / 2 = 200,
                    // with the remainder dropped.
                    data.Deviation = counter / data.TargetCnt;
                    projectorCalData.Add(data);
                }
            }


            //Check if Maxdeviation has changed
            var getValue = Microsoft.Win32.Registry.GetValue(Microsoft.Win32.Registry.CurrentUser + @"\Projektor\CalibrationParams", "RM5", -1);

            // The threshold is read from a binary registry value holding an 8-byte double. If the
            // value is missing (GetValue then yields the -1 default or null) or shorter than 8
            // bytes, 1000 is used.
            double regDeviation = 1000;

            // The pattern match both checks the type and binds the bytes, so any non-binary value
            // keeps the 1000 fallback.
            if (getValue is byte[] deviationBytes && deviationBytes.Length >= 8)
            {
                regDeviation = BitConverter.ToDouble(deviationBytes, 0);
            }

            string deviationAlertString = "Deviations are too high";
            string calibString = "Calibration succeeded, all deviations acceptable";

            // Stored deviations are divided by 100, so 200 becomes 2.00. Every projector line goes
            // into the success text, but only those above the threshold go into the alert text.
            foreach (var data in projectorCalData)
            {
                double deviation = (float)data.Deviation / 100;
                calibString += "\nProjector with address: " + data.Address + " has a deviation: " + Math.Round(deviation, 2);
                if (deviation > regDeviation)
                {
                    deviationAlertString += "\nProjector with address: " + data.Address + " has a deviation: " + Math.Round(deviation, 2) + ", is higher than: " + regDeviation;
                }
                for (int i = 0; i < data.TargetNums.Length; i++)
                {
                    var targetNum = data.TargetNums[i];

                    // Any non-zero target status counts as a failed target and adds a line, even
                    // when the projector's mean deviation is acceptable.
                    if (data.TargetStats[i] != 0)
                    {
                        deviationAlertString += "\nProjector with address: " + data.Address + ", Target ID: " + targetNum + " did not succeed the calibration";
                    }
                }
            }

            // The alert text gains a newline only when at least one line was appended, so this
            // check alone decides which of the two messages is shown.
            if (deviationAlertString.Contains('\n'))
            {
                _mainWindow.DisplayMessage(deviationAlertString);
            }
            else
            {
                _mainWindow.DisplayMessage(calibString);
            }
        }
        /// <summary>
        /// Sends command 17 with a 16-bit mode in front of the calibration path. The length is 10
        /// (8 header bytes plus 2 mode bytes) plus the path. No reply is read, and a missing
        /// connection returns without a message.
        /// </summary>
        public void SwitchCalibration(int mode)
        {
            var tcpClient = GetTcpClient().Value as TcpClient;
            if (tcpClient == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(_mainWindow.Settings.UserSettings.LaserCalibrationFile))
            {
                _logger.Error("No calibration file is selected");
                _mainWindow.DisplayMessage("No calibration file is selected");
                return;
            }
            var calibFileByteArray = Encoding.ASCII.GetBytes(_mainWindow.Settings.UserSettings.LaserCalibrationFile);
            var commandLength = Convert.ToUInt16(10 + calibFileByteArray.Length);
            var headerBytes = new ushort[] { commandLength, 02, 01, 17 };

            var memoryStream = new MemoryStream();
            memoryStream.Write(BitConverter.GetBytes(headerBytes[0]), 0, 2);
            memoryStream.Write(BitConverter.GetBytes(headerBytes[1]), 0, 2);
            memoryStream.Write(BitConverter.GetBytes(headerBytes[2]), 0, 2);
            memoryStream.Write(BitConverter.GetBytes(headerBytes[3]), 0, 2);
            // BitConverter.GetBytes(int) yields four bytes and only the first two are written. On
            // a little-endian machine these are the low 16 bits, so mode 1 is sent as 01 00.
            memoryStream.Write(BitConverter.GetBytes(mode), 0, 2);
            memoryStream.Write(calibFileByteArray, 0, calibFileByteArray.Length);

            var nStream = tcpClient.GetStream();
            var arr = memoryStream.ToArray();
            nStream.Write(arr, 0, arr.Length);
        }
        /// <summary>
        /// Legacy TCP projection of the active document: it builds an LPD file, moves it into the
        /// form's frame, writes it to the temp folder and sends its path together with the layer to
        /// show.
        /// </summary>
        public void StartProjection()
        {
            // Projector type 1 is handled entirely by StartProjectionNew, so the TCP path below is
            // skipped.
            if (_mainWindow.Settings.UserSettings.SelectedProjectorTypeIndex == 1)
            {
                StartProjectionNew();
                return;
            }
            XcDoc doc = _mainWindow.ActiveDoc;
            if (doc == null)
            {
                _logger.Error("No active document");
                _mainWindow.DisplayMessage("No active document");
                return;
            }
            // Multi-color trees are handed to LaserManager, and no TCP command is sent from here.
            if (doc.ActiveTree.Style == eTreeStyle.MultiColor)
            {
                _mainWindow.LaserManager.UpdateMultiLasersShowing();
                return;
            }

            // A document without laser layers is rejected before any connection is attempted.
            if (!LaserManager.HasLasers(doc.ActiveTree))
            {
                _logger.Error("Document has no laser layers");
                _mainWindow.DisplayMessage("Document has no laser layers");
                return;
            }

            XcMethodResult res = GetTcpClient();
            if (!res.Success)
            {
                _logger.Error(res.Message);
                _mainWindow.DisplayMessage(res.Message);
                return;
            }

            TcpClient tcpClient = res.Value as TcpClient;

            // The geometry is shifted by the negated offsets and rotation of
            // LaserManager.CurrentFormPosition, so it is expressed relative to the current form
            // position.
            LPDFile file = LaserBuilder.BuildLPD(doc);
            LaserBuilder.TransformLPD(file, -_mainWindow.LaserManager.CurrentFormPosition.FormOffsetX, -_mainWindow.LaserManager.CurrentFormPosition.FormOffsetY, -_mainWindow.LaserManager.CurrentFormPosition.FormOffsetZ, -_mainWindow.LaserManager.CurrentFormPosition.FormRotation);

            // The file goes to the temp folder under the document's base name. Two documents with
            // the same name in different folders therefore share one file path.
            string filename = Path.GetTempPath() + Path.GetFileNameWithoutExtension(doc.Filename) + ".lpd";
            file.Write(filename);


            // This check runs after the file has been written, so an empty projector path stops
            // the send but leaves the temp file in place.
            if (_mainWindow.Settings.UserSettings.ProjektorPath == string.Empty)
            {
                _logger.Error("No projector selected");
                _mainWindow.DisplayMessage("No projector selected");
                return;
            }
            // The path payload is the file name followed by the literal characters quote, .lpd,
            // quote. With C:\Temp\part.lpd (16 bytes) the payload is 22 bytes.
            var projPathByteArray = System.Text.Encoding.ASCII.GetBytes(filename + @""".lpd""");

            //Get the selected Layer
            var layerByteArray = new byte[0];

            // Layer choice: a green selected entity gives its LaserLayer. Otherwise a green step
            // item gives its group layer name. Otherwise no layer bytes are sent at all.
            XcEntity selectedEntity = doc.SelectedEntity;
            if (selectedEntity != null)
            {
                if (selectedEntity.ImgSource == Icons.COLORGREEN)
                {
                    layerByteArray = System.Text.Encoding.ASCII.GetBytes(selectedEntity.LaserLayer);
                }
                else
                {
                    var selectedStepItem = doc.SelectedStepItem;
                    if (selectedStepItem != null)
                    {
                        if (selectedStepItem.ImgSource == Icons.COLORGREEN)
                        {
                            string layerName = LaserBuilder.GetGroupLaserLayerName(selectedStepItem);
                            layerByteArray = System.Text.Encoding.ASCII.GetBytes(layerName);
                        }
                    }
                }

            }
            // The layer is appended straight after the path with no separator. A 22-byte path and
            // the layer L1 give 8 + 22 + 2 = 32, and the header is command 32.
            var commandLength = Convert.ToUInt16(8 + projPathByteArray.Length + layerByteArray.Length);
            var projMsg2 = new ushort[] { commandLength, 02, 01, 32 };

            var memoryStream = new MemoryStream();
            memoryStream.Write(BitConverter.GetBytes(projMsg2[0]), 0, 2);
            memoryStream.Write(BitConverter.GetBytes(projMsg2[1]), 0, 2);
            memoryStream.Write(BitConverter.GetBytes(projMsg2[2]), 0, 2);
            memoryStream.Write(BitConverter.GetBytes(projMsg2[3]), 0, 2);
            memoryStream.Write(projPathByteArray, 0, projPathByteArray.Length);
            memoryStream.Write(layerByteArray, 0, layerByteArray.Length);

            var nStream = tcpClient.GetStream();

            var arr = memoryStream.ToArray();

            nStream.Write(arr, 0, arr.Length);

            // Marked as projecting as soon as the bytes are written; no reply is read.
            _isProjecting = true;
        }
        /// <summary>
        /// Projects an LPD file that was built elsewhere. Unlike the parameterless overload,
        /// projector type 1 is not redirected, and a failed connection returns without any message.
        /// </summary>
        public void StartProjection(LPDFile file)
        {
            XcDoc doc = _mainWindow.ActiveDoc;
            if (doc == null)
            {
                _logger.Error("No active document");
                _mainWindow.DisplayMessage("No active document");
                return;
            }

            XcMethodResult res = GetTcpClient();
            if (!res.Success)
            {
                return;
            }

            TcpClient tcpClient = res.Value as TcpClient;

            // Only single-color trees are shifted into the form frame; multi-color files are sent
            // unchanged.
            if (doc.ActiveTree.Style != eTreeStyle.MultiColor)
            {
                LaserBuilder.TransformLPD(file, -_mainWindow.LaserManager.CurrentFormPosition.FormOffsetX, -_mainWindow.LaserManager.CurrentFormPosition.FormOffsetY, -_mainWindow.LaserManager.CurrentFormPosition.FormOffsetZ, -_mainWindow.LaserManager.CurrentFormPosition.FormRotation);
            }

            // A separate temp file name keeps this preview from overwriting the file used by the
            // parameterless overload for the same document.
            string filename = Path.GetTempPath() + Path.GetFileNameWithoutExtension(doc.Filename) + "_LevelPreview.lpd";
            file.Write(filename);

            if (_mainWindow.Settings.UserSettings.ProjektorPath == string.Empty)
            {
                _logger.Error("No projector selected");
                _mainWindow.DisplayMessage("No projector selected");
                return;
            }
            var projPathByteArray = System.Text.Encoding.ASCII.GetBytes(filename + @""".lpd""");

            //Get the selected Layer
            var layerByteArray = new byte[0];
            // Multi-color previews always use a fixed combined-preview layer name; otherwise the
            // layer is chosen by the same green-entity, then green-step rule as the parameterless
            // overload.
            if (doc.ActiveTree.Style == eTreeStyle.MultiColor)
            {
                layerByteArray = System.Text.Encoding.ASCII.GetBytes("ProjektorCombinedPreview");
            }
            else
            {
                XcEntity selectedEntity = doc.SelectedEntity;
                if (selectedEntity != null)
                {
                    if (selectedEntity.ImgSource == Icons.COLORGREEN)
                    {
                        layerByteArray = System.Text.Encoding.ASCII.GetBytes(selectedEntity.LaserLayer);
                    }
                    else
                    {
                        var selectedStepItem = doc.SelectedStepItem;
                        if (selectedStepItem != null)
                        {
                            if (selectedStepItem.ImgSource == Icons.COLORGREEN)
                            {
                                string layerName = LaserBuilder.GetGroupLaserLayerName(selectedStepItem);
                                layerByteArray = System.Text.Encoding.ASCII.GetBytes(layerName);
                            }
                        }
                    }
                }
            }

            var commandLength = Convert.ToUInt16(8 + projPathByteArray.Length + layerByteArray.Length);
            var projMsg2 = new ushort[] { commandLength, 02, 01, 32 };

            var memoryStream = new MemoryStream();
            memoryStream.Write(BitConverter.GetBytes(projMsg2[0]), 0, 2);
            memoryStream.Write(BitConverter.GetBytes(projMsg2[1]), 0, 2);
            memoryStream.Write(BitConverter.GetBytes(projMsg2[2]), 0, 2);
            memoryStream.Write(BitConverter.GetBytes(projMsg2[3]), 0, 2);
            memoryStream.Write(projPathByteArray, 0, projPathByteArray.Length);
            memoryStream.Write(layerByteArray, 0, layerByteArray.Length);

            var nStream = tcpClient.GetStream();

            var arr = memoryStream.ToArray();

            nStream.Write(arr, 0, arr.Length);

            _isProjecting = true;
        }
        /// <summary>
        /// Projects a file as is: no form transform, no layer bytes, and no quoted suffix on the
        /// path. ShowTargets uses it, and the file is written beside the document rather than in
        /// the temp folder.
        /// </summary>
        public void StartProjection(LPDFile file, XcDoc doc)
        {
            XcMethodResult res = GetTcpClient();
            if (!res.Success)
            {
                _logger.Error(res.Message);
                _mainWindow.DisplayMessage(res.Message);
                return;
            }

            TcpClient tcpClient = res.Value as TcpClient;

            // ChangeExtension with null removes the extension, so D:\jobs\part.xc becomes
            // D:\jobs\part and then D:\jobs\part_calibPreview.lpd.
            string filename = Path.ChangeExtension(doc.Filename, null);
            filename += "_calibPreview.lpd";
            file.Write(filename);

            if (_mainWindow.Settings.UserSettings.ProjektorPath == string.Empty)
            {
                _logger.Error("No projector selected");
                _mainWindow.DisplayMessage("No projector selected");
                return;
            }
            // The path alone is the payload, so the length is 8 plus the path bytes.
            var projPathByteArray = System.Text.Encoding.ASCII.GetBytes(filename);

            var commandLength = Convert.ToUInt16(8 + projPathByteArray.Length);
            var projMsg2 = new ushort[] { commandLength, 02, 01, 32 };

            var memoryStream = new MemoryStream();
            memoryStream.Write(BitConverter.GetBytes(projMsg2[0]), 0, 2);
            memoryStream.Write(BitConverter.GetBytes(projMsg2[1]), 0, 2);
            memoryStream.Write(BitConverter.GetBytes(projMsg2[2]), 0, 2);
            memoryStream.Write(BitConverter.GetBytes(projMsg2[3]), 0, 2);
            memoryStream.Write(projPathByteArray, 0, projPathByteArray.Length);

            var nStream = tcpClient.GetStream();

            var arr = memoryStream.ToArray();

            nStream.Write(arr, 0, arr.Length);

            _isProjecting = true;
        }
        /// <summary>
        /// Sends a fixed 12-byte message: the header with command 37, then the value 1 and the
        /// brightness, each as a 16-bit word.
        /// </summary>
        public void SetProjectionBrightness(int customBrightness)
        {
            var tcpClient = GetTcpClient().Value as TcpClient;
            if (tcpClient == null)
            {
                return;
            }
            ushort commandLength = 12;
            ushort protocol = 02;
            ushort cluster = 01;
            ushort command = 37;
            ushort pointsPerSurface = 01;
            // Convert.ToUInt16 throws OverflowException for negative values or values above 65535,
            // before anything is sent.
            ushort brightness = Convert.ToUInt16(customBrightness);
            var memoryStream = new MemoryStream();
            memoryStream.Write(BitConverter.GetBytes(commandLength), 0, 2);
            memoryStream.Write(BitConverter.GetBytes(protocol), 0, 2);
            memoryStream.Write(BitConverter.GetBytes(cluster), 0, 2);
            memoryStream.Write(BitConverter.GetBytes(command), 0, 2);
            memoryStream.Write(BitConverter.GetBytes(pointsPerSurface), 0, 2);
            memoryStream.Write(BitConverter.GetBytes(brightness), 0, 2);

            var nStream = tcpClient.GetStream();
            var arr = memoryStream.ToArray();
            nStream.Write(arr, 0, arr.Length);

            // Up to 10 reply bytes are read with a 1 s timeout and discarded. The timeout is
            // swallowed, so the call returns normally whether or not an answer arrives.
            var receivedBuf = new byte[10];
            nStream.ReadTimeout = 1000;
            int receivedLength = 0;
            try
            {
                receivedLength = nStream.Read(receivedBuf, 0, 10);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Reads in 32 KiB chunks until Read returns 0, which means end of stream. On a network
        /// stream that happens only when the peer closes the connection.
        /// </summary>
        public static byte[] ReadFully(System.IO.Stream stream)
        {
            byte[] buffer = new byte[32768];
            using (MemoryStream ms = new MemoryStream())
            {
                while (true)
                {
                    int read = stream.Read(buffer, 0, buffer.Length);
                    if (read <= 0)
                        return ms.ToArray();
                    ms.Write(buffer, 0, read);
                }
            }
        }

        /// <summary>
        /// Reads a whole stream into an array sized exactly to the data, doubling the buffer
        /// whenever it fills.
        /// </summary>
        public static byte[] ReadFully(System.IO.Stream stream, int initialLength)
        {
            // 32k minimum buffer size.
            if (initialLength < 1)
                initialLength = 32768;

            // Example with initialLength 4 and a 6-byte stream: the first read fills 4 bytes, the
            // lookahead byte forces an 8-byte buffer with read at 5, the next read adds 1, and the
            // final copy returns 6 bytes.
            byte[] buffer = new byte[initialLength];
            int read = 0;

            int chunk;
            while ((chunk = stream.Read(buffer, read, buffer.Length - read)) > 0)
            {
                read += chunk;

                // If we've reached the end of our buffer, check to see if there's
                // any more information from the input stream.
                if (read == buffer.Length)
                {
                    // A single-byte lookahead tells apart a stream that ended exactly at the
                    // buffer size, which returns the full buffer without copying, from one that
                    // still has data.
                    int nextByte = stream.ReadByte();

                    // If not, we're done.
                    if (nextByte == -1)
                        return buffer;

                    // If so, we need to enlarge our buffer by a factor of two.
                    var biggerBuffer = new byte[buffer.Length * 2];
                    Array.Copy(buffer, biggerBuffer, buffer.Length);
                    biggerBuffer[read] = (byte)nextByte;

                    // Make our buffer the bigger one, adjust our position.
                    buffer = biggerBuffer;
                    // The lookahead byte has already been stored at index read, so the position
                    // moves past it before reading continues.
                    ++read;
                }
            }
            // This is the final buffer data.
            var finalBuffer = new byte[read];
            // The buffer is trimmed to the bytes actually read, because the doubling usually
            // leaves unused space at the end.
            Array.Copy(buffer, finalBuffer, read);
            return finalBuffer;
        }

        /// <summary>
        /// Projector type 1 stops through EndProjectionNew. Otherwise an 8-byte header-only command
        /// 48 is sent. Without a connection the method returns early and _isProjecting keeps its
        /// value.
        /// </summary>
        public void StopProjection()
        {
            if (_mainWindow.Settings.UserSettings.SelectedProjectorTypeIndex == 1)
            {
                EndProjectionNew();
                return;
            }
            var tcpClient = GetTcpClient().Value as TcpClient;
            if (tcpClient == null)
            {
                return;
            }
            // Header-only commands send a length of 8, because the length counts the header words
            // themselves.
            ushort commandLength = 8;
            ushort protocol = 02;
            ushort cluster = 01;
            ushort command = 48;

            var memoryStream = new MemoryStream();
            memoryStream.Write(BitConverter.GetBytes(commandLength), 0, 2);
            memoryStream.Write(BitConverter.GetBytes(protocol), 0, 2);
            memoryStream.Write(BitConverter.GetBytes(cluster), 0, 2);
            memoryStream.Write(BitConverter.GetBytes(command), 0, 2);

            var nStream = tcpClient.GetStream();

            var arr = memoryStream.ToArray();

            nStream.Write(arr, 0, arr.Length);

            // Cleared once the stop command has been written; no reply is read.
            _isProjecting = false;
        }
        /// <summary>
        /// Sends command 64 and reads the reply with a 5 s timeout and the wait cursor. Read errors
        /// and short replies are shown as messages.
        /// </summary>
        public void GetShiftRotation()
        {
            var tcpClient = GetTcpClient().Value as TcpClient;
            if (tcpClient == null)
            {
                return;
            }
            ushort commandLength = 8;
            ushort protocol = 02;
            ushort cluster = 01;
            ushort command = 64;

            var memoryStream = new MemoryStream();
            memoryStream.Write(BitConverter.GetBytes(commandLength), 0, 2);
            memoryStream.Write(BitConverter.GetBytes(protocol), 0, 2);
            memoryStream.Write(BitConverter.GetBytes(cluster), 0, 2);
            memoryStream.Write(BitConverter.GetBytes(command), 0, 2);

            var nStream = tcpClient.GetStream();
            var arr = memoryStream.ToArray();
            nStream.Write(arr, 0, arr.Length);

            // The reply buffer is fixed at 2048 bytes, and a single Read call supplies the whole
            // reply.
            byte[] receivedBuf = new byte[2048];
            nStream.ReadTimeout = 5000;
            int receivedLength = 0;
            Mouse.OverrideCursor = Cursors.Wait;
            try
            {
                receivedLength = nStream.Read(receivedBuf, 0, 2048);
            }
            catch (Exception ex)
            {
                Mouse.OverrideCursor = Cursors.Arrow;
                var errorString = "Failed to read response, exception: " + ex;
                _logger.Error(errorString);
                _mainWindow.DisplayMessage(errorString);
                return;
            }
            Mouse.OverrideCursor = Cursors.Arrow;

            // Replies shorter than 28 bytes are rejected before parsing.
            if (receivedLength < 28)
            {
                var errorString = "Received response is too small";
                _logger.Error(errorString);
                _mainWindow.DisplayMessage(errorString);
                return;
            }
            BinaryReader binaryReader = new BinaryReader(new MemoryStream(receivedBuf));
            List<ProjectorCalData> projectorCalData = new List<ProjectorCalData>();
            binaryReader.ReadUInt16(); //length
            binaryReader.ReadUInt16(); //protocol
            binaryReader.ReadUInt16(); //cluster
            binaryReader.ReadUInt16(); //command
            // After the 8-byte header, a 4-byte field is skipped, then five signed 32-bit values
            // are read in the order Z1, Z2, Y1, Y2, X.
            binaryReader.ReadInt32();

            var Z1 = binaryReader.ReadInt32();
            var Z2 = binaryReader.ReadInt32();
            var Y1 = binaryReader.ReadInt32();
            var Y2 = binaryReader.ReadInt32();
            var X = binaryReader.ReadInt32();

        }
        /// <summary>
        /// Returns true if a projector process is already running. Returns null if none runs and
        /// ProjektorPath does not exist. Returns false after starting the process. GetTcpClient
        /// ignores this result, while RefreshProjector tests it for null.
        /// </summary>
        public bool? CheckRunProjektor()
        {
            Process[] processes = GetRunningProjektorProcesses();

            if (processes.Length == 0)
            {
                // The registry values in SetLAPVisibility are adjusted before the process is
                // launched.
                SetLAPVisibility();

                if (!File.Exists(_mainWindow.Settings.UserSettings.ProjektorPath))
                {
                    _mainWindow.DisplayMessage("Projector path is not valid");
                    return null;
                }
                
                // UseShellExecute lets the path be opened through the Windows shell.
                Process p = new Process();
                p.StartInfo = new ProcessStartInfo(_mainWindow.Settings.UserSettings.ProjektorPath);
                p.StartInfo.UseShellExecute = true;
                p.Start();

                // A small notice window is shown while the UI thread sleeps for one second, and
                // then it is closed. The false result tells the caller the process has only just
                // been started.
                System.Windows.Window w = new System.Windows.Window();
                Label l = new Label();
                l.Content = "Projektor started, retry executing again";
                w.Title = "Projektor Started";
                w.Height = 100;
                w.Width = 200;
                w.Content = l;
                w.Show();
                Thread.Sleep(1000);
                w.Close();
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Ends every process found under the first matching name and then releases the TCP
        /// connection. It does not wait for the processes to exit; RefreshProjector polls for that
        /// afterwards.
        /// </summary>
        public void StopProjektor()
        {
            Process[] processes = GetRunningProjektorProcesses();
            if (processes.Length != 0)
            {
                // Close or kill each process
                foreach (Process process in processes)
                {
                    // Processes with this one name are asked to close through their main window;
                    // processes under the other names are killed outright.
                    if (process.ProcessName == "WOIProjektor")
                    {
                        process.CloseMainWindow();
                    }
                    else
                    {
                        process.Kill();
                    }
                }
            }
            // The client is closed even when no process was found, so the next command always
            // reconnects.
            closeTcpClient();
        }
        /// <summary>
        /// Returns the result of SytaVexUtils.Shutdown. Any exception is turned into a message and
        /// a false result.
        /// </summary>
        public bool StopSytaVex()
        {
            try
            {
                return SytaVexUtils.Shutdown();
            }
            catch
            {
                _mainWindow.DisplayMessage("This SytaVex API version doesnt support Projector restart");
            }
            return false;
        }

        /// <summary>
        /// Changes two registry values only when a third one already exists and is not -1.
        /// </summary>
        public void SetLAPVisibility()
        {
            var val1 = Microsoft.Win32.Registry.GetValue(Microsoft.Win32.Registry.CurrentUser + @"\Projektor\ApplicationSettings", "RM3", -1);
            // A string value is used as is; other types, such as a DWORD, are turned into text
            // first.
            string stringOK = val1 as string ?? val1?.ToString();
            if (stringOK == null)
            {
                return;
            }
            // GetValue returns null when the key is missing and the -1 default when only the value
            // is missing; both cases leave the registry untouched. Non-numeric text makes
            // int.Parse throw FormatException.
            if (int.Parse(stringOK) == -1)
            {
                return;
            }
            // Both values are written as DWORD 0.
            Microsoft.Win32.Registry.SetValue(Microsoft.Win32.Registry.CurrentUser + @"\Projektor\ApplicationSettings", "RM3", 0);
            Microsoft.Win32.Registry.SetValue(Microsoft.Win32.Registry.CurrentUser + @"\Projektor\ApplicationSettings", "RM0", 0);
        }
        /// <summary>
        /// Prepares the projector process's registry settings and copies its TCP port into
        /// UserSettings.LaserPort. Nothing is done while ProjektorPath is empty.
        /// </summary>
        public void ConnectLAP()
        {
            if (string.IsNullOrEmpty(_mainWindow.Settings.UserSettings.ProjektorPath))
            {
                return;
            }
            // GetValue returns null only when the key does not exist, so this value is set to 1
            // only when its key is already present.
            var currentUserVal = Microsoft.Win32.Registry.GetValue(Microsoft.Win32.Registry.CurrentUser + @"\Projektor\NETWORK", "RM9", -1);
            if (currentUserVal != null)
            {
                Microsoft.Win32.Registry.SetValue(Microsoft.Win32.Registry.CurrentUser + @"\Projektor\NETWORK", "RM9", 1);
            }

            // The TCP port is taken from this value, which is why GetTcpClient depends on
            // ConnectLAP having run.
            object currentLM7 = Microsoft.Win32.Registry.GetValue(Microsoft.Win32.Registry.CurrentUser + @"\Projektor\CalibrationParams", "RM7", -1);
            if (currentLM7 != null)
            {
                // -1 means the value is missing, so 7500 is written and used as the default port.
                // The int cast requires a DWORD value; any other stored type throws
                // InvalidCastException.
                if ((int)currentLM7 == -1)
                {
                    Microsoft.Win32.Registry.SetValue(Microsoft.Win32.Registry.CurrentUser + @"\Projektor\CalibrationParams", "RM7", 7500);
                    currentLM7 = 7500;
                }
                // Later TCP connections use this port from UserSettings.
                _mainWindow.Settings.UserSettings.LaserPort = (int)currentLM7;
            }
        }

        /// <summary>
        /// Resends a running projection so a changed form offset takes effect; it does nothing
        /// while _isProjecting is false.
        /// </summary>
        public void ApplyOffset()
        {
            if (_isProjecting)
            {
                // Type 0 checks the calibration tool and any other type checks the Z calibration
                // tool. Without a projector in that tool the legacy stop/start pair is used; with
                // one, the new API is used.
                if (_mainWindow.Settings.UserSettings.SelectedProjectorTypeIndex == 0)
                {

                    // StopProjection and StartProjection themselves redirect to the new API for
                    // type 1, so the legacy pair sends TCP commands only for the other types.
                    if (_calibrationTool.SelectedProjector == null)
                    {

                        StopProjection();
                        StartProjection();
                    }
                    else
                    {
                        StartProjectionNew();
                    }
                }
                else
                {
                    if (_zCalibrationTool.SelectedProjector == null)
                    {

                        StopProjection();
                        StartProjection();
                    }
                    else
                    {
                        StartProjectionNew();
                    }
                }

            }
        }

        /// <summary>
        /// Projects a small cross at every calibration target listed in the targets file that
        /// belongs to the selected calibration file.
        /// </summary>
        private void ShowTargets()
        {
            var doc = _mainWindow.ActiveDoc;
            if (doc == null) return;

            // The targets file is found by replacing the last four characters of this path with
            // .tgd, so a.xyz becomes a.tgd. A path shorter than four characters makes Substring
            // throw.
            var calFile = _mainWindow.Settings.UserSettings.LaserCalibrationFile;

            // Make sure callibration file is there
            if (String.IsNullOrEmpty(calFile))
            {
                _mainWindow.DisplayMessage("No Calibration file selected");
                return;
            }

            // Attempt to load the corresponding tgd file 
            calFile = calFile.Substring(0, calFile.Length - 4);
            calFile += ".tgd";
            if (!File.Exists(calFile))
            {
                _logger.Error("Unable to find calibration file: " + calFile);
                _mainWindow.DisplayMessage("Unable to find calibration file: " + calFile);
                return;
            }

            // Open the file
            StreamReader sr = new StreamReader(calFile);
            string line;
            // The whole file is read into memory first, and the first line is skipped as a header
            // below.
            List<string> fileLines = new List<string>();

            // Read all the lines
            while ((line = sr.ReadLine()) != null)
            {
                fileLines.Add(line);
            }
            //Create an LPD File for the projection and a laser target array
            LPDFile file = new LPDFile();
            LaserLayer layer = new LaserLayer();
            LaserGroup group = new LaserGroup(layer);

            // Skip the header and parse the points
            for (int i = 1; i < fileLines.Count; i++)
            {
                // Lines are split on tabs; a line without tabs gives one element and is skipped.
                // Columns 1 to 3 are divided by 1000, so T1, 1500, 200, 0 becomes (1.5, 0.2, 0).
                // float.Parse uses the current culture, and fewer than four columns throws.
                string[] split = fileLines[i].Split('\t');
                // Empty line
                if (split.Length == 1) continue;

                // Make all units m and produce a cross around the target
                float x = float.Parse(split[1]) / 1000;
                float y = float.Parse(split[2]) / 1000;
                float z = float.Parse(split[3]) / 1000;
                LaserEntity hatchHorizontal = new LaserEntity(group);
                LaserEntity hatchVertical = new LaserEntity(group);
                // Each cross is two lines of length 2 × LaserCrossSize centred on the target. With
                // a size of 0.05 and x = 1.5, the horizontal line runs from 1.45 to 1.55 at the
                // same y and z.
                LaserPoint hatchStart = new LaserPoint(x - _mainWindow.Settings.UserSettings.LaserCrossSize, y, z);
                LaserPoint hatchEnd = new LaserPoint(x + _mainWindow.Settings.UserSettings.LaserCrossSize, y, z);
                hatchHorizontal.AddLine(hatchStart, hatchEnd);
                hatchStart = new LaserPoint(x, y - _mainWindow.Settings.UserSettings.LaserCrossSize, z);
                hatchEnd = new LaserPoint(x, y + _mainWindow.Settings.UserSettings.LaserCrossSize, z);
                hatchVertical.AddLine(hatchStart, hatchEnd);
            }

            // Only the layer is added to the file here; the group receives the layer, and the
            // entities the group, through their constructors.
            file.Layers.Add(layer);
            // Projection offset is 0!
            StartProjection(file, doc);
        }
        /// <summary>
        /// Restarts the projector process with the selected projector's IP, then stops it again and
        /// finds projector IDs over UDP. It stores them in the registry and launches the process a
        /// final time. Every step runs on the calling thread with the wait cursor.
        /// </summary>
        public void RefreshProjector()
        {
            if (_selectedProjector == null)
            {
                _logger.Info("No Projector selected");
                _mainWindow.DisplayMessage("No Projector selected");
                return;
            }
            if (string.IsNullOrEmpty(_mainWindow.Settings.UserSettings.ProjektorPath))
            {
                _mainWindow.DisplayMessage("No projector path set");
                _logger.Error("No projector path set");
                _selectedProjector = null;
                return;
            }
            // The path must end in .exe with that exact lower-case suffix; otherwise the selection
            // is cleared, like an empty path.
            if (!_mainWindow.Settings.UserSettings.ProjektorPath.EndsWith(".exe"))
            {
                _mainWindow.DisplayMessage("No projector path set");
                _logger.Error("Projector file is wrong filetype");
                _selectedProjector = null;
                return;
            }
            _first = false;
            ConnectLAP();
            Mouse.OverrideCursor = Cursors.Wait;
            if (string.IsNullOrEmpty(_mainWindow.Settings.UserSettings.ProjektorPath))
            {
                _logger.Error("Projektor User path is invalid");
                _mainWindow.DisplayMessage("Projektor User path is invalid");
                Mouse.OverrideCursor = Cursors.Arrow;
                return;
            }
            // Running processes are stopped, then polled in a tight loop for up to 10 s; on
            // timeout the refresh is abandoned with a message.
            StopProjektor();

            var sw = new Stopwatch();
            sw.Start();
            while (GetRunningProjektorProcesses().Length != 0)
            {
                if (sw.ElapsedMilliseconds > 10000)
                {
                    _mainWindow.DisplayMessage("Projektor not terminated");
                    _logger.Error("Projektor is not terminated, process is locked");
                    sw.Stop();
                    Mouse.OverrideCursor = Cursors.Arrow;
                    return;
                }
            }
            sw.Stop();


            // The selected IP and the value 60 are written to the network values while no
            // projector process is running.
            Microsoft.Win32.Registry.SetValue(Microsoft.Win32.Registry.CurrentUser + @"\Projektor\NETWORK", "RM0", _selectedProjector.IP);
            Microsoft.Win32.Registry.SetValue(Microsoft.Win32.Registry.CurrentUser + @"\Projektor\NETWORK", "RM3", 60);

            // null means the executable is missing. Otherwise the process has been started or was
            // already running, and the loop below spins until it appears.
            if (CheckRunProjektor() == null)
            {
                _logger.Error("Projektor not running, something wrong with the path for the Projektor executable");
                Mouse.OverrideCursor = Cursors.Arrow;
                return;
            }
            while (GetRunningProjektorProcesses().Length == 0)
            {
                //wait until projektor starts
            }
            // StopProjection connects through GetTcpClient to the freshly started process. After a
            // 600 ms pause the process is stopped again and polled until it exits; StopProjektor
            // also drops the TCP client.
            StopProjection();
            Thread.Sleep(600);
            StopProjektor();
            while (GetRunningProjektorProcesses().Length != 0)
            {
                //wait until projektor closes
            }

            try
            {
                // The UDP helper is created with the listen port and projector settings. Its
                // receiver is closed after discovery, and any exception in this block is logged
                // and ends the refresh.
                NewUDP baseUdp = new NewUDP(ProjectorSettings.ListenPort, _mainWindow.Settings.ProjectorSettings, true);
                List<int> ids = new List<int>();
                List<byte[]> receivedBytes = null;
                for (int i = 0; i < _mainWindow.Settings.UserSettings.NumberOfAttempts; i++)
                {
                    // For IDs 1 to 40 a two-byte packet is sent: the first byte is id + 128 (id 1
                    // gives 129, id 40 gives 168) and the second is 0x10. At 50 ms apart, each
                    // attempt takes at least 2 s before Listen collects the replies.
                    for (int id = 1; id <= 40; id++)
                    {
                        byte[] b = new byte[2];
                        b[0] = (byte)(id + 128);
                        b[1] = 0x10;
                        baseUdp.Send(b, _selectedProjector.IP, ProjectorSettings.SendPort, ProjectorSettings.ProjectorPort);
                        Thread.Sleep(50);
                    }

                    receivedBytes = baseUdp.Listen();

                    // ids stores the position k of each reply longer than 4 bytes, not a value
                    // taken from the reply. Each position is added once across all attempts.
                    for (int k = 0; k < receivedBytes.Count; k++)
                    {
                        if (receivedBytes[k].Length > 4)
                        {
                            if (!ids.Contains(k))
                            {
                                ids.Add(k);
                            }
                        }
                    }
                }

                baseUdp.CloseReceiver();

                //Clears HKCURegistry used for ID
                if (Microsoft.Win32.Registry.CurrentUser.GetValue(@"Software\Projektor\Settings") != null)
                {
                    // The old ID entries are deleted before the new ones are written, so no stale
                    // IDs remain.
                    Microsoft.Win32.Registry.CurrentUser.DeleteSubKey(@"Software\Projektor\Settings");
                }

                if (ids.Count == 0)
                {
                    _logger.Error("No projectors found");
                    _mainWindow.DisplayMessage("No projectors found, try again.");
                    Mouse.OverrideCursor = Cursors.Arrow;
                    return;
                }
                // For each recorded position, ID is set and Firmware and Serial are parsed from
                // every long reply. The last long reply in receivedBytes is the one that remains.
                for (int i = 0; i < ids.Count; i++)
                {
                    var id = ids[i];
                    _selectedProjector.ID = ids[i];
                    for (int k = 0; k < receivedBytes.Count; k++)
                    {
                        byte[] bytes = receivedBytes[k];
                        if (bytes.Length > 4)
                        {
                            // The two bytes are swapped before BitConverter, which reads bytes 0
                            // and 1 big-endian on a little-endian machine: 0x01 0x2C gives 300,
                            // and the inserted dot gives 3.00. A value below 10 makes Insert
                            // throw, and the catch below reports it.
                            uint val1 = BitConverter.ToUInt16(new byte[] { bytes[1], bytes[0] }, 0);
                            _selectedProjector.Firmware = val1.ToString().Insert(val1.ToString().Length - 2, ".");
                            // Bytes 8 to 15 of the reply are decoded as an 8-character ASCII
                            // serial number.
                            _selectedProjector.Serial = Encoding.ASCII.GetString(new byte[] { bytes[8], bytes[9], bytes[10], bytes[11], bytes[12], bytes[13], bytes[14], bytes[15] });
                        }
                    }
                    // The value name is 0, the list index, 1 and 00 joined together, so index 0
                    // gives 01100 and index 12 gives 012100. The stored data is the recorded
                    // position.
                    Microsoft.Win32.Registry.SetValue(Microsoft.Win32.Registry.CurrentUser + @"\Software\Projektor\Settings", @"0" + i.ToString() + (1).ToString() + @"00", id);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Error while getting projector");
                _mainWindow.DisplayMessage("Error while getting projector");
                Mouse.OverrideCursor = Cursors.Arrow;
                return;
            }

            // The process is launched once more with the new registry entries, and the loop spins
            // until it appears.
            Process p = new Process();
            p.StartInfo = new ProcessStartInfo(_mainWindow.Settings.UserSettings.ProjektorPath);
            p.StartInfo.UseShellExecute = true;
            p.Start();
            while (GetRunningProjektorProcesses().Length == 0)
            {
                //wait until projektor starts
            }
            // The foreground window title is polled for up to 10 s until one of two captions
            // appears. Setting Topmost and clearing it again brings the main window back to the
            // front without keeping it on top.
            string projektorActive;
            sw.Restart();
            do
            {
                projektorActive = GetActiveWindowTitle();
            } while (projektorActive != "Projektor" && projektorActive != "ProjectorSetup" && sw.ElapsedMilliseconds < 10000);
            sw.Stop();
            Application.Current.MainWindow.Topmost = true;
            Application.Current.MainWindow.Topmost = false;
            HasProjector = true;
            Mouse.OverrideCursor = Cursors.Arrow;
        }
        /// <summary>
        /// Returns up to 255 characters of the focused window's caption, or null when there is no
        /// caption.
        /// </summary>
        private string GetActiveWindowTitle()
        {
            const int nChars = 256;
            var buff = new System.Text.StringBuilder(nChars);
            IntPtr handle = GetForegroundWindow();

            if (GetWindowText(handle, buff, nChars) > 0)
            {
                return buff.ToString();
            }
            return null;
        }

        /// <summary>
        /// Copies the selected projector's IP, ID, serial and firmware into an info window that is
        /// shown without blocking.
        /// </summary>
        private void ProjectorInfo()
        {
            if (_selectedProjector == null)
            {
                _logger.Info("No Projector selected");
                _mainWindow.DisplayMessage("No Projector selected");
                return;
            }
            ProjectorInfoWindow info = new ProjectorInfoWindow();
            info.IP = _selectedProjector.IP;
            info.ID = _selectedProjector.ID.ToString();
            info.Serial = _selectedProjector.Serial;
            info.Firmware = _selectedProjector.Firmware;
            info.Show();
        }

        /// <summary>
        /// Restores the projector whose IP matches a registry value. It sets the backing field
        /// directly, so the setter's alignment dialog and refresh do not run.
        /// </summary>
        public void LaserComboboxLoaded()
        {

            // The default is an empty string, so res is null only when the key itself is missing.
            // When several projectors share the IP, the last match is kept.
            var res = Microsoft.Win32.Registry.GetValue(Microsoft.Win32.Registry.CurrentUser + @"\Projektor\ProjectorList", "ListHandle", string.Empty);
            if (res != null)
            {
                foreach (var item in _mainWindow.Settings.ProjectorSettings.Projectors)
                {
                    if (item.IP == res as string)
                    {
                        _selectedProjector = item;
                        FirePropertyChanged(nameof(SelectedProjector));
                        if (!_isProjecting)
                        {
                            _first = true;
                        }
                    }
                }
            }
        }


        //NEW PROJECTION NEW API
        private void StartProjectionNew()
        {
            // A projection through the new API needs a selected step item and a calibration tool
            // projector with a calibration whose RMSE is within MaxDeviation; otherwise the method
            // returns without a message.
            if(_mainWindow.ActiveDoc == null)
            {
                return;
            }
            var stepItem = _mainWindow.ActiveDoc.SelectedStepItem;
            // Type 0 checks the calibration tool; any other type checks the Z calibration tool.
            if (_mainWindow.Settings.UserSettings.SelectedProjectorTypeIndex == 0)
            {
                if (stepItem == null || _calibrationTool.SelectedProjector == null || _calibrationTool.SelectedCalibration == null || _calibrationTool.SelectedCalibration.RMSE > _mainWindow.Settings.UserSettings.MaxDeviation)
                {
                    return;
                }
            }
            else
            {
                if (stepItem == null || _zCalibrationTool.SelectedProjector == null || _zCalibrationTool.SelectedCalibration == null || _zCalibrationTool.SelectedCalibration.RMSE > _mainWindow.Settings.UserSettings.MaxDeviation)
                {
                    return;
                }
            }

            
            // Only a green step item is projected. _isProjecting is still set below once the
            // guards have passed.
            if (stepItem.ImgSource == Icons.COLORGREEN)
            {
                // Entities[0] requires the step item to have at least one entity; the parent of
                // that entity is dimmed.
                var parentEntity = stepItem.Entities[0].Parent;
                parentEntity.IsTransparent = true;

                XcLines drawing = new XcLines();
                foreach (XcEntity item in stepItem.Entities)
                {
                    item.IsHighlighted = false;
                    item.IsVisible = true;
                    item.IsTransparent = false;
                    // The as cast yields null for geometry that is not XcLines, and reading Points
                    // then throws.
                    drawing.Points.AddRange((item.Geometry as XcLines).Points);
                }
                // Each point is moved by the negated form offset, scaled by 1000 and rotated about
                // Z. With offset (0.2, 0, 0), the point (1.2, 0.5, 0) becomes (1000, 500, 0)
                // before the rotation.
                XcMatrix transformMatrix = XcMatrix.CreateRotationZ(_mainWindow.LaserManager.CurrentFormPosition.FormRotation);
                for (int i = 0;i < drawing.Points.Count;i++)
                {
                    XcVector3 vector = new XcVector3((drawing.Points[i].X - _mainWindow.LaserManager.CurrentFormPosition.FormOffsetX) * 1000, (drawing.Points[i].Y - _mainWindow.LaserManager.CurrentFormPosition.FormOffsetY) * 1000, (drawing.Points[i].Z - _mainWindow.LaserManager.CurrentFormPosition.FormOffsetZ) * 1000);
                    drawing.Points[i] = XcVector3.TransformVector(vector, transformMatrix);
                }

                // Type 0 uses ProjectorUtils with the selected calibration. Other types use
                // SytaVexUtils, and any exception there is turned into a message.
                if (_mainWindow.Settings.UserSettings.SelectedProjectorTypeIndex == 0)
                {
                    ProjectorUtils.ProjectShape(drawing, _calibrationTool.SelectedProjector.IP, 0, 0, true, _calibrationTool.SelectedCalibration, 1);
                }
                else
                {
                    try
                    {
                        SytaVexUtils.ProjectShape(_zCalibrationTool.SelectedProjector.IP, drawing);
                    }
                    catch
                    {
                        _mainWindow.DisplayMessage("Your version of SytaVex doesnt support this command");
                    }
                }
            }
            // Set after the guards pass, even when the step item was not green and nothing was
            // sent.
            _isProjecting = true;
        }
        /// <summary>
        /// Stops through the tool that matches the projector type, only when that tool has a
        /// projector, and always clears the projecting flag.
        /// </summary>
        private void EndProjectionNew()
        {
            if (_mainWindow.Settings.UserSettings.SelectedProjectorTypeIndex == 0)
            {
                if (_calibrationTool.SelectedProjector != null)
                {
                    ProjectorUtils.StopProjector(_calibrationTool.SelectedProjector.IP);
                }
            }
            else
            {
                if (_zCalibrationTool.SelectedProjector != null)
                {
                    SytaVexUtils.DeactivateProjector(_zCalibrationTool.SelectedProjector.IP);
                }
            }
            _isProjecting = false;
        }

        /// <summary>
        /// Switches the projected layer: command 36 with the layer name and then a 16-bit flags
        /// word of 0. The length is 10 plus the name, so L1 gives 12 bytes.
        /// </summary>
        private void ShowLayer(string layerName)
        {
            var tcpClient = GetTcpClient().Value as TcpClient;
            if (tcpClient == null)
            {
                return;
            }
            // Layer names are encoded as ASCII, so characters outside ASCII are sent as question
            // marks.
            var layerByteArray = Encoding.ASCII.GetBytes(layerName);
            ushort commandLength = Convert.ToUInt16(10 + layerByteArray.Length);
            ushort protocol = 02;
            ushort cluster = 01;
            ushort command = 36;
            ushort layerFlags = 0;

            var memoryStream = new MemoryStream();
            memoryStream.Write(BitConverter.GetBytes(commandLength), 0, 2);
            memoryStream.Write(BitConverter.GetBytes(protocol), 0, 2);
            memoryStream.Write(BitConverter.GetBytes(cluster), 0, 2);
            memoryStream.Write(BitConverter.GetBytes(command), 0, 2);
            memoryStream.Write(layerByteArray, 0, layerByteArray.Length);
            memoryStream.Write(BitConverter.GetBytes(layerFlags), 0, 2);

            var nStream = tcpClient.GetStream();
            var arr = memoryStream.ToArray();
            nStream.Write(arr, 0, arr.Length);

            // Two reply bytes are read, and the call blocks until they arrive or the stream's read
            // timeout expires.
            var receivedBuf = new byte[2];
            nStream.Read(receivedBuf, 0, 2);
        }
    }
}
