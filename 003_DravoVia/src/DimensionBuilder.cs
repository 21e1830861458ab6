/*
 * Builds chain dimensions (XcChainDimension) for a 3D view from entities or raw points and the
 * camera. For each case it picks dimension and extension directions from the camera's view type,
 * adds points with a tolerance taken from the current measurement rounding, and orients the text
 * toward the screen. The entity-based entry points find a concrete entity, gather points from the
 * other entities, append the form's extent corners and pass the list to the point-based Build,
 * which splits points into two chains per axis and keeps the ones the view can show. The aligned,
 * horizontal, vertical, axis and XYZ builders make chains directly from given points. The static
 * MainVM supplies settings, colors, rounding and the active document, and StackDimensions is a
 * separate pass that moves overlapping text and lengthens extensions after chains are built.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DravoVia.Geometry;
using DravoVia.Core;

namespace DravoVia
{
    /// <summary>
    /// Holds no state apart from MainVM; every builder makes fresh chains through CreateDimension,
    /// so the settings applied there reach all of them.
    /// </summary>
    public static class DimensionBuilder
    {
        /// <summary>
        /// Must be assigned before BuildHighSide, BuildLowSide, BuildAligned or BuildAxis run,
        /// since they dereference it directly; only CreateDimension and GetCurrentRounding test it
        /// for null and fall back to defaults.
        /// </summary>
        public static MainWindowViewModel MainVM = null;

        /// <summary>
        /// Dimensions the high-side points of plate entities (ImgSource "PlateImage") against the
        /// concrete form's outline. Returns an empty list, not null, when there is no concrete
        /// entity, when its geometry is not an XcModel, or when no plate yields a high-side point.
        /// </summary>
        public static List<XcChainDimension> BuildHighSide(List<XcEntity> ents, bool isOrdinate, XcCamera camera)
        {
            List<XcChainDimension> dims = new List<XcChainDimension>();
            XcEntity concreteEnt = XcUtils.GetPAConcreteEntity(ents);
            if (concreteEnt == null) { return dims; }
            XcModel concreteModel = concreteEnt.Geometry as XcModel;
            if (concreteModel == null) { return dims; }
            // Works on a copy so the caller's list keeps the concrete entity.
            List<XcEntity> formAndItemEnts = new List<XcEntity>(ents);
            formAndItemEnts.Remove(concreteEnt);


            XcExtents formExtents;
            // The document flag chooses between the model's full extents and the form extents
            // DimensionPoints computes for the entity; either way those corners are appended to
            // the point list below, so every chain spans the whole form.
            if (MainVM.ActiveDoc!= null && MainVM.ActiveDoc.UseOverallExtentsForDimensioning) { formExtents = concreteModel.GetExtents(true); }
            else { formExtents = DimensionPoints.GetFormExtents(concreteEnt); }
            XcVector3 formCenter = formExtents.GetCenterPoint();

            List<XcVector3> pts = new List<XcVector3>();
            XcExtents extents = new XcExtents();
            foreach (XcEntity ent in formAndItemEnts)
            {
                // Only plates contribute; an entity whose geometry is not an XcModel, or whose
                // high-side point cannot be found, is skipped without notice.
                if (ent.ImgSource == "PlateImage")
                {
                    XcModel model = ent.Geometry as XcModel;
                    if (model != null)
                    {
                        XcVector3 pt = XcVector3.Zero;
                        if (DimensionPoints.GetPlateHighSidePoint(model, ref pt))
                        {
                            extents.AddExtents(model.GetExtents(true));
                            pts.Add(pt);
                        }
                    }
                }
            }
            // Without at least one plate point there is nothing to dimension, so the form corners
            // alone never produce chains here.
            if (pts.Count < 1) { return dims; }
            // The center is taken before the form corners are added, so its Z, later the zPosition
            // for X and Y chains in Build, is the middle of the plate points' height range and not
            // the form's. Example: plate points at Z 2 and 6 give Z 4 even if the form runs from 0
            // to 10.
            XcVector3 center = GetPointsCenter(pts);
            pts.AddRange(formExtents.GetPoints());

            // Ordinate style is requested unconditionally here, and the isOrdinate argument is not
            // consulted; Build returns only the chains that suit the camera's view.
            dims = DimensionBuilder.Build(pts, true, center.Z, camera);

            foreach (XcChainDimension dim in dims)
            {
                // Every resulting chain is marked as typical.
                dim.Suffix = "TYP";

                SetDimTextOrientation(dim, camera);
            }

            return dims;
        }
        /// <summary>
        /// Follows the same flow as BuildHighSide but takes each plate's point from
        /// DimensionPoints.GetPlateLowSidePoint. The empty-list returns, the Z taken from plate
        /// points only, the forced ordinate style and the TYP suffix all match.
        /// </summary>
        public static List<XcChainDimension> BuildLowSide(List<XcEntity> ents, bool isOrdinate, XcCamera camera)
        {
            List<XcChainDimension> dims = new List<XcChainDimension>();
            XcEntity concreteEnt = XcUtils.GetPAConcreteEntity(ents);
            if (concreteEnt == null) { return dims; }
            XcModel concreteModel = concreteEnt.Geometry as XcModel;
            if (concreteModel == null) { return dims; }
            List<XcEntity> formAndItemEnts = new List<XcEntity>(ents);
            formAndItemEnts.Remove(concreteEnt);


            XcExtents formExtents;
            if (MainVM.ActiveDoc != null && MainVM.ActiveDoc.UseOverallExtentsForDimensioning) { formExtents = concreteModel.GetExtents(true); }
            else { formExtents = DimensionPoints.GetFormExtents(concreteEnt); }
            XcVector3 formCenter = formExtents.GetCenterPoint();

            List<XcVector3> pts = new List<XcVector3>();
            XcExtents extents = new XcExtents();
            foreach (XcEntity ent in formAndItemEnts)
            {
                if (ent.ImgSource == "PlateImage")
                {
                    XcModel model = ent.Geometry as XcModel;
                    if (model != null)
                    {
                        XcVector3 pt = XcVector3.Zero;
                        if (DimensionPoints.GetPlateLowSidePoint(model, ref pt))
                        {
                            extents.AddExtents(model.GetExtents(true));
                            pts.Add(pt);
                        }
                    }
                }
            }
            if (pts.Count < 1) { return dims; }
            XcVector3 center = GetPointsCenter(pts);
            pts.AddRange(formExtents.GetPoints());

            dims = DimensionBuilder.Build(pts, true, center.Z, camera);

            foreach (XcChainDimension dim in dims)
            {
                dim.Suffix = "TYP";

                SetDimTextOrientation(dim, camera);
            }

            return dims;
        }

        /// <summary>
        /// Packs the two points and their PointInfo entries into lists for the list overload.
        /// </summary>
        public static XcChainDimension BuildAligned(XcVector3 pt1, XcVector3 pt2, PointInfo ptInfo1, PointInfo ptInfo2, XcCamera camera)
        {
            return BuildAligned(new List<XcVector3> { pt1, pt2 }, new List<PointInfo> { ptInfo1, ptInfo2 }, camera);
        }
        /// <summary>
        /// Builds one chain whose dimension line follows the direction from pts[0] to pts[1],
        /// flattened onto the view plane in orthographic views. pts needs at least two entries and
        /// types at least as many as pts, since both are indexed by position; any further points
        /// join the same chain.
        /// </summary>
        public static XcChainDimension BuildAligned(List<XcVector3> pts, List<PointInfo> types, XcCamera camera)
        {
            XcVector3 viewDir = camera.GetViewDirection();
            XcVector3 viewUpDir = camera.GetViewUpDirection();

            eView viewType = CamUtils.GetViewType(camera);

            float tol = DimensionBuilder.GetDimensionTolerance();

            // extensionDir serves as the view axis and the rotation axis below; it is not the
            // chain's extension direction.
            XcVector3 extensionDir = new XcVector3(0, 0, -1);
            XcVector3 normalDir = pts[1] - pts[0];
            // In each axis-aligned view, the direction's component along the view axis is zeroed.
            // Example, XYTop with pts (0,0,0) and (3,4,5): normalDir becomes (3,4,0) and is
            // normalized below to (0.6,0.8,0).
            switch (viewType)
            {
                case eView.YZFront:
                    extensionDir = new XcVector3(1, 0, 0);
                    normalDir.X = 0;
                    break;
                case eView.YZBack:
                    extensionDir = new XcVector3(-1, 0, 0);
                    normalDir.X = 0;
                    break;
                case eView.XZLeft:
                    extensionDir = new XcVector3(0, 1, 0);
                    normalDir.Y = 0;
                    break;
                case eView.XZRight:
                    extensionDir = new XcVector3(0, -1, 0);
                    normalDir.Y = 0;
                    break;
                case eView.XYTop:
                    extensionDir = new XcVector3(0, 0, 1);
                    normalDir.Z = 0;
                    break;
                case eView.XYBottom:
                    extensionDir = new XcVector3(0, 0, -1);
                    normalDir.Z = 0;
                    break;
                // Any other view, such as isometric, keeps the full 3D direction, so the extension
                // has to be found as a perpendicular without a view axis to rotate about.
                default:
                    extensionDir = new XcVector3(0, 0, -1);
                    normalDir.Normalize();

                    // Crossing with UnitX gives a perpendicular unless the direction is parallel
                    // to X, when the result is zero; then UnitY is tried, then UnitZ. Example:
                    // direction (1,0,0) crossed with UnitX is zero, and crossed with UnitY gives
                    // (0,0,1).
                    XcVector3 extVec1 = XcVector3.Cross(normalDir, XcVector3.UnitX);
                    if (GeomUtils.IsVectorNaN(extVec1) || GeomUtils.VectorEquals(extVec1, XcVector3.Zero))
                    {
                        extVec1 = XcVector3.Cross(normalDir, XcVector3.UnitY);
                        if (GeomUtils.IsVectorNaN(extVec1) || GeomUtils.VectorEquals(extVec1, XcVector3.Zero))
                        {
                            extVec1 = XcVector3.Cross(normalDir, XcVector3.UnitZ);
                        }
                    }

                    XcVector3 extensionDirection = extVec1.Normalized();

                    XcChainDimension customDim = CreateDimension();
                    customDim.DrawColor = XcColor.Black;
                    customDim.HighlightColor = MainVM.Settings.UserSettings.SelectedItemColor;
                    customDim.DimensionDirection = normalDir;
                    customDim.ExtensionDirection = extensionDirection;
                    for (int i = 0; i < pts.Count; i++) { customDim.AddPoint(pts[i], types[i], tol); }

                    SetDimTextOrientation(customDim, camera);

                    return customDim;
            }

            // A quarter turn about the view axis keeps the flattened direction in the view plane
            // and makes it perpendicular to the dimension line; that rotated vector becomes the
            // extension direction.
            normalDir.Normalize();
            XcMatrix m = XcMatrix.CreateFromAxisAngle(extensionDir, (float)(Math.PI / 2.0));
            XcVector3 oppDir = XcVector3.TransformVector(normalDir, m);

            XcChainDimension dim = CreateDimension();
            dim.DrawColor = XcColor.Black;
            dim.HighlightColor = MainVM.Settings.UserSettings.SelectedItemColor;
            dim.DimensionDirection = normalDir;
            dim.ExtensionDirection = oppDir;
            for (int i = 0; i < pts.Count; i++) { dim.AddPoint(pts[i], types[i], tol); }

            SetDimTextOrientation(dim, camera);

            return dim;
        }
        /// <summary>
        /// Builds a two-point chain measured along the view's horizontal world axis: X for XZ
        /// views, Y for YZ views, and X for every other view type.
        /// </summary>
        public static XcChainDimension BuildHorizontal(XcVector3 pt1, XcVector3 pt2, PointInfo ptInfo1, PointInfo ptInfo2, XcCamera camera)
        {
            XcChainDimension dim;
            dim = CreateDimension();
            dim.DrawColor = XcColor.Black;
            XcVector3 viewDir = camera.GetViewDirection();
            XcVector3 viewUpDir = camera.GetViewUpDirection();

            eView viewType = CamUtils.GetViewType(camera);

            float tol = DimensionBuilder.GetDimensionTolerance();

            // The sign follows the order of the points on that axis, so the dimension direction
            // runs from pt1 toward pt2 and the extension direction flips with it. Equal
            // coordinates take the negative branch. Example, XZLeft with pt1.X 5 and pt2.X 2:
            // direction -X, extension +Z.
            if (viewType == eView.XZLeft || viewType == eView.XZRight)
            {
                if (pt1.X < pt2.X)
                {
                    dim.DimensionDirection = XcVector3.UnitX;
                    dim.ExtensionDirection = -XcVector3.UnitZ;
                }
                else
                {
                    dim.DimensionDirection = -XcVector3.UnitX;
                    dim.ExtensionDirection = XcVector3.UnitZ;
                }
            }
            else if (viewType == eView.YZBack || viewType == eView.YZFront)
            {
                if (pt1.Y < pt2.Y)
                {
                    dim.DimensionDirection = XcVector3.UnitY;
                    dim.ExtensionDirection = -XcVector3.UnitZ;
                }
                else
                {
                    dim.DimensionDirection = -XcVector3.UnitY;
                    dim.ExtensionDirection = XcVector3.UnitZ;
                }
            }
            else
            {
                if (pt1.X < pt2.X)
                {
                    dim.DimensionDirection = XcVector3.UnitX;
                    dim.ExtensionDirection = -XcVector3.UnitY;
                }
                else
                {
                    dim.DimensionDirection = -XcVector3.UnitX;
                    dim.ExtensionDirection = XcVector3.UnitY;
                }
            }

            dim.AddPoint(pt1, ptInfo1, tol);
            dim.AddPoint(pt2, ptInfo2, tol);

            SetDimTextOrientation(dim, camera);

            return dim;
        }
        /// <summary>
        /// Builds the vertical counterpart of BuildHorizontal: it measures along Z in XZ and YZ
        /// views and along Y in all others, with the same pt1-to-pt2 sign rule.
        /// </summary>
        public static XcChainDimension BuildVertical(XcVector3 pt1, XcVector3 pt2, PointInfo ptInfo1, PointInfo ptInfo2, XcCamera camera)
        {
            XcChainDimension dim;
            dim = CreateDimension();
            dim.DrawColor = XcColor.Black;
            XcVector3 viewDir = camera.GetViewDirection();
            XcVector3 viewUpDir = camera.GetViewUpDirection();
            eView viewType = CamUtils.GetViewType(camera);
            float tol = DimensionBuilder.GetDimensionTolerance();

            // When pt1 is lower on the measured axis, XZ views extend along +X, YZ views along -Y
            // and other views along -X; each reverses when pt1 is not lower.
            if (viewType == eView.XZLeft || viewType == eView.XZRight)
            {
                if (pt1.Z < pt2.Z)
                {
                    dim.DimensionDirection = XcVector3.UnitZ;
                    dim.ExtensionDirection = XcVector3.UnitX;
                }
                else
                {
                    dim.DimensionDirection = -XcVector3.UnitZ;
                    dim.ExtensionDirection = -XcVector3.UnitX;
                }
            }
            else if (viewType == eView.YZBack || viewType == eView.YZFront)
            {
                if (pt1.Z < pt2.Z)
                {
                    dim.DimensionDirection = XcVector3.UnitZ;
                    dim.ExtensionDirection = -XcVector3.UnitY;
                }
                else
                {
                    dim.DimensionDirection = -XcVector3.UnitZ;
                    dim.ExtensionDirection = XcVector3.UnitY;
                }
            }
            else
            {
                if (pt1.Y < pt2.Y)
                {
                    dim.DimensionDirection = XcVector3.UnitY;
                    dim.ExtensionDirection = -XcVector3.UnitX;
                }
                else
                {
                    dim.DimensionDirection = -XcVector3.UnitY;
                    dim.ExtensionDirection = XcVector3.UnitX;
                }
            }

            dim.AddPoint(pt1, ptInfo1, tol);
            dim.AddPoint(pt2, ptInfo2, tol);

            SetDimTextOrientation(dim, camera);

            return dim;
        }
        /// <summary>
        /// Two-point overload that tags both points as plain eDimensionEntityType.Point.
        /// </summary>
        public static XcChainDimension BuildAxis(XcVector3 pt1, XcVector3 pt2, XcVector3 axis, XcCamera camera)
        {
            return BuildAxis(new List<XcVector3> { pt1, pt2 }, new List<PointInfo> { new PointInfo { Type = eDimensionEntityType.Point }, new PointInfo { Type = eDimensionEntityType.Point } }, axis, camera);
        }
        /// <summary>
        /// Builds a chain measured along a caller-given axis rather than along the line between the
        /// points; the points only decide which way along the axis the chain runs. Needs at least
        /// two points and a types entry for each point.
        /// </summary>
        public static XcChainDimension BuildAxis(List<XcVector3> pts, List<PointInfo> types, XcVector3 axis, XcCamera camera)
        {
            XcVector3 viewDir = camera.GetViewDirection();
            XcVector3 viewUpDir = camera.GetViewUpDirection();

            eView viewType = CamUtils.GetViewType(camera);

            float tol = DimensionBuilder.GetDimensionTolerance();

            // Direction from the first point to the second, used only for the sign check on the
            // axis below.
            XcVector3 normal = pts[1] - pts[0];
            normal.Normalize();

            XcVector3 extensionDir = new XcVector3(0, 0, -1);
            XcVector3 normalDir = axis;
            // Axis-aligned views flatten both the axis and the point direction onto the view
            // plane, as BuildAligned does.
            switch (viewType)
            {
                case eView.YZFront:
                    extensionDir = new XcVector3(1, 0, 0);
                    normalDir.X = 0;
                    normal.X = 0;
                    break;
                case eView.YZBack:
                    extensionDir = new XcVector3(-1, 0, 0);
                    normalDir.X = 0;
                    normal.X = 0;
                    break;
                case eView.XZLeft:
                    extensionDir = new XcVector3(0, 1, 0);
                    normalDir.Y = 0;
                    normal.Y = 0;
                    break;
                case eView.XZRight:
                    extensionDir = new XcVector3(0, -1, 0);
                    normalDir.Y = 0;
                    normal.Y = 0;
                    break;
                case eView.XYTop:
                    extensionDir = new XcVector3(0, 0, 1);
                    normalDir.Z = 0;
                    normal.Z = 0;
                    break;
                case eView.XYBottom:
                    extensionDir = new XcVector3(0, 0, -1);
                    normalDir.Z = 0;
                    normal.Z = 0;
                    break;
                default:
                    extensionDir = new XcVector3(0, 0, -1);
                    normalDir.Normalize();
                    // Uses the same UnitX, then UnitY, then UnitZ fallback as BuildAligned to find
                    // a perpendicular extension, here testing for zero with exact equality.
                    XcVector3 extVec1 = XcVector3.Cross(normalDir, XcVector3.UnitX);
                    if (GeomUtils.IsVectorNaN(extVec1) || extVec1 == XcVector3.Zero)
                    {
                        extVec1 = XcVector3.Cross(normalDir, XcVector3.UnitY);
                        if (GeomUtils.IsVectorNaN(extVec1) || extVec1 == XcVector3.Zero)
                        {
                            extVec1 = XcVector3.Cross(normalDir, XcVector3.UnitZ);
                        }
                    }
                    XcVector3 extensionDirection = extVec1;

                    // Flips the axis when it makes more than 90° with the point direction, so the
                    // chain runs from the first point toward the second. Example: axis (0,1,0)
                    // with points going from (0,5,0) to (0,2,0) gives a direction of (0,-1,0) at
                    // 180°, so the axis becomes (0,-1,0).
                    if (XcVector3.CalculateAngle(normalDir, normal) > (Math.PI / 2)) { normalDir *= -1; }

                    XcChainDimension customDim = CreateDimension();
                    customDim.DrawColor = XcColor.Black;
                    customDim.HighlightColor = MainVM.Settings.UserSettings.SelectedItemColor;
                    customDim.DimensionDirection = normalDir;
                    customDim.ExtensionDirection = extensionDirection.Normalized();
                    for (int i = 0; i < pts.Count; i++) { customDim.AddPoint(pts[i], types[i], tol); }

                    return customDim;
            }

            // The sign check is repeated after the axis is flattened and normalized, and a quarter
            // turn about the view axis then gives the in-plane extension direction.
            normalDir.Normalize();
            if (XcVector3.CalculateAngle(normalDir, normal) > (Math.PI / 2)) { normalDir *= -1; }
            XcMatrix m = XcMatrix.CreateFromAxisAngle(extensionDir, (float)(Math.PI / 2.0));
            XcVector3 oppDir = XcVector3.TransformPosition(normalDir, m);

            XcChainDimension dim = CreateDimension();
            dim.DrawColor = XcColor.Black;
            dim.HighlightColor = MainVM.Settings.UserSettings.SelectedItemColor;
            dim.DimensionDirection = normalDir;
            dim.ExtensionDirection = oppDir;
            for (int i = 0; i < pts.Count; i++) { dim.AddPoint(pts[i], types[i], tol); }

            SetDimTextOrientation(dim, camera);

            return dim;
        }
        /// <summary>
        /// Builds three Normal-style chains, red along X, green along Y and blue along Z, each
        /// spanning the bounding box of the two points, so together they give the separate X, Y and
        /// Z offsets between the points.
        /// </summary>
        public static List<XcChainDimension> BuildXYZ(XcVector3 pt1, XcVector3 pt2, XcCamera camera)
        {
            XcChainDimension xDim = CreateDimension();
            xDim.DrawColor = XcColor.Red;
            xDim.DimensionDirection = new XcVector3(1, 0, 0);
            xDim.Style = eDimensionStyle.Normal;

            XcChainDimension yDim = CreateDimension();
            yDim.DrawColor = XcColor.Green;
            yDim.DimensionDirection = new XcVector3(0, 1, 0);
            yDim.Style = eDimensionStyle.Normal;

            XcChainDimension zDim = CreateDimension();
            zDim.DrawColor = XcColor.Blue;
            zDim.DimensionDirection = new XcVector3(0, 0, 1);
            zDim.Style = eDimensionStyle.Normal;

            eView viewType = CamUtils.GetViewType(camera);
            float tol = DimensionBuilder.GetDimensionTolerance();

            // Extension directions are set per view family; unlike Build, there is one chain per
            // axis and all three are returned whatever the view.
            if (viewType == eView.XZLeft || viewType == eView.XZRight)
            {
                xDim.ExtensionDirection = new XcVector3(0, 0, -1);
                yDim.ExtensionDirection = new XcVector3(-1, 0, 0);
                zDim.ExtensionDirection = new XcVector3(-1, 0, 0);

            }
            else if (viewType == eView.YZBack || viewType == eView.YZFront)
            {
                xDim.ExtensionDirection = new XcVector3(0, 0, -1);
                yDim.ExtensionDirection = new XcVector3(0, 0, -1);
                zDim.ExtensionDirection = new XcVector3(0, -1, 0);
            }
            else
            {
                xDim.ExtensionDirection = new XcVector3(0, -1, 0);
                yDim.ExtensionDirection = new XcVector3(-1, 0, 0);
                zDim.ExtensionDirection = new XcVector3(-1, 0, 0);
            }

            // Each chain gets the box's min corner and then its max corner, so the measured span
            // is the per-axis difference. Example: pt1 (1,5,2) and pt2 (4,3,2) give min (1,3,2)
            // and max (4,5,2), so X is 3, Y is 2 and Z is 0.
            XcExtents extents = new XcExtents();
            extents.AddPoint(pt1);
            extents.AddPoint(pt2);

            xDim.AddPoint(new XcVector3(extents.MinX, extents.MinY, extents.MinZ), tol);
            yDim.AddPoint(new XcVector3(extents.MinX, extents.MinY, extents.MinZ), tol);
            zDim.AddPoint(new XcVector3(extents.MinX, extents.MinY, extents.MinZ), tol);
            xDim.AddPoint(extents.GetMaxPoint(), tol);
            yDim.AddPoint(extents.GetMaxPoint(), tol);
            zDim.AddPoint(extents.GetMaxPoint(), tol);

            SetDimTextOrientation(xDim, camera);
            SetDimTextOrientation(yDim, camera);
            SetDimTextOrientation(zDim, camera);

            return new List<XcChainDimension> { xDim, yDim, zDim };
        }
        /// <summary>
        /// Measures from pt to the point GeomUtils.GetClosestToLine returns for the line's start
        /// and end points and pt.
        /// </summary>
        public static List<XcChainDimension> BuildXYZ(XcVector3 pt, XcLine line, XcCamera camera)
        {
            XcVector3 pt2 = GeomUtils.GetClosestToLine(line.StartPoint, line.EndPoint, pt);
            List<XcChainDimension> dims = BuildXYZ(pt, pt2, camera);
            foreach (XcChainDimension dim in dims)
            {
                // Retags the chain's entry at index 1 as a line-nearest point; chains holding
                // fewer than two entries are left as built.
                if (dim.PointInfos.Count > 1) { dim.ChangePointInfo(new PointInfo { Type = eDimensionEntityType.LineNearestPt }, 1); }
            }
            return dims;
        }
        /// <summary>
        /// Measures from line2Pt to the point on line1 that GetClosestToLine gives for it, then
        /// retags both ends of each chain as line-nearest points.
        /// </summary>
        public static List<XcChainDimension> BuildXYZ(XcLine line1, XcLine line2, XcVector3 line2Pt, XcCamera camera)
        {
            XcVector3 pt1 = GeomUtils.GetClosestToLine(line1.StartPoint, line1.EndPoint, line2Pt);
            List<XcChainDimension> dims = BuildXYZ(pt1, line2Pt, camera);
            foreach (XcChainDimension dim in dims)
            {
                if (dim.PointInfos.Count > 1)
                {
                    dim.ChangePointInfo(new PointInfo { Type = eDimensionEntityType.LineNearestPt }, 0);
                    dim.ChangePointInfo(new PointInfo { Type = eDimensionEntityType.LineNearestPt }, 1);
                }
            }
            return dims;
        }

        /// <summary>
        /// Handles a selection. A single entity is dimensioned from all concrete points of its own
        /// model, and several entities are dimensioned as items against the concrete entity found
        /// among them. Returns null when the single entity has no XcModel geometry or when no
        /// concrete entity is found.
        /// </summary>
        public static List<XcChainDimension> Build(List<XcEntity> ents, bool isOrdinate, XcCamera camera)
        {
            if (ents.Count == 1)
            {
                XcGeometry geom = ents[0].Geometry;
                if (geom != null && geom is XcModel)
                {
                    return Build(DimensionPoints.GetAllConcretePoints((XcModel)geom), isOrdinate, camera);
                }
                else
                {
                    return null;
                }
            }
            XcEntity concreteEnt = XcUtils.GetPAConcreteEntity(ents);
            if (concreteEnt != null)
            {
                // The concrete entity is removed from a copy, so BuildForItems receives only the
                // items.
                List<XcEntity> entsOnly = new List<XcEntity>(ents);
                entsOnly.Remove(concreteEnt);
                return BuildForItems(entsOnly, concreteEnt, isOrdinate, camera);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Collects dimension points from every item whose geometry is an XcModel, adds the form's
        /// corner points and builds the chains. Returns null when there are no items or the
        /// concrete entity has no geometry; a non-null geometry that is not an XcModel makes the
        /// cast throw.
        /// </summary>
        public static List<XcChainDimension> BuildForItems(List<XcEntity> ents, XcEntity concreteEnt, bool isOrdinate, XcCamera camera)
        {
            if (ents.Count < 1) { return null; }

            XcGeometry g = concreteEnt.Geometry;
            if (g == null) { return null; }
            XcModel concreteModel = (XcModel)g;

            XcExtents formExtents;
            // Reads the active document through MainWindowViewModel.Instance rather than the
            // MainVM field; as in BuildHighSide, the flag picks full model extents or
            // DimensionPoints' form extents.
            if (MainWindowViewModel.Instance.ActiveDoc != null && MainWindowViewModel.Instance.ActiveDoc.UseOverallExtentsForDimensioning) { formExtents = concreteModel.GetExtents(true); }
            else { formExtents = DimensionPoints.GetFormExtents(concreteEnt); }
            XcVector3 formCenter = formExtents.GetCenterPoint();

            List<XcVector3> ptList = new List<XcVector3>();
            XcExtents extents = new XcExtents();
            foreach (XcEntity ent in ents)
            {
                XcModel model = ent.Geometry as XcModel;
                if (model != null)
                {
                    extents.AddExtents(model.GetExtents(true));
                    List<XcVector3> tPts = DimensionPoints.Get(ent, true);
                    ptList.AddRange(tPts);
                }
            }

            // The center comes from the item points alone, before the form corners are appended,
            // so zPosition reflects the items' height range.
            XcVector3 center = GetPointsCenter(ptList);

            ptList.AddRange(formExtents.GetPoints());

            return Build(ptList, isOrdinate, center.Z, camera);
        }
        /// <summary>
        /// Ignores viewDir and viewUpDir and always builds non-ordinate chains.
        /// </summary>
        public static List<XcChainDimension> Build(List<XcVector3> pts, XcVector3 viewDir, XcVector3 viewUpDir, XcCamera camera)
        {
            return Build(pts, false, camera);
        }
        /// <summary>
        /// Uses the Z of the points' bounding-box center as zPosition.
        /// </summary>
        public static List<XcChainDimension> Build(List<XcVector3> pts, bool isOrdinate, XcCamera camera)
        {
            XcVector3 center = GetPointsCenter(pts);
            return Build(pts, isOrdinate, center.Z, camera);
        }
        /// <summary>
        /// Builds up to six chains, two per world axis, on opposite sides of the points' bounding
        /// box, then keeps the ones that suit the view. Returns null for fewer than two points;
        /// otherwise it returns a list, which may be empty.
        /// </summary>
        public static List<XcChainDimension> Build(List<XcVector3> pts, bool isOrdinate, float zPosition, XcCamera camera)
        {
            if (pts.Count < 2) { return null; }

            XcChainDimension dim_H_X1;
            XcChainDimension dim_H_X2;
            XcChainDimension dim_H_Y1;
            XcChainDimension dim_H_Y2;
            XcChainDimension dim_H_Z1;
            XcChainDimension dim_H_Z2;

            // Each axis gets a "1" and a "2" chain with the same direction and color, told apart
            // by their tags. Ordinate style is set only when isOrdinate is true; otherwise the
            // style from CreateDimension stands.
            dim_H_X1 = CreateDimension();
            dim_H_X1.Tag = "h_x1";
            dim_H_X1.DrawColor = XcColor.Red;
            dim_H_X1.DimensionDirection = new XcVector3(1, 0, 0);
            if (isOrdinate)
            {
                dim_H_X1.Style = eDimensionStyle.Ordinate;
            }

            dim_H_X2 = CreateDimension();
            dim_H_X2.Tag = "h_x2";
            dim_H_X2.DrawColor = XcColor.Red;
            dim_H_X2.DimensionDirection = new XcVector3(1, 0, 0);
            if (isOrdinate)
            {
                dim_H_X2.Style = eDimensionStyle.Ordinate;
            }

            dim_H_Y1 = CreateDimension();
            dim_H_Y1.Tag = "h_y1";
            dim_H_Y1.DrawColor = XcColor.Green;
            dim_H_Y1.DimensionDirection = new XcVector3(0, 1, 0);
            if (isOrdinate)
            {
                dim_H_Y1.Style = eDimensionStyle.Ordinate;
            }

            dim_H_Y2 = CreateDimension();
            dim_H_Y2.Tag = "h_y2";
            dim_H_Y2.DrawColor = XcColor.Green;
            dim_H_Y2.DimensionDirection = new XcVector3(0, 1, 0);
            if (isOrdinate)
            {
                dim_H_Y2.Style = eDimensionStyle.Ordinate;
            }

            dim_H_Z1 = CreateDimension();
            dim_H_Z1.Tag = "h_z1";
            dim_H_Z1.DrawColor = XcColor.Blue;
            dim_H_Z1.DimensionDirection = new XcVector3(0, 0, 1);
            if (isOrdinate)
            {
                dim_H_Z1.Style = eDimensionStyle.Ordinate;
            }

            dim_H_Z2 = CreateDimension();
            dim_H_Z2.Tag = "h_z2";
            dim_H_Z2.DrawColor = XcColor.Blue;
            dim_H_Z2.DimensionDirection = new XcVector3(0, 0, 1);
            if (isOrdinate)
            {
                dim_H_Z2.Style = eDimensionStyle.Ordinate;
            }

            eView viewType = CamUtils.GetViewType(camera);

            float tol = DimensionBuilder.GetDimensionTolerance();

            // Only the "1" chains get a view-specific extension direction here; the "2" chains
            // below take the opposite one, so each pair sits on both sides of the geometry.
            if (viewType == eView.XZLeft || viewType == eView.XZRight)
            {
                dim_H_X1.ExtensionDirection = new XcVector3(0, 0, -1);
                dim_H_Y1.ExtensionDirection = new XcVector3(-1, 0, 0);
                dim_H_Z1.ExtensionDirection = new XcVector3(-1, 0, 0);

            }
            else if (viewType == eView.YZBack || viewType == eView.YZFront)
            {
                dim_H_X1.ExtensionDirection = new XcVector3(0, 0, -1);
                dim_H_Y1.ExtensionDirection = new XcVector3(0, 0, -1);
                dim_H_Z1.ExtensionDirection = new XcVector3(0, -1, 0);
            }
            else
            {
                dim_H_X1.ExtensionDirection = new XcVector3(0, -1, 0);
                dim_H_Y1.ExtensionDirection = new XcVector3(-1, 0, 0);
                dim_H_Z1.ExtensionDirection = new XcVector3(-1, 0, 0);
            }

            dim_H_X2.ExtensionDirection = dim_H_X1.ExtensionDirection * -1;
            dim_H_Y2.ExtensionDirection = dim_H_Y1.ExtensionDirection * -1;
            dim_H_Z2.ExtensionDirection = dim_H_Z1.ExtensionDirection * -1;

            // The bounding box of all points drives the anchor points, the side split and the
            // closing max point.
            XcExtents extents = new XcExtents();

            foreach (var pt in pts)
            {
                extents.AddPoint(pt);
            }

            // Each chain first gets an anchor at the min coordinate of its own axis, with the
            // other coordinates chosen per view; in several cases Z is zPosition rather than a box
            // limit. Example, top view with box (0,0,0)-(10,4,3) and zPosition 1: h_x2 starts at
            // (0,4,1) and h_x1 at (0,0,1).
            switch (viewType)
            {
                case eView.YZBack:
                case eView.YZFront:
                    dim_H_X2.AddPoint(new XcVector3(extents.MinX, extents.MaxY, zPosition), tol);
                    dim_H_X1.AddPoint(new XcVector3(extents.MinX, extents.MinY, zPosition), tol);
                    dim_H_Y2.AddPoint(new XcVector3(extents.MaxX, extents.MinY, extents.MaxZ), tol);
                    dim_H_Y1.AddPoint(new XcVector3(extents.MinX, extents.MinY, extents.MinZ), tol);
                    dim_H_Z2.AddPoint(new XcVector3(extents.MaxX, extents.MaxY, extents.MinZ), tol);
                    dim_H_Z1.AddPoint(new XcVector3(extents.MinX, extents.MinY, extents.MinZ), tol);
                    break;
                case eView.XZLeft:
                case eView.XZRight:
                    dim_H_X2.AddPoint(new XcVector3(extents.MinX, extents.MaxY, extents.MaxZ), tol);
                    dim_H_X1.AddPoint(new XcVector3(extents.MinX, extents.MinY, extents.MinZ), tol);
                    dim_H_Y2.AddPoint(new XcVector3(extents.MaxX, extents.MinY, zPosition), tol);
                    dim_H_Y1.AddPoint(new XcVector3(extents.MinX, extents.MinY, zPosition), tol);
                    dim_H_Z2.AddPoint(new XcVector3(extents.MaxX, extents.MaxY, extents.MinZ), tol);
                    dim_H_Z1.AddPoint(new XcVector3(extents.MinX, extents.MinY, extents.MinZ), tol);
                    break;
                default:
                    dim_H_X2.AddPoint(new XcVector3(extents.MinX, extents.MaxY, zPosition), tol);
                    dim_H_X1.AddPoint(new XcVector3(extents.MinX, extents.MinY, zPosition), tol);
                    dim_H_Y2.AddPoint(new XcVector3(extents.MaxX, extents.MinY, zPosition), tol);
                    dim_H_Y1.AddPoint(new XcVector3(extents.MinX, extents.MinY, zPosition), tol);
                    dim_H_Z2.AddPoint(new XcVector3(extents.MaxX, extents.MaxY, extents.MinZ), tol);
                    dim_H_Z1.AddPoint(new XcVector3(extents.MinX, extents.MinY, extents.MinZ), tol);
                    break;
            }

            // Every point goes into exactly one chain of each axis pair, chosen by comparing one
            // of its coordinates with the box center; which coordinate is compared depends on the
            // view.
            XcVector3 center = extents.GetCenterPoint();

            foreach (XcVector3 pt in pts)
            {
                switch (viewType)
                {
                    // YZ views split X chains on X, Y chains on Z and Z chains on Y; because the
                    // tests are strict, a point exactly at the center goes to the "1" chain.
                    case eView.YZBack:
                    case eView.YZFront:
                        if (pt.X > center.X)
                        {
                            dim_H_X2.AddPoint(pt, tol);
                        }
                        else
                        {
                            dim_H_X1.AddPoint(pt, tol);
                        }
                        if (pt.Z > center.Z)
                        {
                            dim_H_Y2.AddPoint(pt, tol);
                        }
                        else
                        {
                            dim_H_Y1.AddPoint(pt, tol);
                        }
                        if (pt.Y > center.Y)
                        {
                            dim_H_Z2.AddPoint(pt, tol);
                        }
                        else
                        {
                            dim_H_Z1.AddPoint(pt, tol);
                        }
                        break;
                    // XZ views split X chains on Z, Y chains on Y and Z chains on X, again sending
                    // ties to "1".
                    case eView.XZLeft:
                    case eView.XZRight:
                        if (pt.Z > center.Z)
                        {
                            dim_H_X2.AddPoint(pt, tol);
                        }
                        else
                        {
                            dim_H_X1.AddPoint(pt, tol);
                        }
                        if (pt.Y > center.Y)
                        {
                            dim_H_Y2.AddPoint(pt, tol);
                        }
                        else
                        {
                            dim_H_Y1.AddPoint(pt, tol);
                        }
                        if (pt.X > center.X)
                        {
                            dim_H_Z2.AddPoint(pt, tol);
                        }
                        else
                        {
                            dim_H_Z1.AddPoint(pt, tol);
                        }
                        break;
                    // In all other views, a point within 0.01 of the center Y counts as upper and
                    // joins h_x2, and a point within 0.01 of the center X, or left of it, joins
                    // both h_y1 and h_z1. Example with box (0,0,0)-(10,4,0) and center (5,2,0):
                    // the point (6,0,0) goes to h_x1, h_y2 and h_z2.
                    default:
                        if (GeomUtils.FloatEquals(pt.Y, center.Y, 0.01F) || pt.Y > center.Y)
                        {
                            dim_H_X2.AddPoint(pt, tol);
                        }
                        else
                        {
                            dim_H_X1.AddPoint(pt, tol);
                        }
                        if (GeomUtils.FloatEquals(pt.X, center.X, 0.01F) || pt.X < center.X)
                        {
                            dim_H_Z1.AddPoint(pt, tol);
                            dim_H_Y1.AddPoint(pt, tol);
                        }
                        else
                        {
                            dim_H_Z2.AddPoint(pt, tol);
                            dim_H_Y2.AddPoint(pt, tol);
                        }
                        break;
                }
            }



            // Closing every chain at the box's max corner makes each one reach the far side along
            // its axis, whichever side its points were on.
            dim_H_X1.AddPoint(extents.GetMaxPoint(), tol);
            dim_H_X2.AddPoint(extents.GetMaxPoint(), tol);
            dim_H_Y1.AddPoint(extents.GetMaxPoint(), tol);
            dim_H_Y2.AddPoint(extents.GetMaxPoint(), tol);
            dim_H_Z1.AddPoint(extents.GetMaxPoint(), tol);
            dim_H_Z2.AddPoint(extents.GetMaxPoint(), tol);
            SetDimTextOrientation(dim_H_X1, camera);
            SetDimTextOrientation(dim_H_X2, camera);
            SetDimTextOrientation(dim_H_Y1, camera);
            SetDimTextOrientation(dim_H_Y2, camera);
            SetDimTextOrientation(dim_H_Z1, camera);
            SetDimTextOrientation(dim_H_Z2, camera);

            // XY views keep the X and Y chains, XZ views keep X and Z, YZ views keep Y and Z, and
            // Isometric keeps all six; any other view value yields an empty list. AddDim drops
            // chains with no dimensions.
            List<XcChainDimension> dims = new List<XcChainDimension>();
            switch (viewType)
            {
                case eView.XYTop:
                    AddDim(dim_H_X1, dims);
                    AddDim(dim_H_X2, dims);
                    AddDim(dim_H_Y1, dims);
                    AddDim(dim_H_Y2, dims);
                    break;
                case eView.XYBottom:
                    AddDim(dim_H_X1, dims);
                    AddDim(dim_H_X2, dims);
                    AddDim(dim_H_Y1, dims);
                    AddDim(dim_H_Y2, dims);
                    break;
                case eView.XZLeft:
                    AddDim(dim_H_X1, dims);
                    AddDim(dim_H_X2, dims);
                    AddDim(dim_H_Z1, dims);
                    AddDim(dim_H_Z2, dims);
                    break;
                case eView.XZRight:
                    AddDim(dim_H_X1, dims);
                    AddDim(dim_H_X2, dims);
                    AddDim(dim_H_Z1, dims);
                    AddDim(dim_H_Z2, dims);
                    break;
                case eView.YZBack:
                    AddDim(dim_H_Y1, dims);
                    AddDim(dim_H_Y2, dims);
                    AddDim(dim_H_Z1, dims);
                    AddDim(dim_H_Z2, dims);
                    break;
                case eView.YZFront:
                    AddDim(dim_H_Y1, dims);
                    AddDim(dim_H_Y2, dims);
                    AddDim(dim_H_Z1, dims);
                    AddDim(dim_H_Z2, dims);
                    break;
                case eView.Isometric:
                    AddDim(dim_H_X1, dims);
                    AddDim(dim_H_X2, dims);
                    AddDim(dim_H_Y1, dims);
                    AddDim(dim_H_Y2, dims);
                    AddDim(dim_H_Z1, dims);
                    AddDim(dim_H_Z2, dims);
                    break;
            }

            return dims;
        }
        /// <summary>
        /// Adds the chain only when its DimensionCount is above zero.
        /// </summary>
        public static void AddDim(XcChainDimension dim, List<XcChainDimension> dims)
        {
            if (dim.DimensionCount > 0)
            {
                dims.Add(dim);
            }
        }
        /// <summary>
        /// Creates an empty chain and, when MainVM is set, applies the graphics and extension
        /// settings from MainVM.Settings; without MainVM the chain keeps XcChainDimension's own
        /// defaults.
        /// </summary>
        public static XcChainDimension CreateDimension()
        {
            XcChainDimension dim = new XcChainDimension();
            if (MainVM != null)
            {
                GraphicsOptionsManager.SetGraphicsOptions(null, dim, MainVM.Settings, false);
                GraphicsOptionsManager.SetDimensionExtentionSettings(dim, MainVM.Settings);
            }

            return dim;
        }

        /// <summary>
        /// Treats a vector as vertical when its angle, read from X and Y only, lies strictly
        /// between 45° and 135° or between -135° and -45°. Example: (1,2) is at about 63° and
        /// counts as vertical, while (2,1) at about 27° does not; the zero vector gives angle 0 and
        /// counts as horizontal.
        /// </summary>
        public static bool IsVerticalVector(XcVector3 vec)
        {
            double angle = Math.Atan2((double)vec.Y, (double)vec.X);
            if ((angle > (Math.PI / 4) && angle < ((3 * Math.PI) / 4)) || (angle < -(Math.PI / 4) && angle > -((3 * Math.PI) / 4)))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Projects the world origin and the chain's text and down directions to the screen;
        /// subtracting the origin's projection shows how each direction appears on screen. The
        /// flags are toggled rather than assigned, so each call inverts them whenever its test
        /// holds.
        /// </summary>
        public static void SetDimTextOrientation(XcChainDimension dim, XcCamera camera)
        {
            XcVector3 zeroPt = camera.WorldToScreenPoint(XcVector3.Zero);

            XcVector3 widStepScreen = camera.WorldToScreenPoint(dim.GetTextDirection());
            XcVector3 heiStepScreen = camera.WorldToScreenPoint(dim.GetTextDirectionDown());

            widStepScreen = widStepScreen - zeroPt;
            heiStepScreen = heiStepScreen - zeroPt;

            // For text running mostly up or down the screen, the sign of the width step's Y and of
            // the down step's X decide the flips; otherwise the width step's X and the down step's
            // Y decide them.
            if (IsVerticalVector(widStepScreen))
            {
                if (widStepScreen.Y < 0)
                {
                    dim.IsTextFlippedHorizontally = !dim.IsTextFlippedHorizontally;
                }
                if (heiStepScreen.X > 0)
                {
                    dim.IsTextFlippedVertically = !dim.IsTextFlippedVertically;
                }
            }
            else
            {
                if (widStepScreen.X < 0)
                {
                    dim.IsTextFlippedHorizontally = !dim.IsTextFlippedHorizontally;
                }
                if (heiStepScreen.Y < 0)
                {
                    dim.IsTextFlippedVertically = !dim.IsTextFlippedVertically;
                }
            }
        }
        /// <summary>
        /// Applies the same screen-space test as SetDimTextOrientation to a standalone XcText3d,
        /// using the text's own flip methods.
        /// </summary>
        public static void SetTextOrientation(XcText3d text, XcCamera camera)
        {
            XcVector3 zeroPt = camera.WorldToScreenPoint(XcVector3.Zero);
            XcVector3 widStepScreen = camera.WorldToScreenPoint(text.DirectionRight);
            XcVector3 heiStepScreen = camera.WorldToScreenPoint(text.DirectionDown);

            widStepScreen = widStepScreen - zeroPt;
            heiStepScreen = heiStepScreen - zeroPt;

            if (IsVerticalVector(widStepScreen))
            {
                if (widStepScreen.Y < 0)
                {
                    text.FlipHorizontal();
                }
                if (heiStepScreen.X > 0)
                {
                    text.FlipVertical();
                }
            }
            else
            {
                if (widStepScreen.X < 0)
                {
                    text.FlipHorizontal();
                }
                if (heiStepScreen.Y < 0)
                {
                    text.FlipVertical();
                }
            }
        }
        /// <summary>
        /// Returns the center of the points' axis-aligned bounding box, not their average. Example:
        /// X values 0, 1 and 10 give a center X of 5, not about 3.67.
        /// </summary>
        private static XcVector3 GetPointsCenter(List<XcVector3> pts)
        {
            XcExtents extents = new XcExtents();
            foreach (XcVector3 pt in pts)
            {
                extents.AddPoint(pt);
            }
            return extents.GetCenterPoint();
        }

        /// <summary>
        /// Picks the rounding label that sets the tolerance: the active document's setting when
        /// there is one, otherwise the user's selected rounding, and "1/64" when MainVM is not set.
        /// </summary>
        public static string GetCurrentRounding()
        {
            if (MainVM == null) { return "1/64"; }
            XcDoc d = MainVM.ActiveDoc;
            return d != null ? d.MeasurementRounding : MainVM.Settings.UserSettings.SelectedMeasurementRounding;
        }

        public static float GetDimensionTolerance()
        {
            return GetDimensionTolerance(GetCurrentRounding());
        }
        /// <summary>
        /// Maps a rounding label to a fixed tolerance, and the first three labels halve the
        /// tolerance as the label halves. "1/64" and every unrecognized label, null included, fall
        /// to the same smallest value, so the result is never the initial -1.
        /// </summary>
        public static float GetDimensionTolerance(string value)
        {
            float tol = -1;
            if(value == "0.5"){
                tol =  0.0127F; }
            else if (value == "0.25"){
                tol =  0.00635F; }
            else if (value == "0.125"){
                tol =  0.003175F; }
            else if (value == "1/64"){
                tol =  0.0015875F; }
            else{
                tol = 0.0015875F; 
            } //(1 / 64) 
            return tol;
        }
        /// <summary>
        /// Moves dimension text so it doesn't overlap, in two passes: first text within each chain,
        /// then each chain against text from the other chains. Every chain is rebuilt first so its
        /// Geometry holds current text objects. dims is enumerated several times, so it must yield
        /// the same chains each time.
        /// </summary>
        public static void StackDimensions(IEnumerable<XcChainDimension> dims)
        {
            foreach(XcChainDimension dim in dims) { dim.Rebuild(); }
            foreach (XcChainDimension dim in dims)
            {
                // Within a chain, each text is checked against the texts already accepted in this
                // pass, with a 0.1 margin. On the first overlap the later text moves one text
                // height opposite its down direction and the whole pass restarts; the loop ends
                // once a full pass finds no overlap, and texts earlier in list order never move.
                List<XcText3d> texts = (from a in dim.Geometry where a is XcText3d select (XcText3d)a).ToList();
                bool isSafe = false;
                while (!isSafe)
                {
                    Dictionary<XcText3d, XcExtents> safeTexts = new Dictionary<XcText3d, XcExtents>();
                    isSafe = true;
                    bool foundIntersect = false;
                    foreach (var t in texts)
                    {
                        XcExtents ext = t.GetExtents(true);
                        foreach (var safeText in safeTexts)
                        {
                            if (safeText.Value.IntersectsWith(ext, 0.1F))
                            {
                                t.Position = t.Position + (-t.DirectionDown * t.GetTextHeight());
                                isSafe = false;
                                foundIntersect = true;
                                break;
                            }
                        }
                        if (foundIntersect) { break; }
                        safeTexts.Add(t, ext);
                    }
                }
            }

            // Across chains, a chain whose geometry hits another chain's text has its
            // ExtensionLength grown by 1.1 text heights and is rebuilt, and the scan restarts from
            // the first chain until a full scan finds nothing. Example: a text height of 0.2 adds
            // 0.22 per hit.
            bool b = false;
            do
            {
                b = false;
                foreach (XcChainDimension dim in dims)
                {
                    bool breakIt = false;
                    foreach (XcChainDimension dim2 in dims)
                    {
                        if (dim != dim2)
                        {
                            foreach (XcText3d t in dim2.Geometry.Where(a => a is XcText3d))
                            {
                                if (dim.IntersectsWithTexts(t))
                                {
                                    b = true;
                                    breakIt = true;
                                    dim.ExtensionLength += t.GetTextHeight() * 1.1F;
                                    dim.Rebuild();
                                }
                                if (breakIt) { break; }
                            }
                            if (breakIt) { break; }
                        }
                    }
                    if (breakIt) { break; }
                }
            } while (b);
        }

    }
}
