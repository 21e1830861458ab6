/*
 * Holds a set of points with one color and one shape value per point and answers ray picking
 * against them. Adding or removing points keeps Colors and Shapes the same length, sets
 * NeedsVBOUpdate and drops the octree. HitTest turns ScreenRadius into world units and rebuilds
 * the octree when it is missing or that radius has changed. It then filters the octree candidates
 * by screen or ray distance and returns the nearest hit. The highlight methods rewrite entries in
 * Colors and set NeedsVBOUpdate.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace DravoVia.Geometry
{
	/// <summary>
	/// A group of points with colors
	/// </summary>
	public class XcPoints : XcGeometry
	{
		public float ScreenRadius { get; set; } = 4; //zoom invariant radius in screen pixels
		public eSelectionNodeType PointType { get; set; } = eSelectionNodeType.Multiple;

		//this is useful only when this class is treated as a background or grid type zoom invariant geometry
		public bool NeedsVBOUpdate { get; set; } = false;

		/// <summary>
		/// Setting DrawColor overwrites every entry in Colors with the new color, highlighted ones
		/// included, and sets NeedsVBOUpdate; the Highlighted list is left as it is.
		/// </summary>
		public override XcColor DrawColor
		{
			get
			{
				return base.DrawColor;
			}

			set
			{
				base.DrawColor = value;
				for (int i = 0; i < Colors.Count; i++) Colors[i] = value.ToVector();
				NeedsVBOUpdate = true;
			}
		}

		public List<int> Highlighted { get; set; } = new List<int>(); //indices with highlight

		public List<Guid> EntityGuids { get; set; } = new List<Guid>();

		ObservableCollection<XcVector3> _points = new ObservableCollection<XcVector3>();
		public ObservableCollection<XcVector3> Points
		{
			get { return _points; }
		}

		/// <summary>
		/// Colors and Shapes hold one entry per point and are kept in step with Points by
		/// Point_CollectionChanged.
		/// </summary>
		List<XcVector3> _colors = new List<XcVector3>();
		public List<XcVector3> Colors
		{
			get { return _colors; }
		}

		List<float> _shapes = new List<float>();
		public List<float> Shapes
		{
			get { return _shapes; }
		}

		int _vaoid = -1;
		public int VAOId
		{
			get
			{
				return _vaoid;
			}
			set
			{
				_vaoid = value;
			}
		}

		XcExtents _extants = new XcExtents();

		BoundsOctree<XcVector3> octree;

		/// <summary>
		/// This is the world pick radius the current octree was built for; it is -1 before the
		/// first build, and HitTest compares against it to decide whether to rebuild.
		/// </summary>
		float _octreeRes = -1;

		/// <summary>
		/// Setting false clears every highlight through Dehighlight; setting true only records the
		/// flag and recolors nothing.
		/// </summary>
		public override bool IsHighlighted
		{
			get
			{
				return _hilited;
			}
			set
			{
				_hilited = value;

				if (!value)
					Dehighlight();
			}
		}

		bool _hilited = false;

		public XcPoints()
		{
			_points.CollectionChanged += Point_CollectionChanged;
		}

		/// <summary>
		/// Every change sets NeedsVBOUpdate and drops the octree, so the next HitTest rebuilds it;
		/// only Add and Remove touch Colors and Shapes, and other actions leave them unchanged.
		/// </summary>
		void Point_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			NeedsVBOUpdate = true;
			octree = null;

			if (e.Action == NotifyCollectionChangedAction.Add)
			{
				//update the color and shapes arrays
				foreach (var p in e.NewItems)
				{
					Colors.Add(DrawColor.ToVector());
					Shapes.Add(0.9F);
				}
			}
			else if (e.Action == NotifyCollectionChangedAction.Remove)
			{
				//remove the last one, for now
				foreach (var p in e.OldItems)
				{
					// One entry is dropped per removed item, so both lists keep the same count as
					// Points.
					Colors.Remove(Colors.Last());
					Shapes.Remove(Shapes.Last());
				}
			}
		}

		//need to rebuild the octree from world coordinates for speed
		void UpdateWorldOctreeIfNecessary(XcVector3 zoomInvariantGlobalOffset)
		{
			XcExtents ex = GetExtents(true);
			ex = GeomUtils.ThickenExtents(ex, zoomInvariantGlobalOffset.X * 2); //x & y offsets will be same
			// The third argument is capped at 0.01: extents of distance 50 give Math.Min(0.01,
			// 0.5) = 0.01, and distance 0.5 gives 0.005.
			octree = new BoundsOctree<XcVector3>(
					   ex.GetDistance(), ex.GetCenterPoint(), Math.Min(0.01F, ex.GetDistance() * 0.01F), 1.25F);

			foreach (var p in Points)
			{
				XcExtents pointEx = new();
				// Each point is stored with a box reaching the offset on every axis, so any ray
				// that passes through that box collides with it.
				pointEx.AddPoint(p - zoomInvariantGlobalOffset);
				pointEx.AddPoint(p + zoomInvariantGlobalOffset);
				octree.Add(p, pointEx);
			}
		}

		public override HitInfo HitTest(int x, int y, XcRay ray, ITransformUtils transUtils)
		{
			List<HitInfo> hits = new List<HitInfo>();
			// ScreenRadius is converted to world units at the current zoom; a result of -1 selects
			// the zoom-variant path.
			float offsetWorld = transUtils.PixelsToMeters(ScreenRadius);
			XcVector3 zoomInvariantGlobalOffset = new XcVector3(offsetWorld, offsetWorld, offsetWorld);

			//master gpu code does not specify transforms for vao or its vbos
			//so reflect this with the octree of non-transformed geometry
			if (octree == null || !GeomUtils.FloatEquals(_octreeRes, offsetWorld))
			{
				//update our rolling res indicator
				_octreeRes = offsetWorld;

				if (GeomUtils.FloatEquals(offsetWorld, -1))
				{
					//zoom variant - apply larger extents
					UpdateWorldOctreeIfNecessary(new XcVector3(1.0F, 1.0F, 1.0F));
				}
				else
				{
					UpdateWorldOctreeIfNecessary(zoomInvariantGlobalOffset);
				}
			}

			List<XcVector3> pointCandidates = new List<XcVector3>();
			octree.GetColliding(pointCandidates, ray);

			if (GeomUtils.FloatEquals(offsetWorld, -1))
			{
				//zoom variant
				XcVector3 xy = new XcVector3(x, y, 0);
				// Projections are matched to candidates by index i, so WorldToScreen must keep
				// their order.
				List<XcVector3> projections = transUtils.WorldToScreen(pointCandidates);

				int i = 0;
				foreach (var point in projections)
				{
					if ((xy - point).Length <= ScreenRadius)
					{
						HitInfo hit = new();
						hit.Geometry = this;
						hit.HitPoint = pointCandidates[i]; 
						hit.Distance = (ray.Origin - pointCandidates[i]).Length;
						hits.Add(hit);
					}
					i++;
				}

			}
			else
			{
				//zoom invariant, world units
				foreach (var cand in pointCandidates)
				{
					XcExtents ex = new();
					ex.AddPoint(cand - zoomInvariantGlobalOffset);
					ex.AddPoint(cand + zoomInvariantGlobalOffset);

					// The box spans twice the offset, so the radius equals offsetWorld: an offset
					// of 0.2 gives LengthX 0.4 and a radius of 0.2.
					float radius = ex.LengthX / 2.0F;
					if (ray.ClosestDistanceTo(cand) < radius)
					{
						HitInfo hit = new HitInfo();
						hit.Geometry = this;
						hit.HitPoint = cand;
						hit.Distance = (ray.Origin - cand).Length;
						hits.Add(hit);
					}
				}
			}

			// Picks the hit nearest the ray origin, or returns null when no candidate passed.
			float min = float.MaxValue;
			HitInfo hitInfo = null;
			foreach (HitInfo hit in hits)
			{
				float distance = (hit.HitPoint - ray.Origin).Length;
				if (distance < min)
				{
					hitInfo = hit;
					min = distance;
				}
			}
			return hitInfo;
		}

		/// <summary>
		/// Duplicate indices are ignored; the index must be valid in Colors, or the List indexer
		/// throws.
		/// </summary>
		public void Highlight(int index)
		{
			if (!Highlighted.Contains(index))
			{
				Highlighted.Add(index);
				Colors[index] = HighlightColor.ToVector();
				NeedsVBOUpdate = true;
			}
		}

		public void Highlight(XcVector3 point)
		{
			// Finds the first point equal by VectorEquals, then takes its position through
			// IndexOf; a negative index changes nothing.
			var v = Points.FirstOrDefault(x => GeomUtils.VectorEquals(x, point));
			int index = Points.IndexOf(v);

			if (index < 0)
				return;

			Highlight(index);
		}

		public void Dehighlight()
		{
			Highlighted.Clear();
			for (int i = 0; i < Colors.Count; i++)
			{
				Colors[i] = DrawColor.ToVector();
				NeedsVBOUpdate = true;
			}
		}

		public void Dehighlight(int index)
		{
			// Loops until every copy of index is gone from Highlighted, restoring that point to
			// DrawColor.
			while (Highlighted.Contains(index))
			{
				Highlighted.Remove(index);
				Colors[index] = DrawColor.ToVector();
				NeedsVBOUpdate = true;
			}
		}

		/// <summary>
		/// useTransform is ignored; the cache is rebuilt from Points only while NeedsVBOUpdate is
		/// set, and otherwise the last computed value is returned, which starts empty.
		/// </summary>
		public override XcExtents GetExtents(bool useTransform = true)
		{
			if (NeedsVBOUpdate)
			{
				_extants = new XcExtents();
				_extants.AddPoints(Points);
			}

			return _extants;
		}

		public XcPoints Clone()
		{
			return new XcPoints
			{
				NeedsVBOUpdate = true,
				_points = new ObservableCollection<XcVector3>(_points),
				ScreenRadius = ScreenRadius,
				PointType = PointType,
				DrawColor = DrawColor,
				HighlightColor = HighlightColor,
			};
		}

		public override string ToString()
		{
			string output2 = "";

			// Reports the vertex count and the red, green and blue components of DrawColor,
			// separated by tabs.
			output2 +=
				"Vertices: " + _points.Count.ToString() +
				"\t${ZH}${CN}:" + DrawColor.R.ToString() +
				"\t${FR}:" + DrawColor.G.ToString() +
				"\t${FR}:" + DrawColor.B.ToString();

			return output2;
		}
	}
}
