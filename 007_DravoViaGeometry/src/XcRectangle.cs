/*
 * Draws an outline from StartPoint across a signed width and height along the shape's right and
 * down axes, using four segments given as point pairs.
 */
namespace DravoVia.Geometry;

public class XcRectangle : XcShapeBase
{
	//----------------------------------------
	protected override void OnRebuild()
	{
		Geometry.Clear();

		XcLines lines = new();
		lines.DrawColor = DrawColor;
		lines.LineWidthMultiplier = LineWidthMultiplier;
		lines.IsDashed = IsDashed;

		GetRectangleDimensions(out float width, out float height);

		//setup corners
		XcVector3 pt1 = StartPoint;
		// Signed dimensions can place the corners on either side of StartPoint, following where
		// EndPoint lies.
		XcVector3 pt3 = StartPoint + DirectionDown * height;
		XcVector3 pt4 = pt3 + DirectionRight * width;
		XcVector3 pt2 = StartPoint + DirectionRight * width;

		//setup the lines that make up the rectangle
		lines.Points.Add(pt1);
		// Points are pairs, one segment each: top, right side, bottom, and back up the left side.
		lines.Points.Add(pt2);
		lines.Points.Add(pt2);
		lines.Points.Add(pt4);
		lines.Points.Add(pt4);
		lines.Points.Add(pt3);
		lines.Points.Add(pt3);
		lines.Points.Add(pt1);

		Geometry.Add(lines);
	}
}
