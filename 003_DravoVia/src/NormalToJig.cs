/*
 * Rotates the view to look along a face normal, framed by given extents. When both ZoomExtents and
 * Normal are set, Start rotates at once; otherwise it prompts for a face and waits, and the click
 * handler supplies the normal and extents itself. Both paths build the same up vector before
 * calling RotateToNormal. Every click clears the prompt and ends the jig, even one that hits no
 * face.
 */
using System;
using System.Windows.Input;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia;

public class NormalToJig(MainWindowViewModel mainVM)
  : JigBase(mainVM)
{
  public XcExtents? ZoomExtents { get; set; }
  public XcVector3? Normal { get; set; }

  public override void Start()
  {
    if (ZoomExtents is not null &&
      Normal is not null)
    {
      var normal = Normal.Value;
      // Angle between the normal and its XY projection, e.g. 0 for (1,0,0), so UnitZ is left
      // unrotated and is already perpendicular to it.
      var angleInRadians0 = XcVector3.CalculateAngle(normal, new XcVector3(normal.X, normal.Y, 0));
      var axis = XcVector3.Cross(normal, XcVector3.UnitZ).Normalized();

      var up = XcVector3.TransformVector(XcVector3.UnitZ, XcMatrix.CreateFromAxisAngle(axis, angleInRadians0)).Normalized();
      // The rotation direction around the axis depends on the normal's sign, so the opposite axis
      // is tried when the result is not perpendicular to the normal.
      if (!GeomUtils.FloatEquals(XcVector3.CalculateAngle(up, normal), MathF.PI * 0.5f))
      {
        up = XcVector3.TransformVector(XcVector3.UnitZ, XcMatrix.CreateFromAxisAngle(-axis, angleInRadians0)).Normalized();
      }
      // A NaN axis marks the degenerate case of a normal along Z, where UnitY serves as up.
      if (GeomUtils.IsVectorNaN(axis))
      {
        up = XcVector3.UnitY;
      }
      _mainVM.ViewManager.RotateToNormal(normal, up, ZoomExtents, 0.8f, 16);
    }
    else
    {
      _mainVM.SetInfoMessage(Langstr.LanKey_SelectFace);
      base.Start();
    }
  }
  public override void OnMouseClick(int x,
    int y,
    MouseButton changedButton,
    int clickCount)
  {
    var hit = XcUtils.GetHitInfoByType(typeof(XcFace), _mainVM.ViewManager.MouseOverHit);
    var hitMesh = XcUtils.GetHitInfoByType(typeof(XcMesh), _mainVM.ViewManager.MouseOverHit);
    if (hit is not null &&
      hitMesh is not null)
    {
      // The face's facing direction is negated so the view looks into the face.
      var normal = -((hit.Geometry as XcFace)!).GetFacingDirection(false);
      var angleInRadians0 = XcVector3.CalculateAngle(normal, new XcVector3(normal.X, normal.Y, 0));
      var axis = XcVector3.Cross(normal, XcVector3.UnitZ).Normalized();

      var up = XcVector3.TransformVector(XcVector3.UnitZ, XcMatrix.CreateFromAxisAngle(axis, angleInRadians0)).Normalized();
      if (!GeomUtils.FloatEquals(XcVector3.CalculateAngle(up, normal), MathF.PI * 0.5f))
      {
        up = XcVector3.TransformVector(XcVector3.UnitZ, XcMatrix.CreateFromAxisAngle(-axis, angleInRadians0)).Normalized();
      }
      if (GeomUtils.IsVectorNaN(axis))
      {
        up = XcVector3.UnitY;
      }
      // The extents of the whole hit mesh, not just the face, frame the view.
      _mainVM.ViewManager.RotateToNormal(normal, up, hitMesh.Geometry.GetExtents(true)!, 0.8f, 16);
    }
    _mainVM.ClearInfoMessage();
    End();
  }
}
