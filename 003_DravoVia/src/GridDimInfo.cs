/*
 * Groups grid lines by direction and finds, for each group, the extreme points used to place
 * dimensions. The constructor walks the grid's lines once and puts each into the first group whose
 * direction is equal or opposite to the line's normalized direction; if none matches, it starts a
 * new group. Only after all lines are grouped does each group run CreatePoints. For each line,
 * that method keeps the points with the lowest and highest value from
 * GeomUtils.dist_to_plane_normalized_v3, measured against the group's first point and direction.
 * SetDimStarts then picks the overall lowest and highest of these as DimMinStart and DimMaxStart.
 */
using System.Collections.Generic;
using DravoVia.Geometry;

namespace DravoVia
{
    public class GridDimInfo
    {
        /// <summary>
        /// The list reference is read-only, but callers can still change its contents.
        /// </summary>
        readonly List<GridLineGroup> gridLineGroups = new List<GridLineGroup>();
        public List<GridLineGroup> GridLineGroups
        {
            get
            {
                return gridLineGroups;
            }
        }

        public GridDimInfo(XcGrid grid)
        {
            AddLayerLines(grid);
        }

        void AddLayerLines(XcGrid grid)
        {
            // Clearing first makes the grouping start from no groups each time it runs.
            GridLineGroups.Clear();

            foreach (var line in grid.GridLines)
            {
                var direction = line.Direction;
                var normalized = direction.Normalized();

                bool added = false;
                // The first matching group wins and keeps the direction of its first line. For
                // example, lines along (1,0,0) and (-1,0,0) share one group whose direction stays
                // (1,0,0).
                foreach (var gridLineGroup in GridLineGroups)
                {
                    if (GeomUtils.VectorEqualsOrOpposite(gridLineGroup.Direction,normalized))
                    {
                        gridLineGroup.Lines.Add(line);
                        added = true;
                        break;
                    }
                }

                if (!added)
                {
                    GridLineGroup newGridLineGroup = new GridLineGroup();
                    newGridLineGroup.Direction = normalized;
                    newGridLineGroup.Lines.Add(line);
                    GridLineGroups.Add(newGridLineGroup);
                }
            }

            // Points are created only after grouping ends, because each group measures all of its
            // lines against a shared reference.
            foreach (var g in GridLineGroups)
            {
                g.CreatePoints();
            }
        }
    }

    public class GridLineGroup
    {
        /// <summary>
        /// Holds the normalized direction of the first line added; CreatePoints uses it as the
        /// measuring direction.
        /// </summary>
        XcVector3 direction = new XcVector3();
        public XcVector3 Direction
        {
            get
            {
                return direction;
            }
            set
            {
                direction = value;
            }
        }

        readonly List<XcGridLine> lines = new List<XcGridLine>();
        public List<XcGridLine> Lines
        {
            get
            {
                return lines;
            }
        }

        /// <summary>
        /// Holds one entry per line, in the same order as Lines; DimMaxPoints is kept the same way.
        /// </summary>
        readonly List<GridDimPoint> dimMinPoints = new List<GridDimPoint>();
        public List<GridDimPoint> DimMinPoints
        {
            get
            {
                return dimMinPoints;
            }
        }

        readonly List<GridDimPoint> dimMaxPoints = new List<GridDimPoint>();
        public List<GridDimPoint> DimMaxPoints
        {
            get
            {
                return dimMaxPoints;
            }
        }

        XcVector3 dimMinStart = new XcVector3();
        public XcVector3 DimMinStart
        {
            get
            {
                return dimMinStart;
            }
            set
            {
                dimMinStart = value;
            }
        }

        XcVector3 dimMaxStart = new XcVector3();
        public XcVector3 DimMaxStart
        {
            get
            {
                return dimMaxStart;
            }
            set
            {
                dimMaxStart = value;
            }
        }

        public GridLineGroup()
        {
        }

        public void CreatePoints()
        {
            DimMinPoints.Clear();
            DimMaxPoints.Clear();

            // The reference is the first point of the first line, so Lines and that line's Points
            // must not be empty or the indexing throws. Using one fixed reference makes distances
            // comparable across all lines of the group.
            XcVector3 ptZero = Lines[0].Points[0];
            foreach (var line in Lines)
            {
                // Starting at the float extremes lets the first point set both the minimum and the
                // maximum.
                float dMin = float.MaxValue;
                float dMax = float.MinValue;
                XcVector3 ptMin = XcVector3.Zero;
                XcVector3 ptMax = XcVector3.Zero;

                foreach (var v in line.Points)
                {
                    // Both tests run on every point, so a line with one point reports that point
                    // as both its minimum and its maximum.
                    var dist = GeomUtils.dist_to_plane_normalized_v3(v, ptZero, Direction);
                    if (dist < dMin)
                    {
                        dMin = dist;
                        ptMin = v;
                    }
                    if (dist > dMax)
                    {
                        dMax = dist;
                        ptMax = v;
                    }
                }

                // An entry is added for every line, even one with no points, which would leave
                // Zero paired with float.MaxValue.
                DimMinPoints.Add(new GridDimPoint(ptMin, dMin));
                DimMaxPoints.Add(new GridDimPoint(ptMax, dMax));
            }

            SetDimStarts();
        }

        /// <summary>
        /// Picks the smallest of all per-line minima and the largest of all per-line maxima.
        /// Because the comparisons are strict, a tie keeps the earlier line.
        /// </summary>
        void SetDimStarts()
        {
            float minDistance = float.MaxValue;
            float maxDistance = float.MinValue;
            foreach (var p in DimMinPoints)
            {
                if (p.Distance < minDistance)
                {
                    minDistance = p.Distance;
                    DimMinStart = p.Point;
                }
            }
            foreach (var p in DimMaxPoints)
            {
                if (p.Distance > maxDistance)
                {
                    maxDistance = p.Distance;
                    DimMaxStart = p.Point;
                }
            }
        }
    }

    /// <summary>
    /// Pairs a point with the distance value it was ranked by.
    /// </summary>
    public class GridDimPoint
    {
        XcVector3 point;
        public XcVector3 Point
        {
            get
            {
                return point;
            }
            set
            {
                point = value;
            }
        }

        float distance;
        public float Distance
        {
            get
            {
                return distance;
            }
            set
            {
                distance = value;
            }
        }

        public GridDimPoint(XcVector3 point, float distance)
        {
            Point = point;
            Distance = distance;
        }
    }
}
