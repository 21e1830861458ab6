/*
 * Shows diagnostic readouts for the active camera and scene in the heads-up text, choosing one of
 * four modes by the enum name held in SelectedAnalysisType. Changing the mode, a change to the
 * active document's extents, mouse moves and some wheel events all call UpdateAll. UpdateAll
 * clears the tool layer and HUD text, then dispatches to the matching Do method, which writes new
 * HUD text and sometimes adds geometry. OnClose clears the HUD and layer again so nothing from the
 * tool stays on screen.
 */
using System;
using System.Text;
using System.Windows.Input;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia;

public class GLTestTool : ToolBase {
    private int _selectionIndex = 0;
    private int _mouseX = 0;
    private int _mouseY = 0;
    private double deltaTime = 0;
    private int _tickIndex = 0;
    /// <summary>
    /// Ring buffer of per-frame times that DoDeltaTime fills in turn.
    /// </summary>
    private double[] _tickArray = new double[1000];

    /// <summary>
    /// Holds the mode name as a string so the options bar can bind it to the list from
    /// AnalysisTypes; setting it redraws at once.
    /// </summary>
    private string _selectedAnalysisType = eGLTestType.DeltaTime.ToString();
    public string SelectedAnalysisType {
        get { return _selectedAnalysisType; }
        set {
            _selectedAnalysisType = value;
            FirePropertyChanged(nameof(SelectedAnalysisType));
            UpdateAll();
        }
    }

    public GLTestTool(MainWindowViewModel mainVM) : base(mainVM, eLicenseTypes.Everything, eDocType.Any, eTreeStyle.GLTest) {
        // The options bar is created only if the base constructor has not already supplied one.
        if (OptionsBar == null) {
            OptionsBar = new GLTestOptionsBar(this);
        }

        NextCommand = Command.CreateNew(NextSelectionActive, "FK234Q");
        PreviousCommand = Command.CreateNew(PrevSelectionActive, "FK233Q");
    }

    public Command NextCommand { get; set; }
    public Command PreviousCommand { get; set; }

    public string[] AnalysisTypes {
        get {
            return Enum.GetNames(typeof(eGLTestType));
        }
    }

    protected override void OnStart() {
        UpdateAll();
    }

    protected override void OnClose() {
        _mainVM.Scene.HUDText = "";
        GetLayer().Clear();

        _mainVM.Refresh();
    }

    protected override void OnActiveDocPropertyChanged(string propertyName) {
        // Only an "Extents" change on the active tool triggers a redraw; other property changes
        // are ignored.
        if (!IsActive) { return; }

        if (propertyName == "Extents") {
            UpdateAll();
        }
    }

    public void UpdateAll() {
        GetLayer().Clear();
        _mainVM.Scene.HUDText = "";

        // Enum.Parse throws if the name is not an eGLTestType member. Names taken from
        // AnalysisTypes always parse.
        var left = Enum.Parse(typeof(eGLTestType), SelectedAnalysisType);
        if (left is eGLTestType) {
            // A mode with no case here leaves the layer and HUD cleared and only refreshes.
            switch ((eGLTestType)left) {
                case eGLTestType.DeltaTime: {
                        DoDeltaTime();
                        break;
                    }
                case eGLTestType.NearestHit: {
                        DoNearestHit();
                        break;
                    }
                case eGLTestType.MousePositionData: {
                        DoMousePositionData();
                        break;
                    }
                case eGLTestType.InvProj: {
                        DoPrecisionTest();
                        break;
                    }
            }
        }

        _mainVM.Refresh();
    }

    void DoDeltaTime() {
        var center = _mainVM.Scene.GetExtents().GetCenterPoint();

        var proj = _mainVM.Scene.ActiveCamera.Projection;
        // Near and far are derived from these two projection entries. For example, with proj[2,2]
        // = 2 and proj[3,2] = 3, near = (3+1)/2 = 2 and far = 2*(3-1)/(3+1) = 1.
        var P_00 = proj[2, 2];
        var P_23 = proj[3, 2];
        var near = (P_23 + 1) / P_00;
        var far = near * (P_23 - 1) / (P_23 + 1);

        var tr = _mainVM.Scene.ActiveCamera.Transform;

        // Milliseconds is the integer millisecond part of the frame time, so the stored value is
        // whole milliseconds.
        deltaTime = _mainVM.Graphics.DeltaTime.Milliseconds;
        _tickArray[_tickIndex] = deltaTime;
        _tickIndex++;
        // Wraps the write position after entry 999, so the buffer always holds the latest 1000
        // samples.
        if(_tickIndex == 1000) { _tickIndex = 0; }

        var builder = new StringBuilder();
        builder.Append("Camera Position: ");
        builder.Append(_mainVM.Scene.ActiveCamera.GetPosition());
        builder.Append("\r\nCamera Normal: ");
        builder.Append(_mainVM.Scene.ActiveCamera.GetViewDirection());
        builder.Append("\r\nCamera Angles: ");
        builder.Append(GeomUtils.quat_to_eul(_mainVM.Scene.ActiveCamera.Transform.ExtractRotation()));
        builder.Append("\r\nModelCenter: ");
        builder.Append(center);
        builder.Append("\r\nViewCenter:  ");
        builder.Append(XcVector3.TransformPosition(center, tr));
        builder.Append("\r\nOrtho Size:  ");
        builder.Append(_mainVM.Scene.ActiveCamera.OrthoZoom);
        builder.Append("\r\nCalcNear =   ");
        builder.Append(near);
        builder.Append("\r\nCalcFar =    ");
        builder.Append(far);
        builder.Append("\r\nProblemValue ");
        builder.Append(Math.Abs(near - far));
        builder.Append("\r\nModelExt =   ");
        builder.Append(_mainVM.Scene.GetExtents().GetDistance());
        builder.Append("\r\n3dm Extents = ");
        builder.Append(_mainVM.Scene.OriginalExtents?.GetDistance());
        builder.Append("\r\nF.T. =       ");
        builder.Append(deltaTime.ToString("F4"));
        builder.Append(" ms\r\nFPS (R, 2M) =  ");
        // If deltaTime is 0, this double division gives infinity instead of throwing.
        builder.Append((1000.0/deltaTime).ToString("F4"));
        _mainVM.Scene.HUDText = builder.ToString();

        _mainVM.Refresh();
    }

    void DoNearestHit() {
        GetLayer().Clear();

        var proj = _mainVM.Scene.ActiveCamera.Projection;
        var tr = _mainVM.Scene.ActiveCamera.Transform;

        // The ray starts at the last mouse position recorded by OnMouseMove.
        var cameraRay = _mainVM.Scene.ActiveCamera.GetRay(_mouseX, _mouseY);

        var line = new XcLine();
        line.StartPoint = cameraRay.Origin;
        // Extends the ray 100000 units along its direction so the drawn segment reaches across the
        // scene.
        line.EndPoint = line.StartPoint + cameraRay.Direction * 100000;
        line.LineWidthMultiplier = 2;
        line.DrawColor = XcColor.Orange;

        // Prints the ray direction and both camera matrices row by row, M11 to M44.
        _mainVM.Scene.HUDText = $"Pickray successfully created.\r\nOrigin:\r\n{cameraRay.Direction}\r\nProjection:\r\n| {proj.M11}, {proj.M12}, {proj.M13}, {proj.M14} |\r\n| {proj.M21}, {proj.M22}, {proj.M23}, {proj.M24} |\r\n| {proj.M31}, {proj.M32}, {proj.M33}, {proj.M34} |\r\n| {proj.M41}, {proj.M42}, {proj.M43}, {proj.M44} |\r\n\r\nView:\r\n| {tr.M11}, {tr.M12}, {tr.M13}, {tr.M14} |\r\n| {tr.M21}, {tr.M22}, {tr.M23}, {tr.M24} |\r\n| {tr.M31}, {tr.M32}, {tr.M33}, {tr.M34} |\r\n| {tr.M41}, {tr.M42}, {tr.M43}, {tr.M44} |\r\n";

        GetLayer().Geometry.Add(line);

        _mainVM.Refresh();
    }

    public override void OnMouseMove(int x, int y, XcVector3 delta, MouseButtonState left, MouseButtonState right, MouseButtonState middle, bool isTouchEvent) {
        _mouseX = x;
        _mouseY = y;
        // This condition covers every mode handled by UpdateAll, so any move redraws whichever of
        // the four modes is selected.
        if ((this._selectedAnalysisType == eGLTestType.DeltaTime.ToString() || this._selectedAnalysisType == eGLTestType.NearestHit.ToString() || this._selectedAnalysisType == eGLTestType.MousePositionData.ToString() || this._selectedAnalysisType == eGLTestType.InvProj.ToString())) {
            UpdateAll();
        }
    }

    public override void OnMouseWheel(int x, int y, int delta) {
        // Only the DeltaTime and MousePositionData readouts are refreshed by the wheel; the other
        // modes keep their last output until the mouse moves.
        if ((this._selectedAnalysisType == eGLTestType.DeltaTime.ToString() || this._selectedAnalysisType == eGLTestType.MousePositionData.ToString())) {
            UpdateAll();
        }
    }

    void DoMousePositionData() {
        var viewDir = _mainVM.Scene.ActiveCamera.GetViewDirection();
        var from = _mainVM.Scene.ActiveCamera.GetPosition();
        // Maps the world origin through the camera transform.
        var at = XcVector3.TransformPosition(XcVector3.Zero, _mainVM.Scene.ActiveCamera.Transform );

        if(_mainVM.ViewManager.MouseOverHit == null) {
            _mainVM.Scene.HUDText = "No Hit";
            _mainVM.Refresh();
            return;
        }
        // Builds a plane through the hit point that faces back against the view direction, then
        // measures how far the transformed origin is from it.
        var plane = new XcPlane(_mainVM.ViewManager.MouseOverHit.HitPoint, -viewDir);
        var dist = GeomUtils.dist_to_plane_normalized_v3(at, plane.Origin, plane.Normal);

        _mainVM.Scene.HUDText = $"{dist}";

        _mainVM.Refresh();
    }

    void DoPrecisionTest() {
        // Maps the mouse position to the world at depth 0 and projects it back. Comparing the
        // printed screen values with the cursor position shows the round-trip error.
        var worldPoint = _mainVM.Scene.ActiveCamera.ScreenToWorldPoint(_mouseX, _mouseY, 0f);

        var backToScreen = _mainVM.Scene.ActiveCamera.WorldToScreenPoint(worldPoint);

        // The casts truncate the screen coordinates toward zero.
        _mainVM.Scene.HUDText = $"{(int)backToScreen.X}, {(int)backToScreen.Y}, {worldPoint}";

        _mainVM.Refresh();
    }

    public void NextSelectionActive() {
        // Moves _selectionIndex by one with no bound check, then redraws.
        _selectionIndex++;

        UpdateAll();
    }

    public void PrevSelectionActive() {
        _selectionIndex--;

        UpdateAll();
    }
}
