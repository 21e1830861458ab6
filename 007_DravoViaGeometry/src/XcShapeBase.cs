/*
 * Base for shapes defined by a start point, an end point and a plane given by right and down axes.
 * Every property setter flags the geometry for rebuild. GetRectangleDimensions breaks the
 * start-to-end vector into a width along the right axis and a height whose sign comes from the
 * down axis.
 */
using System;

namespace DravoVia.Geometry;

public abstract class XcShapeBase : XcRebuildableGeometry
{
	//--------------------------------------------
	public const int CIRCLE_SEGMENT_COUNT = 20;
	/// <summary>
	/// The number of arcs on the longer side of a cloud outline.
	/// </summary>
	public const int CLOUD_SIDE_ARC_COUNT = 6;

	private XcVector3 _startPoint = new(0, 0, 0);
	public XcVector3 StartPoint
	{
		get { return _startPoint; }
		set { _startPoint = value; NeedsRebuild = true; }
	}

	private XcVector3 _endPoint = new(0, 0, 0);
	public XcVector3 EndPoint
	{
		get { return _endPoint; }
		set { _endPoint = value; NeedsRebuild = true; }
	}

	private XcVector3 _directionRight = new(1, 0, 0);
	public XcVector3 DirectionRight
	{
		get { return _directionRight; }
		set { _directionRight = value; NeedsRebuild = true; }
	}

	private XcVector3 _dirDown = new(0, -1, 0);
	public XcVector3 DirectionDown
	{
		get { return _dirDown; }
		set { _dirDown = value; NeedsRebuild = true; }
	}

	private float _lw = 1;
	public float LineWidthMultiplier
	{
		get { return _lw; }
		set { _lw = value; NeedsRebuild = true; }
	}

	private bool _isDashed = false;
	public bool IsDashed
	{
		get { return _isDashed; }
		set { _isDashed = value; NeedsRebuild = true; }
	}

	//---------------------------------------------
	// given the start/end points & direction vectors, return the relevant width & height.
	protected void GetRectangleDimensions(out float width, out float height)
	{
		XcVector3 vec = EndPoint - StartPoint;
		float angle = (float)XcVector3.CalculateAngle(vec, DirectionRight);

		// For Right=(1,0,0), Down=(0,-1,0) and a vector of (3,-4,0), the length is 5 and the
		// cosine is 3/5, giving a width of 3 and a height of 4.
		width = (float)Math.Cos(angle) * vec.Length;
		height = (float)Math.Sin(angle) * vec.Length;
		// A vector of (3,4,0) has a negative dot product with Down, so the height becomes -4 and
		// the corners are placed upward.
		if (XcVector3.Dot(vec, DirectionDown) < 0)
		{
			height = height * -1;
		}
	}
}
