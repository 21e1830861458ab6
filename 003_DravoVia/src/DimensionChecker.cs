/*
 * Removes dimension data that no longer matches the given entities. RemoveOrphanedPoints builds
 * point groups from the entities, drops unmatched dimension-set points, then removes every chain
 * dimension with any unmatched point. External points are matched against model edges instead.
 * RemoveEmbedDims keeps only each dimension's points that appear in a given list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    public static class DimensionChecker
    {
        public static void RemoveOrphanedPoints(XcEntity dimSet, List<XcEntity> ents)
        {
            List<XcEntity> ents2 = dimSet.Children.Where(a => a.ImgSource != null && a.ImgSource == "Template").ToList();
            List<XcPoints> comps;
            // Template-sourced children are passed to the builder only when there are two or more;
            // with zero or one, the overload without them is used.
            if(ents2.Count > 1)
            {
                comps = SelectionNodeBuilder.CreateSelectionNodes(ents, ents2, true, true, true, true, true, true, true, true);
            }
            else
            {
                comps = SelectionNodeBuilder.CreateSelectionNodes(ents, true, true, true, true, true, true, true, true);
            }
            // Removals are gathered first and applied after the loop so the set isn't changed
            // while it is being enumerated.
            List<XcVector3> rm = new List<XcVector3>();
            foreach (XcVector3 v in dimSet.DimensionSet)
            {
                if (FindP(v, comps) == false) rm.Add(v); 
            }
            foreach(XcVector3 v in rm)
            {
                dimSet.DimensionSet.Remove(v);
            }

            List<XcChainDimension> dimsToRemove = new List<XcChainDimension>();
            foreach (XcChainDimension dim in XcUtils.GetDims(dimSet))
            {
                // One unmatched point condemns the whole dimension; the break stops it from being
                // added twice.
                for (int i = 0; i < dim.GetPointCount(); i++)
                {
                    XcVector3 p = dim.GetPoint(i);
                    // External points are checked only against entity edges, and continue skips
                    // the selection-point check for them.
                    if (dim.GetEntityType(p).Type == eDimensionEntityType.External)
                    {
                        if (FindP2(p, ents) == false)
                        {
                            dimsToRemove.Add(dim);
                            break;
                        }
                        continue;
                    }
                    if (FindP(p, comps) == false)
                    {
                        dimsToRemove.Add(dim);
                        break;
                    }
                }
            }

            // Dimensions are removed after the scan so the collection returned by GetDims isn't
            // altered mid-loop.
            foreach (XcChainDimension dim in dimsToRemove)
            {
                XcUtils.RemoveGeometry(dimSet, dim);
            }
        }

        /// <summary>
        /// Entities whose geometry isn't an XcModel are skipped; an empty list yields false.
        /// </summary>
        private static bool FindP2(XcVector3 p, List<XcEntity> ents)
        {
            foreach (XcEntity ent in ents)
            {
                XcModel model = ent.Geometry as XcModel;
                if (model != null)
                {
                    List<XcLine> simpleEdges = model.GetSimpleEdges(true);
                    if (FindP3(p, simpleEdges) == true)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private static bool FindP3(XcVector3 p, List<XcLine> lines)
        {
            foreach (XcLine line in lines)
            {
                // A point within 0.0001 of any edge counts as lying on it.
                if(GeomUtils.GetDistanceToLine(line.StartPoint, line.EndPoint, p) < 0.0001f)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True when p equals any point in any group, per VectorEquals; with no groups every point
        /// is orphaned.
        /// </summary>
        private static bool FindP(XcVector3 p, List<XcPoints> points)
        {
            return points.Any((XcPoints a) => a.Points.Any((XcVector3 b) => GeomUtils.VectorEquals(p, b)));
        }

        public static void RemoveEmbedDims(List<XcChainDimension> dims, List<XcVector3> points)
        {
            using (List<XcChainDimension>.Enumerator enumerator = dims.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    XcChainDimension dim = enumerator.Current;
                    // Unmatched points are collected, then removed, so dim.Points isn't modified
                    // during enumeration; an empty points list strips every point.
                    List<XcVector3> list = new List<XcVector3>();
                    using (IEnumerator<XcVector3> enumerator2 = dim.Points.GetEnumerator())
                    {
                        while (enumerator2.MoveNext())
                        {
                            XcVector3 p = enumerator2.Current;
                            
                            if (!points.Any((XcVector3 a) => GeomUtils.VectorEquals(a, p)))
                            {
                                list.Add(p);
                            }
                        }
                    }
                    foreach (XcVector3 rm in list)
                    {
                        dim.RemovePoint(rm);
                    }
                }
            }
        }
    }
}
