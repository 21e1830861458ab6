/*
 * Lets the user mirror a selected laser shape about one edge of its bounding box from a small
 * window, while a dashed copy shows where the shape started. OnStart checks the selection and
 * calls OpenWindow, which clones the entity into a temporary scene layer. The arrow commands then
 * rewrite the real entity's points in place. flipState records the single flip currently applied,
 * and each flip first undoes the previous one through Return, so the shape is never more than one
 * mirror away from its original.
 */
using System.Windows;
using NLog;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;

namespace DravoVia;

public class FlipLaserShapeTool : ToolBase
{
    public Command OkCommand { get; set; }
    public Command UpCommand { get; set; }
    public Command DownCommand { get; set; }
    public Command LeftCommand { get; set; }
    public Command RightCommand { get; set; }
    public Command ReturnCommand { get; set; }

    private FlipLaserShapeWindow? win;

    /// <summary>
    /// entity is the selected shape, and its points are edited directly; copy is its clone, kept
    /// only as the dashed preview of the starting position.
    /// </summary>
    private XcEntity entity;
    private XcEntity copy;

    protected override void OnStart()
    {
        if (_mainVM.ActiveDoc == null) { return; }
        if (_mainVM.ActiveDoc.SelectedEntity == null || _mainVM.ActiveDoc.SelectedEntity.ImgSource != "laserShape")
        {
            _mainVM.DisplayMessage("Please select a laser shape within the Shapes folder first.");
            IsActive = false;
            return;
        }

        OpenWindow();
    }

    protected override void OnClose()
    {
        TempShapeLayer.Clear();
        win?.Close();
        _mainVM.Refresh();
    }

    public enum FlipState
    {
        UP,
        DOWN,
        LEFT,
        RIGHT,
        NONE
    }

    /// <summary>
    /// The one flip currently applied to entity relative to its original points; NONE means the
    /// points are as they were when OpenWindow ran.
    /// </summary>
    private FlipState flipState = FlipState.NONE;

    /// <summary>
    /// Created by the field initializer, so it already exists when the constructor registers it
    /// with the scene.
    /// </summary>
    private XcLayer TempShapeLayer = new();

    private Logger logger = LogManager.GetCurrentClassLogger();

    public FlipLaserShapeTool(MainWindowViewModel mainVM) : base(mainVM, eLicenseTypes.Pro, eDocType.Queue, eTreeStyle.ShapeManager, "Flip Laser Shape", eCommandLocation.LaserShapes, eCyteRelRequirements.None)
    {
        _mainVM = mainVM;
        OkCommand = Command.CreateNew(Ok, "Ok");
        UpCommand = Command.CreateNew(FlipUp, "Up");
        DownCommand = Command.CreateNew(FlipDown, "Down");
        LeftCommand = Command.CreateNew(FlipLeft, "Left");
        RightCommand = Command.CreateNew(FlipRight, "Right");
        ReturnCommand = Command.CreateNew(Return, "Return");

        _mainVM.Scene.AddLayer("flipLaserShapeTool", TempShapeLayer);
    }

    public void OpenWindow()
    {
        win = new FlipLaserShapeWindow();
        win.DataContext = this;
        win.Owner = Application.Current.MainWindow;
        win.Show();
        _mainVM.SnapWindowLocation(win);
        entity = _mainVM.ActiveDoc.SelectedEntity;
        copy = entity.Clone(_mainVM.ActiveDoc);
        flipState = FlipState.NONE;
        EnableDisableArrowButtons();
        ((XcLines)copy.Geometry).IsDashed = true;
        TempShapeLayer.Geometry.Add(copy.Geometry);
        _mainVM.Refresh();
    }

    private void Ok()
    {
        IsActive = false;
    }

    public void FlipUp()
    {
        // Undo any earlier flip first, so the extents below belong to the original shape.
        if (flipState != FlipState.NONE) { Return(); }
        // Extents are read before the loop, so they describe the shape before this flip. With y' =
        // 2·(MinY + LengthY) − y the shape mirrors about its top edge: MinY 1 and LengthY 3 give
        // mdist 8, so y 1 becomes 7 and y 4 stays 4, moving the range 1..4 to 4..7.
        var mdist = entity.Geometry.GetExtents(true).LengthY * 2;
        mdist = mdist + entity.Geometry.GetExtents(true).MinY * 2;

        var points = ((XcLines)entity.Geometry).Points;

        for (var i = 0; i < points.Count; i++)
        {
            points[i] = new XcVector3(points[i].X, -points[i].Y, points[i].Z);
            points[i] = new XcVector3(points[i].X, points[i].Y + mdist, points[i].Z);
        }

        flipState = FlipState.UP;
        EnableDisableArrowButtons();
        _mainVM.Refresh();
    }

    public void FlipDown()
    {
        if (flipState != FlipState.NONE) { Return(); }
        // y' = 2·MinY − y mirrors about the bottom edge, so the range 1..4 becomes -2..1.
        var min = entity.Geometry.GetExtents(true).MinY * 2;

        var points = ((XcLines)entity.Geometry).Points;

        for (var i = 0; i < points.Count; i++)
        {
            points[i] = new XcVector3(points[i].X, -points[i].Y, points[i].Z);
            points[i] = new XcVector3(points[i].X, points[i].Y + min, points[i].Z);
        }

        flipState = FlipState.DOWN;
        EnableDisableArrowButtons();
        _mainVM.Refresh();
    }

    public void FlipLeft()
    {
        if (flipState != FlipState.NONE) { Return(); }

        // x' = 2·MinX − x mirrors about the left edge, which stays fixed.
        var min = entity.Geometry.GetExtents(true).MinX * 2;
        var points = ((XcLines)entity.Geometry).Points;

        for (var i = 0; i < points.Count; i++)
        {
            points[i] = new XcVector3(-points[i].X, points[i].Y, points[i].Z);
            points[i] = new XcVector3(points[i].X + min, points[i].Y, points[i].Z);
        }

        flipState = FlipState.LEFT;
        EnableDisableArrowButtons();
        _mainVM.Refresh();
    }

    public void FlipRight()
    {
        if (flipState != FlipState.NONE) { Return(); }

        // x' = 2·(MinX + LengthX) − x mirrors about the right edge: MinX 0 and LengthX 5 give
        // mdist 10, moving 0..5 to 5..10.
        var mdist = entity.Geometry.GetExtents(true).LengthX * 2;
        mdist = mdist + entity.Geometry.GetExtents(true).MinX * 2;

        var points = ((XcLines)entity.Geometry).Points;

        for (var i = 0; i < points.Count; i++)
        {
            points[i] = new XcVector3(-points[i].X, points[i].Y, points[i].Z);
            points[i] = new XcVector3(points[i].X + mdist, points[i].Y, points[i].Z);
        }

        flipState = FlipState.RIGHT;
        EnableDisableArrowButtons();
        _mainVM.Refresh();
    }

    public void Return()
    {
        // Each case applies the opposite mirror, which lands on the original points: after FlipUp
        // the shape's bottom edge is the old top edge, so mirroring about it restores the shape.
        // flipState is set to NONE before the call so the called flip does not recurse back into
        // Return, and that flip also refreshes the view.
        switch (flipState)
        {
            case FlipState.UP:
                flipState = FlipState.NONE;
                FlipDown();
                break;
            case FlipState.DOWN:
                flipState = FlipState.NONE;
                FlipUp();
                break;
            case FlipState.LEFT:
                flipState = FlipState.NONE;
                FlipRight();
                break;
            case FlipState.RIGHT:
                flipState = FlipState.NONE;
                FlipLeft();
                break;
            case FlipState.NONE:
                return;
        }

        // The called flip left its own state behind, so reset it here.
        flipState = FlipState.NONE;
        EnableDisableArrowButtons();
    }

    /// <summary>
    /// Needs win set by OpenWindow. Disables the arrow for the flip already applied, or the center
    /// button in NONE, when there is nothing to undo.
    /// </summary>
    void EnableDisableArrowButtons()
    {
        win.CenterButton.IsEnabled = true;
        win.UpButton.IsEnabled = true;
        win.DownButton.IsEnabled = true;
        win.LeftButton.IsEnabled = true;
        win.RightButton.IsEnabled = true;

        switch (flipState)
        {
            case FlipState.UP:
                win.UpButton.IsEnabled = false;
                break;
            case FlipState.DOWN:
                win.DownButton.IsEnabled = false;
                break;
            case FlipState.LEFT:
                win.LeftButton.IsEnabled = false;
                break;
            case FlipState.RIGHT:
                win.RightButton.IsEnabled = false;
                break;
            case FlipState.NONE:
                win.CenterButton.IsEnabled = false;
                break;
        }
    }
}
