/*
 * Runs a first-person walk and fly camera over the active document. OnStart saves view settings,
 * switches to a perspective first-person camera and starts RunLoop on a worker task. That loop
 * calls Update once more than 12 ms have passed, until the tool stops being active, and OnClose
 * restores the saved settings. Update reads the movement keys through the UI dispatcher and moves
 * the camera with MoveCamera. In walking mode it also runs RunPhysics, which ray-casts down and
 * ahead against the geometry layer to keep eye height, apply falling and roll back to the last
 * valid transform. Map, measure and elevation jigs are registered in the constructor and switched
 * through flag properties.
 */
using Fluent;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.Settings;

namespace DravoVia
{
    /// <summary>
    /// Walkthrough... flythrough... whatever you want to call it. 
    /// 
    /// Essentially a tool that allows the user to move the camera around
    /// and look at the model from different angles.
    /// </summary>
    public class FlythroughTool : ToolBase
    {
        /// <summary>
        /// Dispatcher of the thread that built the tool. Update runs on a worker task, so keyboard
        /// reads and camera changes go through this dispatcher with Invoke.
        /// </summary>
        System.Windows.Threading.Dispatcher _dispatcher;

        #region Settings

        /// <summary>
        /// Base movement per update before walking, crouch and time scaling; MoveCamera shows how
        /// it is divided down.
        /// </summary>
        float _cameraSpeedChange = 0.75f;
        float _sprintSpeed = 1.5f;
        /// <summary>
        /// Added to the acceleration multiplier for each millisecond of frame time; the UI shows it
        /// multiplied by 100.
        /// </summary>
        float _speedMultiplierFromTime = 0.01f;
        bool _accelerate = true;

        #endregion

        #region Private member variables

        /// <summary>
        /// A speed multiplier that increases the longer you are moving... can become faster over time in a direction
        /// </summary>
        float _timeSpeedMultiplier;

        /// <summary>
        /// Projection and base-plane visibility saved in OnStart so that OnClose can put them back.
        /// </summary>
        bool _isPerspective;
        bool _showBasePlaneVisible;

        /// <summary>
        /// Eye height that RunPhysics keeps above the ground: 1.6 when standing and 0.8 when
        /// crouched.
        /// </summary>
        float _cameraHeight = 1.6f;

        bool _isWalking;

        /// <summary>
        /// True while SnapToZeroZ is still levelling the view pitch; it keeps hit testing
        /// suppressed and mouse-over highlighting off.
        /// </summary>
        bool _isBeingPushed;

        /// <summary>
        /// When true, A and D turn the camera about world Z instead of strafing, and Update levels
        /// the pitch on each step.
        /// </summary>
        bool _turnAD;

        List<XcEntity> _ignoreCollisions = new List<XcEntity>();

        bool _wallCollisionEnabled;

        /// <summary>
        /// Last camera transform at which the ground below was within stepping range; it is
        /// restored when a step is too high.
        /// </summary>
        XcMatrix _lastCamView;

        /// <summary>
        /// Last camera transform with no wall ahead; it is restored on a wall collision.
        /// </summary>
        XcMatrix _lastCamMove;

        /// <summary>
        /// Set by RunPhysics when the camera stands on geometry at eye height. While it is set and
        /// no key is held, RunPhysics returns before the wall and fall checks.
        /// </summary>
        bool _hitGround;

        /// <summary>
        /// True when the camera is higher than eye height above Z = 0. Falling happens only while
        /// this holds and no ground was hit.
        /// </summary>
        bool _isOverAir;

        bool _hitWall;

        /// <summary>
        /// Downward step for each physics update while falling; StartMovement resets it to zero.
        /// </summary>
        float _currentFallSpeed = 0.0098f;

        /// <summary>
        /// Rotation mode in force before the tool started; OnClose restores it.
        /// </summary>
        private ViewManager.CameraRotationModes _curRotationMode;

        /// <summary>
        /// Clock that paces RunLoop; OnStart creates it before the loop task starts.
        /// </summary>
        private Stopwatch _stepSW;

        private object _updateLock = new object();

        #endregion

        #region Constructor

        public FlythroughTool(MainWindowViewModel mainVM) : base(mainVM
            , eLicenseTypes.Any
            , eDocType.Any
            , eTreeStyle.Objects
            , Strings.FlythroughTool_ToolName
            , eCommandLocation.OnSheet
            , eCyteRelRequirements.None)
        {
            // Captures the dispatcher of the constructing thread; every Invoke in this class uses
            // it.
            _dispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;

            this.OptionsBar = new FlythroughOptionsBar(this);

            ToggleCrouchCommand = Command.CreateNew(ToggleCrouch
                , Strings.FlythroughTool_ToggleCrouchCommandName
                , DravoVia.Properties.Resources.ico_Drawings
                , Strings.XcEntity_ParameterDescription_TreeDisplayMode
                , Strings.FlythroughTool_ToggleCrouchCommandName
                , eCommandLocation.OnSheet
                , eLicenseTypes.Any
                , eKeyModifiers.None
                , eKeyModifiers.None
                , "");

            // The three jigs are looked up later by these same resource strings through GetJig, so
            // the key used here must match the key used in each lookup.
            MapViewJig mapView = new MapViewJig(mainVM);
            AddJig(Strings.FlythroughTool_MapViewModePanel, mapView);

            MeasureJig measureJig = new MeasureJig(mainVM);
            measureJig.UseSelectionNodes = false;
            AddJig(Strings.MeasurePropertiesView_MeasureToolName, measureJig);

            AnnotationJig elevationJig = new AnnotationJig(mainVM, true);
            AddJig(Strings.FlythroughTool_Elevation, elevationJig);

            // Passed to every layer hit test in RunPhysics.
            _transformFactory = new TransformUtils(_mainVM);
        }
        #endregion

        #region Tool methods

        /// <summary>
        /// Set a default tool mode, and save the current options
        /// </summary>
        protected override void OnStart()
        {
            XcDoc doc = _mainVM.ActiveDoc;

            if (doc == null) return;

            // Sets the flags through their setters, so a jig starts or ends only where its flag
            // actually changes.
            this.IsWalking = false;
            this.MapViewOpen = true;
            this.FreeMeasuring = false;
            this.ElevationJigInUse = false;

            // Saved here and restored in OnClose.
            _isPerspective = _mainVM.Scene.ActiveCamera.IsPerspective;
            _showBasePlaneVisible = _mainVM.ViewManager.ShowBasePlane;

            _stepSW = new Stopwatch();
            _stepSW.Start();

            // Visibility is saved before the loop below hides entities, and OnClose restores it.
            _mainVM.StateManager.SaveVisibilities();

            // For model documents other than KPM, only entities with the "Grid2D" image source or
            // that count as concrete stay visible while flying.
            if (doc.GetDocType() == eDocType.Model &&
                doc.GetApplcationType() != eDocApplication.KPM)
            {
                foreach (var entity in doc.ActiveTree.GetFlatTreeItems(true))
                {
                    if (entity.ImgSource == "Grid2D" ||
                        XcUtils.IsConcreteEntity(entity))
                        entity.IsVisible = true;
                    else
                        entity.IsVisible = false;
                }
            }

            // Forces perspective, hides the axis sphere, starts from an isometric view and
            // disables panning. The rotation mode is switched to first person after the current
            // one is saved.
            _mainVM.Scene.ActiveCamera.IsPerspective = true;
            _mainVM.ViewManager.AxisSphereLayer.IsVisible = false;
            _mainVM.ViewManager.ViewIsometric();
            _mainVM.ViewManager.PanEnabled = false;

            _curRotationMode = _mainVM.ViewManager.CameraRotationMode;
            _mainVM.ViewManager.CameraRotationMode = ViewManager.CameraRotationModes.FirstPerson;

            _mainVM.Refresh();

            // Start tool run-loop
            lock (_updateLock)
            {
                // Started after _stepSW exists, because RunLoop reads it at once; the loop runs
                // until IsActive is false.
                System.Threading.Tasks.Task.Factory.StartNew(RunLoop);
            }

            // Clears the fall speed and the ground flag so that physics starts fresh.
            StartMovement();

           // Draws the map once before any movement.
           _dispatcher.Invoke(UpdateMap);

            // Application key bindings are off while this tool runs; OnClose turns them back on.
            _mainVM.UseKeyBindings = false;

            // Reads the saved A/D turning preference, which the TurnAD setter writes back.
            _turnAD = _mainVM.Settings.UserSettings.FlythoughTurnAD;

            FirePropertyChanged("StepHeight");
        }

        /// <summary>
        /// Restore last options
        /// </summary>
        protected override void OnClose()
        {
            // Undoes OnStart. Hit testing is switched back on because Update may have left it
            // suppressed.
            _mainVM.StateManager.RestoreVisibilites();

            _mainVM.Scene.ActiveCamera.IsPerspective = _isPerspective;

            _mainVM.ViewManager.AxisSphereLayer.IsVisible = true;

            _mainVM.ViewManager.ShowBasePlane = _showBasePlaneVisible;

            _mainVM.Refresh();

            _mainVM.ViewManager.PanEnabled = true;
            _mainVM.ViewManager.SuppressHitTesting = false;

            _mainVM.ViewManager.CameraRotationMode = _curRotationMode;

            // _stepSW is null when OnStart returned early because no document was open.
            _stepSW?.Stop();

            _mainVM.UseKeyBindings = true;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Setting this picks the eye height (0.8 crouched, 1.6 standing). It then calls SnapHeight
        /// to move the camera by the gap between its distance to the last ground point and the new
        /// height.
        /// </summary>
        public bool Crouched
        {
            get { return _crouched; }
            set 
            { 
                _crouched = value;

                _cameraHeight = 1.6f;
                if (value)
                    _cameraHeight = 0.8f;

                SnapHeight();

                FirePropertyChanged("Crouched");
            }
        }

        bool _crouched = false;

        public Command ToggleCrouchCommand { get; set; }

        public void ToggleCrouch()
        {
            // Crouching is ignored unless walking, because eye height only matters when physics
            // runs.
            if (!_isWalking)
                return;

            this.Crouched = !this.Crouched;
        }

        /// <summary>
        /// These settings setters only store the value and notify bindings; MoveCamera and Update
        /// read the fields on every step.
        /// </summary>
        public float MoveSpeed
        {
            get { return _cameraSpeedChange; }
            set
            {
                _cameraSpeedChange = value;
                FirePropertyChanged("MoveSpeed");
            }
        }

        public float SprintSpeed
        {
            get { return _sprintSpeed; }
            set
            {
                _sprintSpeed = value;
                FirePropertyChanged("SprintSpeed");
            }
        }

        public float AccelerationSpeed
        {
            get { return _speedMultiplierFromTime; }
            set
            {
                _speedMultiplierFromTime = value;
                FirePropertyChanged("AccelerationSpeed");
                FirePropertyChanged("AccelerationSpeedString");
            }
        }

        /// <summary>
        /// Acceleration shown as a percentage, e.g. 0.01 gives "1".
        /// </summary>
        public string AccelerationSpeedString
        {
            get { return (_speedMultiplierFromTime * 100).ToString(); }
        }

        public bool Accelerate
        {
            get { return _accelerate; }
            set
            {
                _accelerate = value;
                FirePropertyChanged("Accelerate");
            }
        }

        private bool MovingForward()
        {
            // Each key query runs on the dispatcher thread because Update calls these methods from
            // the worker task.
            return _dispatcher.Invoke(() => Keyboard.IsKeyDown(Key.W));
        }

        private bool MovingBackward()
        {
            return _dispatcher.Invoke(() => Keyboard.IsKeyDown(Key.S));
        }

        private bool MovingLeft()
        {
            // A and D count as strafing or as turning depending on _turnAD, never as both.
            return _dispatcher.Invoke(() => Keyboard.IsKeyDown(Key.A) && !_turnAD);
        }

        private bool MovingRight()
        {
            return _dispatcher.Invoke(() => Keyboard.IsKeyDown(Key.D) && !_turnAD);
        }

        private bool RotatingLeft()
        {
            return _dispatcher.Invoke(() => Keyboard.IsKeyDown(Key.A) && _turnAD);
        }

        private bool RotatingRight()
        {
            return _dispatcher.Invoke(() => Keyboard.IsKeyDown(Key.D) && _turnAD);
        }

        private bool MovingUp()
        {
            // Up is E or Space; down is Q or left Ctrl.
            return _dispatcher.Invoke(() => Keyboard.IsKeyDown(Key.E) || Keyboard.IsKeyDown(Key.Space));
        }

        private bool MovingDown()
        {
            return _dispatcher.Invoke(() => Keyboard.IsKeyDown(Key.Q) || Keyboard.IsKeyDown(Key.LeftCtrl));
        }

        public bool Moving
        {
            get 
            {
                // True if any movement or turning key is held; each check is a separate dispatcher
                // call.
                return MovingForward() ||
                MovingBackward() ||
                MovingLeft() ||
                MovingRight() ||
                RotatingLeft() ||
                RotatingRight() ||
                MovingUp() ||
                MovingDown();
            }
        }

        /// <summary>
        /// Holding left Shift makes MoveCamera use SprintSpeed instead of MoveSpeed.
        /// </summary>
        public bool Sprinting { get => _dispatcher.Invoke(() => Keyboard.IsKeyDown(Key.LeftShift)); }
        #endregion

        /// <summary>
        /// The main update method of this tool
        /// </summary>
        private void Update()
        {
            // With the tool inactive or no document open, nothing is done and the loop keeps
            // polling.
            if (!IsActive)
                return;

            if (_mainVM.ActiveDoc == null)
                return;

            // Position taken before moving; MoveCamera uses it as the rotation pivot and to
            // compute _lastMove.
            XcVector3 cameraPosition = _mainVM.Scene.ActiveCamera.GetPosition();

            // With no key held the multiplier drops to 0, so the next move starts again from the
            // lower clamp.
            if (Moving)
            {
                // The multiplier grows by AccelerationSpeed times frame milliseconds and is
                // clamped to 0.5..2. For example 0 + 0.01 * 16 = 0.16 clamps up to 0.5, then 0.66,
                // 0.82 and so on until 2. A wall hit or acceleration switched off holds it at 1.
                if (_accelerate && !_hitWall)
                    _timeSpeedMultiplier = GeomUtils.Clamp(_timeSpeedMultiplier + _speedMultiplierFromTime
                        * _mainVM.Graphics.DeltaTime.Milliseconds, 0.5f, 2f);
                else
                    _timeSpeedMultiplier = 1f;

                // Architecture documents get a quarter of that, applied after the clamp, so for
                // example 2 becomes 0.5.
                if (_mainVM.ActiveDoc.GetDocType() == eDocType.Architecture)
                    _timeSpeedMultiplier *= 0.25f;

                // Vertical keys reset the fall speed and the ground flag, so falling starts again
                // from zero once the key is released.
                if (MovingUp() || MovingDown())
                    StartMovement();

                MoveCamera(cameraPosition);
            }
            else
                _timeSpeedMultiplier = 0.0f;

            // Physics runs only when walking and not moving up or down, so the vertical keys
            // override gravity and ground snapping.
            if (_isWalking && !MovingUp() && !MovingDown())
                RunPhysics(_mainVM.Graphics.DeltaTime.Milliseconds);

            _mainVM.Refresh();

            // In A/D turning mode the pitch is eased back toward level on each update, unless the
            // view manager reports a rotation in progress.
            if (_turnAD && !_mainVM.ViewManager.IsRotating)
            {
                XcVector3 cameraViewDir = _mainVM.Scene.ActiveCamera.GetViewDirection();
                SnapToZeroZ(cameraPosition, cameraViewDir);
            }

            // Hit testing is suppressed during any motion, turning or levelling, or while walking
            // more than 2 units above the ground. It comes back when none of these holds.
            if (RotatingLeft() || 
                RotatingRight() ||
                Moving ||
                _isBeingPushed ||
                (DistanceToGround(cameraPosition) > 2f && _isWalking))
            {
                _mainVM.ViewManager.SuppressHitTesting = true;
            }
            else
                _mainVM.ViewManager.SuppressHitTesting = false;
        }

        bool mapViewOpen;
        public bool MapViewOpen 
        { 
            get { return mapViewOpen; } 
            set 
            {
                // The map jig starts or ends only on a real change; the notification is raised
                // either way.
                if (mapViewOpen != value)
                {
                    MapViewJig jig = GetJig(Strings.FlythroughTool_MapViewModePanel) as MapViewJig;

                    mapViewOpen = value;
                    if (mapViewOpen)
                        jig.Start();
                    else
                        jig.End();
                }

                FirePropertyChanged("MapViewOpen");
            }
        }

        bool _freeMeasuring;
        public bool FreeMeasuring
        {
            get { return _freeMeasuring; }
            set
            {
                // Measuring and elevation exclude each other: turning one on turns the other off
                // through its setter before starting its own jig.
                if (_freeMeasuring != value)
                {
                    MeasureJig jig = GetJig(Strings.MeasurePropertiesView_MeasureToolName) as MeasureJig;

                    _freeMeasuring = value;
                    if (_freeMeasuring)
                    {
                        ElevationJigInUse = false;
                        jig.Start();
                    }
                    else
                        jig.End();
                }

                FirePropertyChanged("FreeMeasuring");
                // Raised here because LockFirstVisibility is derived from this flag.
                FirePropertyChanged("LockFirstVisibility");
            }
        }

        public MeasureJig MeasureJig
        {
            get { return GetJig(Strings.MeasurePropertiesView_MeasureToolName) as MeasureJig; }
        }

        public Visibility LockFirstVisibility
        {
            get
            {
                // Visible only while free measuring.
                if (FreeMeasuring)
                    return Visibility.Visible;
                return Visibility.Collapsed;
            }
        }

        bool _elevationJigInUse;
        public bool ElevationJigInUse
        {
            get { return _elevationJigInUse; }
            set
            {
                // Mirrors FreeMeasuring, turning measuring off when it is turned on.
                if (_elevationJigInUse != value)
                {
                    AnnotationJig jig = GetJig(Strings.FlythroughTool_Elevation) as AnnotationJig;

                    _elevationJigInUse = value;
                    if (_elevationJigInUse)
                    {
                        FreeMeasuring = false;
                        jig.Start();
                    }
                    else
                        jig.End();
                }

                FirePropertyChanged("ElevationJigInUse");
                // Raised here because MeasureFromVisibility is derived from this flag.
                FirePropertyChanged("MeasureFromVisibility");
            }
        }

        public AnnotationJig ElevationJig
        {
            get { return GetJig(Strings.FlythroughTool_Elevation) as AnnotationJig; }
        }

        public Visibility MeasureFromVisibility
        {
            get
            {
                if (ElevationJigInUse)
                    return Visibility.Visible;
                return Visibility.Collapsed;
            }
        }

        public override void OnJigEnd(JigBase jig)
        {
            // Clears the flag of the jig that ended by matching its runtime type name with the
            // "DravoVia." prefix removed. Other jig types are ignored, and renaming a jig class or
            // its namespace breaks the match.
            string jigType = jig.GetType().ToString().Replace("DravoVia.", "");

            switch (jigType)
            {
                case "MapViewJig":
                    MapViewOpen = false;
                    break;
                case "MeasureJig":
                    FreeMeasuring = false;
                    break;
                case "AnnotationJig":
                    ElevationJigInUse = false;
                    break;
            }
        }

        public bool IsWalking {  get => _isWalking; set 
            {
                _isWalking = value;

                // Walking shows the base plane; leaving it restores the visibility saved in
                // OnStart.
                if (value)
                    _mainVM.ViewManager.ShowBasePlane = true;
                else
                    _mainVM.ViewManager.ShowBasePlane = _showBasePlaneVisible;


                // Clears wall and fall state on every toggle. Wall collision then follows the
                // walking flag.
                _hitWall = false;

                StartMovement();

                WallCollisionEnabled = value;

                FirePropertyChanged("IsWalking"); 
            } }

        TransformUtils _transformFactory;
        HitInfo _belowHit;
        XcVector3 _belowHitPoint;

        /// <summary>
        /// Gets the distance from players head(top of ray) to feet (height of player)
        /// </summary>
        public float DistanceToGround(XcVector3 cameraPosition)
        {
            // Without a hit from the last RunPhysics, the downward line through the camera meets
            // the plane at the origin with normal UnitZ, so the result is the camera's height
            // above zero.
            if (_belowHit == null)
            {
                var posToTest = cameraPosition;
                posToTest = posToTest - XcVector3.UnitZ;
                var iPoint = GeomUtils.isect_line_plane_v3(cameraPosition, posToTest, XcVector3.Zero, XcVector3.UnitZ);
                return cameraPosition.Z - iPoint.Z;
            }

            // With a hit, the result is the gap between the absolute Z values of the last ground
            // point and the camera, e.g. ground at 1.0 and camera at 2.6 gives 1.6.
            return Math.Abs(Math.Abs(_belowHitPoint.Z) - Math.Abs(cameraPosition.Z));
        }

        public bool WallCollisionEnabled
        {
            get { return _wallCollisionEnabled; }
            set 
            { 
                _wallCollisionEnabled = value;
                FirePropertyChanged("WallCollisionEnabled"); }
        }


        public bool TurnAD
        {
            get { return _turnAD; }
            set 
            {
                // Saved to user settings on every set, so OnStart picks the choice up the next
                // time.
                _mainVM.Settings.UserSettings.FlythoughTurnAD = _turnAD = value;
                _mainVM.Settings.Save();
                FirePropertyChanged(nameof(TurnAD)); 
            }
        }

        public override void OnMouseMove(int x, int y, XcVector3 delta, MouseButtonState left, MouseButtonState right, MouseButtonState middle, bool isTouchEvent)
        {
            // No mouse-over highlighting while walking, moving, rotating or levelling.
            if (_isWalking)
                return;

            if (!Moving && !_mainVM.ViewManager.IsRotating && !_isBeingPushed)
                _mainVM.ViewManager.MouseOverHighlight(x, y);
        }

        private float RotationSpeed()
        {
            // Scaled by frame milliseconds so that turning follows elapsed time. For example 10 ms
            // with a setting of 25 gives 10 * 0.1 = 1, which MoveCamera then multiplies by 35.
            return _mainVM.Graphics.DeltaTime.Milliseconds * (_mainVM.Settings.UserSettings.RotationSpeed / 250.0f);
        }

        /// <summary>
        /// Horizontal direction of the last camera displacement; RunPhysics uses it as the
        /// wall-probe direction.
        /// </summary>
        XcVector3 _lastMove;
        XcVector3 _move;

        public void MoveCamera(XcVector3 cameraPosition)
        {
            _move = new XcVector3();

            // Speed worked through: with MoveSpeed 0.75, walking gives 0.75 / 2 / 4 = 0.09375,
            // crouching 0.75 / 4 / 4 ≈ 0.047 and flying 0.75 / 4 = 0.1875. The result is then
            // scaled by the time multiplier.
            float moveSpeed = (Sprinting) ? SprintSpeed : MoveSpeed;

            if (_isWalking)
            {
                if (Crouched)
                    moveSpeed /= 4;
                else
                    moveSpeed /= 2;
            }

            moveSpeed /= 4;

            float newMoveSpeed = moveSpeed * _timeSpeedMultiplier;

            // Walking passes three-state directions to WalkMove (null means none), and turning
            // with A/D clears strafing. Flying applies _move, which is filled in below before this
            // action is invoked.
            Action moveStep = () =>
            {
                if (_isWalking)
                {
                    var fwd = new bool?();
                    var up = new bool?();
                    var right = new bool?();

                    if (MovingForward())
                        fwd = true;
                    else if (MovingBackward())
                        fwd = false;

                    if (MovingRight())
                        right = true;
                    else if (MovingLeft())
                        right = false;

                    if (MovingUp())
                        up = true;
                    else if (MovingDown())
                        up = false;

                    if (RotatingLeft() || RotatingRight())
                        right = null;

                    WalkMove(fwd, up, right, newMoveSpeed);
                }
                else
                    _mainVM.Scene.ActiveCamera.Move(_move);
            };

            Action mapUpdate = () => (GetJig(Strings.FlythroughTool_MapViewModePanel) as MapViewJig).UpdateMap();

            // _move is in camera space: forward is -Z, up is +Y and right is +X. Opposite keys
            // cancel out.
            if (MovingForward())
                _move.Z -= newMoveSpeed;

            if (MovingBackward())
                _move.Z += newMoveSpeed;

            if (MovingUp())
                _move.Y += newMoveSpeed;

            if (MovingDown())
                _move.Y -= newMoveSpeed;

            if (MovingLeft())
                _move.X -= newMoveSpeed;

            if (MovingRight())
                _move.X += newMoveSpeed;

            // A/D turning rotates about world Z around the pre-move position by way of a
            // quaternion-to-Euler conversion, and runs on the dispatcher.
            float amtRotate = RotationSpeed() * 35.0f;
            if (RotatingLeft())
            {
                var transformNeat = XcMatrix.CreateFromAxisAngle(XcVector3.UnitZ, amtRotate);
                var eulers = GeomUtils.quat_to_eul(transformNeat.ExtractRotation());
                _dispatcher.Invoke(() => _mainVM.Scene.ActiveCamera.AddRotation(eulers.X, eulers.Y, eulers.Z, cameraPosition));
            }

            if (RotatingRight())
            {
                var transformNeat = XcMatrix.CreateFromAxisAngle(XcVector3.UnitZ, -amtRotate);
                var eulers = GeomUtils.quat_to_eul(transformNeat.ExtractRotation());
                _dispatcher.Invoke(() => _mainVM.Scene.ActiveCamera.AddRotation(eulers.X, eulers.Y, eulers.Z, cameraPosition));
            }

            // Converts the camera-space offset to world space before the flying branch of moveStep
            // uses it.
            _move = XcVector3.TransformVector(_move, _mainVM.Scene.ActiveCamera.Transform);

            _dispatcher.Invoke(moveStep);

            _move.Normalize();

            // The displacement is normalized before Z is zeroed, so a move with a vertical part
            // leaves a horizontal vector shorter than one unit.
            var newPos = _mainVM.Scene.ActiveCamera.GetPosition();
            _lastMove = newPos - cameraPosition;
            _lastMove.Normalize();

            _lastMove.Z = 0;

            // The map is redrawn on every update with movement.
            _dispatcher.Invoke(mapUpdate);
        }

        void SnapToZeroZ(XcVector3 pos, XcVector3 refCamSpace)
        {
            var refPos = refCamSpace;
            // Rotates about the camera's own right axis by minus the view direction's Z divided by
            // frame milliseconds, e.g. Z 0.5 at 16 ms gives -0.03125. This pushes the pitch toward
            // level.
            var transformNeat = XcMatrix.CreateFromAxisAngle(XcVector3.TransformVector(XcVector3.UnitX, _mainVM.Scene.ActiveCamera.Transform), -refPos.Z / _mainVM.Graphics.DeltaTime.Milliseconds);
            var eulers = GeomUtils.quat_to_eul(transformNeat.ExtractRotation());
            _dispatcher.Invoke(() => _mainVM.Scene.ActiveCamera.AddRotation(eulers.X, eulers.Y, eulers.Z, pos));
            // Stays true until the view's Z is within 0.01 of zero, which keeps hit testing
            // suppressed in Update.
            _isBeingPushed = !GeomUtils.FloatEquals(refPos.Z, 0.0f, 0.01f);
        }

        public void SnapHeight()
        {
            var cameraPos = _mainVM.Scene.ActiveCamera.GetPosition();
            // Uses _belowHitPoint from the latest RunPhysics and moves along Z by that distance
            // minus eye height, e.g. 1.6 - 0.8 = 0.8 when crouching.
            float sizeRefZ = (cameraPos - _belowHitPoint).Length;
            Action move = () =>
            {
                _mainVM.Scene.ActiveCamera.Move(new XcVector3(0, 0, sizeRefZ - _cameraHeight));
            };
            _dispatcher.Invoke(move);
        }

        void StartMovement()
        {
            // Called on vertical input, on each walking toggle, at start and whenever physics does
            // not fall, so that each fall accelerates from zero.
            _currentFallSpeed = 0f;
            _hitGround = false;
        }

        public void RunPhysics(long delta)
        {
            XcVector3 cameraPosition = _mainVM.Scene.ActiveCamera.GetPosition();

            XcLayer layer = _mainVM.GetGeometryLayer();

            // The probe offsets grow with any multiplier above 1, e.g. 0.2 instead of 0.1 at
            // multiplier 2. Later tests compare the scaled values with these constants to tell
            // whether the multiplier was at most 1.
            const float distanceToTest = 0.1f;
            const float h = 0.1f;
            float multipliedDistanceToTest = distanceToTest * Math.Max(1.0f, _timeSpeedMultiplier);
            float multipliedEvenMoreDistanceToTest = h * Math.Max(1.0f, _timeSpeedMultiplier);
            // Highest ground distance still treated as a step: 1.6 / 2.5 = 0.64 standing and 0.8 /
            // 2.5 = 0.32 crouched.
            float minSteppingDistance = _cameraHeight / 2.5f;

            // Ground probe straight down from the camera. If it misses, probes offset diagonally
            // to each side are tried so that narrow gaps do not lose the floor.
            XcRay forward_ray = new XcRay(cameraPosition, -XcVector3.UnitZ);
            _belowHit = layer.HitTest(0, 0, forward_ray, _transformFactory).FirstOrDefault();
            if (_belowHit == null)
            {
                forward_ray = new XcRay(cameraPosition + new XcVector3(multipliedEvenMoreDistanceToTest, multipliedEvenMoreDistanceToTest, 0), -XcVector3.UnitZ);
                _belowHit = layer.HitTest(0, 0, forward_ray, _transformFactory).FirstOrDefault();
            }
            if (_belowHit == null)
            {
                forward_ray = new XcRay(cameraPosition - new XcVector3(multipliedEvenMoreDistanceToTest, multipliedEvenMoreDistanceToTest, 0), -XcVector3.UnitZ);
                _belowHit = layer.HitTest(0, 0, forward_ray, _transformFactory).FirstOrDefault();
            }

            // Standing means the ground hit is within 0.05 of eye height, or the camera's Z equals
            // eye height over the Z = 0 plane.
            bool _onGround = (_belowHit != null && GeomUtils.FloatEquals(_cameraHeight, _belowHit.Distance, 0.05f))
                || GeomUtils.FloatEquals(_cameraHeight, cameraPosition.Z);

            // Already grounded and idle: the wall and fall checks are skipped.
            if (_hitGround && !Moving)
                return;


            // Wall probe along _lastMove, with the same diagonal fallbacks.
            forward_ray = new XcRay(cameraPosition, _lastMove);
            HitInfo forwardStraightHit = layer.HitTest(0, 0, forward_ray, _transformFactory).FirstOrDefault();
            if (forwardStraightHit == null)
            {
                forward_ray = new XcRay(cameraPosition + new XcVector3(multipliedDistanceToTest, multipliedDistanceToTest, 0), _lastMove);
                forwardStraightHit = layer.HitTest(0, 0, forward_ray, _transformFactory).FirstOrDefault();
            }
            if (forwardStraightHit == null)
            {
                forward_ray = new XcRay(cameraPosition - new XcVector3(multipliedDistanceToTest, multipliedDistanceToTest, 0), _lastMove);
                forwardStraightHit = layer.HitTest(0, 0, forward_ray, _transformFactory).FirstOrDefault();
            }

            // A hit closer than 0.5 counts as a wall.
            _hitWall = forwardStraightHit != null
                && forwardStraightHit.Distance < 0.5f;
            // Vertical input turns this off, which blocks falling below.
            pushTimeUpdate = !MovingUp() && !MovingDown();
            float height = _cameraHeight;
            
            float distanceToGround = 0f;
            float tolerance = 0.001f;

            _hitGround = false;

            // Over air means higher than eye height above Z = 0; it is cleared below if geometry
            // is closer than eye height.
            _isOverAir = cameraPosition.Z > height;
            

            if (_belowHit != null)
            {
                var geometry = _belowHit.InnerHitInfo?.Geometry;
                distanceToGround = _belowHit.Distance;

                // Counts as grounded only when the hit carries inner geometry.
                if (_onGround && geometry != null)
                {
                    _hitGround = true;
                }
                else
                {
                    // Ground closer than eye height lifts the camera by the shortfall, e.g. a hit
                    // at 1.2 with eye height 1.6 moves it up 0.4.
                    if (_belowHit.Distance < _cameraHeight)
                    {
                        _isOverAir = false;
                        XcVector3 moveToGround = new XcVector3(0, 0,
                            _cameraHeight - _belowHit.Distance);
                        _dispatcher.Invoke(() => _mainVM.Scene.ActiveCamera.Move(moveToGround));
                    }
                }
                _belowHitPoint = _belowHit.HitPoint;
            }
            else
                distanceToGround = cameraPosition.Z;

            if (!_hitGround && _isOverAir && pushTimeUpdate)
            {
                // Fall speed grows by 0.00098 per millisecond, capped at 1. For example 16 ms adds
                // 0.01568, reaching the cap after about 64 such updates; fallAction then moves
                // down by it.
                _currentFallSpeed += 0.00098f * delta;
                _currentFallSpeed = GeomUtils.Clamp(_currentFallSpeed, 0f, 1f);
                _dispatcher.Invoke(fallAction);
            }

            else //on the ground
            {
                StartMovement();
                // Grounded with the ground further away than a step stops acceleration. When the
                // multiplier was at most 1, the camera rolls back to _lastCamView.
                if (_hitGround && distanceToGround > minSteppingDistance)
                {
                    _timeSpeedMultiplier = 0;
                    if (GeomUtils.FloatEquals(h, multipliedEvenMoreDistanceToTest))
                        _dispatcher.Invoke(resetCamTransform);
                }
            }

            // Records the current transform as the last valid view when the ground is within step
            // range, or the last ground point lies at or below eye height.
            if (distanceToGround > tolerance && distanceToGround <= minSteppingDistance ||
                _belowHitPoint.Z <= height)
            {
                _lastCamView = _mainVM.Scene.ActiveCamera.Transform;
            }

            // A wall with collision on stops acceleration. When the multiplier was at most 1, the
            // last wall-free transform is restored and physics ends here; with no wall, this
            // transform is recorded as wall-free.
            if (_hitWall && _wallCollisionEnabled)
            {
                _timeSpeedMultiplier = 0;
                if (GeomUtils.FloatEquals(distanceToTest, multipliedDistanceToTest))
                {
                    _dispatcher.Invoke(resetCamTransformMove);
                    return;
                }
            }
            else
                _lastCamMove = _mainVM.Scene.ActiveCamera.Transform;
        }

        bool pushTimeUpdate = true;

        public void WalkMove(bool? fwd, bool? up, bool? right, float speed)
        {
            // Forward is the view direction flattened to horizontal, right is the camera's local X
            // in world space, and up is world Z.
            XcVector3 forwardDir = _mainVM.Scene.ActiveCamera.GetViewDirection();
            forwardDir.Z = 0;
            forwardDir.Normalize();

            XcVector3 rightDir = XcVector3.UnitX;
            rightDir = XcVector3.TransformVector(rightDir, _mainVM.Scene.ActiveCamera.Transform);
            rightDir.Normalize();

            XcVector3 upDir = XcVector3.UnitZ;

            // Null means no movement on that axis, true the positive direction and false the
            // reverse. For example fwd true and right false at speed 0.1 move 0.1 forward and 0.1
            // left, about 0.141 in total.
            if (fwd.HasValue && !fwd.Value)
                forwardDir = -forwardDir;

            if (right.HasValue && !right.Value)
                rightDir = -rightDir;

            if (up.HasValue && !up.Value)
                upDir = -upDir;

            XcMatrix translation = XcMatrix.Identity;

            if (fwd.HasValue)
                translation *= XcMatrix.CreateTranslation(forwardDir * speed);

            if (right.HasValue)
                translation *= XcMatrix.CreateTranslation(rightDir * speed);

            if (up.HasValue)
                translation *= XcMatrix.CreateTranslation(upDir * speed);

            // The translations are composed onto the camera transform in one assignment.
            _mainVM.Scene.ActiveCamera.Transform *= translation;
        }

        void RunLoop()
        {
            long lastUpdate = 0;
            while (IsActive)
            {
                // Calls Update whenever more than 12 ms have passed on _stepSW since the previous
                // call, and exits once IsActive turns false.
                if (_stepSW.ElapsedMilliseconds - lastUpdate > 12)
                {
                    Update();
                    lastUpdate = _stepSW.ElapsedMilliseconds;
                }
            }
        }

        void UpdateMap()
        {
            (GetJig(Strings.FlythroughTool_MapViewModePanel) as MapViewJig).UpdateMap();
        }

        void fallAction()
        {
            // Moves straight down by the current fall speed through WalkMove's up = false path;
            // RunPhysics invokes it on the dispatcher.
            WalkMove(null, false, null, _currentFallSpeed);
        }

        XcMatrix resetCamTransform()
        {
            // RunPhysics invokes these on the dispatcher to roll the camera back to a saved
            // transform.
            return _mainVM.Scene.ActiveCamera.Transform = _lastCamView;
        }
        XcMatrix resetCamTransformMove()
        {
            return _mainVM.Scene.ActiveCamera.Transform = _lastCamMove;
        }

    }
}
