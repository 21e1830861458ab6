/*
 * Lets the user click a line to generate work points. A left click whose innermost hit is a line
 * builds work point geometry for the entity that GetPAConcreteEntity picks from the active tree.
 * The geometry is wrapped in a new group entity, which is attached under the selected entity.
 * Selection is disabled between Start and End so clicks only feed this tool.
 */
using System.Collections.Generic;
using System.Windows.Input;

using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.Settings;
using DravoVia.UI;

namespace DravoVia;

public class WorkPointJig : JigBase
{
    public WorkPointJig(MainWindowViewModel mainVM) : base(mainVM) { }

    public override void Start()
    {
        base.Start();
        _mainVM.ViewManager.SelectionEnabled = false;
    }

    public override void End()
    {
        base.End();
        _mainVM.ViewManager.SelectionEnabled = true;
    }

    public override void OnMouseClick(int x, int y, MouseButton changedButton, int clickCount)
    {
        if (changedButton != MouseButton.Left || _mainVM.ViewManager.MouseOverHit == null)
        {
            return;
        }
        HitInfo hitInfo = _mainVM.ViewManager.MouseOverHit;
        // Descends to the innermost hit, so a line nested inside another hit is found.
        while (hitInfo.InnerHitInfo != null)
        {
            hitInfo = hitInfo.InnerHitInfo;
        }
        if ((hitInfo.Geometry as XcLine) != null)
        {
            XcEntity ent = DravoVia.Core.XcUtils.GetPAConcreteEntity(_mainVM.ActiveDoc.ActiveTree.GetFlatTreeItems());
            
            XcVector3 viewDir = _mainVM.Scene.ActiveCamera.GetViewDirection();
            XcVector3 viewUpDir = _mainVM.Scene.ActiveCamera.GetViewUpDirection();
            // Builds for that single entity, using the active camera and the clicked line.
            List<XcGeometry> geoms = WorkPointBuilder.Build(new List<XcEntity> { ent }, false, _mainVM.Scene.ActiveCamera, hitInfo.Geometry as XcLine);
            XcGeometryGroup newGroup = new XcGeometryGroup();
            newGroup.Geometry.AddRange(geoms);
            XcEntity wpEntity = new XcEntity(_mainVM.ActiveDoc);
            wpEntity.TreeName = "Work Points";
            wpEntity.ImgSource = "WorkPnt";
            wpEntity.Geometry = newGroup;
            // Registers the group in the geometry layer for drawing, then attaches the entity as a
            // move child of the currently selected entity.
            _mainVM.GetGeometryLayer().Geometry.Add(newGroup);
            _mainVM.ActiveDoc.SelectedEntity.AddMoveChild(wpEntity);
        }
        // Refresh runs on every left click with a hit, even when no line was hit.
        _mainVM.Refresh();
    }
}
