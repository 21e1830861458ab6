/*
 * Draws a circle centered at StartPoint, with a radius equal to the distance to EndPoint. The
 * radius is swept by rotating DirectionRight in steps of 2π/20 about the plane normal.
 */
using System;

namespace DravoVia.Geometry;

public class XcEllipse : XcShapeBase
{
	//----------------------------------------
	protected override void OnRebuild()
	{
		Geometry.Clear();

		XcPolyLine line = new()
		{
			DrawColor = DrawColor,
			LineWidthMultiplier = LineWidthMultiplier,
			IsDashed = IsDashed
		};

		XcVector3 normal = XcVector3.Cross(DirectionRight, DirectionDown);
		normal.Normalize();

		float angle = (float)Math.PI * 2 / CIRCLE_SEGMENT_COUNT;
		XcMatrix xform = XcMatrix.CreateFromAxisAngle(normal, angle);

		XcVector3 dir = DirectionRight;

		float radius = (StartPoint - EndPoint).Length;
		// The loop runs CIRCLE_SEGMENT_COUNT + 1 times, so the last point repeats the first and
		// the outline closes.
		for (float i = 0; i <= CIRCLE_SEGMENT_COUNT; i++)
		{
			float x = StartPoint.X + (dir.X * radius);
			float y = StartPoint.Y + (dir.Y * radius);
			float z = StartPoint.Z + (dir.Z * radius);

			line.Points.Add(new XcVector3(x, y, z));
			dir = XcVector3.TransformPosition(dir, xform);
		}

		Geometry.Add(line);
	}
}
