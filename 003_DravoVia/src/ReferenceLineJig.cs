/*
 * Draws dashed grey reference lines into the active dimension set. Start turns off normal
 * selection and fills the node layer with nodes built from the active tree; End restores
 * selection, clears and hides the nodes and drops any pending point. A left click on a solid line
 * adds a dashed copy extended 2 units past each end. Clicks on nodes collect points, and every
 * second point yields a dashed line between the pair. Each new line goes both into the geometry
 * layer and, wrapped in an entity, into the dimension set.
 */
using System.Collections.Generic;
using System.Windows.Input;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia;

public class ReferenceLineJig : JigBase
{
  public List<XcVector3> Points => _points;
  private readonly List<XcVector3> _points = new();

  public ReferenceLineJig(MainWindowViewModel mainVM) : base(mainVM)
  {
  }

  public override void Start()
  {
    base.Start();
    _mainVM.ViewManager.SelectionEnabled = false;
    _mainVM.ViewManager.ShowNodeLayer();
    SetSelectionNodes();
  }

  public override void End()
  {
    base.End();
    _mainVM.ViewManager.SelectionEnabled = true;
    _mainVM.ViewManager.NodeLayer.Clear();
    _mainVM.ViewManager.HideNodeLayer();
    _points.Clear();
  }

  public override void OnMouseClick(int x,
    int y,
    MouseButton changedButton,
    int clickCount)
  {

    // Only left clicks over some hit are handled.
    if (changedButton != MouseButton.Left ||
        _mainVM.ViewManager.MouseOverHit is null)
    {
      return;
    }

    // Without an active dimension set nothing is drawn, and no point is collected.
    var dimSet = _mainVM.DimensionManager.ActiveDimSet;
    if (dimSet is null)
    {
      return;
    }

    var hitInfo = _mainVM.ViewManager.MouseOverHit;
    if (hitInfo is null)
    {
      return;
    }

    var lineHit = XcUtils.GetHitInfoByType(typeof(XcLine), hitInfo);
    var pointHit = XcUtils.GetHitInfoByType(typeof(XcPoints), hitInfo);
    // A line hit takes precedence over a point hit in the same click.
    if (lineHit is not null)
    {
      var line = lineHit.Geometry as XcLine;
      // Dashed lines, including the ones this jig creates, are ignored.
      if (line!.IsDashed)
      {
        return;
      }

      var entity = new XcEntity(_mainVM.ActiveDoc)
      {
        TreeName = "Selection",
        ImgSource = "project-root",
      };

      // For a line (0,0,0) to (10,0,0) the direction is (1,0,0), giving an extended line from
      // (-2,0,0) to (12,0,0).
      var direction = (line.EndPoint - line.StartPoint).Normalized();
      var extendLine = new XcLine(line.StartPoint - direction * 2, line.EndPoint + direction * 2)
      {
        IsDashed = true,
        DashSize = 12,
        DrawColor = new XcColor(123, 123, 123),
      };

      entity.Geometry = extendLine;
      _mainVM.GetGeometryLayer().Geometry.Add(extendLine);
      dimSet.AddMoveChild(entity);
      _mainVM.Refresh();
    }
    else if (pointHit is not null)
    {
      // The hit location is stored, not the node's own coordinates.
      _points.Add(pointHit.HitPoint!);
      if (_points.Count > 1)
      {
        var entity = new XcEntity(_mainVM.ActiveDoc)
        {
          TreeName = "Selection",
          ImgSource = "project-root",
        };

        var line = new XcLine(_points[0], _points[1])
        {
          IsDashed = true,
          DashSize = 12,
          DrawColor = new XcColor(123, 123, 123),
        };

        entity.Geometry = line;
        _mainVM.GetGeometryLayer().Geometry.Add(line);
        dimSet.AddMoveChild(entity);
        _mainVM.Refresh();
        // Clearing after each pair keeps the list at most two points long, so the next click
        // starts a new line.
        _points.Clear();
      }
    }
  }

  private void SetSelectionNodes()
  {
    // Existing nodes are removed first so repeated starts do not stack them.
    _mainVM.ViewManager.NodeLayer.Clear();
    List<XcPoints> pointsLayer = SelectionNodeBuilder.CreateSelectionNodes(_mainVM.ActiveDoc.ActiveTree, _mainVM.Settings);
    foreach (var geom in pointsLayer)
    {
      _mainVM.ViewManager.NodeLayer.Geometry.Add(geom);
    }
  }
}
