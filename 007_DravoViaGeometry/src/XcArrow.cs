/*
 * Builds an arrow as line segment pairs: a shaft from StartPoint to EndPoint, and two barbs from
 * StartPoint, which makes StartPoint the tip. The barbs meet the shaft one sixth of the way along
 * its length. Each barb ends at a half-width of one third of that distance, to either side within
 * the shape's plane.
 */
namespace DravoVia.Geometry;

public class XcArrow : XcShapeBase
{
    //----------------------------------------
    protected override void OnRebuild()
    {
        Geometry.Clear();

        XcLines arrows = new();
        arrows.DrawColor = DrawColor;
        arrows.LineWidthMultiplier = LineWidthMultiplier;
        arrows.IsDashed = IsDashed;

        // For a shaft of length 6, the barbs reach the shaft at 1 unit and spread 1/3 unit to each
        // side.
        float arrowCenterLength = (EndPoint - StartPoint).Length / 6;
        float arrowWidth = arrowCenterLength / 3;

        XcVector3 invArrowDir = EndPoint - StartPoint;
        invArrowDir.Normalize();

        // The inner cross gives the plane normal. Crossing it with the shaft direction gives a
        // vector in the plane at right angles to the shaft.
        XcVector3 pendicularVector = XcVector3.Cross(XcVector3.Cross(DirectionRight, DirectionDown), invArrowDir);

        XcVector3 arrowMidPoint = StartPoint + invArrowDir * arrowCenterLength;
        XcVector3 arrowStart1 = arrowMidPoint + pendicularVector * arrowWidth;
        XcVector3 arrowStart2 = arrowMidPoint + -pendicularVector * arrowWidth;

        // The points form pairs, one segment each: the shaft, then one barb, then the other barb.
        arrows.Points.Add(new XcVector3(StartPoint.X, StartPoint.Y, StartPoint.Z));
        arrows.Points.Add(new XcVector3(EndPoint.X, EndPoint.Y, EndPoint.Z));

        arrows.Points.Add(new XcVector3(StartPoint.X, StartPoint.Y, StartPoint.Z));
        arrows.Points.Add(new XcVector3(arrowStart1.X, arrowStart1.Y, arrowStart1.Z));

        arrows.Points.Add(new XcVector3(StartPoint.X, StartPoint.Y, StartPoint.Z));
        arrows.Points.Add(new XcVector3(arrowStart2.X, arrowStart2.Y, arrowStart2.Z));

        Geometry.Add(arrows);
    }
}
