/*
 * Copies a selected laser line entity by an offset the user picks from two snap nodes in the view.
 * OnStart checks that the selection is a laser XcLines entity and stores it as nodeHost. It then
 * fills the NodeLayer with selection nodes built from every visible geometry and turns off view
 * selection. The first node click records the start point. Every later node click adds another
 * clone of nodeHost to its parent, moved by the gap between that click and the start point.
 * OnClose clears the nodes, the message and all click state, and turns view selection back on.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia;


public class LaserCopyTool : ToolBase
{
    /// <summary>
    /// The laser entity being copied. Each copy is a clone of it and is added under its parent.
    /// </summary>
    private XcEntity? nodeHost = null;
    /// <summary>
    /// False until the start node has been clicked. After that it stays true, so every further
    /// click makes another copy.
    /// </summary>
    private bool moving = false;
    /// <summary>
    /// The start point of the offset. Every copy's translation is measured from here and not from
    /// the previous copy.
    /// </summary>
    private XcVector3 fromPoint = XcVector3.Zero;
    private int copyCount = 0;

    public LaserCopyTool(MainWindowViewModel mainVM) : base(mainVM,
         eLicenseTypes.Premium, eDocType.Scan, eTreeStyle.StepWork, "Laser Copy", eCommandLocation.CommandBar, eCyteRelRequirements.None) { }

    protected override void OnStart()
    {
        XcEntity? entity = _mainVM.ActiveDoc.SelectedEntity;
        // With no selection, entity?.ImgSource is null, which is not "Laser". The || then
        // short-circuits before entity.Geometry is read.
        if(entity?.ImgSource != "Laser" || entity.Geometry is not XcLines)
        {
            _mainVM.DisplayMessage("To use Laser Copy, first select a valid Laser Entity in the Model Tree.");
            this.IsActive = false;
            return;
        }
        nodeHost = entity;
        _mainVM.SetInfoMessage("Click the first SELECT node to select a start point to copy from");
        AssignNodes();
        _mainVM.ViewManager.SelectionEnabled = false;
        _mainVM.ViewManager.DeselectionEnabled = false;
    }

    /// <summary>
    /// Creates select nodes for every visible geometry in the model
    /// </summary>
    private void AssignNodes()
    {
        // The host's parent is made visible before the visibility filter runs, and copies are
        // added under that parent.
        nodeHost.Parent.IsVisible = true;

        // this builds the nodes and draws them in NodeLayer
        List<XcEntity> entities = _mainVM.ActiveDoc.ActiveTree.GetFlatTreeItems()
            .Where(entity => entity.Geometry != null && entity.IsVisible && entity.Geometry.IsVisible).ToList();

        // Which snap points become nodes follows the user's Measure settings. The last argument is
        // passed as false.
        foreach (XcPoints node in SelectionNodeBuilder.CreateSelectionNodes(entities, _mainVM.Settings.UserSettings.MeasureEmbeds,
            _mainVM.Settings.UserSettings.MeasureOrigins, _mainVM.Settings.UserSettings.MeasureMidpoints,
            _mainVM.Settings.UserSettings.MeasureApparentIntersections, _mainVM.Settings.UserSettings.MeasurePlatePoints,
            _mainVM.Settings.UserSettings.MeasureFaceCenters, _mainVM.Settings.UserSettings.MeasureConcrete, false))
        {
            _mainVM.ViewManager.NodeLayer.Geometry.Add(node);
        }

        _mainVM.ViewManager.NodeLayer.IsVisible = true;
    }

    protected override void OnClose()
    {
        // Removes the nodes AssignNodes added, so the next start does not stack a second set on
        // top.
        _mainVM.ViewManager.NodeLayer.Clear();
        _mainVM.ClearInfoMessage();
        nodeHost = null;
        moving = false;
        fromPoint = XcVector3.Zero;
        copyCount = 0;
        _mainVM.ViewManager.NodeLayer.IsVisible = false;
        _mainVM.ViewManager.SelectionEnabled = true;
        _mainVM.ViewManager.DeselectionEnabled = true;
    }

    public override void OnMouseClick(int x, int y, MouseButton changedButton, int clickCount)
    {
        if (changedButton == MouseButton.Left && IsActive)
        {
            HitInfo? hitInfo = _mainVM.ViewManager.MouseOverHit;
            // Only hits on XcPoints count, which are the selection nodes in NodeLayer. Clicks
            // anywhere else are ignored.
            if (hitInfo?.Geometry is XcPoints)
            {
                if (!moving)
                {
                    fromPoint = hitInfo.HitPoint;
                    moving = true;
                    _mainVM.SetInfoMessage("Click a second select node to indicate where the copied line will be placed");
                }
                else
                {
                    XcEntity newEntity = nodeHost.Clone(_mainVM.ActiveDoc);
                    if (newEntity.Geometry is XcLines line)
                    {
                        nodeHost.Parent.AddMoveChild(newEntity);
                        _mainVM.LaserManager.LaserLayer.Geometry.Add(line);
                        // Offset is the clicked point minus fromPoint. For example, with fromPoint
                        // (0,0,0), a click at (5,0,0) moves the copy 5 along X, and a later click
                        // at (10,0,0) makes another copy moved 10 from the original.
                        XcMatrix translation = XcMatrix.CreateTranslation(hitInfo.HitPoint - fromPoint);
                        line.TransformBy(translation);
                        ++copyCount;
                        // A count of 1 gives "1 new laser entity created"; a count of 2 gives "2
                        // new laser entities created".
                        string newLinesText = copyCount == 1 ? "new laser entity" : "new laser entities";
                        _mainVM.SetInfoMessage($"{copyCount} {newLinesText} created. Click a second select node to indicate another, or press escape to close the tool");
                    }
                }
            }
        }
    }
}
