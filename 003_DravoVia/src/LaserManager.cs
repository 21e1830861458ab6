/*
 * Keeps three kinds of scene content in step with the active document: laser line geometry, a
 * single concrete form model drawn over the work, and a multi-laser layout that places several
 * piece documents side by side on one form. The constructor registers the "Lasers" and
 * "FormTransformLayer" scene layers and creates every command, then listens to the main view
 * model. When the active document changes, the handler restores the stored form position, rebuilds
 * the laser layer and, if the document has a PA tree, loads each piece, clones its step items and
 * registers their laser geometry. Switching the active tree into or out of PA applies or inverts
 * each piece's transform on its geometry. Selections in the PA tree fill a per-piece dictionary of
 * step groups that drives laser projection. Form offsets are stored in meters with their sign
 * negated, shown to the user in inches, and take effect only once UpdateFormLayerTransform writes
 * them to the form meshes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using NLog;
using LPDFile = DravoVia.Laser.LPDFile;
using Keys = System.Windows.Forms.Keys;
using Cursors = System.Windows.Input.Cursors;
using Button = System.Windows.Controls.Button;
using Application = System.Windows.Application;
using MouseEventArgs = System.Windows.Forms.MouseEventArgs;
using Point = System.Windows.Point;
using OpenFileDialog = Microsoft.Win32.OpenFileDialog;
using DravoVia.API;
using System.Collections.ObjectModel;
using System;
using System.Runtime.InteropServices;
using MessageBox = System.Windows.MessageBox;
using MessageBoxImage = System.Windows.MessageBoxImage;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.IFC;
using DravoVia.Laser;
using DravoVia.Settings;
using DravoVia.UI;
using Newtonsoft.Json;
using System.Threading.Tasks;
using DravoVia.IFC.IFC2x3;

namespace DravoVia
{
    /// <summary>
    /// Scene-side manager for lasers and forms; it is built once per main view model and reacts to
    /// that view model's active document, ribbon tab and settings events rather than owning the
    /// document itself.
    /// </summary>
    public class LaserManager : ManagerBase
    {
        #region Private Fields

        /// <summary>
        /// Created in the constructor and exposed read-only through SelectFormCommand; it opens the
        /// file dialog overload of SelectForm.
        /// </summary>
        private readonly Command _selectFormCommand;

        //laser layer and shape layer

        private XcLayer _laserLayer = new XcLayer();
        /// <summary>
        /// False while waiting for the first point of a point-to-point move and true after it;
        /// OnMouseClick reads it to decide whether a click is the first or the second pick.
        /// </summary>
        private bool _getSelectedPoint;

        /// <summary>
        /// Piece entity whose steps are being moved; kept so the move window can be rebuilt with
        /// the same entity after both points have been picked.
        /// </summary>
        private XcEntity _movePointMultiLaserEntity;
        /// <summary>
        /// Assigned nowhere in this class; it stays at its default of false.
        /// </summary>
        private bool _moveSingleLaser;
        /// <summary>
        /// Geometry of every grandchild of the piece (each step's children), collected in MovePiece
        /// and passed to the move window.
        /// </summary>
        private List<XcGeometry> _moveLaserGeometry;

        /// <summary>
        /// Camera transform and ortho zoom captured when MovePiece opens the move window, and
        /// written back on the second point pick so the view returns to where the user started.
        /// </summary>
        private XcMatrix _moveLaserCameraTransform;
        private float _moveLaserCameraZoom;

        /// <summary>
        /// First point picked in point-to-point moving; the translation is this point minus the
        /// second pick.
        /// </summary>
        private XcVector3 _point1 = XcVector3.Zero;

        /// <summary>
        /// Modal move window; MovePiece creates it, EnablePointToPointMoving closes it, and the
        /// second point pick replaces it with a new instance carrying the picked translation.
        /// </summary>
        private MoveMultiLaserFormWindow _moveMultiLaserFormWindow;
        /// <summary>
        /// Modeless window opened by MoveLaserShape; UpdateMoveLaser closes it after applying the
        /// offsets.
        /// </summary>
        private MoveLaserShapeWindow _moveLaserShapeWindow;

        /// <summary>
        /// Form model read from an OBJ file for the single-piece view; it is put back into
        /// FormLayer whenever the active tree leaves the PA style.
        /// </summary>
        private XcModel? _formModel;
        /// <summary>
        /// Backing layer for FormLayer; every mesh of every XcModel in it has its transform
        /// overwritten by UpdateFormLayerTransform.
        /// </summary>
        private XcLayer _formTransformLayer = new XcLayer();
        /// <summary>
        /// Offsets in meters and rotation in radians; the public inch and degree properties show
        /// these values negated.
        /// </summary>
        private XcFormPosition _currentFormPosition = new XcFormPosition();
        /// <summary>
        /// Keyed by the piece entity's Guid string and holding the step group chosen under that
        /// piece, so each piece contributes at most one group to the projection.
        /// </summary>
        private Dictionary<string, XcEntityGroup> _selectedMultiLaserRebar = new Dictionary<string, XcEntityGroup>();
        /// <summary>
        /// Piece documents loaded for the multi-laser layout, keyed by piece Guid; emptied on every
        /// active document change.
        /// </summary>
        private Dictionary<Guid, XcDoc> _docList = new Dictionary<Guid, XcDoc>();
        /// <summary>
        /// _showForm is the current form visibility; _showFormOnOpen remembers it while ribbon tab
        /// 4 is not selected and starts true so the form shows on the first visit to that tab.
        /// </summary>
        private bool _showForm;
        private bool _showFormOnOpen = true;
        /// <summary>
        /// Step sizes offered to the user; the offset commands treat the chosen value as inches.
        /// </summary>
        ObservableCollection<double> _increments = new ObservableCollection<double>();
        double _selectedIncrement = 1;

        /// <summary>
        /// Form model of the multi-laser layout, read from the PA tree's first item; it is drawn in
        /// FormLayer only while the PA tree is active.
        /// </summary>
        private XcModel? _multiLaserFormModel;
        /// <summary>
        /// Holds the chain dimensions and piece labels of the multi-laser layout; added to the
        /// scene as "MultiLaserForm" and removed when leaving the PA tree.
        /// </summary>
        private XcLayer _multiLaserformLayer = new XcLayer();
        /// <summary>
        /// Style of the active tree as of the last ActiveTree change, used to tell when the user is
        /// leaving the PA tree.
        /// </summary>
        private eTreeStyle PreviousTreeStyle;
        /// <summary>
        /// Set after the multi-laser pieces have been loaded or the PA tree created;
        /// LoadMultiLaserView and the unload branch run only when it is true.
        /// </summary>
        bool LaserLoaded = false;

        private NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

        #endregion Private Fields

        public XcFormPosition CurrentFormPosition
        {
            get { return _currentFormPosition; }
        }
        public Command SelectFormCommand
        {
            get { return _selectFormCommand; }
        }

        /// <summary>
        /// Each command property is assigned once in the constructor; the setters let bindings
        /// replace them.
        /// </summary>
        public Command? AddPieceCommand { get; set; }
        public Command IncreaseSideCommand { get; set; }
        public Command DecreaseSideCommand { get; set; }
        public Command IncreaseHeaderCommand { get; set; }
        public Command DecreaseHeaderCommand { get; set; }
        public Command IncreaseZCommand { get; set; }
        public Command DecreaseZCommand { get; set; }
        public Command IncreaseRotationCommand { get; set; }
        public Command DecreaseRotationCommand { get; set; }
        public Command CenterXCommand { get; set; }
        public Command CenterYCommand { get; set; }
        public Command MovePieceCommand { get; set; }
        public Command AutoLaserCommand { get; set; }
        public Command ? LaserWorkPointsCommand { get; set; }
        public Command LaserCylinderCommand { get; set; }
        public Command ? ImportLPDCommand { get; set; }
        public Command MoveLaserShapeCommand { get; set; }
        public Command UpdateMoveLaserCommand { get; set; }
        public Command HideFormCommand { get; set; }

        public Command SaveFormPositionCommand { get; set; }
        public Command DeleteAllLasersCommand { get; set; }
        public Command IsolateTopOfLasersCommand { get; set; }

        public Command ? CombineLasersCommand { get; set; }
        /// <summary>
        /// Visible only when the license manager reports no active license, collapsed otherwise.
        /// </summary>
        public Visibility IsFreeVersion
        {
            get
            {
                if (!_mainVM.LicenseManager.HasNoActiveLicense())
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }
        public ObservableCollection<double> Increments
        {
            get
            {
                return _increments;
            }
        }
        /// <summary>
        /// Raises change notification so the bound increment list reflects the choice; the rotation
        /// commands ignore this value and always step one degree.
        /// </summary>
        public double SelectedIncrement
        {
            get { return _selectedIncrement; }
            set
            {
                _selectedIncrement = value;
                FirePropertyChanged(nameof(SelectedIncrement));
            }
        }
        /// <summary>
        /// Inch view of FormOffsetY with the sign flipped: a stored FormOffsetY of -0.0508 m reads
        /// as 2 inches, and assigning 2 stores -0.0508 m, reapplies the form transform and
        /// notifies.
        /// </summary>
        public float SiderailOffset
        {
            get
            {
                return GeomInchesFromMeters(_currentFormPosition.FormOffsetY * -1);
            }
            set
            {
                _currentFormPosition.FormOffsetY = MetersFromGeomInches(value) * -1;
                UpdateFormLayerTransform();
                FirePropertyChanged(nameof(SiderailOffset));
            }
        }

        /// <summary>
        /// Same conversion as SiderailOffset but on FormOffsetX, so the header offset moves the
        /// form along X.
        /// </summary>
        public float HeaderOffset
        {
            get
            {
                return GeomInchesFromMeters(_currentFormPosition.FormOffsetX * -1);
            }
            set
            {

                _currentFormPosition.FormOffsetX = MetersFromGeomInches(value) * -1;
                UpdateFormLayerTransform();
                FirePropertyChanged(nameof(HeaderOffset));
            }
        }

        /// <summary>
        /// Same conversion on FormOffsetZ; nothing else raises its change notification, so only
        /// this setter updates bindings.
        /// </summary>
        public float ZOffset
        {
            get
            {
                return GeomInchesFromMeters(_currentFormPosition.FormOffsetZ * -1);
            }
            set
            {

                _currentFormPosition.FormOffsetZ = MetersFromGeomInches(value) * -1;
                UpdateFormLayerTransform();
                FirePropertyChanged(nameof(ZOffset));
            }
        }



        /// <summary>
        /// Degree view of FormRotation with the sign flipped: a stored -π/2 reads as 90, and
        /// assigning 90 stores -π/2 before the transform is reapplied.
        /// </summary>
        public float Rotation
        {
            get
            {
                return (float)(_currentFormPosition.FormRotation * (180 / Math.PI) * -1);
            }
            set
            {
                _currentFormPosition.FormRotation = (float)(value * (Math.PI / 180.0) * -1);
                UpdateFormLayerTransform();
                FirePropertyChanged(nameof(Rotation));
            }
        }

        /// <summary>
        /// The branch depends on the flag stored before this assignment, not on the incoming value.
        /// From unflipped, rotation gains -π and the X and Y offsets shrink by the concrete's X and
        /// Y extents; from flipped, the same amounts are reversed. With a concrete 2 m long in X
        /// and 0.5 m in Y, flipping shifts the offsets by -2 and -0.5. Header, rotation and
        /// siderail notifications are raised because all three stored values change.
        /// </summary>
        public bool FormFlipped
        {
            get
            {
                return _currentFormPosition.FormFlipped;
            }
            set
            {
                // Looks up the concrete entity in the flat list of the document's default tree,
                // whatever tree is active; without it there are no extents to flip around, so
                // nothing changes.
                var concrete = XcUtils.GetPAConcreteEntity(_mainVM.ActiveDoc.GetTree(eTreeStyle.Default).GetFlatTreeItems(true));
                if (concrete == null || concrete.Geometry == null)
                {
                    _mainVM.DisplayMessage("Cannot flip form.");
                    return;
                }
                var extents = concrete.Geometry.GetExtents(true);
                var zheight = extents.MaxY - extents.MinY;
                var inchesHeight = extents.MaxX - extents.MinX;
                if (_currentFormPosition.FormFlipped)
                {
                    _currentFormPosition.FormRotation -= (float)DegreeToRadian(180.0) * -1f;
                    _currentFormPosition.FormOffsetX += (float)(inchesHeight);
                    _currentFormPosition.FormOffsetY += (float)(zheight);
                }
                else
                {
                    _currentFormPosition.FormRotation += (float)DegreeToRadian(180.0) * -1f;
                    _currentFormPosition.FormOffsetX -= (float)(inchesHeight);
                    _currentFormPosition.FormOffsetY -= (float)(zheight);
                }
                _currentFormPosition.FormFlipped = value;
                UpdateFormLayerTransform();
                FirePropertyChanged(nameof(FormFlipped));
                FirePropertyChanged(nameof(HeaderOffset));
                FirePropertyChanged(nameof(Rotation));
                FirePropertyChanged(nameof(SiderailOffset));
            }
        }
        /// <summary>
        /// Sets layer visibility first, so the refresh at the end draws the new state.
        /// </summary>
        public bool ShowForm
        {
            get { return _showForm; }
            set
            {
                FormLayer.IsVisible = value;
                _showForm = value;
                FirePropertyChanged(nameof(ShowForm));
                _mainVM.Refresh();
            }
        }
        /// <summary>
        /// LaserX, LaserY and LaserZ are inch offsets that UpdateMoveLaser converts to meters and
        /// adds to laser points; it resets all three to zero afterwards.
        /// </summary>
        private float _laserZ;
        public float LaserZ
        {
            get { return _laserZ; }
            set
            {
                _laserZ = value;
                FirePropertyChanged(nameof(LaserZ));
            }
        }
        private float _laserY;
        public float LaserY
        {
            get { return _laserY; }
            set
            {
                _laserY = value;
                FirePropertyChanged(nameof(LaserY));
            }
        }
        private float _laserX;
        public float LaserX
        {
            get { return _laserX; }
            set
            {
                _laserX = value;
                FirePropertyChanged(nameof(LaserX));
            }
        }

        #region Public Properties
        /// <summary>
        /// Assigning only stores the model; callers must put it in FormLayer and call
        /// UpdateFormLayerTransform themselves.
        /// </summary>
        public XcModel? FormModel
        {
            get
            {
                return _formModel;
            }
            set
            {
                _formModel = value;
            }
        }
        public XcModel? MultiLaserFormModel
        {
            get
            {
                return _multiLaserFormModel;
            }
            set
            {
                _multiLaserFormModel = value;
            }
        }
        /// <summary>
        /// The form layer shows either FormModel or MultiLaserFormModel, depending on whether the
        /// PA tree is active.
        /// </summary>
        public XcLayer FormLayer
        {
            get { return _formTransformLayer; }
        }
        public XcLayer LaserLayer
        {
            get { return _laserLayer; }
        }

        #endregion Public Properties

        #region Public Constructors

        /// <summary>
        /// Layers are added to the scene before event hookup, so handlers triggered later find both
        /// layers present.
        /// </summary>
        public LaserManager(MainWindowViewModel mainVM) : base(mainVM)
        {
            // Mouse input stays off until EnablePointToPointMoving turns it on, so OnMouseClick
            // only reacts during point-to-point moves.
            this.InputEventsEnabled = false;
            this._mainVM.Scene.AddLayer("Lasers", _laserLayer);
            this._mainVM.Scene.AddLayer("FormTransformLayer", _formTransformLayer);
            this.AttachToMainVMEventsAndProps();
            this._selectFormCommand = Command.CreateNew(this.SelectForm, "Select Form", "Select Form", "Sets the Laser Manager form.", "Image16x16/Advisory_ActiveJob_16x16.png", eCommandLocation.MainRibbon, eLicenseTypes.ReinforceDesigner, eKeyModifiers.None, eKeyModifiers.None);
            this.AutoLaserCommand = Command.CreateNew(this.AutoLaser, "Automatic Laser", "Automatic Laser", "Creates automatic layout of lasers on all rebar.", "Image16x16/Advisory_ActiveJob_16x16.png", eCommandLocation.MainRibbon, eLicenseTypes.ReinforceDesigner, eKeyModifiers.None, eKeyModifiers.None);
            this.IncreaseSideCommand = Command.CreateNew(this.IncreaseSiderail, "Increase Side");
            this.DecreaseSideCommand = Command.CreateNew(this.DecreaseSiderail, "Decrease Side");
            this.IncreaseHeaderCommand = Command.CreateNew(this.IncreaseHeader, "Increase Header");
            this.DecreaseHeaderCommand = Command.CreateNew(this.DecreaseHeader, "Decrease Header");
            this.IncreaseZCommand = Command.CreateNew(this.IncreaseZ, "+Z");
            this.DecreaseZCommand = Command.CreateNew(this.DecreaseZ, "-Z");
            // The button caption is built from the degree sign code point.
            this.IncreaseRotationCommand = Command.CreateNew(this.IncreaseRotation, "+2" + char.ConvertFromUtf32(0x00B0));
            this.DecreaseRotationCommand = Command.CreateNew(this.DecreaseRotation, "-2" + char.ConvertFromUtf32(0x00B0));
            this.CenterXCommand = Command.CreateNew(this.CenterX, "Center Header");
            this.CenterYCommand = Command.CreateNew(this.CenterY, "Center Side");
            this.MovePieceCommand = Command.CreateNew(this.MovePiece, "Move Multi Laser Piece", "Move Multi Laser Piece", "Moves pieces in the multi laser selection.", "Image16x16/LaserMoveMulti.png", eCommandLocation.MainRibbon, eLicenseTypes.All, eKeyModifiers.None, eKeyModifiers.None);
            this.LaserWorkPointsCommand = Command.CreateNew(this.LaserWorkPoints, "Laser Work Points", "Laser Work Points", "Creates laser entities around work points.", "Image16x16/LaserWorkPoints.png", eCommandLocation.MainRibbon, eLicenseTypes.ReinforceDesigner, eKeyModifiers.None, eKeyModifiers.None);
            this.LaserCylinderCommand = Command.CreateNew(this.LaserCylinder, "Laser Cylinder", "Laser Cylinder", "Creates laser around cylinder rebar.", "Image16x16/LaserCylinders.png", eCommandLocation.MainRibbon, eLicenseTypes.ReinforceDesigner, eKeyModifiers.None, eKeyModifiers.None);
            this.ImportLPDCommand = Command.CreateNew(this.ImportLPD, "Import LPD", "Import LPD", "Imports LPD.", "Image16x16/import.png", eCommandLocation.MainRibbon, eLicenseTypes.ReinforceDesigner, eKeyModifiers.None, eKeyModifiers.None);
            this.MoveLaserShapeCommand = Command.CreateNew(this.MoveLaserShape, "Move Laser Shape", "Move Laser Shape", "Moves laser shape.", "Image16x16/MoveLaserShape.png", eCommandLocation.MainRibbon, eLicenseTypes.ReinforceDesigner, eKeyModifiers.None, eKeyModifiers.None);
            this.UpdateMoveLaserCommand = Command.CreateNew(this.UpdateMoveLaser, "Update Move Laser");
            this.AddPieceCommand = Command.CreateNew(this.AddPiece, "Add Piece", "Add Piece", "Add piece.", "Image16x16/Advisory_ActiveJob_16x16.png", eCommandLocation.MainRibbon, eLicenseTypes.All, eKeyModifiers.None, eKeyModifiers.None);
            this.HideFormCommand = Command.CreateNew(this.HideForm, "Display Form", "Display Form", "Hide or show the form.", "Image16x16/light_bulb_32f.png", eCommandLocation.MainRibbon, eLicenseTypes.All, eKeyModifiers.None, eKeyModifiers.None);
            this.SaveFormPositionCommand = Command.CreateNew(this.SaveFormPosition, "Save Form Position");
            this.DeleteAllLasersCommand = Command.CreateNew(this.DeleteAllLasers, "Delete All Lasers", "Delete All Lasers", "Deletes all lasers.", "Image16x16/delete-button.png", eCommandLocation.ProjectExplorer, eLicenseTypes.All, eKeyModifiers.None, eKeyModifiers.None);
            this.IsolateTopOfLasersCommand = Command.CreateNew(this.IsolateTopOfLasers, "Isolate Upper Laser Lines", "Isolate Upper Laser Lines", "Isolate upper laser lines.", "Image16x16/select.png", eCommandLocation.MainRibbon, eLicenseTypes.ReinforceDesigner, eKeyModifiers.None, eKeyModifiers.None);
            // Increments are listed largest first; SelectedIncrement starts at 1 to match the
            // first entry.
            this._increments.Add(1);
            this._increments.Add(0.5);
            this._increments.Add(0.25);
        }

        #endregion Public Constructors

        #region Private Methods
        private void AttachToMainVMEventsAndProps()
        {
            this._mainVM.PropertyChanged += this.Event_MainWindow_PropertyChanged;
            this._mainVM.SettingsChanged += this.Event_MainWindow_SettingsChanged;
        }

        /// <summary>
        /// Reapplies the user's laser color and thickness to each XcLines and XcLine in the laser
        /// layer; other geometry types in the layer keep their look.
        /// </summary>
        private void Event_MainWindow_SettingsChanged(object? sender, EventArgs e)
        {
            foreach (XcGeometry g in LaserLayer.Geometry)
            {
                if (g is XcLines)
                {
                    XcLines l = (XcLines)g;
                    l.DrawColor = _mainVM.Settings.UserSettings.LaserColor;
                    l.LineWidthMultiplier = (float)_mainVM.Settings.UserSettings.LaserThickness;
                }
                if (g is XcLine)
                {
                    XcLine l = (XcLine)g;
                    l.DrawColor = _mainVM.Settings.UserSettings.LaserColor;
                    l.LineWidthMultiplier = (float)_mainVM.Settings.UserSettings.LaserThickness;
                }
            }
        }
        /// <summary>
        /// Declared async void so the load of piece documents can be awaited inside an event
        /// handler; exceptions escaping it are not returned to the caller.
        /// </summary>
        private async void Event_MainWindow_PropertyChanged(object? sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == nameof(MainWindowViewModel.ActiveDoc))
            {
                // Multi-laser state from the previous document is dropped before anything of the
                // new document is read.
                LaserLoaded = false;
                _docList.Clear();
                // If the previous document was left in the PA view, its dimension layer is emptied
                // and removed so it does not stay drawn over the new document.
                if (PreviousTreeStyle == eTreeStyle.PA)
                {
                    _multiLaserformLayer.Clear();
                    _multiLaserformLayer.IsVisible = false;
                    _mainVM.Scene.RemoveLayer("MultiLaserForm");
                    PreviousTreeStyle = eTreeStyle.None;
                }

                if (_mainVM.ActiveDoc != null)
                {
                    // A stored "FormPosition" string is parsed back into offsets and applied at
                    // once; without one the position resets to defaults and the existing mesh
                    // transforms are left as they are.
                    if (_mainVM.ActiveDoc.CustomData.TryGetValue("FormPosition", out string? formPosition))
                    {
                        _currentFormPosition = new XcFormPosition(formPosition);
                        UpdateFormLayerTransform();
                    }
                    else
                    {
                        _currentFormPosition = new XcFormPosition();
                    }

                    // A "FormPath" entry naming an existing file is copied into the document
                    // resources as Form.obj, "SelectedForm" records the result, "FormPath" is
                    // removed, and the model is read back from the resource copy and added to the
                    // form layer hidden.
                    if (_mainVM.ActiveDoc.CustomData.ContainsKey("FormPath"))
                    {
                        string formPath = _mainVM.ActiveDoc.CustomData["FormPath"];
                        if (File.Exists(formPath))
                        {
                            _mainVM.ActiveDoc.CustomData["SelectedForm"] = ResourceUtils.AddFile(_mainVM.ActiveDoc, new XcEntity(_mainVM.ActiveDoc), formPath, "Form.obj", "Form", compress: false);
                            _mainVM.ActiveDoc.CustomData.Remove("FormPath");
                            var formData = ObjReader.Read(ResourceUtils.GetFile(_mainVM.ActiveDoc, "Form.obj", "Form").FullName);
                            if (formData.Model != null)
                            {
                                FormModel = formData.Model;
                                FormLayer.Geometry.Add(formData.Model);
                                UpdateFormLayerTransform();
                                FormLayer.IsVisible = false;
                            }
                        }
                    }

                    // Removing before adding keeps one subscription even when the same document
                    // becomes active again.
                    _mainVM.ActiveDoc.PropertyChanged -= this.Event_ActiveDoc_ShowingFormPropertyChanged;
                    _mainVM.ActiveDoc.PropertyChanged += this.Event_ActiveDoc_ShowingFormPropertyChanged;
                    // Laser layer is filled from the active tree only when that tree has the Laser
                    // style.
                    CreateGeometry();

                    // The PA tree's first item is treated as the form entity; a failed read of its
                    // OBJ path is swallowed and MultiLaserFormModel keeps its previous value.
                    XcTree? multiLaserTree = _mainVM.ActiveDoc.GetTree(eTreeStyle.PA);
                    if (multiLaserTree != null)
                    {
                        ObjData? multiLaserData = null;
                        try
                        {
                            multiLaserData = ObjReader.Read(multiLaserTree.Items[0].ObjPath);
                        }
                        catch
                        {
                        }
                        if (multiLaserData?.Model != null)
                        {
                            MultiLaserFormModel = multiLaserData.Model;
                        }

                        // Each child is a piece. "ActiveDocument" in its FilePath means the piece
                        // is the open document itself; any other value is a file path loaded one
                        // at a time with LoadDoc. A failed load shows the piece name and the piece
                        // is skipped.
                        foreach (XcEntity piece in multiLaserTree.Items[0].Children)
                        {
                            XcDoc? pieceDoc = null;
                            if (piece.CustomData["FilePath"] == "ActiveDocument")
                            {
                                pieceDoc = _mainVM.ActiveDoc;
                            }
                            else
                            {
                                try
                                {
                                    pieceDoc = await LoadDoc(piece.CustomData["FilePath"]);
                                }
                                catch
                                {
                                    _mainVM.DisplayMessage(piece.TreeName + " could not be loaded.");
                                }
                            }

                            if (pieceDoc == null)
                            {
                                continue;
                            }
                            // Pieces without a Laser tree are skipped before they are recorded in
                            // _docList, so only pieces with lasers are tracked.
                            XcTree? laserTree = pieceDoc.GetTree(eTreeStyle.Laser);
                            if (laserTree == null)
                            {
                                continue;
                            }

                            // Geometry of external pieces is brought into the orientation of their
                            // own document; the open document is left untransformed.
                            if (piece.CustomData["FilePath"] != "ActiveDocument")
                            {
                                XcUtils.TransformAll(pieceDoc.IfcDoc.Geometry.Values, pieceDoc.GetOrientationOverride());
                            }
                            _docList.Add(piece.Guid, pieceDoc);

                            // Only step items are cloned. Children with an IFC object become
                            // clones that share the original geometry and stay hidden in the tree;
                            // "mesh.png" children become laser clones whose geometry joins the
                            // laser layer while the entity is hidden. Other children are dropped.
                            foreach (XcEntity item in laserTree.Items)
                            {
                                if (item.IsStep)
                                {
                                    XcEntity step = item.Clone(_mainVM.ActiveDoc);
                                    step.IsNoteCritical = false;
                                    step.ClearView();
                                    step.IsFirstStepItemSelected = true;
                                    foreach (XcEntity inner in item.Children)
                                    {
                                        if (inner.IfcObj != null)
                                        {
                                            XcEntity clone = inner.Clone(_mainVM.ActiveDoc);
                                            clone.IsVisibleInTree = false;
                                            clone.Geometry = inner.Geometry;
                                            step.AddMoveChild(clone);
                                        }
                                        else if (inner.ImgSource == "mesh.png")
                                        {
                                            XcEntity laser = inner.Clone(_mainVM.ActiveDoc);
                                            _laserLayer.Geometry.Add(laser.Geometry);
                                            step.AddMoveChild(laser);
                                            laser.IsVisible = false;
                                        }
                                    }
                                    piece.AddMoveChild(step);
                                }
                            }

                            // External pieces start hidden; the piece that is the open document
                            // stays visible.
                            if (piece.CustomData["FilePath"] != "ActiveDocument")
                            {
                                piece.IsVisible = false;
                            }
                            piece.IsExpanded = true;
                        }

                        // Saved piece positions are read back, then the modified flag is cleared
                        // so loading alone does not mark the document dirty.
                        _mainVM.ActiveDoc.ReadMultilaserPosition();
                        _mainVM.ActiveDoc.IsModified = false;
                        // When the PA tree is already active no ActiveTree change will follow, so
                        // the layout view is loaded here and the form entity is shown.
                        if (_mainVM.ActiveDoc.ActiveTree.Style == eTreeStyle.PA)
                        {
                            LoadMultiLaserView();
                            _mainVM.ActiveDoc.ActiveTree.Items[0].IsVisible = true;
                        }
                        LaserLoaded = true;
                    }
                }
            }

            // Tab index 4 is the tab that shows the form: leaving it records the current
            // visibility and hides the form, and returning restores that recorded visibility.
            if (args.PropertyName == nameof(MainWindowViewModel.SelectedRibbonTabIndex))
            {
                if (_mainVM.SelectedRibbonTabIndex != 4 && _mainVM.PreviousRibbonTabIndex == 4)
                {
                    _showFormOnOpen = _showForm;
                    ShowForm = false;
                }
                else if (_mainVM.SelectedRibbonTabIndex == 4)
                {
                    ShowForm = _showFormOnOpen;
                }
            }
        }

        /// <summary>
        /// Stops any running projection and clears the selection, swaps the form layer to the
        /// multi-laser form, multiplies each piece's transform into its geometry, adds the
        /// dimension layer and switches to an isometric view. The transforms are multiplied in
        /// rather than set, so each call must be matched by the inverse applied when leaving the PA
        /// tree; two calls in a row would apply them twice.
        /// </summary>
        private void LoadMultiLaserView()
        {
            var doc = this._mainVM.ActiveDoc;
            if (doc == null)
            {
                return;
            }
            this._mainVM.ProjectionManager.StopProjection();
            _selectedMultiLaserRebar.Clear();
            FormLayer.Clear();
            if (MultiLaserFormModel != null)
            {
                FormLayer.Geometry.Add(MultiLaserFormModel);
            }

            foreach (var item in doc.ActiveTree.Items[0].Children)
            {
                RecurseEntity(item);
            }
            _mainVM.Scene.AddLayer("MultiLaserForm", _multiLaserformLayer);
            CreateMultiLaserDimensions();
            _mainVM.ViewManager.ViewIsometric();
        }

        /// <summary>
        /// Reacts to three document properties: ActiveTree switches between the single-form and
        /// multi-laser views, SelectedEntity handles the PA tree's marker entries, and
        /// SelectedStepItem records or clears the step group chosen for a piece.
        /// </summary>
        private void Event_ActiveDoc_ShowingFormPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            var Doc = this._mainVM.ActiveDoc;
            if (Doc == null)
            {
                return;
            }

            if (args.PropertyName == "ActiveTree")
            {
                if (Doc.ActiveTree == null)
                {
                    return;
                }
                // Entering the PA tree loads the layout only once the pieces have been loaded;
                // before that, there is nothing to place.
                if (Doc.ActiveTree.Style == eTreeStyle.PA)
                {
                    if (LaserLoaded)
                    {
                        LoadMultiLaserView();
                    }
                }
                else
                {
                    // Leaving the PA tree undoes LoadMultiLaserView: projection stops, dimensions
                    // go, every piece is hidden, and its transform is inverted out of its geometry
                    // before the whole scene is shown.
                    if (PreviousTreeStyle == eTreeStyle.PA && LaserLoaded)
                    {
                        //Unload multi laser
                        _mainVM.ProjectionManager.StopProjection();
                        _multiLaserformLayer.Clear();
                        _multiLaserformLayer.IsVisible = false;
                        _mainVM.Scene.RemoveLayer("MultiLaserForm");
                        _selectedMultiLaserRebar.Clear();
                        XcTree ? laserManagerTree = Doc.GetTree(eTreeStyle.PA);
                        if (laserManagerTree != null)
                        {
                            foreach (var child in laserManagerTree.Items[0].Children)
                            {
                                child.IsVisible = false;
                                RecurseEntityMoveMLForm(child); //Undo the transform so multi laser form can reattach geometry
                            }
                        }
                        _mainVM.ViewManager.ShowAll();
                    }
                    // Whatever the previous style, the form layer goes back to the single-piece
                    // form model at its stored position.
                    FormLayer.Clear();
                    if (FormModel != null)
                    {
                        FormLayer.Geometry.Add(FormModel);
                        UpdateFormLayerTransform();

                    }
                }
                // Recorded after both branches so the next switch can tell whether it is leaving
                // the PA tree.
                PreviousTreeStyle = Doc.ActiveTree.Style;
            }
            else if (args.PropertyName == "SelectedEntity")
            {
                // In the PA tree the entity's image name marks its role: "Import_32x32.png" is a
                // piece and is shown; "delete-button.png" removes the selected entity's own entry
                // from the selection; "Clear_32x32.png" empties it; a step with no step item
                // refreshes the projection.
                XcTree? tree = Doc.ActiveTree;
                if (tree?.Style == eTreeStyle.PA)
                {
                    XcEntity e1 = Doc.SelectedEntity;
                    if (e1 != null)
                    {
                        if (e1.ImgSource == "Import_32x32.png")
                        {
                            e1.IsVisible = true;
                        }
                        else if (e1.ImgSource == "delete-button.png")
                        {
                            _selectedMultiLaserRebar.Remove(e1.Guid.ToString());
                            UpdateMultiLasersShowing();
                        }
                        else if (e1.ImgSource == "Clear_32x32.png")
                        {
                            _selectedMultiLaserRebar.Clear();
                            UpdateMultiLasersShowing();
                        }
                        else if (e1.IsStep)
                        {
                            if (Doc.SelectedStepItem == null)
                            {
                                UpdateMultiLasersShowing();
                            }
                        }
                    }
                }
            }
            else if (args.PropertyName == "SelectedStepItem")
            {
                // A step group chosen under a piece replaces that piece's previous group; clearing
                // the step item removes the piece's entry. Both paths refresh highlighting and
                // projection.
                if (Doc.ActiveTree.Style == eTreeStyle.PA)
                {
                    XcEntity e1 = Doc.SelectedEntity;
                    if (e1 != null && e1.IsStep)
                    {
                        XcEntityGroup eg = Doc.SelectedStepItem;
                        if (eg != null)
                        {

                            XcEntity p1 = e1.Parent;
                            if (p1?.ImgSource == "Import_32x32.png")
                            {
                                _selectedMultiLaserRebar[p1.Guid.ToString()] = eg;

                                UpdateMultiLasersShowing();

                            }
                        }
                        else
                        {
                            XcEntity p1 = e1.Parent;
                            if (p1?.ImgSource == "Import_32x32.png")
                            {
                                _selectedMultiLaserRebar.Remove(p1.Guid.ToString());

                                UpdateMultiLasersShowing();
                            }

                        }
                    }
                }
                else
                {
                    // Outside the PA tree, choosing a step item hides any piece entities listed
                    // directly under the step.
                    XcEntity? e1 = Doc.SelectedEntity;
                    if (e1 != null)
                    {
                        if (e1.IsStep)
                        {
                            if (Doc.SelectedStepItem != null)
                            {
                                foreach (XcEntity ex in e1.Children)
                                {
                                    if (ex.ImgSource == "Import_32x32.png")
                                    {
                                        ex.IsVisible = false;
                                    }
                                }
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Gathers corner points for dimensioning one concrete piece. With overall extents both
        /// boxes are the full model extents; otherwise the min box joins the extents of the form's
        /// min faces and the max box those of its max faces. Corners of both boxes go through
        /// AddUniquePoint into one list.
        /// </summary>
        private List<XcVector3> GetFormDimensionPoints(XcEntity concrete)
        {
            var minExtents = new XcExtents();
            var maxExtents = new XcExtents();
            if (_mainVM.ActiveDoc.UseOverallExtentsForDimensioning)
            {
                minExtents.AddExtents(concrete.Geometry.GetExtents(true));
                maxExtents.AddExtents(concrete.Geometry.GetExtents(true));
            }
            else
            {
                List<XcFace> minFaces = DimensionPoints.GetFormMinFaces(concrete);
                List<XcFace> maxFaces = DimensionPoints.GetFormMaxFaces(concrete);
                foreach (XcFace face in minFaces)
                {
                    minExtents.AddExtents(face.GetExtents(true));
                }
                foreach (XcFace face in maxFaces)
                {
                    maxExtents.AddExtents(face.GetExtents(true));
                }
            }

            var points = new List<XcVector3>();
            foreach (XcVector3 point in minExtents.GetPoints())
            {
                GeomUtils.AddUniquePoint(point, points);
            }
            foreach (XcVector3 point in maxExtents.GetPoints())
            {
                GeomUtils.AddUniquePoint(point, points);
            }
            return points;
        }

        /// <summary>
        /// Rebuilds the dimension layer of the layout. It needs a document, a multi-laser form
        /// model, a PA tree and a first item marked "form.png"; if any is missing the previous
        /// layer contents remain.
        /// </summary>
        private void CreateMultiLaserDimensions()
        {
            if (_mainVM.ActiveDoc == null)
            {
                return;
            }
            if (_multiLaserFormModel == null)
            {
                return;
            }
            XcTree? tree = _mainVM.ActiveDoc.GetTree(eTreeStyle.PA);
            if (tree == null)
            {
                return;
            }

            // The chain runs from the origin to the form's far X/Y corner at Z zero, with the
            // dimension points of each piece in between.
            var points = new List<XcVector3>();
            var formExtents = _multiLaserFormModel.GetExtents(true);
            points.Add(XcVector3.Zero);
            points.Add(new XcVector3(formExtents.MaxX, formExtents.MaxY, 0f));

            XcEntity formEntity = tree.Items[0];
            if (formEntity == null || formEntity.ImgSource != "form.png")
            {
                return;
            }

            _multiLaserformLayer.Clear();
            _multiLaserformLayer.IsVisible = true;

            var labels = new List<XcText3d>();
            // Each piece with a concrete model gets a label with its mark number, placed at the
            // model's center X and at the piece's Y translation (M42 of its transform).
            foreach (XcEntity piece in formEntity.Children)
            {
                XcEntity? concrete = XcUtils.GetPAConcreteEntity(piece.Children);
                XcModel? model = concrete?.Geometry as XcModel;
                if (model != null)
                {
                    points.AddRange(GetFormDimensionPoints(concrete));
                    var label = new XcText3d(string.Empty);
                    label.Text = concrete.MarkNumber;
                    labels.Add(label);
                    label.Position = new XcVector3(model.GetExtents(true).GetCenterPoint().X, piece.Transform.M42, 0f);
                }
            }

            var viewDir = _mainVM.Scene.ActiveCamera.GetViewDirection();
            var viewUp = _mainVM.Scene.ActiveCamera.GetViewUpDirection();
            // Chain dimensions are built in the current camera's view and up directions; text
            // height is tripled so it stays readable at layout scale.
            foreach (XcChainDimension dimension in DimensionBuilder.Build(points, viewDir, viewUp, _mainVM.Scene.ActiveCamera))
            {
                dimension.TextHeight *= 3f;
                _multiLaserformLayer.Geometry.Add(dimension);
            }

            // Layer extents are taken after the dimensions are added but before any label, so each
            // label is raised above all dimension geometry by that height plus one text height,
            // then centered.
            foreach (XcText3d label in labels)
            {
                label.Position = new XcVector3(label.Position.X, label.Position.Y + _multiLaserformLayer.GetExtents().MaxY + label.TextHeight, 0f);
                label.Center();
            }
            foreach (XcText3d label in labels)
            {
                _multiLaserformLayer.Geometry.Add(label);
            }
        }

        /// <summary>
        /// Empties the selection without touching highlighting or projection.
        /// </summary>
        public void ClearMultiLasers()
        {
            _selectedMultiLaserRebar.Clear();
        }

        /// <summary>
        /// For each selected group, the piece (the first entity's parent) is made transparent while
        /// the group's own entities are shown opaque and unhighlighted. The remaining groups are
        /// built into one projection file and projection starts; with no groups nothing is started
        /// or stopped. Each group must hold at least one entity.
        /// </summary>
        public void UpdateMultiLasersShowing()
        {
            //Mark all multi laser pieces back to normal
            //IE unhighlight, show, cancel transparency
            foreach (KeyValuePair<string, XcEntityGroup> keyValuePair in this._selectedMultiLaserRebar)
            {
                keyValuePair.Value.Entities[0].Parent!.IsTransparent = true;
                foreach (XcEntity entity in keyValuePair.Value.Entities)
                {
                    entity.IsHighlighted = false;
                    entity.IsVisible = true;
                    entity.IsTransparent = false;
                }
            }

            var visibleEntities = _selectedMultiLaserRebar.Values.ToList();
            if (visibleEntities.Count > 0)
            {
                LPDFile lpd = LaserBuilder.BuildLPD(visibleEntities);
                _mainVM.ProjectionManager.StartProjection(lpd);
            }
        }
        /// <summary>
        /// Opens an OBJ picker in the configured forms folder. After a chosen file is loaded and
        /// logged, the alignment window opens modally; cancelling the picker returns before the
        /// alignment step.
        /// </summary>
        public void SelectForm()
        {
            if (_mainVM.ActiveDoc == null)
            {
                _mainVM.DisplayMessage("Cannot select concrete form, no document loaded.");
                return;
            }
            var dialogForm = new OpenFileDialog();
            dialogForm.Filter = "All forms (*.obj)|*.obj";
            dialogForm.InitialDirectory = _mainVM.Settings.UserSettings.FormsPath;
            dialogForm.DefaultExt = ".obj";
            string FormFilename = String.Empty;
            bool? result = dialogForm.ShowDialog();

            if (result == true)
            {
                FormFilename = dialogForm.FileName;
                SelectForm(dialogForm.FileName);
                UsageReportUtils.AddRecord("Select Form", FormFilename);
            }
            else
            {
                return;
            }
            // Alignment
            FormAlignmentWindow alignmentWindow = new FormAlignmentWindow(_mainVM);
            alignmentWindow.ShowDialog();
        }


        #endregion Private Methods

        #region Public Methods
        /// <summary>
        /// Reads the OBJ and makes it the only geometry in the form layer, then replaces the
        /// Form.obj resource. Any Form.mtl resource is always removed and is added back only when
        /// the OBJ's material path exists, so a form without a material file leaves none behind.
        /// The stored position is applied to the new meshes.
        /// </summary>
        public void SelectForm(string filename)
        {
            var data = ObjReader.Read(filename);
            FormModel = data.Model;

            FormLayer.Clear();
            this.FormLayer.Geometry.Add(data.Model);

            if (ResourceUtils.FileInResources(_mainVM.ActiveDoc, "Form.obj", "Form"))
            {
                ResourceUtils.RemoveItem(_mainVM.ActiveDoc, "Form.obj", "Form");
            }
            _mainVM.ActiveDoc.CustomData["SelectedForm"] = ResourceUtils.AddFile(_mainVM.ActiveDoc, new XcEntity(_mainVM.ActiveDoc), filename, "Form.obj", "Form", compress: false);

            if (ResourceUtils.FileInResources(_mainVM.ActiveDoc, "Form.mtl", "Form"))
            {
                ResourceUtils.RemoveItem(_mainVM.ActiveDoc, "Form.mtl", "Form");
            }
            if (File.Exists(data.MaterialPath))
            {
                _mainVM.ActiveDoc.CustomData["SelectedFormMtl"] = ResourceUtils.AddFile(_mainVM.ActiveDoc, new XcEntity(_mainVM.ActiveDoc), data.MaterialPath, "Form.mtl", "Form", compress: false);
            }

            UpdateFormLayerTransform();

            _mainVM.Refresh();
        }

        /// <summary>
        /// Looks for a "Lasers.png" entity among top-level items and the direct children of step
        /// items; deeper levels are not searched.
        /// </summary>
        public static bool HasLasers(XcTree tree)
        {
            foreach (var item in tree.Items)
            {
                if (item.IsStep)
                {
                    foreach (var child in item.Children)
                    {
                        if (child.ImgSource == "Lasers.png")
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    if (item.ImgSource == "Lasers.png")
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Command entry point; runs the build on a worker thread.
        /// </summary>
        public void AutoLaser()
        {
            AutoLaser(true);
        }

        /// <summary>
        /// Requires an active Laser tree with at least one step item and an active
        /// ReinforceDesigner license. With a selection, the user chooses all or selected rebar;
        /// without one, the user must confirm possible overwrites. Old automatic lasers are
        /// deleted, new ones built and attached under their key entities, and the laser layer is
        /// refilled from "Lasers.png" entities.
        /// </summary>
        public async void AutoLaser(bool runAsync)
        {
            XcDoc? doc = _mainVM.ActiveDoc;
            if (doc == null)
            {
                return;
            }
            if (doc.ActiveTree.Style != eTreeStyle.Laser)
            {
                _mainVM.DisplayMessage("Import or create lasers to the concrete entities in the Placement Aids tab to continue.");
                return;
            }
            if (!doc.ActiveTree.Items.Any(e => e.IsStep == true))
            {
                _mainVM.DisplayMessage("Rebar step items are required for Laser assignment. Ensure that a placement sequence is specified and associated with rebar to proceed.");
                return;
            }
            if (!_mainVM.LicenseManager.LicenseActivationStatus["ReinforceDesigner"])
            {
                _mainVM.DisplayMessage("A " + eLicenseTypes.ReinforceDesigner.ToString() + " license is required for this command.");
                return;
            }

            bool processAll = true;
            var selectedEntities = doc.GetSelectedEntities();
            if (selectedEntities.Count > 0)
            {
                var popupOptions = new OptionsDialogWindow();
                popupOptions.Message = "Would you like to assign lasers to all rebar or selected rebar?";
                popupOptions.Note = "Making a selection will result in lasers only being created for the selected rebar items.";

                OptionsDialogButton option1 = new OptionsDialogButton();
                OptionsDialogButton option2 = new OptionsDialogButton();

                option1.OptionText = "All Rebar";
                option2.OptionText = "Selected Rebar";
                option1.UriString = "Image16x16/Advisory_ActiveJob_16x16.png";
                option2.UriString = "Image16x16/debug_info.png";
                popupOptions.Options.Add(option1);
                popupOptions.Options.Add(option2);

                popupOptions.Owner = Application.Current.MainWindow;
                var dialogResult = popupOptions.ShowDialog();
                if (dialogResult == true)
                {
                    // OptionOneBool is true when the first button, "All Rebar", was chosen.
                    processAll = popupOptions.OptionOneBool;
                }
                else
                {
                    return;
                }
            }
            else
            {
                if (_mainVM.DisplayMessageYesNo("If lasers already exist, continuing may result in overwrites or duplicates. Continue?") != MessageBoxResult.Yes)
                {
                    return;
                }
            }
            // The layer is emptied before building, so it holds only what the refill below adds;
            // if building throws, the method returns with the layer empty.
            LaserLayer.Clear();
            try
            {
                _mainVM.IsRibbonEnabled = false;
                _mainVM.SetCursor(Cursors.Wait, true);

                Dictionary<XcEntity, List<XcEntity>> ? laserList = null;
                if (runAsync)
                {
                    if (processAll)
                    {
                        LaserBuilder.DeleteAutoLasers(doc);
                        // Deletion runs on the calling thread; only the build moves to a worker,
                        // and its result is attached back on the calling thread after the await.
                        laserList = await Task.Run(() => LaserBuilder.Build(doc));
                    }
                    else
                    {
                        LaserBuilder.DeleteAutoLasers(selectedEntities);
                        laserList = await Task.Run(() => LaserBuilder.Build(selectedEntities, doc));
                    }
                }
                else
                {
                    if (processAll)
                    {
                        LaserBuilder.DeleteAutoLasers(doc);
                        laserList = LaserBuilder.Build(doc);
                    }
                    else
                    {
                        LaserBuilder.DeleteAutoLasers(selectedEntities);
                        laserList = LaserBuilder.Build(selectedEntities, doc);
                    }
                }

                if (laserList != null)
                {
                    // Each key entity of the result receives its new lasers as children, in list
                    // order.
                    foreach (var item in laserList)
                    {
                        foreach (var inner in item.Value)
                        {
                            item.Key.AddMoveChild(inner);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                _logger.Error(exc);
                _mainVM.DisplayMessage(exc.ToString());
                return;
            }
            finally
            {
                _mainVM.IsRibbonEnabled = true;
                _mainVM.SetCursor(Cursors.Arrow, true);
            }
            // Same two-level scan as HasLasers: top-level "Lasers.png" items and those under step
            // items, skipping any without geometry.
            foreach (XcEntity item in doc.ActiveTree.Items)
            {
                if (item.IsStep)
                {
                    foreach (XcEntity child in item.Children)
                    {
                        if (child.ImgSource == "Lasers.png" && child.Geometry != null)
                        {
                            LaserLayer.Geometry.Add(child.Geometry);
                        }
                    }
                }
                else
                {
                    if (item.ImgSource == "Lasers.png" && item.Geometry != null)
                    {
                        LaserLayer.Geometry.Add(item.Geometry);
                    }
                }
            }

            // The failure list lives on LaserBuilder across runs; clearing it after the message
            // keeps the next run from reporting this run's failures.
            if (LaserBuilder.failedLaser.Count >= 1)
            {
                string failedRebarList = LaserBuilder.FailedLaserMessage(LaserBuilder.failedLaser);
                _mainVM.DisplayMessage("Failed - Bearing Height and Ø > M4" + failedRebarList);
                LaserBuilder.failedLaser.Clear();
            }
            doc.UpdateStepItems();
        }

        /// <summary>
        /// Requires a Laser tree and a selected step. Work point geometry is built for the entities
        /// the dimension manager would dimension; each XcLines with at least two points yields one
        /// line from its first two points, lifted to the concrete top, and becomes a laser under
        /// the selected step.
        /// </summary>
        public void LaserWorkPoints()
        {
            var doc = this._mainVM.ActiveDoc;
            if (doc == null)
            {
                return;
            }
            var tree = doc.ActiveTree;
            if (tree == null)
            {
                return;
            }
            if (tree.Style != eTreeStyle.Laser)
            {
                this._mainVM.DisplayMessage("Import or create lasers to the concrete entities in the Placement Aids tab to continue.");
                return;
            }

            var selectedEntity = doc.SelectedEntity;
            if (selectedEntity == null || !selectedEntity.IsStep)
            {
                this._mainVM.DisplayMessage("No step selected.");
                return;
            }


            var viewDir = this._mainVM.Scene.ActiveCamera.GetViewDirection();
            var viewUp = this._mainVM.Scene.ActiveCamera.GetViewUpDirection();

            List<XcGeometry> geometry = WorkPointBuilder.Build(this._mainVM.DimensionManager.GetEntitiesToDimension(false, false), false, this._mainVM.Scene.ActiveCamera);

            var info = ConcreteInfoManager.GetConcreteInfo(XcUtils.GetPAConcreteEntity(tree.Items), new ConcreteInfoPrefs() { MinBlockoutLengthFeet = _mainVM.Settings.UserSettings.MinBlockoutLengthFeet, MinBlockoutWidthFeet = _mainVM.Settings.UserSettings.MinBlockoutWidthFeet }, null);

            // Top is the higher of the center Z of the first face in each of the two top face
            // sets; when the top check does not pass, the lines are placed at Z zero.
            float top = 0.0f;
            if (info.TopPass)
            {
                float top1 = info.TopFaces1[0].GetExtents(true).GetCenterPoint().Z;
                float top2 = info.TopFaces2[0].GetExtents(true).GetCenterPoint().Z;
                top = Math.Max(top1, top2);
            }

            foreach (XcLines? shape in geometry.OfType<XcLines>())
            {
                if (shape.Points.Count > 1)
                {
                    var point1 = new XcVector3(shape.Points[0].X, shape.Points[0].Y, top);
                    var point2 = new XcVector3(shape.Points[1].X, shape.Points[1].Y, top);
                    var line = new XcLine(point1, point2);
                    line.DrawColor = _mainVM.Settings.UserSettings.LaserColor;
                    line.LineWidthMultiplier = (float)_mainVM.Settings.UserSettings.LaserThickness;
                    LaserDrawUtils.NewLaserEntity("Laser", line, selectedEntity, doc, _mainVM, 0);
                }
            }
        }

        /// <summary>
        /// For each selected rebar whose model is a cylinder, a "Cylinder" laser is built from its
        /// shape, added to the laser layer and inserted right after the rebar in its parent's
        /// children or, for top-level rebar, in the tree items. The message appears only when no
        /// selected item was a cylinder.
        /// </summary>
        public void LaserCylinder()
        {
            var doc = this._mainVM.ActiveDoc;
            if (doc == null)
            {
                return;
            }
            var tree = doc.ActiveTree;

            if (tree.Style != eTreeStyle.Laser)
            {
                this._mainVM.DisplayMessage("Import or create lasers to the concrete entities in the Placement Aids tab to continue.");
                return;
            }

            var selected = doc.GetSelectedEntities();

            bool success = false;
            foreach (var item in selected)
            {
                if (item.Geometry is XcModel m && DimensionPoints.IsCylinder(m))
                {
                    var entity = LaserBuilder.CreateLaserEntity("Cylinder", doc);
                    var lines = entity.Geometry as XcLines;
                    var shape = LaserBuilder.CreateCylinderShape(m);
                    lines.Points.AddRange(shape);

                    _laserLayer.Geometry.Add(entity.Geometry);
                    // The parent is set before insertion so the new entity already points to the
                    // list it is put in.
                    entity.Parent = item.Parent;
                    if (item.Parent != null)
                    {
                        var index = item.Parent.Children.IndexOf(item);
                        if (index >= 0)
                        {
                            item.Parent.Children.Insert(index + 1, entity);
                        }
                    }
                    else
                    {
                        var index = tree.Items.IndexOf(item);
                        if (index >= 0)
                        {
                            tree.Items.Insert(index + 1, entity);
                        }
                    }

                    success = true;
                }
            }
            if (!success)
            {
                this._mainVM.DisplayMessage("All rebar selected for projection are not circular.");
            }
        }

        /// <summary>
        /// Each step reads the current inch value and writes it back through the property, which
        /// converts and reapplies the transform. Example: FormOffsetY -0.0254 m is 1 inch; adding
        /// 0.5 gives 1.5 inches, stored as -0.0381 m.
        /// </summary>
        private void IncreaseSiderail()
        {
            SiderailOffset = GeomInchesFromMeters(_currentFormPosition.FormOffsetY * -1) + (float)_selectedIncrement;
        }
        private void DecreaseSiderail()
        {
            SiderailOffset = GeomInchesFromMeters(_currentFormPosition.FormOffsetY * -1) - (float)_selectedIncrement;
        }
        private void IncreaseHeader()
        {
            HeaderOffset = GeomInchesFromMeters(_currentFormPosition.FormOffsetX * -1) + (float)_selectedIncrement;
        }
        private void DecreaseHeader()
        {
            HeaderOffset = GeomInchesFromMeters(_currentFormPosition.FormOffsetX * -1) - (float)_selectedIncrement;
        }
        public void IncreaseZ()
        {
            ZOffset = GeomInchesFromMeters(_currentFormPosition.FormOffsetZ * -1) + (float)_selectedIncrement;
        }
        public void DecreaseZ()
        {
            ZOffset = GeomInchesFromMeters(_currentFormPosition.FormOffsetZ * -1) - (float)_selectedIncrement;
        }
        /// <summary>
        /// Rotation moves by exactly one degree per call: a stored -π/180 reads as 1, so
        /// IncreaseRotation sets 2 degrees.
        /// </summary>
        public void IncreaseRotation()
        {
            Rotation = (float)RadianToDegree(_currentFormPosition.FormRotation * -1) + 1;
        }
        public void DecreaseRotation()
        {
            Rotation = (float)RadianToDegree(_currentFormPosition.FormRotation * -1) - 1;
        }
        /// <summary>
        /// The header offset is zeroed first so the form transform has no X shift when the centers
        /// are measured; the offset is then set to the center difference rounded to whole inches.
        /// Example: 0.1 m is 3.937 inches, giving 4. The first form layer geometry must be an
        /// XcModel.
        /// </summary>
        public void CenterX()
        {
            var barModel = GetBarModel();
            if (barModel == null)
            {
                return;
            }
            HeaderOffset = 0.0f;
            var formLayerCenter = ((XcModel)FormLayer.Geometry[0]).GetExtents(true).GetCenterPoint();
            var barCenter = barModel.GetExtents(true).GetCenterPoint();
            float distance = formLayerCenter.X - barCenter.X;

            double distanceInches = GeomInchesFromMeters(distance);
            HeaderOffset = (int)Math.Round(distanceInches);

        }
        /// <summary>
        /// Same procedure as CenterX along Y, writing the siderail offset.
        /// </summary>
        public void CenterY()
        {
            var barModel = GetBarModel();
            if (barModel == null)
            {
                return;
            }

            SiderailOffset = 0.0f;
            var formLayerCenter = ((XcModel)FormLayer.Geometry[0]).GetExtents(true).GetCenterPoint();
            var barCenter = barModel.GetExtents(true).GetCenterPoint();
            float distance = formLayerCenter.Y - barCenter.Y;


            double distanceInches = GeomInchesFromMeters(distance);
            SiderailOffset = (int)Math.Round(distanceInches);
        }
        /// <summary>
        /// Needs form geometry in the form layer. In the PA tree the selection is walked up to its
        /// piece entity; the piece's grandchild geometry, the camera and the piece are stored and a
        /// modal move window opens whose transform changes rebuild the dimensions. In other trees
        /// the form alignment window opens instead.
        /// </summary>
        private void MovePiece()
        {
            if (_mainVM == null || _mainVM.ActiveDoc == null)
                return;

            if (FormLayer.Geometry.Count == 0)
            {
                _logger.Info(" Select Transform Formwork.");
                _mainVM.DisplayMessage(" Select Transform Formwork.");
                return;
            }


            if (_mainVM.ActiveDoc.ActiveTree.Style == eTreeStyle.PA)
            {
                XcEntity selectedEntity = _mainVM.ActiveDoc.SelectedEntity;

                if (selectedEntity == null)
                {
                    _mainVM.DisplayMessage("A Multi-Laser Rebar selection must be chosen, go to the Executor tab and Measure by Step");
                    return;
                }
                if (selectedEntity.ImgSource == "Lasers.png")
                {
                    _mainVM.DisplayMessage("A Multi-Laser Rebar selection must be chosen, go to the Executor tab and Measure by Step");
                    return;
                }
                if (selectedEntity.ImgSource != "Import_32x32.png")
                {
                    XcEntity? parent = selectedEntity.Parent;
                    while (parent != null && parent.ImgSource != "Import_32x32.png")
                    {
                        parent = parent.Parent;
                    }

                    selectedEntity = parent;
                }

                if (selectedEntity == null || selectedEntity.ImgSource != "Import_32x32.png")
                {
                    _mainVM.DisplayMessage("A Multi-Laser Rebar selection must be chosen, go to the Executor tab and Measure by Step");
                    return;
                }
                var geo = new List<XcGeometry>();
                foreach (var child1 in selectedEntity.Children)
                {
                    foreach (var child in child1.Children)
                    {
                        geo.Add(child.Geometry);
                    }
                }
                _movePointMultiLaserEntity = selectedEntity;
                _moveLaserGeometry = geo;
                _moveLaserCameraTransform = this._mainVM.Scene.ActiveCamera.Transform;
                _moveLaserCameraZoom = this._mainVM.Scene.ActiveCamera.OrthoZoom;
                _moveMultiLaserFormWindow = new MoveMultiLaserFormWindow(_movePointMultiLaserEntity, _moveLaserGeometry, _mainVM);
                _moveMultiLaserFormWindow.TransformChanged += this.Event_MoveMultiLaserFormWindow_TransformChanged;
                _moveMultiLaserFormWindow.ShowDialog();
            }
            else
            {
                FormAlignmentWindow alignmentWindow = new FormAlignmentWindow(_mainVM);
                alignmentWindow.ShowDialog();
            }
        }

        /// <summary>
        /// Closes the move window and puts a pickable point on each selection node of every
        /// concrete model among the layout's pieces, sized to half the configured node diameter and
        /// given hit priority, then turns on mouse input for two picks.
        /// </summary>
        public void EnablePointToPointMoving()
        {
            _mainVM.ViewManager.NodeLayer.Clear();

            _moveMultiLaserFormWindow.Close();

            foreach (XcEntity ent in XcUtils.GetConcreteEntities(_mainVM.ActiveDoc.GetTree(eTreeStyle.PA).Items.FirstOrDefault().Children))
            {
                if (ent.Geometry is XcModel)
                {
                    var shapes = SelectionNodeBuilder.CreateSelectionNodes(new List<XcEntity>() { ent },
                            false, true, false, true, true, false, true);
                    var points = new List<XcPoint>();
                    foreach (var item in shapes)
                    {
                        foreach (var point in item.Points)
                        {
                            var p = new XcPoint();
                            p.Position = point;
                            p.DrawColor = item.DrawColor;
                            p.ScreenRadius = (float)_mainVM.Settings.UserSettings.SelectionNodeDiameter / 2.0f;
                            points.Add(p);
                        }
                    }
                    foreach (var item in points)
                    {
                        item.IsHitPriority = true;
                        _mainVM.ViewManager.NodeLayer.Geometry.Add(item);
                    }
                }
            }

            _mainVM.SetInfoMessage("Left click for two points.");
            _mainVM.ViewManager.NodeLayer.IsVisible = true;
            this.InputEventsEnabled = true;
            _mainVM.Refresh();
        }

        /// <summary>
        /// Only clicks over an XcPoint count. The first stores its position; the second hides and
        /// empties the node layer, restores the saved camera and opens a new move window holding
        /// the translation first minus second. Example: first (1, 0, 0), second (0.5, 0, 0) gives
        /// (0.5, 0, 0). Input is turned off before the modal window opens.
        /// </summary>
        public override void OnMouseClick(int x, int y, MouseButton changedButton, int clickCount)
        {
            var hit = this._mainVM.ViewManager.MouseOverHit;
            var point = hit?.Geometry as XcPoint;

            if (point != null)
            {
                if (this._getSelectedPoint)
                {
                    _mainVM.ClearInfoMessage();
                    _mainVM.ViewManager.NodeLayer.IsVisible = false;
                    _mainVM.ViewManager.NodeLayer.Clear();

                    _mainVM.Scene.ActiveCamera.OrthoZoom = _moveLaserCameraZoom;
                    _mainVM.Scene.ActiveCamera.Transform = _moveLaserCameraTransform;

                    // Do the actual moving
                    var distance = _point1 - point.Position;
                    _mainVM.Refresh();
                    _moveMultiLaserFormWindow = new MoveMultiLaserFormWindow(_movePointMultiLaserEntity, _moveLaserGeometry, _mainVM);
                    _moveMultiLaserFormWindow.AddTranslation(distance);


                    _getSelectedPoint = false;
                    this.InputEventsEnabled = false;
                    _moveMultiLaserFormWindow.ShowDialog();
                }
                else
                {
                    _point1 = point.Position;
                    _mainVM.SetInfoMessage("Select second point.");
                    _getSelectedPoint = true;
                }
            }
        }

        /// <summary>
        /// Any transform change in the move window redraws the layout dimensions.
        /// </summary>
        private void Event_MoveMultiLaserFormWindow_TransformChanged(object? sender, EventArgs e)
        {
            CreateMultiLaserDimensions();
        }

        /// <summary>
        /// Without a PA tree this builds one and stops. Otherwise the PA tree is activated, the
        /// form's settings are looked up by the form entity's name, and a chosen IFC document
        /// becomes a new piece placed after the last one. The form entity must already have at
        /// least one piece, because the last piece is read.
        /// </summary>
        private async void AddPiece()
        {
            if (_mainVM.ActiveDoc == null)
            {
                _mainVM.DisplayMessage("No document loaded.");
                return;
            }
            XcTree? multiLaserTree = _mainVM.ActiveDoc.GetTree(eTreeStyle.PA);
            if (multiLaserTree == null)
            {
                CreateMultiLaserTree();
                return;
            }
            if (_mainVM.ActiveDoc.ActiveTree.Style != eTreeStyle.PA)
            {
                _mainVM.ActiveDoc.SetTree(eTreeStyle.PA);
            }

            XcEntity formEntity = multiLaserTree.Items[0];
            XcForm? form = _mainVM.Settings.FormSettings.GetForm(formEntity.TreeName);
            if (form == null)
            {
                _mainVM.DisplayMessage("The form of the multi laser layout was not found in the settings.");
                return;
            }

            XcDoc? pieceDoc = await LoadDoc();
            if (pieceDoc == null)
            {
                return;
            }

            // New X is the last piece's concrete length plus its X translation (M41), then the
            // form spacing is added. Example: 3 m long at 1 m with 1 ft spacing puts the piece at
            // 4.3048 m.
            float offsetX = 0f;
            XcEntity lastPiece = formEntity.Children.Last();
            XcEntity? concrete = XcUtils.GetPAConcreteEntity(lastPiece.Children);
            if (concrete != null)
            {
                XcExtents extents = concrete.Geometry.GetExtents(true);
                offsetX += extents.LengthX;
            }
            offsetX += lastPiece.Transform.M41;

            var piece = new XcEntity(_mainVM.ActiveDoc);
            piece.ImgSource = "Import_32x32.png";
            piece.TreeName = Path.GetFileName(pieceDoc.Filename);
            piece.IsTreeNameReadOnly = true;
            piece.CustomData.Add("FilePath", pieceDoc.Filename);
            // The piece is attached before its laser tree is checked, so a document without lasers
            // still appears as an empty piece.
            multiLaserTree.Items[0].AddMoveChild(piece);

            XcTree? laserTree = pieceDoc.GetTree(eTreeStyle.Laser);
            if (laserTree == null)
            {
                return;
            }

            foreach (XcEntity item in laserTree.Items)
            {
                if (item.IsStep)
                {
                    XcEntity step = item.Clone(_mainVM.ActiveDoc);
                    step.IsNoteCritical = false;
                    step.ClearView();
                    step.IsFirstStepItemSelected = true;
                    foreach (XcEntity inner in item.Children)
                    {
                        if (inner.IfcObj != null)
                        {
                            XcEntity clone = inner.Clone(_mainVM.ActiveDoc);
                            clone.IsVisibleInTree = false;
                            clone.Geometry = inner.Geometry;
                            // Unlike loading, where the orientation override goes onto the IFC
                            // geometry, here it is multiplied into each mesh of the cloned model.
                            if (clone.Geometry is XcModel model)
                            {
                                foreach (XcMesh mesh in model.Meshes)
                                {
                                    mesh.Transform *= pieceDoc.GetOrientationOverride();
                                }
                            }
                            step.AddMoveChild(clone);
                        }
                        else if (inner.ImgSource == "mesh.png")
                        {
                            XcEntity laser = inner.Clone(_mainVM.ActiveDoc);
                            _laserLayer.Geometry.Add(laser.Geometry);
                            step.AddMoveChild(laser);
                            laser.IsVisible = false;
                        }
                    }
                    piece.AddMoveChild(step);
                }
            }

            // The piece sits at the computed X and the form's start Y offset, both turned from
            // feet to meters, and RecurseEntity then multiplies that transform into the cloned
            // geometry.
            piece.Transform = XcMatrix.CreateTranslation(new XcVector3(offsetX + (float)GeomUtils.FeetToMeters(form.Spacing), (float)GeomUtils.FeetToMeters(form.StartYOffset), 0f));
            RecurseEntity(piece);
            CreateMultiLaserDimensions();
        }

        /// <summary>
        /// Without a path the user picks an IFC file, and cancelling returns null. The document
        /// loads on a worker thread while progress is shown; then geometry gets graphics options
        /// and colors, tendons, meshes and cage rebar get mesh origins at their centers, geometry
        /// is attached to the tree and added to the main geometry layer.
        /// </summary>
        private async Task<XcDoc?> LoadDoc(string? path = null)
        {
            if (string.IsNullOrEmpty(path))
            {
                var dialog = new OpenFileDialog();
                dialog.DefaultExt = ".ifc";
                dialog.Filter = "IFC files (*.ifc)|*.ifc";
                if (dialog.ShowDialog() != true)
                {
                    return null;
                }
                path = dialog.FileName;
            }

            var doc = new XcDoc();
            // The progress delegate is called from the load task and writes progress and status to
            // the main view model.
            ReportProgressDelegate progress = ProgressChanged;
            _mainVM.ProgressVisibility = Visibility.Visible;
            await Task.Factory.StartNew(() => doc.Load(path, true, progress, _mainVM.Settings.UniversalIfcSettings.GetMergePropertyString()));
            _mainVM.ProgressVisibility = Visibility.Collapsed;
            _mainVM.ClearStatusMessage();

            var layer = new XcLayer();
            foreach (XcModel model in doc.IfcDoc.Geometry.Values)
            {
                layer.Geometry.Add(model);
            }
            GraphicsOptionsManager.SetGraphicsOptions(doc, layer, _mainVM.Settings);

            foreach (IfcProduct product in doc.IfcDoc.Products)
            {
                // Products without geometry are skipped; models are colored mesh by mesh, any
                // other geometry as a whole.
                if (!doc.IfcDoc.Geometry.ContainsKey(product.id))
                {
                    continue;
                }
                XcGeometry geometry = doc.IfcDoc.Geometry[product.id];
                if (geometry is XcModel)
                {
                    foreach (XcMesh mesh in ((XcModel)geometry).Meshes)
                    {
                        SetIfcColor(product, mesh);
                    }
                }
                else
                {
                    SetIfcColor(product, geometry);
                }

                if (product is IfcTendon || product is IfcReinforcingMesh || XcUtils.IsCageRebar(product))
                {
                    if (geometry is XcModel)
                    {
                        foreach (XcMesh mesh in ((XcModel)geometry).Meshes)
                        {
                            mesh.Origin = mesh.GetExtents(true).GetCenterPoint();
                        }
                    }
                }
            }

            TreeBuilder.AttachGeometry(doc);
            foreach (XcGeometry geometry in layer.Geometry)
            {
                _mainVM.GetGeometryLayer().Geometry.Add(geometry);
            }
            return doc;
        }

        /// <summary>
        /// Color is looked up by the product's ObjectType, which may be null, and its type name;
        /// with no match the existing draw color stays.
        /// </summary>
        private void SetIfcColor(IfcProduct product, XcGeometry geometry)
        {
            string? objectType = null;
            if (product.ObjectType != null)
            {
                objectType = product.ObjectType.Value;
            }
            var color = _mainVM.Settings.IfcColorSettings.GetColor(objectType, product.GetType().Name);
            if (color != null)
            {
                geometry.DrawColor = color.GetXcColor();
            }
        }

        private void ProgressChanged(int progress, string message)
        {
            _mainVM.Progress = progress;
            _mainVM.SetStatusMessage(message);
        }

        /// <summary>
        /// Asks the user for one of the configured forms, builds an empty PA tree, adds a
        /// "form.png" entity carrying the form model and moves every other top-level item under it.
        /// Laser geometry is registered and the first piece is placed at the form's start offsets
        /// before the PA tree is activated. Form names must be distinct, since Dictionary.Add
        /// rejects duplicates.
        /// </summary>
        private void CreateMultiLaserTree()
        {
            var forms = new Dictionary<string, XcForm>();
            foreach (XcForm form in _mainVM.Settings.FormSettings.Forms)
            {
                forms.Add(form.Name, form);
            }
            if (forms.Count == 0)
            {
                _mainVM.DisplayMessage("No forms are defined in the settings.");
                return;
            }

            var selection = new GenericComboBoxSelection("Select Form", forms.Keys.ToList());
            selection.ShowDialog();
            XcForm selectedForm;
            if (selection.DialogResult.Value)
            {
                selectedForm = forms[selection.Result];
                if (!File.Exists(selectedForm.Filename))
                {
                    _mainVM.DisplayMessage("The form file does not exist.");
                    return;
                }
            }
            else
            {
                return;
            }

            XcTree tree = TreeBuilder.BuildEmptyMultiLaserTree(_mainVM.ActiveDoc);
            var formEntity = new XcEntity(_mainVM.ActiveDoc);
            formEntity.TreeName = selectedForm.Name;
            formEntity.IsTreeNameReadOnly = true;
            formEntity.ImgSource = "form.png";
            formEntity.ObjPath = selectedForm.Filename;
            // The form model is made non-hit-testable so clicks pass through to the pieces.
            XcModel model = ObjReader.Read(selectedForm.Filename).Model;
            model.HitTestable = false;
            formEntity.Geometry = model;
            MultiLaserFormModel = model;
            tree.Items.Add(formEntity);

            // The filter is copied to a list first, so removing items from the tree during the
            // loop does not disturb enumeration.
            foreach (XcEntity item in tree.Items.Where(e => e.ImgSource != "form.png").ToList())
            {
                formEntity.AddMoveChild(item);
                tree.Items.Remove(item);
            }
            _mainVM.ActiveDoc.Trees.Add(tree);

            // Each "mesh.png" entity anywhere in the tree draws through the laser layer while the
            // entity itself is hidden.
            foreach (XcEntity item in tree.GetFlatTreeItems(true))
            {
                if (item.ImgSource == "mesh.png")
                {
                    _laserLayer.Geometry.Add(item.Geometry);
                    item.IsVisible = false;
                }
            }

            XcMatrix translation = XcMatrix.CreateTranslation(new XcVector3((float)GeomUtils.FeetToMeters(selectedForm.StartXOffset), (float)GeomUtils.FeetToMeters(selectedForm.StartYOffset), 0f));
            // The first child of the form entity must exist; it is the first piece, moved to the
            // form's start X and Y offsets converted from feet.
            tree.Items[0].Children[0].Transform = translation;
            LaserLoaded = true;
            _mainVM.ActiveDoc.SetTree(eTreeStyle.PA);
        }

        /// <summary>
        /// Multiplies the piece's transform into the geometry two levels down (each step's
        /// children): into every mesh of a model, or into the geometry's own transform otherwise.
        /// Because it multiplies, a second call applies the transform again.
        /// </summary>
        private void RecurseEntity(XcEntity entity)
        {
            foreach (var item in entity.Children)
            {
                foreach (var inner in item.Children)
                {
                    if (inner.Geometry is XcModel model)
                    {
                        foreach (XcMesh mesh in model.Meshes)
                        {
                            mesh.Transform *= entity.Transform;
                        }
                    }
                    else if (inner.Geometry != null)
                    {
                        inner.Geometry.Transform *= entity.Transform;
                    }
                }
            }
        }

        /// <summary>
        /// Exact counterpart of RecurseEntity using the inverse of the piece transform, so one call
        /// after RecurseEntity puts geometry back in piece-local coordinates.
        /// </summary>
        private void RecurseEntityMoveMLForm(XcEntity entity)
        {
            //reverts the transform that was given earlier when laying out multi laser form
            var inverted = entity.Transform.Inverted();
            foreach (var item in entity.Children)
            {
                foreach (var inner in item.Children)
                {
                    if (inner.Geometry is XcModel model)
                    {
                        foreach (XcMesh mesh in model.Meshes)
                        {
                            mesh.Transform *= inverted;
                        }
                    }
                    else if (inner.Geometry != null)
                    {
                        inner.Geometry.Transform *= inverted;
                    }
                }
            }
        }

        /// <summary>
        /// Builds one matrix from the stored offsets and rotation about the negative Z axis and
        /// assigns it to every mesh of every model in the form layer. Because it assigns rather
        /// than multiplies, repeated calls give the same result; rotation is skipped when it is
        /// exactly zero.
        /// </summary>
        public void UpdateFormLayerTransform()
        {
            if (_mainVM.ActiveDoc == null)
            {
                return;
            }

            var translate = XcMatrix.CreateTranslation(_currentFormPosition.FormOffsetX, _currentFormPosition.FormOffsetY, _currentFormPosition.FormOffsetZ);

            XcMatrix rotationMat = XcMatrix.Identity;
            if (_currentFormPosition.FormRotation != 0.0f)
            {
                rotationMat = XcMatrix.CreateFromAxisAngle(-XcVector3.UnitZ, _currentFormPosition.FormRotation);
            }
            XcMatrix transform = translate * rotationMat;

            foreach (XcGeometry geometry in this._formTransformLayer.Geometry)
            {
                if (geometry is XcModel model)
                {
                    foreach (var mesh in model.Meshes)
                    {
                        mesh.Transform = transform;
                    }
                }
            }
            _mainVM.Refresh();
        }

        /// <summary>
        /// One inch is 0.0254 m: 0.0508 m gives 2 inches.
        /// </summary>
        private float GeomInchesFromMeters(float meters)
        {
            return meters / 0.0254f;
        }

        private float MetersFromGeomInches(float inches)
        {
            return (float)(inches * 0.0254f);
        }
        private double RadianToDegree(double angle)
        {
            return angle * (180.0 / Math.PI);
        }
        private double DegreeToRadian(double angle)
        {
            return Math.PI * angle / 180.0;
        }

        /// <summary>
        /// The laser layer is emptied even when there is no document or tree. Then, for a Laser
        /// tree, top-level "mesh.png" items and their direct "mesh.png" children are added.
        /// </summary>
        public void CreateGeometry()
        {
            _laserLayer.Clear();
            var doc = this._mainVM.ActiveDoc;
            if (doc == null)
            {
                return;
            }
            var tree = doc.ActiveTree;
            if (tree == null)
            {
                return;
            }
            if (tree.Style == eTreeStyle.Laser)
            {
                foreach (XcEntity entity in tree.Items)
                {
                    if (entity.ImgSource == "mesh.png")
                    {
                        CreateLaserGeometry(entity);
                    }

                    foreach (var item in entity.Children)
                    {
                        if (item.ImgSource == "mesh.png")
                        {
                            CreateLaserGeometry(item);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Only XcLines geometry is styled and added; the entity is hidden in the document view
        /// while the laser layer draws its lines.
        /// </summary>
        private void CreateLaserGeometry(XcEntity entity)
        {
            if (entity.Geometry is XcLines lines)
            {
                lines.DrawColor = _mainVM.Settings.UserSettings.LaserColor;
                lines.LineWidthMultiplier = (float)_mainVM.Settings.UserSettings.LaserThickness;
                _laserLayer.Geometry.Add(lines);
                entity.IsVisible = false;
            }
        }

        /// <summary>
        /// Returns the concrete model of the active tree, showing a message and returning null when
        /// there is no document, tree, concrete entity or model geometry.
        /// </summary>
        private XcModel? GetBarModel()
        {
            XcDoc? doc = this._mainVM.ActiveDoc;
            if (doc == null)
            {
                this._mainVM.DisplayMessage("Cannot create multi lasers without an active document.");
                return null;
            }
            XcTree? tree = doc.ActiveTree;
            if (tree == null)
            {
                _logger.Error("Cannot create multi lasers without an active tree.");
                this._mainVM.DisplayMessage("Cannot create multi lasers without an active tree.");
                return null;
            }
            XcEntity? entity = XcUtils.GetPAConcreteEntity(tree.Items);
            if (entity == null)
            {
                _logger.Error("Cannot create multi lasers without concrete geometry.");
                this._mainVM.DisplayMessage("Cannot create multi lasers without concrete geometry.");
                return null;
            }
            XcModel? model = entity.Geometry as XcModel;
            if (model == null)
            {
                _logger.Error("Cannot get model geometry.");
                this._mainVM.DisplayMessage("Cannot get model geometry.");
            }
            return model;
        }
        /// <summary>
        /// Picks any file and passes it on only when it exists; without a document nothing opens.
        /// </summary>
        private void ImportLPD()
        {
            if (_mainVM.ActiveDoc == null)
            {
                return;
            }
            OpenFileDialog dialog = new OpenFileDialog();
            bool? result = dialog.ShowDialog();
            if (result != true)
            {
                return;
            }
            if (!File.Exists(dialog.FileName))
            {
                return;
            }
            ImportLPD(dialog.FileName);
        }

        /// <summary>
        /// Each laser layer of the file becomes one laser entity. Every shape's points are doubled
        /// and then trimmed at both ends, turning a polyline into segment pairs: A, B, C becomes A,
        /// A, B, B, C, C and then A, B, B, C, the segments AB and BC. A one-point shape contributes
        /// nothing, and a shape with no points makes RemoveAt throw.
        /// </summary>
        public void ImportLPD(string filename)
        {
            LPDFile lpd = new LPDFile();
            lpd.Read(filename);

            foreach (LaserLayer item in lpd.Layers)
            {
                XcEntity entity = LaserBuilder.CreateLaserEntity(item.Name, _mainVM.ActiveDoc);

                var shapes = new List<XcLines>();
                foreach (LaserGroup group in item.Children)
                {
                    foreach (LaserEntity shape in group.Children)
                    {
                        var l = new XcLines();
                        foreach (var p in shape.Points)
                        {
                            l.Points.Add(new XcVector3((float)p.X, (float)p.Y, (float)p.Z));
                            l.Points.Add(new XcVector3((float)p.X, (float)p.Y, (float)p.Z));
                        }
                        l.Points.RemoveAt(0);
                        l.Points.RemoveAt(l.Points.Count - 1);
                        shapes.Add(l);
                    }
                }

                foreach (var l in shapes)
                {
                    (entity.Geometry as XcLines).Points.AddRange(l.Points);
                }

                // Imported geometry goes into the main geometry layer, not the laser layer, and
                // the entity is appended to the document's first Laser tree, which must exist.
                _mainVM.GetGeometryLayer().Geometry.Add(entity.Geometry);
                _mainVM.ActiveDoc.Trees.Where(t => t.Style == eTreeStyle.Laser).FirstOrDefault().Items.Add(entity);
            }
            _mainVM.Refresh();
        }

        /// <summary>
        /// Opened modelessly and owned by the main window so it stays above it; UpdateMoveLaser
        /// closes it.
        /// </summary>
        private void MoveLaserShape()
        {
            _moveLaserShapeWindow = new MoveLaserShapeWindow(_mainVM);
            _moveLaserShapeWindow.Owner = Application.Current.MainWindow;
            _moveLaserShapeWindow.Show();
        }

        /// <summary>
        /// Shifts laser points by LaserX, LaserY and LaserZ converted from inches, using the
        /// selected step group when it is non-empty or the selected entities otherwise. All targets
        /// are checked first, so one non-"mesh.png" item aborts the move before any point changes.
        /// Example: LaserX 2 adds 0.0508 m to every X. The move window must have been opened, since
        /// it is closed at the end.
        /// </summary>
        public void UpdateMoveLaser()
        {
            if (_mainVM.ActiveDoc == null)
            {
                return;
            }
            XcEntityGroup group = _mainVM.ActiveDoc.SelectedStepItem;
            if (group != null && group.Entities.Count > 0)
            {
                // No errors
                foreach (var item in group.Entities)

                {
                    if (item.ImgSource != "mesh.png")
                    {
                        _mainVM.DisplayMessage("Please make sure the step only includes lasers.");
                        return;
                    }
                }

                foreach (var item in group.Entities)
                {
                    if (item.Geometry is XcLines l)
                    {
                        for (int i = 0; i < l.Points.Count; i++)
                        {
                            var point = l.Points[i];
                            l.Points[i] = new XcVector3(point.X + MetersFromGeomInches(LaserX), point.Y + MetersFromGeomInches(LaserY), point.Z + MetersFromGeomInches(LaserZ));
                        }
                    }
                }
            }
            else
            {
                var selected = _mainVM.ActiveDoc.GetSelectedEntities();
                if (selected.Count < 1)
                {
                    _mainVM.DisplayMessage("No items selected.");
                    return;
                }

                // No errors
                foreach (var item in _mainVM.ActiveDoc.GetSelectedEntities())
                {
                    if (item.ImgSource != "mesh.png")
                    {
                        _mainVM.DisplayMessage("Please make sure the step only includes lasers.");
                        return;
                    }
                }

                foreach (var item in _mainVM.ActiveDoc.GetSelectedEntities())
                {
                    if (item.Geometry is XcLines l)
                    {
                        for (int i = 0; i < l.Points.Count; i++)
                        {
                            var point = l.Points[i];

                            l.Points[i] = new XcVector3(point.X + MetersFromGeomInches(LaserX), point.Y + MetersFromGeomInches(LaserY), point.Z + MetersFromGeomInches(LaserZ));
                        }
                    }
                }
            }
            // Offsets reset to zero so the next move starts from no shift.
            LaserZ = 0;
            LaserY = 0;
            LaserX = 0;
            _moveLaserShapeWindow.Close();
            _mainVM.Refresh();
        }

        /// <summary>
        /// Toggling through ShowForm updates layer visibility, notification and redraw together.
        /// </summary>
        private void HideForm()
        {
            ShowForm = !ShowForm;
        }
        /// <summary>
        /// Only the PA tree's piece positions are written here; the single-form position is not
        /// saved by this method.
        /// </summary>
        private void SaveFormPosition()
        {
            if (_mainVM.ActiveDoc.ActiveTree.Style == eTreeStyle.PA)
            {
                var rtn = _mainVM.ActiveDoc.WriteMultiLaserPosition();
                if (rtn.Success)
                {
                    _mainVM.DisplayMessage("Saved");
                }
                else
                {
                    _mainVM.DisplayMessage("Error saving: " + rtn.Message);
                }
            }
        }
        /// <summary>
        /// Removes a selected piece ("Import_32x32.png") from the PA tree and takes its step
        /// children's geometry out of the scene: "Lasers.png" entries from the laser layer, all
        /// others from the main geometry layer. Its selection entry goes too, and dimensions and
        /// projection are refreshed.
        /// </summary>
        public void Delete()
        {
            if (_mainVM.ActiveDoc == null)
            {
                return;
            }
            if (_mainVM.ActiveDoc.ActiveTree.Style != eTreeStyle.PA)
            {
                return;
            }
            XcEntity selecteded = _mainVM.ActiveDoc.SelectedEntity;
            if (selecteded == null)
            {
                return;
            }

            if (selecteded.ImgSource != "Import_32x32.png")
            {
                _mainVM.DisplayMessage("Cannot delete selection.");
                return;
            }

            selecteded.Parent.Children.Remove(selecteded);

            foreach (var item in selecteded.Children)
            {
                foreach (var inner in item.Children)
                {
                    if (inner.Geometry != null)
                    {
                        if (inner.ImgSource == "Lasers.png")
                        {
                            _laserLayer.Geometry.Remove(inner.Geometry);
                        }
                        else
                        {
                            _mainVM.GetGeometryLayer().Geometry.Remove(inner.Geometry);
                        }
                    }
                }
            }
            _selectedMultiLaserRebar.Remove(selecteded.Guid.ToString());
            CreateMultiLaserDimensions();
            UpdateMultiLasersShowing();
        }
        /// <summary>
        /// First option removes every "mesh.png" entity in the Laser tree at any depth; the second
        /// removes only the direct "mesh.png" children of the selected step. Targets are collected
        /// before removal so the tree is not changed while being walked, and each one's geometry
        /// leaves the laser layer.
        /// </summary>
        private void DeleteAllLasers()
        {
            OptionsDialogWindow popupDialog = new OptionsDialogWindow
            {
                Message = "Delete All Lasers",
                Note = "This item provides options for deleting lasers from the project."
            };
            OptionsDialogButton deleteAll = new OptionsDialogButton();
            OptionsDialogButton deleteValueAdded = new OptionsDialogButton();
            deleteAll.OptionText = "Delete all lasers";
            deleteValueAdded.OptionText = "Delete selected lasers only";
            deleteAll.UriString = "Image16x16/core_approved_switch_approved.png";
            deleteValueAdded.UriString = "Image16x16/stop-sign.png";
            popupDialog.Options.Add(deleteAll);
            popupDialog.Options.Add(deleteValueAdded);
            bool? result = popupDialog.ShowDialog();
            if (result == true)
            {
                if (popupDialog.OptionOneBool)
                {
                    var toRemove = new List<XcEntity>();
                    foreach (var item in _mainVM.ActiveDoc.GetTree(eTreeStyle.Laser).GetFlatTreeItems(true))
                    {
                        if (item.ImgSource == "mesh.png")
                        {
                            toRemove.Add(item);
                        }
                    }
                    foreach (var item in toRemove)
                    {
                        if (item.Parent != null)
                        {
                            item.Parent.Children.Remove(item);
                            _laserLayer.Geometry.Remove(item.Geometry);
                        }
                        else
                        {
                            // Entities without a parent are top-level, so they are removed from
                            // the tree's item list instead.
                            _mainVM.ActiveDoc.GetTree(eTreeStyle.Laser).Items.Remove(item);
                            _laserLayer.Geometry.Remove(item.Geometry);
                        }
                    }
                }
                else
                {
                    if (_mainVM.ActiveDoc.SelectedEntity != null && _mainVM.ActiveDoc.SelectedEntity.IsStep)
                    {
                        var toRemove = new List<XcEntity>();
                        foreach (var item in _mainVM.ActiveDoc.SelectedEntity.Children)
                        {
                            if (item.ImgSource == "mesh.png")
                            {
                                toRemove.Add(item);
                            }
                        }

                        foreach (var item in toRemove)
                        {
                            item.Parent.Children.Remove(item);
                            _laserLayer.Geometry.Remove(item.Geometry);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// For each selected "scanning.png" entity, points are read in pairs as segments and a pair
        /// is dropped when neither end lies at the highest Z. Example: pairs with Z (0, 0), (0, 5)
        /// and (5, 5), highest 5, lose only the first pair. Equality is exact, and an odd point
        /// count throws at the last pair. Any exception is recorded through the usage report.
        /// </summary>
        public void IsolateTopOfLasers()
        {
            try
            {
                if (_mainVM.ActiveDoc != null)
                {
                    var tree = _mainVM.ActiveDoc.Trees.Where(t => t.Style == eTreeStyle.Laser).FirstOrDefault();

                    foreach (var item in _mainVM.ActiveDoc.GetSelectedEntities())
                    {
                        if (item.ImgSource == "scanning.png")
                        {

                            var largestZ = (item.Geometry as XcLines).Points.Max(z => z.Z);
                            List<int> removeList = new List<int>();
                            for (int i = 0; i <= (item.Geometry as XcLines).Points.Count - 1; i += 2)
                            {
                                XcVector3 p1 = (item.Geometry as XcLines).Points[i];
                                XcVector3 p2 = (item.Geometry as XcLines).Points[i + 1];
                                if (p1.Z != largestZ && p2.Z != largestZ)
                                {
                                    removeList.Add(i);
                                    removeList.Add(i + 1);
                                }
                            }

                            // Indices are removed highest first so each removal leaves the indices
                            // still to be removed unchanged.
                            removeList.Reverse();
                            foreach (var item2 in removeList)
                            {
                                (item.Geometry as XcLines).Points.RemoveAt(item2);
                            }
                        }
                    }

                    _mainVM.ActiveDoc.IsModified = true;

                    // The laser layer is rebuilt from "scanning.png" entities only, top-level and
                    // under steps, so other laser geometry stays out of it until it is rebuilt
                    // elsewhere.
                    if (_laserLayer != null)
                    {
                        _laserLayer.Clear();
                        foreach (var item in tree.Items)
                        {
                            if (item.IsStep)
                            {
                                foreach (var child in item.Children)
                                {
                                    if (child.ImgSource == "scanning.png")
                                    {
                                        if (child.Geometry != null)
                                        {
                                            _laserLayer.Geometry.Add(child.Geometry);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (item.ImgSource == "scanning.png")
                                {
                                    if (item.Geometry != null)
                                    {
                                        _laserLayer.Geometry.Add(item.Geometry);
                                    }
                                }
                            }
                        }
                    }


                    _mainVM.Refresh();
                }
                else
                {
                    // Reached only when there is no active document.
                    _mainVM.DisplayMessage("No items selected");
                }

            }
            catch (Exception exc)
            {
                UsageReportUtils.AddRecord("Isolate Upper Laser Lines", exc.ToString());
            }

        }
        #endregion Public Methods
    }
}
