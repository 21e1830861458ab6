using System;

namespace DravoVia.Geometry;

public class XcCloud : XcShapeBase
{
	//----------------------------------------
	protected override void OnRebuild()
	{
		Geometry.Clear();

		GetRectangleDimensions(out float width, out float height);

		//setup corners
		XcVector3 pt1 = StartPoint;
		XcVector3 pt3 = StartPoint + DirectionDown * height;
		XcVector3 pt4 = pt3 + DirectionRight * width;
		XcVector3 pt2 = StartPoint + DirectionRight * width;

		width = Math.Abs(width);
		height = Math.Abs(height);

		//the longer side gets the full arc count, the shorter one a proportional count
		int horizontalArcCount;
		int verticalArcCount;
		if (width > height)
		{
			horizontalArcCount = CLOUD_SIDE_ARC_COUNT;
			float ratio = height / width;
			verticalArcCount = (int)Math.Round(CLOUD_SIDE_ARC_COUNT * ratio);
			if (verticalArcCount < 1)
			{
				verticalArcCount = 1;
			}
		}
		else
		{
			verticalArcCount = CLOUD_SIDE_ARC_COUNT;
			float ratio = width / height;
			horizontalArcCount = (int)Math.Round(CLOUD_SIDE_ARC_COUNT * ratio);
			if (horizontalArcCount < 1)
			{
				horizontalArcCount = 1;
			}
		}

		BuildSideArcs(pt1, pt2, horizontalArcCount, false);
		BuildSideArcs(pt3, pt4, horizontalArcCount, true);
		BuildSideArcs(pt1, pt3, verticalArcCount, true);
		BuildSideArcs(pt2, pt4, verticalArcCount, false);
	}

	//----------------------------------------
	private void BuildSideArcs(XcVector3 start, XcVector3 end, int arcCount, bool shouldFlip)
	{
		XcVector3 sideVector = end - start;
		float totalRunLength = sideVector.Length;

		float arcLength = totalRunLength / arcCount;
		float halfArcLength = arcLength / 2;
		sideVector.Normalize();
		XcVector3 sidePosOffset = start;

		for (int i = 0; i < arcCount; i++)
		{
			XcVector3 arcCenter = sidePosOffset + (sideVector * halfArcLength);

			XcVector3 sideEndVector = sidePosOffset + (sideVector * arcLength);
			BuildArc(sidePosOffset, sideEndVector, arcCenter, shouldFlip);

			sidePosOffset += sideVector * arcLength;
		}
	}

	//----------------------------------------
	private void BuildArc(XcVector3 p1, XcVector3 p2, XcVector3 arcCenter, bool shouldFlip)
	{
		XcPolyLine arcLine = new();
		arcLine.DrawColor = DrawColor;
		arcLine.LineWidthMultiplier = LineWidthMultiplier;
		arcLine.IsDashed = IsDashed;

		XcVector3 normal = XcVector3.Cross(DirectionRight, DirectionDown);
		normal.Normalize();

		float radius = (p1 - arcCenter).Length;

		// Check for zero radius to prevent division by zero
		if (radius == 0) { return; }

		XcVector3 op1 = p1 - arcCenter;
		XcVector3 op2 = p2 - arcCenter;
		float angle = XcVector3.CalculateAngle(op1, op2);

		if (float.IsNaN(angle))
		{
			angle = (float)Math.PI;
		}

		//we want an arc between our two points so that they fit
		//proportionately to a circle that has 20 points in 360deg
		//so if an arc is 20/x of a full arc, we want to get x steps
		int steps = (int)Math.Round((float)(angle / (Math.PI * 2)) * 20);

		//portion of a circle: one 360d/startAngle = x/circlesteps
		float radStep = angle / steps;

		//to go the "other way", instead of x*-1, simply use a negative radStep
		XcMatrix xform;
        xform = shouldFlip
            ? XcMatrix.CreateFromAxisAngle(normal, -radStep)
            : XcMatrix.CreateFromAxisAngle(normal, radStep);


		XcVector3 dir = op1;
		dir.Normalize();

		for (float i = 0; i <= steps; i += 1)
		{
			float x = arcCenter.X + (dir.X * radius);
			float y = arcCenter.Y + (dir.Y * radius);
			float z = arcCenter.Z + (dir.Z * radius);

			arcLine.Points.Add(new XcVector3(x, y, z));
			dir = XcVector3.TransformPosition(dir, xform);
		}

		Geometry.Add(arcLine);
	}

	//--------------------------------------------
	public XcCloud Clone()
	{
		return new XcCloud
		{
			StartPoint = StartPoint,
			EndPoint = EndPoint,
			AlwaysRebuild = AlwaysRebuild,
			DirectionDown = DirectionDown,
			DirectionRight = DirectionRight,
			DrawColor = DrawColor,
			LineWidthMultiplier = LineWidthMultiplier
		};
	}
}
