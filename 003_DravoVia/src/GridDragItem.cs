/*
 * Marks a point on a grid line for dragging and holds other linked items in MatchingItems;
 * GetPoint returns that point, or null when the grid, line or index is missing or out of range.
 */
using System;
using System.Collections.Generic;
using DravoVia.Geometry;

namespace DravoVia
{
    public class GridDragItem
    {
        public XcGrid Grid;
        public XcGridLine Line;

        public XcVector3? GetPoint()
        {
            if (Grid == null ||
                Line == null ||
                PointIndex < 0 ||
                PointIndex >= Line.Points.Count
                )
            {
                return null;
            }

            return Line.Points[PointIndex];
        }

        /// <summary>
        /// The default of -1 makes GetPoint return null until an index is set.
        /// </summary>
        public int PointIndex = -1;

        public List<GridDragItem> MatchingItems = new List<GridDragItem>();
    }
}
