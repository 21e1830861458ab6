/*
 * Builds dimension geometry for the work lines through nested entities placed on a concrete form.
 * Build finds the form entity, takes its extents, and prepares four stacked chain dimensions, one
 * along each side of those extents. Each nested entity with plate axes adds a line through its
 * origin, clipped to the extents. Entities without axes are joined pairwise into lines, and an
 * optional workLine is clipped the same way. Lines are grouped by hash into WorkPointItem objects,
 * each drawn as a dashed line with a dimension of its points; a side dimension is returned only if
 * GetLengths reports more than two entries.
 */
using System;
using System.Collections.Generic;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    public static class WorkPointBuilder
    {
        /// <summary>
        /// Returns an empty list when ents has no form entity or that entity's geometry is not an
        /// XcModel. useShort chooses the plate's short axis as the line direction instead of the
        /// long one, and camera is used to orient every dimension's text.
        /// </summary>
        public static List<XcGeometry> Build(List<XcEntity> ents, bool useShort, XcCamera camera, 
                                             XcLine workLine = null)
        {
            List<XcGeometry> list = new List<XcGeometry>();
            XcEntity pAConcreteEntity = XcUtils.GetPAConcreteEntity(ents);
            if (pAConcreteEntity == null)
            {
                return list;
            }
            if (!(pAConcreteEntity.Geometry is XcModel xcModel))
            {
                return list;
            }
            // Works on a copy so that removing the form entity does not alter the caller's list.
            List<XcEntity> list2 = new List<XcEntity>(ents);
            list2.Remove(pAConcreteEntity);
            XcExtents extents;
            // The overall model extents are used only when a document is active and asks for them;
            // otherwise the form extents from DimensionPoints are used.
            if (MainWindowViewModel.Instance.ActiveDoc != null && MainWindowViewModel.Instance.ActiveDoc.UseOverallExtentsForDimensioning)
            {
                extents = xcModel.GetExtents();
            }
            else
            {
                extents = DimensionPoints.GetFormExtents(pAConcreteEntity);
            }

            // The same tolerance goes with every point added to the four side dimensions.
            float value = DimensionBuilder.GetDimensionTolerance();
            // Top side: measures along X with extensions toward +Y, starting at the top-left
            // corner (MinX, MaxY).
            XcChainDimension parallelDim1 = DimensionBuilder.CreateDimension();
            parallelDim1.DrawColor = XcColor.Red;
            parallelDim1.Style = eDimensionStyle.Stacked;
            parallelDim1.Suffix = "";
            parallelDim1.DimensionDirection = new XcVector3(1, 0, 0);
            parallelDim1.ExtensionDirection = new XcVector3(0, 1, 0);
            parallelDim1.AddPoint(new XcVector3(extents.MinX, extents.MaxY, 0), value);
            DimensionBuilder.SetDimTextOrientation(parallelDim1, camera);

            // Bottom side: measures along X with extensions toward -Y, starting at the bottom-left
            // corner (MinX, MinY).
            XcChainDimension parallelDim2 = DimensionBuilder.CreateDimension();
            parallelDim2.DrawColor = XcColor.Red;
            parallelDim2.Style = eDimensionStyle.Stacked;
            parallelDim2.Suffix = "";
            parallelDim2.DimensionDirection = new XcVector3(1, 0, 0);
            parallelDim2.ExtensionDirection = new XcVector3(0, -1, 0);
            parallelDim2.AddPoint(new XcVector3(extents.MinX, extents.MinY, 0), value);
            DimensionBuilder.SetDimTextOrientation(parallelDim2, camera);

            // Left side: measures along Y with extensions toward -X, starting at the bottom-left
            // corner.
            XcChainDimension parallelDim3 = DimensionBuilder.CreateDimension();
            parallelDim3.DrawColor = XcColor.Green;
            parallelDim3.Style = eDimensionStyle.Stacked;
            parallelDim3.Suffix = "";
            parallelDim3.DimensionDirection = new XcVector3(0, 1, 0);
            parallelDim3.ExtensionDirection = new XcVector3(-1, 0, 0);
            parallelDim3.AddPoint(new XcVector3(extents.MinX, extents.MinY, 0), value);
            DimensionBuilder.SetDimTextOrientation(parallelDim3, camera);

            // Right side: measures along Y with extensions toward +X, starting at the bottom-right
            // corner (MaxX, MinY).
            XcChainDimension parallelDim4 = DimensionBuilder.CreateDimension();
            parallelDim4.DrawColor = XcColor.Green;
            parallelDim4.Style = eDimensionStyle.Stacked;
            parallelDim4.Suffix = "";
            parallelDim4.DimensionDirection = new XcVector3(0, 1, 0);
            parallelDim4.ExtensionDirection = new XcVector3(1, 0, 0);
            parallelDim4.AddPoint(new XcVector3(extents.MaxX, extents.MinY, 0), value);
            DimensionBuilder.SetDimTextOrientation(parallelDim4, camera);


            // Keyed by XcLine.GetHash, so lines that hash alike share one WorkPointItem and
            // produce one dashed line and one dimension.
            Dictionary<string, WorkPointItem> nestedLines = new Dictionary<string, WorkPointItem>();
            // Origins of nested entities whose plate axes could not be found; they are joined
            // pairwise after this loop.
            List<XcVector3> extraPoints = new List<XcVector3>();

            foreach (XcEntity item in list2)
            {
                // Only entities whose ImgSource is "Nest" are processed.
                if (item.ImgSource != "Nest")
                {
                    continue;
                }
                XcModel xcModel2 = item.Geometry as XcModel;


                if (xcModel2 != null)
                {
                    XcVector3 origin = xcModel2.GetOrigin();

                    XcVector3 shortAx = XcVector3.Zero;
                    XcVector3 longAx = XcVector3.Zero;

                    // When no plate axes are found, the origin is set aside for the pairwise pass
                    // instead of getting its own line.
                    if (!xcModel2.GetPlateAxes(ref longAx, ref shortAx))
                    {
                        extraPoints.Add(origin);
                        continue;
                    }

                    longAx.Normalize();
                    shortAx.Normalize();

                    XcVector3 myDir;
       

                    // An axis within 0.1 of ±Z has little or no extent in X and Y, so it could not
                    // give a usable plan line; the other axis is used instead.
                    if (useShort)
                    {
                        myDir = shortAx;
                        if (isVerticalDir(myDir))
                            myDir = longAx;
                    }
                    else
                    {
                        myDir = longAx;
                        if (isVerticalDir(myDir))
                            myDir = shortAx;
                    }

                    // Two points one unit either side of the origin fix the line; the intercept
                    // helpers only use the slope and offset they define.
                    XcVector3 pt11 = origin - myDir;
                    XcVector3 pt12 = origin + myDir;
                    XcLine line = new XcLine();
  
                    XcVector3 topVert;
                    XcVector3 botVert;
                    GetVerticalIntercepts(pt11, pt12, extents, out topVert, out botVert);

                    XcVector3 leftHoriz;
                    XcVector3 rightHoriz;
                    GetHorizontalIntercepts(pt11, pt12, extents, out leftHoriz, out rightHoriz);

                    // Default ends are where the line crosses the top (MaxY) and bottom (MinY) of
                    // the extents.
                    pt11 = topVert;
                    pt12 = botVert;

                    bool useEntityBottom = false;
                    bool useEntityLeft = false;
                    bool useEntityRight = false;
                    bool useEntityBottomPlus = false;
                    
                    // If the line meets a vertical side of the extents between the top and bottom
                    // crossings, that meeting point replaces one end. Example: extents 0..10 in X
                    // and Y, line y = x + 5: topVert (5,10), botVert (-5,0), leftHoriz (0,5) is in
                    // range and -5 < 0, so pt12 becomes (0,5) with useEntityBottomPlus. rightHoriz
                    // (10,15) is above MaxY and is skipped. If both checks pass, the right one
                    // overwrites an end and sets a second flag.
                    if (!leftHoriz.IsVectorNaN() && !rightHoriz.IsVectorNaN())
                    {
                        if (leftHoriz.Y <= topVert.Y && leftHoriz.Y >= botVert.Y)
                        {
                            if (botVert.X < leftHoriz.X)
                            {
                                pt12 = leftHoriz;
                                useEntityBottomPlus = true;
                            }
                            else
                            {
                                pt11 = leftHoriz;
                                useEntityBottom = true;
                            }
                        }

                        if (rightHoriz.Y <= topVert.Y && rightHoriz.Y >= botVert.Y)
                        {
                            
                            if (botVert.X > rightHoriz.X)
                            {
                                pt12 = rightHoriz;
                                useEntityRight = true;
                            }
                            else
                            {
                                pt11 = rightHoriz;
                                useEntityLeft = true;
                            }
                        }

                    }

                    line.StartPoint = pt11;
                    line.EndPoint = pt12;

                    // Each flag sends the two ends to a fixed pair of side dimensions; more than
                    // one flag can add points to several pairs.
                    if (useEntityBottom)
                    {
                        parallelDim3.AddPoint(pt11, value);
                        parallelDim2.AddPoint(pt12, value);
                    }

                    if (useEntityLeft)
                    {
                        parallelDim4.AddPoint(pt11, value);
                        parallelDim2.AddPoint(pt12, value);
                    }

                    if (useEntityRight)
                    {
                        parallelDim1.AddPoint(pt11, value);
                        parallelDim3.AddPoint(pt12, value);
                    }

                    if (useEntityBottomPlus)
                    {
                        parallelDim1.AddPoint(pt11, value);
                        parallelDim4.AddPoint(pt12, value);
                    }

                    // With no side crossing in range, the top crossing goes to the top dimension
                    // and the bottom crossing to the bottom one.
                    if (!useEntityBottom && !useEntityLeft && !useEntityRight && !useEntityBottomPlus)
                    {
                        parallelDim1.AddPoint(pt11, value);
                        parallelDim2.AddPoint(pt12, value);
                    }

                    // Entities whose clipped lines hash alike have their origins gathered on one
                    // item, in the order they are met.
                    string hash = line.GetHash();

                    if (nestedLines.ContainsKey(hash))
                    {
                        nestedLines[hash].Points.Add(origin);
                    }
                    else
                    {
                        WorkPointItem wpItem = new WorkPointItem(line);
                        wpItem.Points.Add(origin);
                        nestedLines.Add(hash, wpItem);
                    }
                }
            }

            // The optional workLine is clipped and sent to the side dimensions like a nested line,
            // but adds no points of its own; an existing item with the same hash is left as it is.
            if (workLine != null)
            {
                XcVector3 pt1 = new XcVector3(workLine.StartPoint);
                XcVector3 pt2 = new XcVector3(workLine.EndPoint);
                XcVector3 topVert;
                XcVector3 botVert;
                GetVerticalIntercepts(pt1, pt2, extents, out topVert, out botVert);
                XcVector3 leftHoriz;
                XcVector3 rightHoriz;
                GetHorizontalIntercepts(pt1, pt2, extents, out leftHoriz, out rightHoriz);
                bool useEntityBottom = false;
                bool useEntityLeft = false;
                bool useEntityRight = false;
                bool useEntityBottomPlus = false;
                XcLine line = new XcLine();

                pt1 = topVert;
                pt2 = botVert;

                if (!leftHoriz.IsVectorNaN() && !rightHoriz.IsVectorNaN())
                {
                    if (leftHoriz.Y <= topVert.Y && leftHoriz.Y >= botVert.Y)
                    {
                        if (botVert.X < leftHoriz.X)
                        {
                            pt2 = leftHoriz;
                            useEntityBottomPlus = true;
                        }
                        else
                        {
                            pt1 = leftHoriz;
                            useEntityBottom = true;
                        }
                    }

                    if (rightHoriz.Y <= topVert.Y && rightHoriz.Y >= botVert.Y)
                    {

                        if (botVert.X > rightHoriz.X)
                        {
                            pt2 = rightHoriz;
                            useEntityRight = true;
                        }
                        else
                        {
                            pt1 = rightHoriz;
                            useEntityLeft = true;
                        }
                    }

                }

                line.StartPoint = pt1;
                line.EndPoint = pt2;

                if (useEntityBottom)
                {
                    parallelDim3.AddPoint(pt1, value);
                    parallelDim2.AddPoint(pt2, value);
                }

                if (useEntityLeft)
                {
                    parallelDim4.AddPoint(pt1, value);
                    parallelDim2.AddPoint(pt2, value);
                }

                if (useEntityRight)
                {
                    parallelDim1.AddPoint(pt1, value);
                    parallelDim3.AddPoint(pt2, value);
                }

                if (useEntityBottomPlus)
                {
                    parallelDim1.AddPoint(pt1, value);
                    parallelDim4.AddPoint(pt2, value);
                }

                if (!useEntityBottom && !useEntityLeft && !useEntityRight && !useEntityBottomPlus)
                {
                    parallelDim1.AddPoint(pt1, value);
                    parallelDim2.AddPoint(pt2, value);
                }

                string hash = line.GetHash();

                if (!nestedLines.ContainsKey(hash))
                {
                    WorkPointItem wpItem = new WorkPointItem(line);
                    nestedLines.Add(hash, wpItem);
                }
            }

            // Axis-less origins are joined in list order (0 to 1, 1 to 2, and so on); with fewer
            // than two nothing is added. Clipped ends go into useEntity1 and useEntity2, so pt1
            // and pt2 stay the original origins that are later recorded as points.
            for (int i = 1; i < extraPoints.Count; i++)
            {
                XcVector3 pt1 = extraPoints[i - 1];
                XcVector3 pt2 = extraPoints[i];
                XcVector3 topVert;
                XcVector3 botVert;
                GetVerticalIntercepts(pt1, pt2, extents, out topVert, out botVert);
                XcVector3 leftHoriz;
                XcVector3 rightHoriz;
                GetHorizontalIntercepts(pt1, pt2, extents, out leftHoriz, out rightHoriz);

                XcVector3 useEntity1 = topVert;
                XcVector3 useEntity2 = botVert;

                bool useEntityBottom = false;
                bool useEntityLeft = false;
                bool useEntityRight = false;
                bool useEntityBottomPlus = false;

                if (!leftHoriz.IsVectorNaN() && !rightHoriz.IsVectorNaN())
                {
                    if (leftHoriz.Y <= topVert.Y && leftHoriz.Y >= botVert.Y)
                    {
                        if (botVert.X < leftHoriz.X)
                        {
                            useEntity1 = topVert;
                            useEntity2 = leftHoriz;
                            useEntityBottomPlus = true;
                        }
                        else
                        {
                            useEntity1 = leftHoriz;
                            useEntity2 = botVert;
                            useEntityBottom = true;
                        }
                    }

                    if (rightHoriz.Y <= topVert.Y && rightHoriz.Y >= botVert.Y)
                    {

                        if (botVert.X > rightHoriz.X)
                        {
                            useEntity2 = rightHoriz;
                            useEntityRight = true;
                        }
                        else
                        {
                            useEntity1 = rightHoriz;
                            useEntityLeft = true;
                        }
                    }

                }

                XcLine item3 = new XcLine();
                item3.StartPoint = useEntity1;
                item3.EndPoint = useEntity2;

                if (useEntityBottom)
                {
                    parallelDim3.AddPoint(useEntity1, value);
                    parallelDim2.AddPoint(useEntity2, value);
                }

                if (useEntityLeft)
                {
                    parallelDim4.AddPoint(useEntity1, value);
                    parallelDim2.AddPoint(useEntity2, value);
                }

                if (useEntityRight)
                {
                    parallelDim1.AddPoint(useEntity1, value);
                    parallelDim3.AddPoint(useEntity2, value);
                }

                if (useEntityBottomPlus)
                {
                    parallelDim1.AddPoint(useEntity1, value);
                    parallelDim4.AddPoint(useEntity2, value);
                }

                if (!useEntityBottom && !useEntityLeft && !useEntityRight && !useEntityBottomPlus)
                {
                    parallelDim1.AddPoint(useEntity1, value);
                    parallelDim2.AddPoint(useEntity2, value);
                }

                string hash = item3.GetHash();

                // An existing item receives both origins through GeomUtils.AddUniquePoint; a new
                // item gets them added directly.
                if (nestedLines.ContainsKey(hash))
                {
                    WorkPointItem wpItem = nestedLines[hash];
                    GeomUtils.AddUniquePoint(pt1, wpItem.Points);
                    GeomUtils.AddUniquePoint(pt2, wpItem.Points);
                }
                else
                {
                    WorkPointItem wpItem = new WorkPointItem(item3);
                    wpItem.Points.Add(pt1);
                    wpItem.Points.Add(pt2);
                    nestedLines.Add(hash, wpItem);
                }
            }

            // For each grouped line: a red dashed two-point polyline over the clipped line, plus a
            // stacked chain dimension along it through the start, each collected point in order,
            // then the end.
            foreach (WorkPointItem wpItem in nestedLines.Values)
            {
                XcLines dimLine = new XcLines()
                {
                    DrawColor = XcColor.Red,
                    IsDashed = true
                };

                dimLine.Points.Add(wpItem.Line.StartPoint);
                dimLine.Points.Add(wpItem.Line.EndPoint);
                list.Add(dimLine);

                XcChainDimension dim = DimensionBuilder.CreateDimension();
                dim.DimensionDirection = wpItem.Line.Direction;
                dim.Style = eDimensionStyle.Stacked;

                // The extension direction is perpendicular to the line in the XY plane: direction
                // crossed with +Z, e.g. (1,0,0) × (0,0,1) = (0,-1,0).
                XcVector3 dimDir = XcVector3.Cross(dim.DimensionDirection, XcVector3.UnitZ);
                dimDir.Normalize();
                dim.ExtensionDirection = dimDir;
                
                // Halves whatever extension length CreateDimension gave the dimension.
                dim.ExtensionLength = dim.ExtensionLength / 2f; 

                dim.AddPoint(wpItem.Line.StartPoint);

                foreach (XcVector3 p in wpItem.Points)
                {
                    dim.AddPoint(p);
                }

                dim.AddPoint(wpItem.Line.EndPoint);

                DimensionBuilder.SetDimTextOrientation(dim, camera);
                list.Add(dim);
            }

            // Each side dimension is closed at the extents' maximum point, after its first corner
            // and any crossings added above.
            parallelDim1.AddPoint(extents.GetMaxPoint(), value);
            parallelDim2.AddPoint(extents.GetMaxPoint(), value);
            parallelDim3.AddPoint(extents.GetMaxPoint(), value);
            parallelDim4.AddPoint(extents.GetMaxPoint(), value);


            // Side dimensions are included only when GetLengths returns more than two entries; the
            // others are dropped.
            if (parallelDim1.GetLengths().Count > 2)
            {
                list.Add(parallelDim1);
            }

            if (parallelDim2.GetLengths().Count > 2)
            {
                list.Add(parallelDim2);
            }

            if (parallelDim3.GetLengths().Count > 2)
            {
                list.Add(parallelDim3);
            }

            if (parallelDim4.GetLengths().Count > 2)
            {
                list.Add(parallelDim4);
            }

            return list;
        }

        /// <summary>
        /// True when dir is within 0.1 of +Z or -Z according to VectorEquals or VectorIsOpposite.
        /// </summary>
        private static bool isVerticalDir(XcVector3 dir)
        {
            if (dir.VectorEquals(XcVector3.UnitZ, 0.1f) || dir.VectorIsOpposite(XcVector3.UnitZ, 0.1f))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Note: the parameters for this method must have z = 0. This is because the extents object is 2D
        /// </summary>
        public static void GetVerticalIntercepts(XcVector3 startPt, XcVector3 endPt, XcExtents exts, out XcVector3 topPt, out XcVector3 botPt)
        {
            float xb;
            float yt;
            float xt;
            float yb;
           

            // Run of the line in X; a zero run is a vertical line, so both crossings keep the
            // start's X.
            float x = endPt.X - startPt.X; 

            if (x.FloatEquals(0))
            {
                yb = exts.MinY;
                yt = exts.MaxY;
                xb = startPt.X;
                xt = startPt.X;
            }
            else
            {
                // Slope-intercept form y = m·x + b, solved for x at y = MinY and y = MaxY.
                // Example: start (0,0), end (1,2), extents Y 0..10: m = 2, b = 0, bottom (0,0),
                // top (5,10).
                float m = (endPt.Y - startPt.Y) / x;
                float b = startPt.Y - m * startPt.X;
                yb = exts.MinY;
                yt = exts.MaxY;
                xb = (yb - b) / m;
                xt = (yt - b) / m;
            }

            botPt = new XcVector3(xb, yb, 0);
            topPt = new XcVector3(xt, yt, 0);
        }


        /// <summary>
        /// Evaluates the same line equation at x = MinX and x = MaxX to get its crossings with the
        /// left and right sides. Example: start (0,5), end (1,6), extents X 0..10: m = 1, b = 5,
        /// left (0,5), right (10,15). There is no zero-run branch, so a vertical line gives a
        /// non-finite slope; Build checks these results with IsVectorNaN before using them.
        /// </summary>
        public static void GetHorizontalIntercepts(XcVector3 startPt, XcVector3 endPt, XcExtents exts, out XcVector3 leftPt, out XcVector3 rightPt)
        {
            float x = endPt.X - startPt.X;
            float m = (endPt.Y - startPt.Y) / x;
            float b = startPt.Y - m * startPt.X;
            float xl = exts.MinX;
            float xr = exts.MaxX;
            float yl = m * xl + b;
            float yr = m * xr + b;

            leftPt = new XcVector3(xl, yl, 0);
            rightPt = new XcVector3(xr, yr, 0);
        }

        

    }


    /// <summary>
    /// One clipped line plus the points to be dimensioned along it, kept in the order added; Build
    /// keys these items by the line's hash. Points starts as an empty list.
    /// </summary>
    public class WorkPointItem
    {
        private XcLine line;

        public XcLine Line
        {
            get { return line; }
            set { line = value; }
        }


        private List<XcVector3> points = new List<XcVector3>();

        public List<XcVector3> Points
        {
            get { return points; }
            set { points = value; }
        }

        public WorkPointItem(XcLine line)
        {
            Line = line;
        }

        /// <summary>
        /// Returns null when no line is set.
        /// </summary>
        public override string ToString()
        {
            if(Line != null)
            {
                return Line.ToString();
            }

            return null;
        }
    }
}
