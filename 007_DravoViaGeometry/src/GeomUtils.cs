/*
 * Static geometry helpers for the Xc types: unit conversions, tolerance-based comparisons,
 * distance and closest-point queries for points, lines, triangles and planes, Euler conversion,
 * ray tests, polygon containment and grouping of lines, faces and points. Many predicates funnel
 * through FloatEquals with FLOAT_EQUALITY_TOLERANCE. Changing that constant therefore shifts the
 * results of vector, matrix, triangle and grouping tests at once. Higher-level routines are built
 * from lower ones: TriangleIntersection chains dist_to_plane_normalized_v3, isect_line_plane_v3,
 * AddUniquePoint, IsPointOnLine and GetLineSegmentsOverlap. The sharp-edge and surface routines
 * use the Flag fields on WeTriangle and WeEdge objects as shared visited markers, which
 * ResetMeshFlags clears before a traversal. Several methods change their list arguments in place,
 * notably GetCoplanarFaces, SimplifyPolyline, ListVectorToLine and CombineLine.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace DravoVia.Geometry
{
    public static class GeomUtils
    {
        #region Variables

        /// <summary>
        /// Default absolute tolerance behind FloatEquals, VectorEquals, XcMatrixValuesEqual and the
        /// plane-side classification in TriangleIntersection. Those comparisons are strict, so a
        /// difference of exactly 0.0001 counts as unequal.
        /// </summary>
        public const float FLOAT_EQUALITY_TOLERANCE = 0.0001f;
        /// <summary>
        /// Default half-width of the open band used by the two-argument DoubleEquals.
        /// </summary>
        public const double DOUBLE_EQUALITY_TOLERANCE = 0.0001f;

        /// <summary>
        /// Tag strings offered to callers for labelling elevation arrows and annotation leader
        /// lines; no method in this class reads them.
        /// </summary>
        public const string ElevationArrowTag = "ElevationArrow";
        public const string AnnotationLeaderLineTag = "AnnotationLeaderLine";

        #endregion

        #region Unit conversions

        /// <summary>
        /// Single-precision conversion, e.g. pi/2 gives 90. AreParallel uses it to compare a radian
        /// angle against a tolerance given in degrees.
        /// </summary>
        public static float RadToDeg(float rad)
        {
            return rad * (180f / (float)Math.PI);
        }

        public static float DegToRad(float deg)
        {
            return deg * ((float)Math.PI / 180f);
        }

        /// <summary>
        /// Extension on float that divides by 0.0254 metres per inch, so 1 m becomes about 39.37
        /// in.
        /// </summary>
        public static float MetersToInches(this float meters)
        {
            return meters / 0.0254f;
        }

        /// <summary>
        /// Applies the same division by 0.0254 to each component and builds a new vector from the
        /// results.
        /// </summary>
        public static XcVector3 MetersToInches(this XcVector3 meters)
        {
            return new XcVector3(meters.X / 0.0254f, meters.Y / 0.0254f, meters.Z / 0.0254f);
        }

        public static float InchesToMeters(float inches)
        {
            return inches * 0.0254f;
        }

        public static XcVector3 InchesToMeters(XcVector3 inches)
        {
            return new XcVector3(inches.X * 0.0254f, inches.Y * 0.0254f, inches.Z * 0.0254f);
        }

        /// <summary>
        /// Multiplies by 3.28084 feet per metre, so 2 m gives about 6.56 ft. The double overload
        /// below keeps double precision for callers that need it.
        /// </summary>
        public static float MetersToFeet(this float meters)
        {
            return meters * 3.28084f;
        }

        public static double MetersToFeet(this double meters)
        {
            return meters * 3.28084d;
        }

        /// <summary>
        /// Inverse of MetersToFeet, dividing by the same factor, so a round trip returns the input
        /// up to float rounding.
        /// </summary>
        public static float FeetToMeters(float feet)
        {
            return feet / 3.28084f;
        }

        public static double FeetToMeters(double feet)
        {
            return feet / 3.28084d;
        }

        public static float FeetToInches(float feet)
        {
            return feet * 12f;
        }

        public static float InchesToFeet(float inches)
        {
            return inches / 12f;
        }

        /// <summary>
        /// Multiplies by 0.0022046226, which is pounds per kilogram divided by the 1000 pounds in a
        /// kip. For example, 1000 kg gives about 2.2 kips.
        /// </summary>
        public static float KilogramsToKips(float kilos)
        {
            return kilos * 0.0022046226f;
        }

        /// <summary>
        /// One cubic metre is taken as 1.308 cubic yards, so 10 m³ gives 13.08 yd³.
        /// </summary>
        public static float CubicMetersToCubicYards(float cubicMeters)
        {
            return cubicMeters * 1.308f;
        }

        #endregion

        #region Transformations

        /// <summary>
        /// Cubic ease-in-out where t is elapsed time, b the start value, c the total change and d
        /// the duration (d must be non-zero). t is first rescaled to 0..2: the first half grows as
        /// c/2·t³ and the second half mirrors it. Example: t=0.5, b=0, c=10, d=1 makes t=1, so the
        /// second branch runs with t=-1 and returns 5·(-1+2)=5, the midpoint.
        /// </summary>
        public static float EaseInOutCubic(float t, float b, float c, float d)
        {
            if ((t /= d / 2) < 1) return c / 2 * t * t * t + b;
            return c / 2 * ((t -= 2) * t * t + 2) + b;
        }
        
        /// <summary>
        /// Linear remap that applies the fraction of InputValue across [InputLow, InputHigh] to
        /// [OutputLow, OutputHigh]. Example: 5 in 0..10 mapped to 100..200 gives 0.5·100+100 = 150.
        /// Inputs outside the range extrapolate rather than clamp. Equal input bounds divide by
        /// zero and give an infinite or NaN float.
        /// </summary>
        public static float FloatConvertToRange(float InputValue, float InputLow, float InputHigh, float OutputLow, float OutputHigh)
        {
            float ret;
            
            ret = (InputValue - InputLow) / (InputHigh - InputLow) * (OutputHigh - OutputLow) + OutputLow;

            return ret;
        }

        /// <summary>
        /// Multiplies a 4-element row vector by the matrix (vec·mat), so result element j is the
        /// dot product of vec with column j of mat. vec must hold at least four elements, otherwise
        /// indexing throws IndexOutOfRangeException.
        /// </summary>
        public static float[] TransformVector4(float[] vec, XcMatrix mat)
        {
            return new float[]
            {
                vec[0] * mat.M11 + vec[1] * mat.M21 + vec[2] * mat.M31 + vec[3] * mat.M41,
                vec[0] * mat.M12 + vec[1] * mat.M22 + vec[2] * mat.M32 + vec[3] * mat.M42,
                vec[0] * mat.M13 + vec[1] * mat.M23 + vec[2] * mat.M33 + vec[3] * mat.M43,
                vec[0] * mat.M14 + vec[1] * mat.M24 + vec[2] * mat.M34 + vec[3] * mat.M44
            };
        }

        #endregion
        #region Equality Checks
        /// <summary>
        /// True when the vectors match component-wise or one is the component-wise negation of the
        /// other, both at FLOAT_EQUALITY_TOLERANCE. Lengths must match too: (2,0,0) and (1,0,0)
        /// fail, so direction tests need normalized inputs.
        /// </summary>
        public static bool VectorEqualsOrOpposite(this XcVector3 vec1, XcVector3 vec2)
        {
            return VectorEquals(vec1, vec2) || VectorIsOpposite(vec1, vec2);
        }

        /// <summary>
        /// Same component-wise test as the overload above, with a caller-supplied tolerance.
        /// </summary>
        public static bool VectorEqualsOrOpposite(this XcVector3 vec1, XcVector3 vec2, float tolerance)
        {
            return VectorEquals(vec1, vec2, tolerance) || VectorIsOpposite(vec1, vec2, tolerance);
        }

        /// <summary>
        /// True when the angle between the two directions is within angleErr (radians) of 0 or of pi
        /// </summary>
        public static bool VectorEqualsOrOpposite(this XcVector3 vec1, XcVector3 vec2, double angleErr)
        {
            // Compares the angle from CalculateAngle with 0 and pi, so vector length does not
            // matter. Example: with angleErr 0.01, an angle of 3.135 passes because pi − 3.135 ≈
            // 0.0066. Overload resolution picks the float-tolerance overload for a float argument,
            // so a double must be passed to reach this angle test.
            float angle = XcVector3.CalculateAngle(vec1, vec2);
            return angle <= angleErr || Math.PI - angle <= angleErr;
        }

        /// <summary>
        /// Compares the vector part and W separately with one tolerance. A quaternion and its
        /// negation represent the same rotation but are reported unequal here.
        /// </summary>
        public static bool QuaternionEquals(XcQuaternion quat1, XcQuaternion quat2, float tolerance)
        {
            return VectorEquals(quat1.Xyz, quat2.Xyz, tolerance) && FloatEquals(quat1.W, quat2.W, tolerance);
        }

        public static bool QuaternionEquals(XcQuaternion quat1, XcQuaternion quat2)
        {
            return VectorEquals(quat1.Xyz, quat2.Xyz) && FloatEquals(quat1.W, quat2.W);
        }

        /// <summary>
        /// Each axis must be within FLOAT_EQUALITY_TOLERANCE; this is a per-axis box test, not a
        /// Euclidean distance. (0,0,0) and (0.00009,0.00009,0.00009) are equal though about
        /// 0.000156 apart.
        /// </summary>
        public static bool VectorEquals(XcVector3 vec1, XcVector3 vec2)
        {
            return FloatEquals(vec1.X, vec2.X) && FloatEquals(vec1.Y, vec2.Y) && FloatEquals(vec1.Z, vec2.Z);
        }

        public static bool VectorEquals(XcVector3 vec1, XcVector3 vec2, float tolerance)
        {
            return FloatEquals(vec1.X, vec2.X, tolerance) && FloatEquals(vec1.Y, vec2.Y, tolerance) && FloatEquals(vec1.Z, vec2.Z, tolerance);
        }

        /// <summary>
        /// Double-precision components are narrowed to float before comparing, so differences below
        /// float resolution at large coordinates disappear.
        /// </summary>
        public static bool VectorEquals(XcVector3D vec1, XcVector3D vec2, float tolerance)
        {
            return FloatEquals((float)vec1.X, (float)vec2.X, tolerance) && FloatEquals((float)vec1.Y, (float)vec2.Y, tolerance) && FloatEquals((float)vec1.Z, (float)vec2.Z, tolerance);
        }

        /// <summary>
        /// Checks vec1 ≈ −vec2 on each axis. As with VectorEquals, magnitudes must match, so
        /// (1,0,0) and (-2,0,0) are not opposite.
        /// </summary>
        public static bool VectorIsOpposite(this XcVector3 vec1, XcVector3 vec2)
        {
            return FloatEquals(vec1.X, -vec2.X) && FloatEquals(vec1.Y, -vec2.Y) && FloatEquals(vec1.Z, -vec2.Z);
        }

        public static bool VectorIsOpposite(this XcVector3 vec1, XcVector3 vec2, float tolerance)
        {
            return FloatEquals(vec1.X, -vec2.X, tolerance) && FloatEquals(vec1.Y, -vec2.Y, tolerance) && FloatEquals(vec1.Z, -vec2.Z, tolerance);
        }

        public static bool VectorIsPerpendicular(XcVector3 vec1, XcVector3 vec2)
        {
            // True when the angle from CalculateAngle lies within the default tolerance of any of
            // pi/2, −pi/2, 3pi/2 or −3pi/2. The overload below does the same with a
            // caller-supplied tolerance.
            float radian = XcVector3.CalculateAngle(vec1, vec2);
            if (FloatEquals(radian, (float)(Math.PI / 2)) || FloatEquals(radian, -(float)(Math.PI / 2)) || FloatEquals(radian, (float)(Math.PI * 1.5)) || FloatEquals(radian, -(float)(Math.PI * 1.5)))
            {
                return true;
            }
            return false;
        }

        public static bool VectorIsPerpendicular(XcVector3 vec1, XcVector3 vec2, float tolerance)
        {
            float radian = XcVector3.CalculateAngle(vec1, vec2);
            if (FloatEquals(radian, (float)(Math.PI / 2), tolerance) || FloatEquals(radian, -(float)(Math.PI / 2), tolerance) || FloatEquals(radian, (float)(Math.PI * 1.5), tolerance) || FloatEquals(radian, -(float)(Math.PI * 1.5), tolerance))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns a clone grown by distance on every side. Each AddPoint call passes a point that
        /// lies distance beyond the current min or max on exactly one axis, with the other two
        /// coordinates at existing bounds, so each pair widens one axis. Example: X 0..1 with the
        /// default 0.01 becomes −0.01..1.01. The points go to the clone, so the argument itself is
        /// not changed here.
        /// </summary>
        public static XcExtents ThickenExtents(XcExtents extents, float distance = 0.01f)
        {
            XcExtents thickened = extents.Clone();
            thickened.AddPoint(extents.MinX - distance, extents.MinY, extents.MinZ);
            thickened.AddPoint(extents.MaxX + distance, extents.MaxY, extents.MaxZ);
            thickened.AddPoint(extents.MinX, extents.MinY - distance, extents.MinZ);
            thickened.AddPoint(extents.MaxX, extents.MaxY + distance, extents.MaxZ);
            thickened.AddPoint(extents.MinX, extents.MinY, extents.MinZ - distance);
            thickened.AddPoint(extents.MaxX, extents.MaxY, extents.MaxZ + distance);
            return thickened;
        }
        
        /// <summary>
        /// Iterates dataView.Table.Rows, so it copies the underlying table rather than the view's
        /// filtered or sorted rows.
        /// </summary>
        public static XcTable GetTableFromView(System.Data.DataView dataView)
        {
            XcTable table = new XcTable(dataView.Table.TableName);
            
            string[] arr = new string[dataView.Table.Columns.Count];
            for(int i = 0; i < dataView.Table.Columns.Count; ++i)
            {
                arr[i] = dataView.Table.Columns[i].ColumnName;    
            }

            // Each DataRow becomes an XcRow holding one Text-typed XcCell per item. The column
            // names come from arr by position, and every value is converted with ToString.
            foreach(System.Data.DataRow row in dataView.Table.Rows)
            {
                var parRow = new XcRow();
                
                for (int i = 0; i < row.ItemArray.Length; ++i)
                {
                    var cell = new XcCell(arr[i], eTableColumnType.Text.ToString(), row.ItemArray[i].ToString());
                    parRow.Cells.Add(cell);
                }
                table.Rows.Add(parRow);
            }
            
            return table;
        }
        
        /// <summary>
        /// Columns are created as their names first appear while walking rows, so a column first
        /// seen in a later row is appended then. Values are added by position from cells.ToArray(),
        /// so each row's cells must follow the order of the columns already created. A row with
        /// fewer cells leaves its trailing columns unset.
        /// </summary>
        public static System.Data.DataTable GetCreateDataTable(XcTable table)
        {
            System.Data.DataTable newDataTable = new System.Data.DataTable(table.TableName);
            
            foreach(XcRow row in table.Rows)
            {
                List<object> cells = new List<object>();
                foreach(XcCell cell in row.Cells)
                {
                    // Columns.Contains is checked first so a name repeated across rows creates
                    // only one column.
                    if(!newDataTable.Columns.Contains(cell.ColumnName))
                    {
                        newDataTable.Columns.Add(cell.ColumnName);
                    }
                    cells.Add(cell.CellValue);
                }
                newDataTable.Rows.Add(cells.ToArray());
            }
            
            return newDataTable;
        }
        
        /// <summary>
        /// Grows the clone only along the world axis that directionToThicken matches or opposes.
        /// The match is component-wise at the default tolerance, so the direction must be a unit
        /// axis vector; (0,0,-1) selects Z, while (0,0,2) or any diagonal selects nothing. When no
        /// axis matches, an unmodified clone is returned.
        /// </summary>
        public static XcExtents ThickenExtentsForDirection(XcExtents extents, float distance = 0.01f, XcVector3 directionToThicken = default)
        {
            XcExtents ex = extents.Clone();
            if (VectorEqualsOrOpposite(directionToThicken, XcVector3.UnitX))
            {
                ex.AddPoint(extents.MinX - distance, extents.MinY, extents.MinZ);
                ex.AddPoint(extents.MaxX + distance, extents.MaxY, extents.MaxZ);
            }
            else if (VectorEqualsOrOpposite(directionToThicken, XcVector3.UnitY))
            {
                ex.AddPoint(extents.MinX, extents.MinY - distance, extents.MinZ);
                ex.AddPoint(extents.MaxX, extents.MaxY + distance, extents.MaxZ);
            }
            else if (VectorEqualsOrOpposite(directionToThicken, XcVector3.UnitZ))
            {
                ex.AddPoint(extents.MinX, extents.MinY, extents.MinZ - distance);
                ex.AddPoint(extents.MaxX, extents.MaxY, extents.MaxZ + distance);
            }
            return ex;
        }
        #endregion

        #region Float
        public static bool FloatEquals(this float x, float y)
        {
            return FloatEquals(x, y, FLOAT_EQUALITY_TOLERANCE);
        }

        /// <summary>
        /// Strict absolute test |x−y| &lt; tolerance. A tolerance of 0 never returns true, not even
        /// for identical values, and any NaN operand yields false.
        /// </summary>
        public static bool FloatEquals(this float x, float y, float tolerance)
        {
            return Math.Abs(x - y) < tolerance;
        }

        public static bool XcMatrixValuesEqual(XcMatrix matX, XcMatrix matY)
        {
            return XcMatrixValuesEqual(matX, matY, FLOAT_EQUALITY_TOLERANCE);
        }

        /// <summary>
        /// Compares all sixteen elements in row-major order and returns false at the first one
        /// outside tolerance.
        /// </summary>
        public static bool XcMatrixValuesEqual(XcMatrix matX, XcMatrix matY, float tolerance)
        {
            if (!FloatEquals(matX.M11, matY.M11, tolerance))
                return false;
            if (!FloatEquals(matX.M12, matY.M12, tolerance))
                return false;
            if (!FloatEquals(matX.M13, matY.M13, tolerance))
                return false;
            if (!FloatEquals(matX.M14, matY.M14, tolerance))
                return false;
            if (!FloatEquals(matX.M21, matY.M21, tolerance))
                return false;
            if (!FloatEquals(matX.M22, matY.M22, tolerance))
                return false;
            if (!FloatEquals(matX.M23, matY.M23, tolerance))
                return false;
            if (!FloatEquals(matX.M24, matY.M24, tolerance))
                return false;
            if (!FloatEquals(matX.M31, matY.M31, tolerance))
                return false;
            if (!FloatEquals(matX.M32, matY.M32, tolerance))
                return false;
            if (!FloatEquals(matX.M33, matY.M33, tolerance))
                return false;
            if (!FloatEquals(matX.M34, matY.M34, tolerance))
                return false;
            if (!FloatEquals(matX.M41, matY.M41, tolerance))
                return false;
            if (!FloatEquals(matX.M42, matY.M42, tolerance))
                return false;
            if (!FloatEquals(matX.M43, matY.M43, tolerance))
                return false;
            if (!FloatEquals(matX.M44, matY.M44, tolerance))
                return false;
            return true;
        }

        public static bool DoubleEquals(double x, double y)
        {
            return DoubleEquals(x, y, DOUBLE_EQUALITY_TOLERANCE);
        }

        /// <summary>
        /// Open band test: x must lie strictly inside (y − tolerance, y + tolerance), the
        /// double-precision counterpart of FloatEquals.
        /// </summary>
        public static bool DoubleEquals(double x, double y, double tolerance)
        {
            return (x < y + tolerance) && (x > y - tolerance);
        }

        /// <summary>
        /// Applies Min against max first, then Max against min. If min &gt; max the result is
        /// therefore always min; for example Clamp(5, 10, 0) returns 10.
        /// </summary>
        public static float Clamp(float n, float min, float max)
        {
            return Math.Max(Math.Min(max, n), min);
        }

        public static double Clamp(double n, double min, double max)
        {
            return Math.Max(Math.Min(max, n), min);
        }

        /// <summary>
        /// Flags NaN only; infinite components are not reported. isect_line_plane_v3 returns an
        /// all-NaN vector for a parallel line, and the tolerance overload of AddUniquePoint relies
        /// on this check to drop such results.
        /// </summary>
        public static bool IsVectorNaN(this XcVector3 vec)
        {
            if (float.IsNaN(vec.X) || float.IsNaN(vec.Y) || float.IsNaN(vec.Z))
            {
                return true;
            }
            return false;
        }

        #endregion
        #region Points/Lines/Tris

        public static float Distance(XcVector3 pt1, XcVector3 pt2)
        {
            return (pt1 - pt2).Length;
        }
        
        // Project a point onto a line
        // 
        // lineStart - starting point for line to consider
        // lineEnd - end point for line to consider
        // pt - point to project onto line
        //
        public static XcVector3 GetClosestToLine(XcVector3 lineStart, XcVector3 lineEnd, XcVector3 pt)
        {
            // Removes from w its projection onto v. What remains is the perpendicular offset from
            // the infinite line, and subtracting it from pt gives the foot of the perpendicular.
            // Example: line (0,0,0)-(2,0,0), pt (1,3,0): w=(1,3,0), projection (1,0,0),
            // perpendicular (0,3,0), result (1,0,0). A zero-length line makes the dot and
            // LengthSquared both 0, so the result has NaN components.
            XcVector3 v = lineEnd - lineStart;
            XcVector3 w = pt - lineStart;
            XcVector3 perpendicular = w - XcVector3.Multiply(v, XcVector3.Dot(w, v) / v.LengthSquared);
            return (pt - perpendicular);
        }

        /// <summary>
        /// Starts from points[0] and keeps any strictly closer point that is neither exactly equal
        /// to sourcePoint nor at distance 0. If points[0] coincides with sourcePoint, the starting
        /// distance is 0 and nothing beats it, so sourcePoint's twin is returned. A null or empty
        /// list returns sourcePoint itself.
        /// </summary>
        public static XcVector3 GetNearestPoint(XcVector3 sourcePoint, List<XcVector3> points)
        {
            if (points == null || points.Count <= 0)
                return sourcePoint;
            
            float minDist = Distance(sourcePoint, points[0]);
            XcVector3 pt = points[0];
            foreach (XcVector3 point in points)
            {
                // Exact equality skip, so a point that differs only by tiny rounding is still a
                // candidate when its distance is non-zero.
                if (sourcePoint == point)
                    continue;
            
                float dist = Distance(sourcePoint, point);
                if (dist != 0 && dist < minDist)
                {
                    minDist = dist;
                    pt = point;
                }
            }
            return pt;
        }

        /// <summary>
        /// Reorients a copy so its dominant XY component of Direction is positive. When |X| &gt;
        /// |Y| the X sign decides, otherwise Y decides, and ties go to Y. Example: a direction of
        /// (-3,1,0) is dominated by negative X, so the endpoints are swapped. Z plays no part.
        /// </summary>
        public static XcLine GetAbsLine(XcLine line)
        {
            XcLine newLine = new XcLine { StartPoint = line.StartPoint, EndPoint = line.EndPoint };

            XcVector3 dir = line.Direction;

            if ((Math.Abs(dir.X) > Math.Abs(dir.Y) && dir.X < 0) || (Math.Abs(dir.X) <= Math.Abs(dir.Y) && dir.Y < 0))
            {
                newLine.StartPoint = line.EndPoint;
                newLine.EndPoint = line.StartPoint;
            }
            return newLine;
        }
        // Gets lists of nearest parallel points,
        // A cluster of points that all have an equal distance to original line within give tolerance, returns a cluster.
        // However, if a line have a distance lesser than given tolerance, it returns that line only.
        // 
        //returns a list of nearest parallel lines
       
        public static List<XcLine> GetNearestParalellLines(XcLine line, List<XcLine> lines)
        {
           
            // Distances are measured from the query line's midpoint to each candidate's infinite
            // line. Parallel candidates other than the line itself that lie closer than 0.00762 go
            // to lesserLines. Farther ones lower minDist, which starts at 9999, so only lines
            // nearer than that can set it. A null or empty input returns null rather than an empty
            // list.
            if (lines == null || lines.Count <= 0)
                return null;
            float minDist = 9999f;
            List<XcLine> returnLines = new List<XcLine>();
            List<XcLine> lesserLines = new List<XcLine>(); //list of lines which have lesser distance than XcLines.PointTolerance


            foreach (XcLine l in lines)
            {
                float dist = GetDistanceToLine(l.StartPoint, l.EndPoint, line.GetMidPoint(false));
                
                if ((line != l) && line.IsParallel(l))
                
                {
                    if (dist < 0.00762f) //lesser distance point
                    {
                        lesserLines.Add(l);
                    }
                    else if (dist < minDist)
                    {
                        minDist = dist;
                    }
                }
            }
            // The second pass tests distance only, so every line in the input whose distance
            // matches minDist within FLOAT_EQUALITY_TOLERANCE is collected.
            foreach (XcLine l in lines)
            {
                if (FloatEquals(GetDistanceToLine(l.StartPoint, l.EndPoint, line.GetMidPoint(false)), minDist))
                {
                    returnLines.Add(l);
                }
            }
            
            // The close lines are appended only when at least one line matched minDist. If none
            // matched, the result is empty even when lesserLines has entries.
            if(returnLines.Count>0){
                returnLines.AddRange(lesserLines);
            }
            return returnLines;
        }

        
        public static bool LineSegmentsOverlap(XcLine line1, XcLine line2)
        {
            // Works in one dimension. Each endpoint is reduced to its signed position along the
            // other line's normalized direction, measured from that line's start, using
            // dist_to_plane_normalized_v3. Points off the line are simply projected, because
            // colinearity is not checked. line1's span is tested first, then the same tests run
            // with the roles of the lines swapped.
            float tolerance = 0.0254f; // one inch
            XcVector3 pt1 = line1.StartPoint;
            XcVector3 pt2 = line1.EndPoint;
            XcVector3 dir1 = line1.Direction.Normalized();

            XcVector3 pt3 = line2.StartPoint;
            XcVector3 pt4 = line2.EndPoint;
            XcVector3 dir2 = line2.Direction.Normalized();

            // With a unit direction, dist_to_plane_normalized_v3 gives a point's signed position
            // along line1 from pt1. minDist1 and maxDist1 hold max(0, ·) and min(0, ·) of pt2's
            // position.
            float minDist1 = Math.Max(0f, (float)dist_to_plane_normalized_v3(pt2, pt1, dir1));
            float maxDist1 = Math.Min(0f, (float)dist_to_plane_normalized_v3(pt2, pt1, dir1));
            float pt3Dist = dist_to_plane_normalized_v3(pt3, pt1, dir1);
            float pt4Dist = dist_to_plane_normalized_v3(pt4, pt1, dir1);

            // if all points lie between the outermost points of the first line, they overlap
            // but if any ponits are coincident, then the lines cannot overlap                  
            if (FloatEquals(minDist1, pt3Dist) && FloatEquals(maxDist1, pt4Dist)) return true;
            if (FloatEquals(minDist1, pt4Dist) && FloatEquals(maxDist1, pt3Dist)) return true;
            // Reaching this check with only one endpoint on a bound means the segments share just
            // that endpoint, and that is reported as no overlap. Segments that touch end to end
            // are therefore not treated as overlapping.
            if (FloatEquals(minDist1, pt3Dist) || FloatEquals(maxDist1, pt4Dist) ||
                FloatEquals(minDist1, pt4Dist) || FloatEquals(maxDist1, pt3Dist)) return false;

            // now do the tolerance check
            minDist1 += tolerance;
            maxDist1 -= tolerance;
            if (pt3Dist > minDist1 && pt3Dist < maxDist1)
                return true;
            if (pt4Dist > minDist1 && pt4Dist < maxDist1)
                return true;

            // if any of the first four points lie within the inner range of the second line, the lines definitely overlap
            float minDist2 = Math.Max(0f, (float)dist_to_plane_normalized_v3(pt4, pt3, dir2));
            float maxDist2 = Math.Min(0f, (float)dist_to_plane_normalized_v3(pt4, pt3, dir2));
            float pt1Dist = dist_to_plane_normalized_v3(pt1, pt3, dir2);
            float pt2Dist = dist_to_plane_normalized_v3(pt2, pt3, dir2);

            // if all points lie between the outermost points of the second line, they overlap
            // but if any remaining points are coincident, then the lines cannot overlap                  
            if (FloatEquals(minDist2, pt1Dist) && FloatEquals(maxDist2, pt2Dist)) return true;
            if (FloatEquals(minDist2, pt2Dist) && FloatEquals(maxDist2, pt1Dist)) return true;
            if (FloatEquals(minDist2, pt1Dist) || FloatEquals(maxDist2, pt2Dist) ||
                FloatEquals(minDist2, pt2Dist) || FloatEquals(maxDist2, pt1Dist)) return false;

            // now do the tolerance check
            minDist2 += tolerance;
            maxDist2 -= tolerance;
            if (pt1Dist > minDist2 && pt1Dist < maxDist2)
                return true;
            if (pt2Dist > minDist2 && pt2Dist < maxDist2)
                return true;

            return false;
        }

        /// <summary>
        /// Returns 0 for a null or empty list, because GetNearestPoint then returns sourcePoint
        /// itself.
        /// </summary>
        public static float GetDistanceFromNearestPoint(XcVector3 sourcePoint, List<XcVector3> points)
        {
            XcVector3 nearestPt = GetNearestPoint(sourcePoint, points);
            return Distance(sourcePoint, nearestPt);
        }

        /// <summary>
        /// Measures from the first returned line's start point to the query line's infinite
        /// extension. When no parallel line qualifies it returns 0, the same value a coincident
        /// line would produce.
        /// </summary>
        public static float GetDistanceFromNearestParalellLine(XcLine line, List<XcLine> lines)
        {
            List<XcLine> allNearestLines = GetNearestParalellLines(line, lines);
            if (allNearestLines == null || allNearestLines.Count <= 0)
            {
                return 0;
            }
            return GetDistanceToLine(line.StartPoint, line.EndPoint, allNearestLines[0].StartPoint);

        }

        /// <summary>
        /// ratio is pt's projection parameter along start→end: 0 or below snaps to start, 1 or
        /// above snaps to end, and anything between interpolates. Example: segment (0,0,0)-(4,0,0)
        /// and pt (5,2,0) give c1=20, c2=16 and ratio 1.25, so the end point is returned. For a
        /// zero-length segment both dots are 0, ratio is NaN, both comparisons fail, and the result
        /// has NaN coordinates.
        /// </summary>
        public static XcVector3 GetClosestToSegment(XcVector3 lineStart, XcVector3 lineEnd, XcVector3 pt)
        {
            XcVector3 v = lineEnd - lineStart;
            XcVector3 w = pt - lineStart;

            Single c1 = XcVector3.Dot(v, w);
            Single c2 = XcVector3.Dot(v, v);

            Single ratio = c1 / c2;
            if (ratio <= 0)
                return lineStart;
            if (ratio >= 1)
                return lineEnd;

            Single lenX = lineStart.X + v.X * ratio;
            Single lenY = lineStart.Y + v.Y * ratio;
            Single lenZ = lineStart.Z + v.Z * ratio;

            return new XcVector3(lenX, lenY, lenZ);
        }

        /// <summary>
        /// Distance from pt to the foot of its perpendicular on the infinite line.
        /// GetDistanceToSegment below does the same with the point clamped to the segment.
        /// </summary>
        public static float GetDistanceToLine(XcVector3 lineStart, XcVector3 lineEnd, XcVector3 pt)
        {
            XcVector3 perpendicularPt = GetClosestToLine(lineStart, lineEnd, pt);
            return (perpendicularPt - pt).Length;
        }

        public static float GetDistanceToSegment(XcVector3 lineStart, XcVector3 lineEnd, XcVector3 pt)
        {
            XcVector3 perpendicularPt = GetClosestToSegment(lineStart, lineEnd, pt);
            return (perpendicularPt - pt).Length;
        }



        /// <summary>
        /// Gets the point closest to the giving point in a collection of points
        /// </summary>
        /// <param name="point"> The source point</param>
        /// <param name="points">Collection of points</param>
        /// <returns>The XcVector3 of the point closest to the source point.</returns>

        public static XcVector3 GetPointClosestToPoint(XcVector3 point, List<XcVector3> points)
        {
            // Points within FLOAT_EQUALITY_TOLERANCE of the query are skipped, and only points
            // closer than 99999 count. If nothing qualifies, for example an empty list or only
            // coincident points, the value from new XcVector3() is returned. A null list throws
            // when enumerated.
            float dist = 99999f;
            var resultVector = new XcVector3();
            foreach (var t in points)
            {
                var current = Distance(t, point);
                if (FloatEquals(0f, current))
                    continue;

                if (!(current < dist)) continue;
                dist = current;
                resultVector = t;
            }

            return resultVector;
        }

        /// <summary>
        /// Collects the endpoints of every simple edge in every mesh, removing duplicates at the
        /// default component tolerance. With useTransform, each endpoint is first moved by its
        /// mesh's Transform, so points from different meshes are compared in one space. Each insert
        /// scans the whole list, so the cost grows quadratically with the point count.
        /// </summary>
        public static List<XcVector3> GetUniquePoints(XcModel model, bool useTransform)
        {
            List<XcVector3> points = new List<XcVector3>();
            foreach (XcMesh mesh in model.Meshes)
            {
                foreach (XcLine edge in mesh.SimpleEdges)
                {
                    if (useTransform)
                    {
                        XcVector3 startPt = XcVector3.TransformPosition(edge.StartPoint, mesh.Transform);
                        XcVector3 endPt = XcVector3.TransformPosition(edge.EndPoint, mesh.Transform);
                        AddUniquePoint(startPt, points);
                        AddUniquePoint(endPt, points);
                    }
                    else
                    {
                        AddUniquePoint(edge.StartPoint, points);
                        AddUniquePoint(edge.EndPoint, points);
                    }
                }
            }
            return points;
        }

        /// <summary>
        /// Returns whether the point was added. This overload has no NaN check, and NaN never
        /// compares equal, so each NaN point passed in is added.
        /// </summary>
        public static bool AddUniquePoint(XcVector3 pt, List<XcVector3> pts)
        {
            if (!ContainsPoint(pt, pts))
            {
                pts.Add(pt);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rejects NaN vectors outright, then adds the point only if no existing point is within
        /// tolerance on every axis. TriangleIntersection depends on this to discard the NaN result
        /// of an edge parallel to a plane.
        /// </summary>
        public static bool AddUniquePoint(XcVector3 pt, List<XcVector3> pts, float tolerance)
        {
            if (IsVectorNaN(pt))
                return false;

            if (!ContainsPoint(pt, pts, tolerance))
            {
                pts.Add(pt);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the index of the first match in list order, or -1. The overload below does the
        /// same with a caller-supplied tolerance.
        /// </summary>
        public static int IndexOfPoint(XcVector3 pt, List<XcVector3> pts)
        {
            for (int i = 0; i < pts.Count; i++)
            {
                if (VectorEquals(pt, pts[i]))
                    return i;
            }
            return -1;
        }

        public static int IndexOfPoint(XcVector3 pt, List<XcVector3> pts, float tolerance)
        {
            for (int i = 0; i < pts.Count; i++)
            {
                if (VectorEquals(pt, pts[i], tolerance))
                    return i;
            }
            return -1;
        }

        public static bool ContainsPoint(XcVector3 pt, List<XcVector3> pts)
        {
            return IndexOfPoint(pt, pts) >= 0;
        }

        public static bool ContainsPoint(XcVector3 pt, List<XcVector3> pts, float tolerance)
        {
            return IndexOfPoint(pt, pts, tolerance) >= 0;
        }

        /// <summary>
        /// Returns the midpoint of the axis-aligned bounds, not the mean of the points. Example:
        /// (0,0,0), (10,0,0) and (1,0,0) give (5,0,0), whereas their mean would be (3.67,0,0). For
        /// an empty list the loop leaves min at 9999 and max at −9999 on every axis.
        /// </summary>
        public static XcVector3 GetCenterPoint(List<XcVector3> points)
        {
            float maxX = -9999f;
            float maxY = -9999f;
            float maxZ = -9999f;
            float minX = 9999f;
            float minY = 9999f;
            float minZ = 9999f;
            foreach (XcVector3 pt in points)
            {
                if (pt.X < minX)
                    minX = pt.X;
                if (pt.Y < minY)
                    minY = pt.Y;
                if (pt.Z < minZ)
                    minZ = pt.Z;
                if (pt.X > maxX)
                    maxX = pt.X;
                if (pt.Y > maxY)
                    maxY = pt.Y;
                if (pt.Z > maxZ)
                    maxZ = pt.Z;
            }
            XcVector3 min = new XcVector3(minX, minY, minZ);
            XcVector3 max = new XcVector3(maxX, maxY, maxZ);
            return XcVector3.Lerp(min, max, 0.5f);
        }

        #endregion Points

        #region Triangles
        /// <summary>
        /// Rejects the triangle only when two vertices coincide within 0.00001 on every axis. Three
        /// distinct points on one line still pass, so zero-area slivers are not caught here.
        /// </summary>
        public static bool IsValidTriangle(XcVector3 pt1, XcVector3 pt2, XcVector3 pt3)
        {
            if (FloatEquals(pt1.X, pt2.X, 0.00001F) &&
                FloatEquals(pt1.Y, pt2.Y, 0.00001F) &&
                FloatEquals(pt1.Z, pt2.Z, 0.00001F))
            {
                return false;
            }

            if (FloatEquals(pt2.X, pt3.X, 0.00001F) &&
                FloatEquals(pt2.Y, pt3.Y, 0.00001F) &&
                FloatEquals(pt2.Z, pt3.Z, 0.00001F))
            {
                return false;
            }

            if (FloatEquals(pt3.X, pt1.X, 0.00001F) &&
                FloatEquals(pt3.Y, pt1.Y, 0.00001F) &&
                FloatEquals(pt3.Z, pt1.Z, 0.00001F))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Finds where two triangles cross. Each triangle's vertices are classified as above, below
        /// or on the other triangle's plane; edge/plane hits are gathered only when both triangles
        /// straddle the other's plane. Coplanar triangles, whose vertices are all classified as on
        /// the plane, return null. The result is null when there is no crossing or an edge set
        /// yields one point. Otherwise it is a list of segments, collapsed to their common part
        /// when both crossing segments are found and overlap.
        /// </summary>
        public static List<XcLine> TriangleIntersection(XcTriangle tri1, XcTriangle tri2)
        {
            List<XcLine> lines = new List<XcLine>();
            XcLine line1 = null;
            XcLine line2 = null;
            XcLine line3 = null;

            // if all points of one triangle lie completely on one side of the other triangle's plance, they cannot intersect
            float t1p1Dist = (float)dist_to_plane_normalized_v3(tri1.Vertex1, tri2.Vertex1, tri2.GetNormal());
            float t1p2Dist = (float)dist_to_plane_normalized_v3(tri1.Vertex2, tri2.Vertex2, tri2.GetNormal());
            float t1p3Dist = (float)dist_to_plane_normalized_v3(tri1.Vertex3, tri2.Vertex3, tri2.GetNormal());
            // The side is +1, −1, or 0 inside a ±FLOAT_EQUALITY_TOLERANCE dead band. Example:
            // factors 0.5, −0.2 and 0.00005 give sides 1, −1 and 0, so the triangle straddles.
            // Three equal sides mean no straddle.
            int t1p1Side = t1p1Dist > FLOAT_EQUALITY_TOLERANCE ? 1 : (t1p1Dist < -FLOAT_EQUALITY_TOLERANCE ? -1 : 0);
            int t1p2Side = t1p2Dist > FLOAT_EQUALITY_TOLERANCE ? 1 : (t1p2Dist < -FLOAT_EQUALITY_TOLERANCE ? -1 : 0);
            int t1p3Side = t1p3Dist > FLOAT_EQUALITY_TOLERANCE ? 1 : (t1p3Dist < -FLOAT_EQUALITY_TOLERANCE ? -1 : 0);

            if (t1p1Side != t1p2Side || t1p2Side != t1p3Side)
            {
                // test triangle 2 against plane of 1 too
                float t2p1Dist = (float)dist_to_plane_normalized_v3(tri2.Vertex1, tri1.Vertex1, tri1.GetNormal());
                float t2p2Dist = (float)dist_to_plane_normalized_v3(tri2.Vertex2, tri1.Vertex2, tri1.GetNormal());
                float t2p3Dist = (float)dist_to_plane_normalized_v3(tri2.Vertex3, tri1.Vertex3, tri1.GetNormal());
                int t2p1Side = t2p1Dist > FLOAT_EQUALITY_TOLERANCE ? 1 : (t2p1Dist < -FLOAT_EQUALITY_TOLERANCE ? -1 : 0);
                int t2p2Side = t2p2Dist > FLOAT_EQUALITY_TOLERANCE ? 1 : (t2p2Dist < -FLOAT_EQUALITY_TOLERANCE ? -1 : 0);
                int t2p3Side = t2p3Dist > FLOAT_EQUALITY_TOLERANCE ? 1 : (t2p3Dist < -FLOAT_EQUALITY_TOLERANCE ? -1 : 0);

                if (t2p1Side != t2p2Side || t2p2Side != t2p3Side)
                {
                    // triangles definitely intersect, so gather intersection points
                    List<XcVector3> pts = new List<XcVector3>();
                    // Each of tri1's edges is intersected with tri2's plane as an infinite line.
                    // An edge parallel to the plane yields NaN, which AddUniquePoint drops, and
                    // near-duplicate hits at shared vertices collapse at the tolerance. Because
                    // the lines are unbounded, three distinct points can come back even though the
                    // triangle crosses the plane along one segment.
                    AddUniquePoint(isect_line_plane_v3(tri1.Vertex1, tri1.Vertex2, tri2.Vertex1, tri2.GetNormal(), false), pts, FLOAT_EQUALITY_TOLERANCE);
                    AddUniquePoint(isect_line_plane_v3(tri1.Vertex1, tri1.Vertex3, tri2.Vertex1, tri2.GetNormal(), false), pts, FLOAT_EQUALITY_TOLERANCE);
                    AddUniquePoint(isect_line_plane_v3(tri1.Vertex2, tri1.Vertex3, tri2.Vertex1, tri2.GetNormal(), false), pts, FLOAT_EQUALITY_TOLERANCE);

                    // smoke test for stupid case where lines only meet at single points
                    if (pts.Count == 1)
                    {
                        return null;
                    }
                    // Exactly two distinct points form the crossing segment directly.
                    if (pts.Count == 2)
                    {
                        line1 = new XcLine(pts[0], pts[1]);
                        lines.Add(line1);
                    }
                    else
                    {
                        // if there are three 2d-colinear points, then two of them must be coincident - if we find the two non-identical ones, they are the intersection
                        lines.Add(new XcLine(pts[0], pts[0]));
                        lines.Add(new XcLine(pts[1], pts[1]));
                        lines.Add(new XcLine(pts[2], pts[2]));

                        // Keeps only the hit points that lie on one of the triangle's own edges.
                        // IsPointOnLine measures in XY only. A point on two edges, such as a
                        // shared vertex, is added twice, and only a count of exactly two yields a
                        // segment. The point-lines added just above remain in the result list
                        // alongside it.
                        List<XcVector3> foundPts = new List<XcVector3>();
                        foreach (XcLine l in new List<XcLine> { new XcLine(tri1.Vertex1, tri1.Vertex2), new XcLine(tri1.Vertex1, tri1.Vertex3), new XcLine(tri1.Vertex2, tri1.Vertex3) })
                        {
                            foreach (XcVector3 p in pts)
                            {
                                if (IsPointOnLine(p, l))
                                {
                                    foundPts.Add(p);
                                }
                            }
                        }
                        if (foundPts.Count == 2)
                        {
                            line1 = new XcLine(foundPts[0], foundPts[1]);
                            lines.Add(line1);
                        }
                    }

                    // now find the line segment where triangle 2 crosses the plane of triangle 1
                    pts = new List<XcVector3>();
                    // Same procedure with the roles swapped: tri2's edges are intersected with
                    // tri1's plane. pts is rebuilt so that points from the first pass do not carry
                    // over.
                    AddUniquePoint(isect_line_plane_v3(tri2.Vertex1, tri2.Vertex2, tri1.Vertex1, tri1.GetNormal(), false), pts, FLOAT_EQUALITY_TOLERANCE);
                    AddUniquePoint(isect_line_plane_v3(tri2.Vertex1, tri2.Vertex3, tri1.Vertex1, tri1.GetNormal(), false), pts, FLOAT_EQUALITY_TOLERANCE);
                    AddUniquePoint(isect_line_plane_v3(tri2.Vertex2, tri2.Vertex3, tri1.Vertex1, tri1.GetNormal(), false), pts, FLOAT_EQUALITY_TOLERANCE);

                    // smoke test for stupid case where lines only meet at single points
                    if (pts.Count == 1)
                    {
                        return null;
                    }
                    if (pts.Count == 2)
                    {
                        line2 = new XcLine(pts[0], pts[1]);
                        lines.Add(line2);
                    }
                    else
                    {
                        // if there are three 2d-colinear points, then two of them must be coincident - if we find the two non-identical ones, they are the intersection
                        lines.Add(new XcLine(pts[0], pts[0]));
                        lines.Add(new XcLine(pts[1], pts[1]));
                        lines.Add(new XcLine(pts[2], pts[2]));

                        List<XcVector3> foundPts = new List<XcVector3>();
                        foreach (XcLine l in new List<XcLine> { new XcLine(tri2.Vertex1, tri2.Vertex2), new XcLine(tri2.Vertex1, tri2.Vertex3), new XcLine(tri2.Vertex2, tri2.Vertex3) })
                        {
                            foreach (XcVector3 p in pts)
                            {
                                if (IsPointOnLine(p, l))
                                {
                                    foundPts.Add(p);
                                }
                            }
                        }
                        if (foundPts.Count == 2)
                        {
                            line2 = new XcLine(foundPts[0], foundPts[1]);
                            lines.Add(line2);
                        }
                    }

                    // if both intersection lines were found, keep only their overlap
                    if (line1 != null && line2 != null)
                    {
                        // GetLineSegmentsOverlap returns the part shared by both crossing
                        // segments. Only when that exists does it replace everything gathered;
                        // otherwise the caller gets both segments plus any point-lines.
                        line3 = GetLineSegmentsOverlap(line1, line2);

                        if (line3 != null)
                        {
                            lines.Clear();
                            lines.Add(line3);
                        }
                    }
                    return lines;
                }
            }
            return null;
        }

        /// <summary>
        /// Two-dimensional test in X and Y: the point's distance to the segment's XY projection
        /// must be below FLOAT_EQUALITY_TOLERANCE, so differences in Z are ignored.
        /// </summary>
        public static bool IsPointOnLine(XcVector3 point, XcLine line)
        {
            if (dist_to_line_segment_v2(point, line.StartPoint, line.EndPoint) < FLOAT_EQUALITY_TOLERANCE)
                return true;

            return false;
        }

        // Checks if there is an overlap in two lines and creates a line to the overlap
        public static XcLine GetLineSegmentsOverlap(XcLine line1, XcLine line2)
        {
            // Collects each endpoint of either segment that lies on the other segment within
            // tolerance (XY only), without duplicates. Exactly two such points bound the overlap.
            // Example: (0,0)-(4,0) and (2,0)-(6,0) yield line1's end (4,0) and line2's start
            // (2,0), so the overlap is (4,0)-(2,0). Segments touching at one point give a single
            // point, and any count other than two returns null.
            List<XcVector3> overlap = new List<XcVector3>();
            if (dist_to_line_segment_v2(line1.StartPoint, line2.StartPoint, line2.EndPoint) <= FLOAT_EQUALITY_TOLERANCE)
                overlap.Add(line1.StartPoint);
            if (dist_to_line_segment_v2(line1.EndPoint, line2.StartPoint, line2.EndPoint) <= FLOAT_EQUALITY_TOLERANCE)
                AddUniquePoint(line1.EndPoint, overlap, FLOAT_EQUALITY_TOLERANCE);
            if (dist_to_line_segment_v2(line2.StartPoint, line1.StartPoint, line1.EndPoint) <= FLOAT_EQUALITY_TOLERANCE)
                AddUniquePoint(line2.StartPoint, overlap, FLOAT_EQUALITY_TOLERANCE);
            if (dist_to_line_segment_v2(line2.EndPoint, line1.StartPoint, line1.EndPoint) <= FLOAT_EQUALITY_TOLERANCE)
                AddUniquePoint(line2.EndPoint, overlap, FLOAT_EQUALITY_TOLERANCE);
            if (overlap.Count == 2)
                return new XcLine(overlap[0], overlap[1]);

            return null;
        }




        public static void ResetMeshFlags(List<WeTriangle> tris)
        {
            foreach (WeTriangle tri in tris)
            {
                tri.Flag = false;
                tri.Edge1.Flag = false;
                tri.Edge2.Flag = false;
                tri.Edge3.Flag = false;
            }
        }

        public static void ResetMeshFlags(List<WeEdge> edges)
        {
            foreach (WeEdge edge in edges)
            {
                edge.Flag = false;
            }
        }

        /// <summary>
        /// Resets flags first, then uses each edge's Flag as a visited marker, so an edge shared by
        /// two triangles is reported once. On return, the flags of reported edges stay set and
        /// every triangle flag is cleared.
        /// </summary>
        public static List<WeEdge> GetSharpEdges(List<WeTriangle> tris)
        {
            ResetMeshFlags(tris);
            List<WeEdge> edges = new List<WeEdge>();

            for (int i = 0; i < tris.Count; i++)
            {
                WeTriangle tri = tris[i];

                if (!tri.Edge1.Flag && tri.Edge1.IsSharp())
                {
                    tri.Edge1.Flag = true;
                    edges.Add(tri.Edge1);
                }
                if (!tri.Edge2.Flag && tri.Edge2.IsSharp())
                {
                    tri.Edge2.Flag = true;
                    edges.Add(tri.Edge2);
                }
                if (!tri.Edge3.Flag && tri.Edge3.IsSharp())
                {
                    tri.Edge3.Flag = true;
                    edges.Add(tri.Edge3);
                }
            }
            return edges;
        }

        /// <summary>
        /// Here Flag only suppresses duplicates when the same edge object appears more than once in
        /// the input list. Flags of the returned edges stay set.
        /// </summary>
        public static List<WeEdge> GetSharpEdges(List<WeEdge> edges)
        {
            ResetMeshFlags(edges);
            List<WeEdge> sharpEdges = new List<WeEdge>();

            // get sharp edges
            for (int i = 0; i < edges.Count; i++)
            {
                WeEdge edge = edges[i];

                if (!edge.Flag && edge.IsSharp())
                {
                    edge.Flag = true;
                    sharpEdges.Add(edge);
                }
            }
            return sharpEdges;
        }

        /// <summary>
        /// For each edge not yet visited, walks outward from both of its vertices through straight
        /// continuations using GetEdgeStartPoint. This gives the far ends of the run and one line
        /// per run. Edges consumed by a walk are flagged, so later edges of the same run are
        /// skipped. Flags are reset first, and the starting edge is not itself checked for
        /// sharpness.
        /// </summary>
        public static List<XcLine> CombineEdges(List<WeEdge> edges)
        {
            List<XcLine> combinedEdges = new List<XcLine>();

            ResetMeshFlags(edges);
            foreach (WeEdge edge in edges)
            {
                if (edge.Flag)
                    continue;

                edge.Flag = true;

                // follow edge around to get correct start and end points
                WeVertex startVert = GetEdgeStartPoint(edge, edge.Vertex1);
                WeVertex endVert = GetEdgeStartPoint(edge, edge.Vertex2);

                XcLine line = new XcLine();
                line.StartPoint = startVert.GetVector();
                line.EndPoint = endVert.GetVector();
                combinedEdges.Add(line);
            }

            return combinedEdges;
        }

        // startEdge: the edge shared by startVert and the other vertex we're trying to get to (when this method is recursed, this param refers to the edge connecting to the previous edge
        // startVert: the vertex at the start of this edge so far

        public static WeVertex GetEdgeStartPoint(WeEdge startEdge, WeVertex startVert)
        {
            // follow sharp edges attached to the start vertex around
            // this will eventually return the correct start point
            foreach (WeEdge edge in startVert.Edges)
            {
                // A neighbouring edge continues the run only if it is unvisited, sharp, and points
                // exactly opposite to startEdge from the shared vertex, meaning both edges form
                // one straight line through startVert. On a match the walk recurses from the
                // neighbour's far vertex; otherwise startVert is the end. Flagging each followed
                // edge stops the walk from coming back, and recursion depth equals the number of
                // edges followed.
                if (edge != startEdge && !edge.Flag && edge.IsSharp())
                {
                    // whichever vertex is connected to edge1 that is not startVertex
                    WeVertex edge1OtherVert = GetOtherVertex(startEdge, startVert);
                    WeVertex edge2OtherVert = GetOtherVertex(edge, startVert);

                    if (edge1OtherVert != null && edge2OtherVert != null)
                    {
                        XcVector3 edge1Dir = edge1OtherVert.GetVector() - startVert.GetVector();
                        edge1Dir.Normalize();
                        XcVector3 edge2Dir = edge2OtherVert.GetVector() - startVert.GetVector();
                        edge2Dir.Normalize();

                        // if parent edges are coincident, loop around
                        if (VectorIsOpposite(edge1Dir, edge2Dir))
                        {
                            edge.Flag = true;
                            return GetEdgeStartPoint(edge, edge2OtherVert);
                        }
                    }

                }
            }
            return startVert;
        }

        /// <summary>
        /// Returns the endpoint that is not vert, Vertex1 being checked first. If vert is not on
        /// the edge, Vertex1 is returned; null comes back only when both endpoints equal vert.
        /// </summary>
        public static WeVertex GetOtherVertex(WeEdge edge, WeVertex vert)
        {
            if (edge.Vertex1 != vert)
                return edge.Vertex1;

            if (edge.Vertex2 != vert)
                return edge.Vertex2;

            return null;
        }

        /// <summary>
        /// Flood fill over triangles joined through non-sharp edges, using an explicit stack
        /// instead of recursion. Each triangle's Flag marks it visited and is not cleared here.
        /// Flags must therefore be reset before the first call, after which repeated calls on
        /// unflagged seeds split a mesh into separate surfaces.
        /// </summary>
        public static void GetSurfaceGroup(WeTriangle tri, List<WeTriangle> group, int level = 0)
        {
            Stack<WeTriangle> adjTris = new Stack<WeTriangle>();
            adjTris.Push(tri);

            while (adjTris.Count > 0)
            {
                WeTriangle currTri = adjTris.Pop();

                if (currTri.Flag)
                    continue;

                currTri.Flag = true;
                group.Add(currTri);
                if (!currTri.Edge1.IsSharp())
                {
                    adjTris.Push(currTri.Edge1Triangle);
                }
                if (!currTri.Edge2.IsSharp())
                {
                    adjTris.Push(currTri.Edge2Triangle);
                }
                if (!currTri.Edge3.IsSharp())
                {
                    adjTris.Push(currTri.Edge3Triangle);
                }
            }
        }

        /// <summary>
        /// Removes interior vertices where the incoming and outgoing unit directions match within
        /// FLOAT_EQUALITY_TOLERANCE, editing the list in place. A closed polyline, whose last point
        /// equals its first, is opened, checked with wrap-around neighbours, then closed again by
        /// re-adding the new first point. Example: (0,0),(1,0),(2,0),(2,1) loses (1,0). Open
        /// polylines keep both endpoints, and lists shorter than three points are left untouched.
        /// </summary>
        public static void SimplifyPolyline(List<XcVector3> polyline)
        {
            if (polyline.Count < 3)
                return;

            // check if last equals the first point
            bool IsFullPoly = false;
            if (VectorEquals(polyline[0], polyline[polyline.Count - 1]))
            {
                IsFullPoly = true;
                polyline.RemoveAt(polyline.Count - 1);
            }

            // Removals are deferred until after the scan so indices and neighbour lookups stay
            // valid during the loop. They are then applied by value with List.Remove.
            List<XcVector3> removeList = new List<XcVector3>();
            for (int i = 0; i < polyline.Count; i++)
            {
                XcVector3 p1, p2, p3;
                if (i == 0)
                {
                    // no start possible
                    if (!IsFullPoly)
                        continue;
                    else
                        p1 = polyline[polyline.Count - 1];
                }
                else
                {
                    p1 = polyline[i - 1];
                }
                p2 = polyline[i];
                if (i == polyline.Count - 1)
                {
                    // no end possible
                    if (!IsFullPoly)
                        continue;
                    else
                        p3 = polyline[0];
                }
                else
                {
                    p3 = polyline[i + 1];
                }

                XcVector3 v1 = p2 - p1;
                v1.Normalize();
                XcVector3 v2 = p3 - p2;
                v2.Normalize();

                // if points are colinear, selected middle point for removal
                if (VectorEquals(v1, v2))
                {
                    removeList.Add(p2);
                }
            }

            foreach (XcVector3 v in removeList)
            {
                polyline.Remove(v);
            }

            if (IsFullPoly)
                polyline.Add(polyline[0]);
        }

        /// <summary>
        /// Sums the signed tetrahedron volumes formed by the origin and each triangle, then takes
        /// the absolute value. By the divergence theorem this is the enclosed volume of a closed,
        /// consistently wound mesh. It is computed in the mesh's own coordinates, since Transform
        /// is not applied.
        /// </summary>
        public static float VolumeOfMesh(XcMesh mesh)
        {
            return Math.Abs(mesh.MeshData.GetTriangles().Select(tri => SignedVolumeOfTriangle(tri.Vertex1, tri.Vertex2, tri.Vertex3)).Sum());
        }

        public static XcVector3 cent_tri_v3(XcVector3 v1, XcVector3 v2, XcVector3 v3)
        {
            return new XcVector3
            {
                X = (v1.X + v2.X + v3.X) / 3f,
                Y = (v1.Y + v2.Y + v3.Y) / 3f,
                Z = (v1.Z + v2.Z + v3.Z) / 3f
            };
        }

        /// <summary>
        /// Voronoi-region method. Dot products of the edges with the vectors from each vertex to p
        /// decide whether p projects onto a vertex, an edge, or the face interior. Regions are
        /// tested in a fixed order, returning at the first match. Example: a=(0,0,0), b=(1,0,0),
        /// c=(0,1,0) and p=(-1,-1,5) give d1=−1 and d2=−1, so a is returned.
        /// </summary>
        public static XcVector3 closest_on_tri_to_point_v3(XcVector3 p, XcVector3 a, XcVector3 b, XcVector3 c)
        {
            XcVector3 ab = b - a;
            XcVector3 ac = c - a;

            // check if p is in vertex region outside a
            XcVector3 ap = p - a;
            float d1 = XcVector3.Dot(ab, ap);
            float d2 = XcVector3.Dot(ac, ap);
            if (d1 <= 0f && d2 <= 0f)
                return a;

            // check if p is in vertex region outside b
            XcVector3 bp = p - b;
            float d3 = XcVector3.Dot(ab, bp);
            float d4 = XcVector3.Dot(ac, bp);
            if (d3 >= 0f && d4 <= d3)
                return b;

            // check if p is in edge region of ab
            float vc = d1 * d4 - d3 * d2;
            if (vc <= 0f && d1 >= 0f && d3 <= 0f)
            {
                // Parameter along ab of p's projection. d1 is measured from a (non-negative here)
                // and d3 from b (non-positive here), so d1/(d1−d3) lies in 0..1.
                float v = d1 / (d1 - d3);
                return a + ab * v;
            }

            // check if p is in vertex region outside c
            XcVector3 cp = p - c;
            float d5 = XcVector3.Dot(ab, cp);
            float d6 = XcVector3.Dot(ac, cp);
            if (d6 >= 0f && d5 <= d6)
                return c;

            // check if p is in edge region of ac
            float vb = d5 * d2 - d1 * d6;
            if (vb <= 0f && d2 >= 0f && d6 <= 0f)
            {
                float w = d2 / (d2 - d6);
                return a + ac * w;
            }

            // check if p is in edge region of bc
            float va = d3 * d6 - d5 * d4;
            if (va <= 0f && (d4 - d3) >= 0f && (d5 - d6) >= 0f)
            {
                float w = (d4 - d3) / ((d4 - d3) + (d5 - d6));
                return (c - b) * w + b;
            }

            // p is inside the face region
            float denom = 1f / (va + vb + vc);
            // va, vb and vc are proportional to the barycentric weights of a, b and c, and
            // dividing by their sum gives v and w. Example: a=(0,0,0), b=(1,0,0), c=(0,1,0) and
            // p=(0.25,0.25,3) give va=0.5, vb=0.25, vc=0.25, and the result is (0.25,0.25,0).
            float vFactor = vb * denom;
            float wFactor = vc * denom;
            ac *= wFactor;
            return a + ab * vFactor + ac;
        }

        #endregion Triangles
        #region Transform

        /// <summary>
        /// Converts through a rotation matrix, then keeps the smaller of two Euler solutions; the
        /// angles are in radians because they come from Atan2.
        /// </summary>
        public static XcVector3 quat_to_eul(XcQuaternion quat)
        {
            return mat3_normalized_to_eul(quat_to_mat3(quat));
        }

        public static XcMatrix quat_to_mat3(XcQuaternion quat)
        {
            // Scaling each component by sqrt(2) makes every product carry the factor 2 of the
            // standard formula. For example cc = 2y², so m[0,0] = 1 − 2y² − 2z². A unit quaternion
            // is expected; other lengths give a scaled, non-orthonormal matrix. Only the upper 3×3
            // block and [3,3] are assigned, and the rest keep the values from new XcMatrix().
            double qa = Math.Sqrt(2); double
            a = qa * quat.W, b = qa * quat.X, c = qa * quat.Y, d = qa * quat.Z;
            double ab = a * b, ac = a * c, ad = a * d,
                bb = b * b, bc = b * c, bd = b * d,
                cc = c * c, cd = c * d, dd = d * d;
            XcMatrix m = new XcMatrix
            {
                [0, 0] = (float)(1.0 - cc - dd),
                [0, 1] = (float)(ad + bc),
                [0, 2] = (float)(-ac + bd),
                [1, 0] = (float)(-ad + bc),
                [1, 1] = (float)(1.0 - bb - dd),
                [1, 2] = (float)(ab + cd),
                [2, 0] = (float)(ac + bd),
                [2, 1] = (float)(-ab + cd),
                [2, 2] = (float)(1.0 - bb - cc),
                [3, 3] = 1
            };
            return m;
        }

        /// <summary>
        /// Both triples describe the same rotation. The one with the smaller sum of absolute angles
        /// is returned, and eul1 wins ties.
        /// </summary>
        public static XcVector3 mat3_normalized_to_eul(XcMatrix mat)
        {
            XcVector3 eul1 = new XcVector3();
            XcVector3 eul2 = new XcVector3();

            mat3_normalized_to_eul2(mat, ref eul1, ref eul2);

            if ((Math.Abs(eul1[0]) + Math.Abs(eul1[1]) + Math.Abs(eul1[2])) >
                     (Math.Abs(eul2[0]) + Math.Abs(eul2[1]) + Math.Abs(eul2[2])))
            {
                return new XcVector3(eul2.X, eul2.Y, eul2.Z);
            }
            return new XcVector3(eul1.X, eul1.Y, eul1.Z);
        }

        /// <summary>
        /// cy is the cosine of the middle angle, recovered from the first row. Above a small
        /// threshold (16 × 1.19209290e-07) the general case yields two solutions that differ by the
        /// sign of cy. Below it, near gimbal lock, the third angle is fixed at 0 and both outputs
        /// are identical.
        /// </summary>
        public static void mat3_normalized_to_eul2(XcMatrix mat, ref XcVector3 eul1, ref XcVector3 eul2)
        {
            float cy = (float)Math.Sqrt(mat[0, 0] * mat[0, 0] + mat[0, 1] * mat[0, 1]);

            if (cy > 16 * 1.19209290e-07F)
            {
                eul1[0] = (float)Math.Atan2(mat[1, 2], mat[2, 2]);
                eul1[1] = (float)Math.Atan2(-mat[0, 2], cy);
                eul1[2] = (float)Math.Atan2(mat[0, 1], mat[0, 0]);

                eul2[0] = (float)Math.Atan2(-mat[1, 2], -mat[2, 2]);
                eul2[1] = (float)Math.Atan2(-mat[0, 2], -cy);
                eul2[2] = (float)Math.Atan2(-mat[0, 1], -mat[0, 0]);
            }
            else
            {
                eul1[0] = (float)Math.Atan2(-mat[2, 1], mat[1, 1]);
                eul1[1] = (float)Math.Atan2(-mat[0, 2], cy);
                eul1[2] = 0;
                eul2 = new XcVector3(eul1.X, eul1.Y, eul1.Z);
            }
        }

        #endregion Transform
        #region Ray
        /// <summary>
        /// Picks a segment point from the parameter returned by isect_ray_seg_v3: pt1 when the test
        /// fails or t ≤ 0, pt2 when t ≥ 1, otherwise the interpolated point. distance is that
        /// point's projection on ray.Direction from the origin. It is a true length only for a unit
        /// Direction and is negative for a point behind the origin.
        /// </summary>
        public static XcVector3 ray_to_seg_v3(XcRay ray, XcVector3 pt1, XcVector3 pt2, out float distance)
        {
            XcVector3 p;
            float t;

            if (!isect_ray_seg_v3(ray, pt1, pt2, out t))
                p = pt1;
            else if (t <= 0)
                p = pt1;
            else if (t >= 1.0f)
                p = pt2;
            else
                p = interp_v3_v3v3(pt1, pt2, t);

            var vp = p - ray.Origin;
            distance = XcVector3.Dot(vp, ray.Direction);
            return p;
        }

        public static XcVector3 interp_v3_v3v3(XcVector3 a, XcVector3 b, float t)
        {
            float s = 1.0f - t;
            return new XcVector3(s * a.X + t * b.X, s * a.Y + t * b.Y, s * a.Z + t * b.Z);
        }

        /// <summary>
        /// lambda is computed from the cross product n of the segment direction with the ray
        /// direction, and callers treat it as a parameter along pt1→pt2. The method returns false
        /// with lambda 0 only when n is exactly zero, i.e. exactly parallel directions; there is no
        /// tolerance.
        /// </summary>
        public static bool isect_ray_seg_v3(XcRay ray, XcVector3 pt1, XcVector3 pt2, out float lambda)
        {
            lambda = 0f;
            var ln = pt2 - pt1;
            var v = pt1 - ray.Origin;

            var n = XcVector3.Cross(ln, ray.Direction);
            float lenSq = n.LengthSquared;
            if (lenSq == 0.0f)
                return false;

            var v2 = XcVector3.Cross(n - v, ray.Direction);

            lambda = XcVector3.Dot(v2, n) / lenSq;
            return true;
        }

        /// <summary>
        /// Intersects two lines in the XY plane using slope-intercept form, ignoring Z and
        /// returning Z=0. Two vertical or two horizontal lines are rejected first, whether
        /// coincident or not. One vertical line is handled by evaluating the other line's equation
        /// at its X. Unless infiniteLineLength is set, the point must also fall inside both
        /// segments' bounding boxes.
        /// </summary>
        public static XcVector3? LineLineIntersection2d(XcLine lineA, XcLine lineB, double tolerance = 0.001, bool infiniteLineLength = false)
        {

            double x0 = lineA.StartPoint.X, y0 = lineA.StartPoint.Y, x1 = lineA.EndPoint.X, y1 = lineA.EndPoint.Y,
                x2 = lineB.StartPoint.X, y2 = lineB.StartPoint.Y, x3 = lineB.EndPoint.X, y3 = lineB.EndPoint.Y;

            if (Math.Abs(x0 - x1) < tolerance && Math.Abs(x2 - x3) < tolerance && Math.Abs(x0 - x2) < tolerance)
                return null;
            if (Math.Abs(y0 - y1) < tolerance && Math.Abs(y2 - y3) < tolerance && Math.Abs(y0 - y2) < tolerance)
                return null;
            if (Math.Abs(x0 - x1) < tolerance && Math.Abs(x2 - x3) < tolerance)
                return null;
            if (Math.Abs(y0 - y1) < tolerance && Math.Abs(y2 - y3) < tolerance)
                return null;

            double x, y;

            // Example: lineA vertical at x=2 and lineB from (0,0) to (4,4) give n2=1 and b2=0, so
            // the result is (2,2).
            if (Math.Abs(x0 - x1) < tolerance)
            {
                double n2 = (y3 - y2) / (x3 - x2);
                double b2 = -n2 * x2 + y2;
                x = x0;
                y = b2 + n2 * x0;
            }
            else if (Math.Abs(x2 - x3) < tolerance)
            {
                double n1 = (y1 - y0) / (x1 - x0);
                double b1 = -n1 * x0 + y0;
                x = x2;
                y = b1 + n1 * x2;
            }
            else
            {
                double n1 = (y1 - y0) / (x1 - x0);
                double b1 = -n1 * x0 + y0;
                double n2 = (y3 - y2) / (x3 - x2);
                double b2 = -n2 * x2 + y2;

                if (n1 == 0 && double.IsInfinity(n2))
                {
                    XcVector3 p = new XcVector3(lineB.StartPoint.X, lineA.StartPoint.Y, 0);
                    if (Between(lineA, p.X, p.Y) && Between(lineB, p.X, p.Y))
                        return p;
                }
                else if (n2 == 0 && double.IsInfinity(n1))
                {
                    XcVector3 p = new XcVector3(lineA.StartPoint.X, lineB.StartPoint.Y, 0);
                    if (Between(lineA, p.X, p.Y) && Between(lineB, p.X, p.Y))
                        return p;
                }

                // Solves n1·x + b1 = n2·x + b2. Parallel lines give n2 − n1 = 0 and an infinite or
                // NaN x. The residual check below then fails and the method returns null.
                x = (b1 - b2) / (n2 - n1);
                y = b2 + n2 * x;

                // Rejects the point if its residual on either line's equation reaches tolerance.
                if (!(Math.Abs(-n1 * x + y - b1) < tolerance) || !(Math.Abs(-n2 * x + y - b2) < tolerance))
                    return null;
            }

            if (!(Between(lineA, x, y) && Between(lineB, x, y)) && !infiniteLineLength)
            {
                return null;
            }
            return new XcVector3((float)x, (float)y, 0f);

        }
        /// <summary>
        /// Inclusive bounding-box test that works in either endpoint order, using exact
        /// comparisons. A computed point off a horizontal segment's Y by rounding alone fails it.
        /// </summary>
        private static bool Between(XcLine a, double b, double c)
        {
            return ((b >= a.StartPoint.X && b <= a.EndPoint.X) || (b >= a.EndPoint.X && b <= a.StartPoint.X)) &&
                   ((c >= a.StartPoint.Y && c <= a.EndPoint.Y) || (c >= a.EndPoint.Y && c <= a.StartPoint.Y));
        }

        /// <summary>
        /// True when the line crosses any of the four box edges in XY, using LineLineIntersection2d
        /// with its default tolerance. A line lying entirely inside the box crosses no edge and
        /// returns false.
        /// </summary>
        public static bool LineBoxIntersect2d(XcLine line, XcExtents boxBounds)
        {
            XcLine bottom = new XcLine(new XcVector3(boxBounds.MinX, boxBounds.MinY, 0f), new XcVector3(boxBounds.MaxX, boxBounds.MinY, 0f));
            XcLine left = new XcLine(new XcVector3(boxBounds.MinX, boxBounds.MinY, 0f), new XcVector3(boxBounds.MinX, boxBounds.MaxY, 0f));
            XcLine top = new XcLine(new XcVector3(boxBounds.MaxX, boxBounds.MaxY, 0f), new XcVector3(boxBounds.MinX, boxBounds.MaxY, 0f));
            XcLine right = new XcLine(new XcVector3(boxBounds.MaxX, boxBounds.MaxY, 0f), new XcVector3(boxBounds.MaxX, boxBounds.MinY, 0f));

            if (LineLineIntersection2d(line, bottom).HasValue)
                return true;
            if (LineLineIntersection2d(line, left).HasValue)
                return true;
            if (LineLineIntersection2d(line, right).HasValue)
                return true;
            if (LineLineIntersection2d(line, top).HasValue)
                return true;
            return false;
        }

        /// <summary>
        /// Finds the closest points of the two infinite lines by solving a 2×2 linear system for
        /// the parameters along each direction with Gaussian elimination. Each point is then
        /// clamped into its own segment's axis-aligned bounds. Returns null when the system is
        /// singular, as it is for parallel lines.
        /// </summary>
        public static XcLine LineBetweenLines(XcLine l1, XcLine l2)
        {
            XcVector3 p1 = l1.StartPoint;
            XcVector3 p2 = l1.EndPoint;
            XcVector3 p3 = l2.StartPoint;
            XcVector3 p4 = l2.EndPoint;
            XcVector3 dir1 = p2 - p1;
            XcVector3 dir2 = p4 - p3;

            // equations for the closest points of both infinite lines
            float a1 = dir1.X * dir2.X + dir1.Y * dir2.Y + dir1.Z * dir2.Z;
            float b1 = (float)(-Math.Pow(dir1.X, 2) - Math.Pow(dir1.Y, 2) - Math.Pow(dir1.Z, 2));
            float c1 = dir1.X * p3.X - dir1.X * p1.X + dir1.Y * p3.Y - dir1.Y * p1.Y + dir1.Z * p3.Z - dir1.Z * p1.Z;
            float a2 = (float)(Math.Pow(dir2.X, 2) + Math.Pow(dir2.Y, 2) + Math.Pow(dir2.Z, 2));
            float b2 = -(dir1.X * dir2.X) - dir1.Y * dir2.Y - dir1.Z * dir2.Z;
            float c2 = dir2.X * p3.X - dir2.X * p1.X + dir2.Y * p3.Y - dir2.Y * p1.Y + dir2.Z * p3.Z - dir2.Z * p1.Z;

            // Augmented matrix: columns 0 and 1 hold the coefficients of the parameter along dir2
            // and along dir1, and column 2 holds the right-hand side. Row 0 comes from requiring
            // the connecting vector to be perpendicular to dir1, row 1 from dir2.
            float[,] matrix = new float[,] { { a1, b1, -c1 }, { a2, b2, -c2 } };
            int rowCount = matrix.GetUpperBound(0) + 1;

            // make sure no pivot is zero
            for (int col = 0; col + 1 < rowCount; col++)
            {
                // If a diagonal entry is exactly zero, a lower row with a non-zero entry in that
                // column is swapped in; if none exists, there is no unique solution.
                if (matrix[col, col] == 0f)
                {
                    int swapRow = col + 1;
                    for (; swapRow < rowCount; swapRow++)
                    {
                        if (matrix[swapRow, col] != 0f)
                            break;
                    }

                    if (matrix[swapRow, col] != 0f)
                    {
                        float[] temp = new float[rowCount + 1];
                        for (int i = 0; i < rowCount + 1; i++)
                        {
                            temp[i] = matrix[swapRow, i];
                            matrix[swapRow, i] = matrix[col, i];
                            matrix[col, i] = temp[i];
                        }
                    }
                    else
                    {
                        return null;
                    }
                }
            }

            // elimination
            for (int sourceRow = 0; sourceRow + 1 < rowCount; sourceRow++)
            {
                for (int destRow = sourceRow + 1; destRow < rowCount; destRow++)
                {
                    // Cross-multiplication elimination: the lower row is scaled by the pivot and
                    // the pivot row by the lower entry before subtracting. This zeroes the entry
                    // below the pivot without dividing.
                    float destFactor = matrix[sourceRow, sourceRow];
                    float sourceFactor = matrix[destRow, sourceRow];
                    for (int i = 0; i < rowCount + 1; i++)
                    {
                        matrix[destRow, i] = matrix[destRow, i] * destFactor - matrix[sourceRow, i] * sourceFactor;
                    }
                }
            }

            // back substitution
            for (int row = rowCount - 1; row >= 0; row--)
            {
                // Each row is normalized by its diagonal, then that unknown is removed from the
                // rows above. A zero diagonal here means no unique solution.
                float factor = matrix[row, row];
                if (factor == 0f)
                    return null;

                for (int i = 0; i < rowCount + 1; i++)
                {
                    matrix[row, i] /= factor;
                }
                for (int destRow = 0; destRow < row; destRow++)
                {
                    matrix[destRow, rowCount] -= matrix[destRow, row] * matrix[row, rowCount];
                    matrix[destRow, row] = 0f;
                }
            }

            // After back substitution, column 2 holds the solution in column order, so row 0 gives
            // the parameter along dir2 and row 1 the parameter along dir1.
            float param2 = matrix[0, 2];
            float param1 = matrix[1, 2];
            XcVector3 closest1 = new XcVector3 { X = p1.X + param1 * dir1.X, Y = p1.Y + param1 * dir1.Y, Z = p1.Z + param1 * dir1.Z };
            XcVector3 closest2 = new XcVector3 { X = p3.X + param2 * dir2.X, Y = p3.Y + param2 * dir2.Y, Z = p3.Z + param2 * dir2.Z };
            XcVector3 startPt = ClampPointToLine(closest1, l1);
            XcVector3 endPt = ClampPointToLine(closest2, l2);
            return new XcLine { StartPoint = startPt, EndPoint = endPt };
        }

        /// <summary>
        /// Clamps each coordinate independently into the box spanned by the segment's endpoints.
        /// Example: segment (0,0,0)-(10,0,0) and point (12,3,0) give (10,0,0).
        /// </summary>
        public static XcVector3 ClampPointToLine(XcVector3 pointToClamp, XcLine lineToClampTo)
        {
            XcVector3 clamped = new XcVector3();
            float minX, maxX, minY, maxY, minZ, maxZ;

            if (lineToClampTo.StartPoint.X <= lineToClampTo.EndPoint.X)
            {
                minX = lineToClampTo.StartPoint.X;
                maxX = lineToClampTo.EndPoint.X;
            }
            else
            {
                minX = lineToClampTo.EndPoint.X;
                maxX = lineToClampTo.StartPoint.X;
            }

            if (lineToClampTo.StartPoint.Y <= lineToClampTo.EndPoint.Y)
            {
                minY = lineToClampTo.StartPoint.Y;
                maxY = lineToClampTo.EndPoint.Y;
            }
            else
            {
                minY = lineToClampTo.EndPoint.Y;
                maxY = lineToClampTo.StartPoint.Y;
            }

            if (lineToClampTo.StartPoint.Z <= lineToClampTo.EndPoint.Z)
            {
                minZ = lineToClampTo.StartPoint.Z;
                maxZ = lineToClampTo.EndPoint.Z;
            }
            else
            {
                minZ = lineToClampTo.EndPoint.Z;
                maxZ = lineToClampTo.StartPoint.Z;
            }

            clamped.X = pointToClamp.X < minX ? minX : (pointToClamp.X > maxX ? maxX : pointToClamp.X);
            clamped.Y = pointToClamp.Y < minY ? minY : (pointToClamp.Y > maxY ? maxY : pointToClamp.Y);
            clamped.Z = pointToClamp.Z < minZ ? minZ : (pointToClamp.Z > maxZ ? maxZ : pointToClamp.Z);
            return clamped;
        }

        /// <summary>
        /// Finds clamped closest-point parameters sc on S1 and tc on S2 from the dot products a..e.
        /// The returned line holds w + sc·u and tc·v, whose difference (start minus end) is the
        /// vector from the closest point on S2 to the closest point on S1.
        /// </summary>
        public static XcLine dist3D_Segment_to_Segment(XcLine S1, XcLine S2)
        {
            XcVector3 u = S1.EndPoint - S1.StartPoint;
            XcVector3 v = S2.EndPoint - S2.StartPoint;
            XcVector3 w = S1.StartPoint - S2.StartPoint;
            float a = XcVector3.Dot(u, u);
            float b = XcVector3.Dot(u, v);
            float c = XcVector3.Dot(v, v);
            float d = XcVector3.Dot(u, w);
            float e = XcVector3.Dot(v, w);
            float denom = a * c - b * b;
            float sc, sN, sD = denom;
            float tc, tN, tD = denom;

            // Near-parallel case: the denominator is below an absolute 0.001, a threshold that
            // depends on the segment lengths. s is fixed at 0 and t is solved for S1's start.
            if (denom < 0.001f)
            {
                // the lines are almost parallel
                sN = 0f;
                sD = 1f;
                tN = e;
                tD = c;
            }
            else
            {
                sN = b * e - c * d;
                tN = a * e - b * d;
                // If sN falls outside 0..sD, s is clamped to that end of S1 and t's numerator is
                // recomputed for it: e for s=0, e+b for s=1.
                if (sN < 0)
                {
                    sN = 0f;
                    tN = e;
                    tD = c;
                }
                else if (sN > sD)
                {
                    sN = sD;
                    tN = e + b;
                    tD = c;
                }
            }

            // If t falls outside 0..1, it is clamped and s is recomputed for the clamped end of
            // S2, then clamped to 0..1 in turn.
            if (tN < 0)
            {
                tN = 0f;
                if (-d < 0)
                    sN = 0f;
                else if (-d > a)
                    sN = sD;
                else
                {
                    sN = -d;
                    sD = a;
                }
            }
            else if (tN > tD)
            {
                tN = tD;
                if (-d + b < 0)
                    sN = 0f;
                else if (-d + b > a)
                    sN = sD;
                else
                {
                    sN = -d + b;
                    sD = a;
                }
            }

            // Numerators with magnitude below 0.001 snap the parameter to exactly 0.
            sc = Math.Abs(sN) < 0.001f ? 0f : sN / sD;
            tc = Math.Abs(tN) < 0.001f ? 0f : tN / tD;

            return new XcLine(w + sc * u, tc * v);
        }

        /// <summary>
        /// Strict test against the transformed extents from GetExtents(true); a point lying exactly
        /// on a face of the box counts as outside.
        /// </summary>
        public static bool PointInsideMeshExtents(XcMesh mesh, XcVector3 v)
        {
            XcExtents b = mesh.GetExtents(true);
            if(b.MaxX > v.X && b.MinX < v.X && b.MaxY > v.Y && b.MinY < v.Y && b.MaxZ > v.Z && b.MinZ < v.Z)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Uses the smaller of the angles to the second direction and to its negation, so
        /// antiparallel lines count as parallel. toleranceDeg is in degrees. Example: angles of
        /// 179.5° and 0.5° reduce to 0.5°, which is parallel for a tolerance of 1.
        /// </summary>
        public static bool AreParallel(XcLine line1, XcLine line2, float toleranceDeg)
        {
            XcVector3 vec1 = line1.Direction;
            XcVector3 vec2 = line2.Direction;
            XcVector3 oppVec2 = vec2 * -1;
            float angle1 = XcVector3.CalculateAngle(vec1, vec2);
            float angle2 = XcVector3.CalculateAngle(vec1, oppVec2);
            float degree = RadToDeg(angle1);
            if (angle2 < angle1)
            {
                degree = RadToDeg(angle2);
            }
            if (degree <= toleranceDeg)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// TransformBy is called on each edge object from SimpleEdges, and the object that wins is
        /// what gets returned. When viewDir is an axis direction, both endpoints are projected
        /// along viewDir onto the plane through line.StartPoint, so distance is measured in the
        /// view plane. tolerance goes to AreParallel and is therefore in degrees. Returns null when
        /// no edge is parallel.
        /// </summary>
        public static XcLine GetClosestParallelLine(XcMesh mesh, XcLine line, XcVector3 viewDir, float tolerance)
        {
            XcLine newLine = null;
            float distToLine = float.MaxValue;
            // IsVectorDiagonal is false for ±X, ±Y and ±Z, so projection happens only for
            // axis-aligned view directions.
            bool needToProjectPts = !IsVectorDiagonal(viewDir);
            
            foreach (XcLine l in mesh.SimpleEdges)
            {
                l.TransformBy(mesh.Transform);
                if (AreParallel(line, l, tolerance))
                {
                    var startPt = l.StartPoint;
                    var endPt = l.EndPoint;

                    if (needToProjectPts)
                    {
                        startPt = isect_line_plane_v3(startPt, (startPt + viewDir), line.StartPoint, viewDir, false);
                        endPt = isect_line_plane_v3(endPt, (endPt + viewDir), line.StartPoint, viewDir, false);
                    }

                    float dist = GetDistanceToLine(startPt, endPt, line.StartPoint);
                    if (dist < distToLine)
                    {
                        newLine = l;
                        distToLine = dist;
                    }
                }
            }
            return newLine;
        }

        /// <summary>
        /// Normalizes its argument and returns true unless it matches ±X, ±Y or ±Z at the default
        /// component tolerance. For example, (1,1,0) is diagonal and (0,0,-5) is not.
        /// </summary>
        public static bool IsVectorDiagonal(XcVector3 vec)
        {
            vec.Normalize();
            if (VectorEquals(vec, XcVector3.UnitX) ||
                VectorIsOpposite(vec, XcVector3.UnitX) ||
                VectorEquals(vec, XcVector3.UnitY) ||
                VectorIsOpposite(vec, XcVector3.UnitY) ||
                VectorEquals(vec, XcVector3.UnitZ) ||
                VectorIsOpposite(vec, XcVector3.UnitZ))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// For each transformed edge, pt is the closest point on the segment before any projection,
        /// and it is the value stored. The ranking distance, however, comes from the projected
        /// segment when viewDir is an axis direction. Returns (MaxValue, MaxValue, MaxValue) when
        /// the mesh has no edges.
        /// </summary>
        public static XcVector3 GetClosestPoint(XcVector3 point, XcMesh mesh, XcVector3 viewDir)
        {
            XcVector3 newPt = new XcVector3(float.MaxValue, float.MaxValue, float.MaxValue);
            float distToLine = float.MaxValue;

            bool needToProjectPts = !IsVectorDiagonal(viewDir);
            foreach (XcLine l in mesh.SimpleEdges)
            {
                l.TransformBy(mesh.Transform);
                var startPt = l.StartPoint;
                var endPt = l.EndPoint;

                var pt = GetClosestToSegment(startPt, endPt, point);

                if (needToProjectPts)
                {
                    startPt = isect_line_plane_v3(startPt, (startPt + viewDir), point, viewDir, false);
                    endPt = isect_line_plane_v3(endPt, (endPt + viewDir), point, viewDir, false);
                }

                XcVector3 closestPt = GetClosestToSegment(startPt, endPt, point);
                float dist = (closestPt - point).Length;
                if (dist < distToLine)
                {
                    newPt = pt;
                    distToLine = dist;
                }
            }

            return newPt;
        }

        /// <summary>
        /// Drains the input list: each GetSimilarFaces call removes a seed face and every face
        /// coplanar with it, so faces is empty on return. Faces are compared with the seed only, so
        /// the grouping depends on list order.
        /// </summary>
        public static List<List<XcFace>> GetCoplanarFaces(List<XcFace> faces)
        {
            List<List<XcFace>> coplanarFaces = new List<List<XcFace>>();
            while(faces.Count > 0)
            {
                List<XcFace> coplanars = GetSimilarFaces(faces);
                coplanarFaces.Add(coplanars);
            }

            return coplanarFaces;
        }

        public static float GetFacesArea(List<XcFace> faces)
        {
            float arr = 0;
            foreach(XcFace face in faces)
            {
                arr += face.Area;
            }
            return arr;
        }

        /// <summary>
        /// Faces with Area below minArea are first removed from the caller's list, stepping the
        /// index back after each removal. The rest are then grouped and removed as in the overload
        /// above.
        /// </summary>
        public static List<List<XcFace>> GetCoplanarFaces(List<XcFace> faces, float minArea)
        {
            List<List<XcFace>> coplanarFaces = new List<List<XcFace>>();
            for (int i = 0; i < faces.Count; i++)
            {
                if (faces[i].Area < minArea)
                {
                    faces.RemoveAt(i);
                    i--;
                }
            }

            while (faces.Count > 0)
            {
                List<XcFace> coplanars = GetSimilarFaces(faces);
                coplanarFaces.Add(coplanars);
            }

            return coplanarFaces;
        }

        /// <summary>
        /// Groups the faces, emptying the input list, and returns the first group that contains a
        /// face identical to face according to AreFacesTheSame. Returns an empty list when no group
        /// does.
        /// </summary>
        public static List<XcFace> GetCoplanarFacesMatch(XcFace face, List<XcFace> faces)
        {
            List<List<XcFace>> allList = GetCoplanarFaces(faces);
            List<XcFace> mainList = new List<XcFace>();
            foreach (List<XcFace> list in allList)
            {
                if (mainList.Count > 0)
                    break;
                foreach (XcFace fa in list)
                {
                    if (AreFacesTheSame(face, fa))
                    {
                        mainList = list;
                        break;
                    }
                }
            }

            return mainList;
        }

        /// <summary>
        /// Requires the same triangle count, vertex-for-vertex equality in the same order and
        /// winding, and matching normalized facing directions. The same triangles listed in a
        /// different order compare unequal.
        /// </summary>
        public static bool AreFacesTheSame(XcFace face1, XcFace face2)
        {
            if (face1.Triangles.Count != face2.Triangles.Count)
                return false;
            for (int i = 0; i < face1.Triangles.Count; i++)
            {
                XcTriangle t1 = face1.Triangles[i];
                XcTriangle t2 = face2.Triangles[i];
                if (!VectorEquals(t1.Vertex1, t2.Vertex1))
                    return false;
                if (!VectorEquals(t1.Vertex2, t2.Vertex2))
                    return false;
                if (!VectorEquals(t1.Vertex3, t2.Vertex3))
                    return false;
            }
            return VectorEquals(face1.GetFacingDirection(false).Normalized(), face2.GetFacingDirection(false).Normalized());
        }

        /// <summary>
        /// Takes faces[0] as the seed and removes it, then moves every face coplanar with it into
        /// the group, using tolerance 2.5e-05 and untransformed extents. faces must be non-empty,
        /// otherwise faces[0] throws.
        /// </summary>
        private static List<XcFace> GetSimilarFaces(List<XcFace> faces)
        {
            XcFace fa = faces[0];
            List<XcFace> arr = new List<XcFace>();
            arr.Add(fa);
            faces.RemoveAt(0);
            for (int i = 0; i < faces.Count; i++)
            {
                XcFace f = faces[i];
                if (AreFacesCoplanar(fa, f, false, 2.5e-05f))
                {
                    arr.Add(f);
                    faces.RemoveAt(i);
                    i--;
                }
            }
            return arr;
        }

        /// <summary>
        /// Centres must be no farther apart than tolerance, and areas must match within
        /// areaTolerance; when both areas exceed 48, the limits loosen to 0.1 and 1. Example: areas
        /// 50 and 50.8 with centres 0.08 apart are similar, while areas 10 and 10.2 are not.
        /// </summary>
        public static bool AreFacesSimilar(XcVector3 center1, XcVector3 center2, float area1, float area2)
        {
            float tolerance = 0.05f;
            float areaTolerance = 0.1f;
            if(area1 > 48 && area2 > 48)
            {
                areaTolerance = 1;
                tolerance = 0.1f;
            }
            if (Distance(center1, center2) > tolerance ||
                !FloatEquals(area1, area2, areaTolerance))
            {
                return false;
            }
            return true;
        }

        public static bool AreFacesSimilar(XcFace face1, XcFace face2)
        {
            return AreFacesSimilar(face1.GetExtents(false).GetCenterPoint(), face2.GetExtents(false).GetCenterPoint(), face1.Area, face2.Area);
        }

        /// <summary>
        /// Uses each face's untransformed facing direction but the centre of its extents in the
        /// space chosen by useTransform.
        /// </summary>
        public static bool AreFacesCoplanar(XcFace face1, XcFace face2, bool useTransform, float tol = 2.5e-05f)
        {
            return AreFacesCoplanar(face1.GetFacingDirection(false), face2.GetFacingDirection(false), face1.GetExtents(useTransform).GetCenterPoint(), face2.GetExtents(useTransform).GetCenterPoint(), tol);
        }

        /// <summary>
        /// Normals must match component-wise at the default tolerance, so they should be
        /// normalized. Then the plane distance from XcPlane.Distance must be 0 within tol. Faces on
        /// the same plane but facing opposite ways are not coplanar here.
        /// </summary>
        public static bool AreFacesCoplanar(XcVector3 normal1, XcVector3 normal2, XcVector3 center1, XcVector3 center2, float tol = 2.5e-05f)
        {
            if(VectorEquals(normal1, normal2))
            {
                if (FloatEquals(XcPlane.Distance(normal1, center1, normal2, center2), 0, tol))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region Planes and segments

        /// <summary>
        /// Solves n·(linePoint + t·dir) = n·planePoint for t. The line is unbounded, so t may be
        /// negative. Returns false only for an exactly zero dot, leaving vec as new XcVector3().
        /// Example: plane z=5 with normal (0,0,1) and a line from the origin along (0,0,2) give
        /// t=2.5 and vec=(0,0,5).
        /// </summary>
        public static bool linePlaneIntersection3d(XcVector3 planePoint, XcVector3 planeNormal, XcVector3 linePoint, XcVector3 lineDirection, out XcVector3 vec)
        {
            vec = new XcVector3();
            if (XcVector3.Dot(planeNormal, lineDirection) == 0f)
                return false;

            float t = (XcVector3.Dot(planeNormal, planePoint) - XcVector3.Dot(planeNormal, linePoint)) / XcVector3.Dot(planeNormal, lineDirection);
            vec = linePoint + lineDirection * t;
            return true;
        }

        /// <summary>
        /// Distance in XY only, through indices 0 and 1; Z is ignored. lambda clamps the projection
        /// to the segment, and a zero-length segment reduces to the plain point distance. dir is
        /// reused as scratch space for the final offset.
        /// </summary>
        public static float dist_to_line_segment_v2(XcVector3 p, XcVector3 l1, XcVector3 l2)
        {
            XcVector3 dir = l2 - l1;
            float lenSq = dir[0] * dir[0] + dir[1] * dir[1];
            if (lenSq == 0f)
            {
                dir[0] = p[0] - l1[0];
                dir[1] = p[1] - l1[1];
                return (float)Math.Sqrt(dir[0] * dir[0] + dir[1] * dir[1]);
            }

            float lambda = (dir[0] * (p[0] - l1[0]) + dir[1] * (p[1] - l1[1])) / lenSq;
            XcVector3 closest = XcVector3.Zero;
            if (lambda <= 0f)
            {
                closest[0] = l1[0];
                closest[1] = l1[1];
            }
            else if (lambda >= 1f)
            {
                closest[0] = l2[0];
                closest[1] = l2[1];
            }
            else
            {
                closest[0] = lambda * dir[0] + l1[0];
                closest[1] = lambda * dir[1] + l1[1];
            }

            dir[0] = closest[0] - p[0];
            dir[1] = closest[1] - p[1];
            return (float)Math.Sqrt(dir[0] * dir[0] + dir[1] * dir[1]);
        }

        /// <summary>
        /// Returns l1 or l2 when the projection falls beyond them. Otherwise it returns cp, whose X
        /// and Y were filled by closest_to_line_v2 and whose Z stays as in XcVector3.Zero.
        /// </summary>
        public static XcVector3 closest_to_line_segment_v2(XcVector3 p, XcVector3 l1, XcVector3 l2)
        {
            XcVector3 cp = XcVector3.Zero;
            float lambda = closest_to_line_v2(ref cp, p, l1, l2);
            if (lambda <= 0f)
                return l1;
            if (lambda >= 1f)
                return l2;
            return cp;
        }

        /// <summary>
        /// lambda comes from full 3-D dot products, but only the X and Y of cp are written. A
        /// zero-length line gives 0/0 and a NaN lambda.
        /// </summary>
        public static float closest_to_line_v2(ref XcVector3 cp, XcVector3 p, XcVector3 l1, XcVector3 l2)
        {
            XcVector3 dir = l2 - l1;
            XcVector3 h = p - l1;
            float lambda = XcVector3.Dot(dir, h) / XcVector3.Dot(dir, dir);
            cp[0] = l1[0] + dir[0] * lambda;
            cp[1] = l1[1] + dir[1] * lambda;
            return lambda;
        }

        /// <summary>
        /// Returns p's projection factor along plane_co→plane_co+normal. With a unit normal this is
        /// the signed distance from the plane, positive on the normal side. A non-unit normal
        /// scales the value by 1/|n|², and a zero normal returns 0. Example: plane through the
        /// origin with normal (0,0,1) and p=(3,4,-2) gives −2.
        /// </summary>
        public static float dist_to_plane_normalized_v3(XcVector3 p, XcVector3 plane_co, XcVector3 plane_no_unit)
        {
            XcVector3 planeEnd = plane_co + plane_no_unit;
            return line_point_factor_v3(p, plane_co, planeEnd);
        }

        /// <summary>
        /// Intersects the infinite line through l1 and l2 with the plane, returning all-NaN when
        /// the direction is exactly parallel. The normal is flipped to face along the line so dot
        /// is positive. factor is then the signed distance from l1 to the plane along that normal,
        /// and dividing by the cosine dot converts it to distance along the line. Example:
        /// l1=(0,0,0), l2=(1,0,1) and plane z=2 with normal (0,0,1) give dot≈0.707, factor 2, and
        /// the point (2,0,2).
        /// </summary>
        public static XcVector3 isect_line_plane_v3(XcVector3 l1, XcVector3 l2, XcVector3 plane_co, XcVector3 plane_no, bool no_flip = false)
        {
            XcVector3 lineDir = XcVector3.Subtract(l2, l1);
            lineDir.Normalize();
            XcVector3 planeNormal = plane_no.Normalized();

            float dot = XcVector3.Dot(lineDir, planeNormal);
            if (dot == 0f)
                return new XcVector3(float.NaN, float.NaN, float.NaN);

            if (dot < 0f)
            {
                dot = -dot;
                planeNormal = -planeNormal;
            }

            XcVector3 normalEnd = XcVector3.Add(l1, planeNormal);
            float factor = line_point_factor_v3(plane_co, l1, normalEnd);
            if (no_flip && factor < 0f)
                factor = -factor;

            lineDir = XcVector3.Multiply(lineDir, factor / dot);
            return XcVector3.Add(l1, lineDir);
        }

        /// <summary>
        /// Returns [point, direction] for the line where the planes meet. direction is the cross
        /// product of the normals. The point comes from a line inside plane A, perpendicular to
        /// that direction, intersected with plane B. Parallel planes give a zero direction.
        /// </summary>
        public static XcVector3[] isect_plane_plane_v3(XcVector3 plane_a_co, XcVector3 plane_a_no, XcVector3 plane_b_co, XcVector3 plane_b_no)
        {
            XcVector3 direction = XcVector3.Cross(plane_a_no, plane_b_no);
            XcVector3 lineEnd = XcVector3.Cross(plane_a_no, direction);
            lineEnd += plane_a_co;
            XcVector3 point = isect_line_plane_v3(plane_a_co, lineEnd, plane_b_co, plane_b_no, false);
            return new XcVector3[] { point, direction };
        }

        /// <summary>
        /// Parameter of p's projection on l1→l2: 0 at l1, 1 at l2, outside that range beyond the
        /// ends. Returns 0 for a degenerate line.
        /// </summary>
        public static float line_point_factor_v3(XcVector3 p, XcVector3 l1, XcVector3 l2)
        {
            XcVector3 lineDir = XcVector3.Subtract(l2, l1);
            XcVector3 pointDir = XcVector3.Subtract(p, l1);
            float lenSq = XcVector3.Dot(lineDir, lineDir);
            if (lenSq == 0f)
                return 0f;
            return XcVector3.Dot(lineDir, pointDir) / lenSq;
        }

        /// <summary>
        /// Intersection of segment p1→p2 with the triangle. |det| below 1e-6 counts as parallel. u
        /// and v are barycentric coordinates that must lie inside the triangle, and r_lambda must
        /// lie within 0..1 of the segment. r_uv receives u and v only if it has at least two
        /// elements, and r_lambda can be written even when the result is false.
        /// </summary>
        public static bool isect_line_tri_v3(XcVector3 p1, XcVector3 p2, XcVector3 v0, XcVector3 v1, XcVector3 v2, ref float r_lambda, ref float[] r_uv)
        {
            var e1 = v1 - v0;
            var e2 = v2 - v0;
            var d = p2 - p1;

            var p = XcVector3.Cross(d, e2);
            float det = XcVector3.Dot(e1, p);
            if (det > -0.000001f && det < 0.000001f)
                return false;

            float invDet = 1f / det;
            var s = p1 - v0;

            float u = invDet * XcVector3.Dot(s, p);
            if (u < 0f || u > 1f)
                return false;

            var q = XcVector3.Cross(s, e1);
            float v = invDet * XcVector3.Dot(d, q);
            if (v < 0f || (u + v) > 1f)
                return false;

            r_lambda = invDet * XcVector3.Dot(e2, q);
            if (r_lambda < 0f || r_lambda > 1f)
                return false;

            if (r_uv.Length > 1)
            {
                r_uv[0] = u;
                r_uv[1] = v;
            }
            return true;
        }

        #endregion

        #region XcLines
        /// <summary>
        /// Treats vertices as consecutive endpoint pairs, merges colinear lines, and flattens the
        /// result back into endpoint pairs. A trailing odd vertex is dropped.
        /// </summary>
        public static List<XcVector3> CombineLines(XcVector3[] vertices)
        {
            var lines = GeomUtils.ConvertToLines(vertices);
            var resultLines = GeomUtils.CombineLines(lines);
            return GeomUtils.ConvertToPoints(resultLines);
        }

        /// <summary>
        /// Greedy merge on a copy of the list. Each seed absorbs every colinear line CombineLine
        /// can find before the next remaining line becomes a seed. The returned lines are the seed
        /// objects from the input, after Combine has been called on them.
        /// </summary>
        public static List<XcLine> CombineLines(List<XcLine> lines, float tolerance = 0)
        {
            List<XcLine> list = new List<XcLine>();
            List<XcLine> lineCopy = new List<XcLine>(lines);
            while (lineCopy.Count > 0)
            {
                XcLine line = lineCopy[0];
                lineCopy.Remove(line);
                GeomUtils.CombineLine(line, lineCopy, tolerance);
                list.Add(line);
            }
            return list;
        }

        /// <summary>
        /// Pairs Points into lines (a trailing odd point is dropped), merges them, and writes the
        /// endpoints back as pairs.
        /// </summary>
        public static XcLines CombineLines(XcLines lines, float tolerance = 0)
        {
            List<XcLine> lineList = new List<XcLine>();

            for (int i = 1; i < lines.Points.Count; i += 2)
            {
                lineList.Add(new XcLine { StartPoint = lines.Points[i - 1], EndPoint = lines.Points[i] });
            }

            List<XcLine> list = GeomUtils.CombineLines(lineList, tolerance);

            XcLines retLine = new XcLines();

            foreach (var line in list)
            {
                retLine.Points.Add(line.StartPoint);
                retLine.Points.Add(line.EndPoint);
            }

            return retLine;
        }

        /// <summary>
        /// Whenever a colinear line is found, it is removed and merged into line, and i is set to
        /// −1 so the scan restarts from the beginning. Lines passed over earlier are then rechecked
        /// against the merged line. The loop ends only after a full pass finds nothing.
        /// </summary>
        public static void CombineLine(XcLine line, List<XcLine> linesToSearch, float tolerance = 0)
        {
            for (int i = 0; i < linesToSearch.Count; i++)
            {
                XcLine lineToSearch = linesToSearch[i];
                if (line.IsColinear(lineToSearch, tolerance))
                {
                    i = -1; // reset the search one the line we combined/removed from the list
                    linesToSearch.Remove(lineToSearch);
                    line.Combine(lineToSearch, tolerance);
                }
            }
        }

        public static List<XcVector3> ConvertToPoints(List<XcLine> lines)
        {
            List<XcVector3> list = new List<XcVector3>();
            foreach (XcLine line in lines)
            {
                list.Add(line.StartPoint);
                list.Add(line.EndPoint);
            }
            return list;
        }

        /// <summary>
        /// Pairs vertices as (0,1), (2,3), and so on; an odd final vertex is ignored.
        /// </summary>
        public static List<XcLine> ConvertToLines(XcVector3[] vertices)
        {
            List<XcLine> lines = new List<XcLine>();
            for (int i = 1; i < vertices.Length; i += 2)
            {
                XcLine line = new XcLine();
                line.StartPoint = vertices[i - 1];
                line.EndPoint = vertices[i];
                lines.Add(line);
            }
            return lines;
        }

        /// <summary>
        /// A line qualifies when the cross product of its Direction with X is within 0.2 of ±Z per
        /// component. If that cross product is NaN or within 0.1 of zero, the cross product with Y
        /// is used instead. Examples: (0,1,0) gives (0,0,-1) and qualifies; (1,0,0) gives zero,
        /// switches to (0,0,1) and qualifies; (0.6,0.8,0) gives (0,0,-0.8). The longest qualifying
        /// line wins, and new XcLine() is returned when none qualifies.
        /// </summary>
        public static XcLine FindLongestXYLine(List<XcLine> lines)
        {
            XcLine line = new XcLine();
            foreach (XcLine l in lines)
            {
                var dir = XcVector3.Cross(l.Direction, XcVector3.UnitX);
                if (IsVectorNaN(dir) || VectorEquals(dir, XcVector3.Zero, 0.1f))
                {
                    dir = XcVector3.Cross(l.Direction, XcVector3.UnitY);
                }

                if (l.GetLength() > line.GetLength())
                {
                    if (VectorEquals(dir, XcVector3.UnitZ, 0.2f) ||
                        VectorEquals(dir, -XcVector3.UnitZ, 0.2f)
                        )
                    {
                        line = l;
                    }

                }
            }
            return line;
        }

        /// <summary>
        /// Builds a chain of segments between consecutive points, skipping steps whose ends match
        /// within tolerance. Duplicate first or last points are first trimmed from the caller's
        /// list in place using ==. At least two points are required, otherwise the indexing throws.
        /// </summary>
        public static List<XcLine> ListVectorToLine(List<XcVector3> points)
        {
            if (points[0] == points[1])
            {
                points.RemoveAt(0);
            }
            if (points[points.Count - 1] == points[points.Count - 2])
            {
                points.RemoveAt(points.Count - 1);
            }
            var lines = new System.Collections.Generic.List<XcLine>();
            for (var i = 0; i < points.Count - 1; i++)
            {
                if (VectorEquals(points[i], points[i + 1]))
                    continue;
                var line = new XcLine(points[i], points[i + 1]);
                lines.Add(line);
            }
            return lines;
        }

        /// <summary>
        /// Removes only the first point that matches within the default tolerance and reports
        /// whether one was removed.
        /// </summary>
        public static bool RemovePoint(XcVector3 pt, System.Collections.Generic.List<XcVector3> pts)
        {
            var index = IndexOfPoint(pt, pts);
            if (index >= 0)
            {
                pts.RemoveAt(index);
                return true;
            }

            return false;
        }
        #endregion
        #region Extents

        /// <summary>
        /// Builds the twelve edges of the extents box from the eight corner points in the order
        /// GetPoints returns them, coloured red, blue and green in groups of four. The pairings
        /// depend on that corner order, and fewer than eight points makes the indexing throw.
        /// </summary>
        public static List<XcLine> GetBoundingLines(XcExtents extents)
        {
            List<XcLine> lines = new List<XcLine>();
            var points = extents.GetPoints().ToList();

            var line1 = new XcLine
            {
                DrawColor = XcColor.Red,
                StartPoint = points[0],
                EndPoint = points[1]
            };
            lines.Add(line1);
            var line2 = new XcLine
            {
                DrawColor = XcColor.Red,
                StartPoint = points[2],
                EndPoint = points[3]
        };
            lines.Add(line2);
            var line3 = new XcLine
            {
                DrawColor = XcColor.Red,
                StartPoint = points[4],
                EndPoint = points[5] 
            };
            lines.Add(line3);

            var line4 = new XcLine()
            {
                DrawColor = XcColor.Red,
                StartPoint = points[6],
                EndPoint = points[7] 
            };
            lines.Add(line4);

            var line5 = new XcLine()
            {
                DrawColor = XcColor.Blue,
                StartPoint = points[4],
                EndPoint = points[0] 
            };
            lines.Add(line5);

            var line6 = new XcLine()
            {
                DrawColor = XcColor.Blue,
                StartPoint = points[5],
                EndPoint = points[1] 
            };
            lines.Add(line6);

            var line7 = new XcLine()
            {
                DrawColor = XcColor.Blue,
                StartPoint = points[3],
                EndPoint = points[7]
            };
            lines.Add(line7);

            var line8 = new XcLine()
            {
                DrawColor = XcColor.Blue,
                StartPoint = points[2],
                EndPoint = points[6]
            };
            lines.Add(line8);


            var line9 = new XcLine()
            {
                DrawColor = XcColor.Green,
                StartPoint = points[3],
                EndPoint = points[0] 
            };
            lines.Add(line9);

            var line10 = new XcLine()
            {
                DrawColor = XcColor.Green,
                StartPoint = points[1],
                EndPoint = points[2] 
            };
            lines.Add(line10);

            var line11 = new XcLine()
            {
                DrawColor = XcColor.Green,
                StartPoint = points[4],
                EndPoint = points[7] 
            };
            lines.Add(line11);

            var line12 = new XcLine()
            {
                DrawColor = XcColor.Green,
                StartPoint = points[5],
                EndPoint = points[6]
            };
            lines.Add(line12);

            return lines;
        }

        /// <summary>
        /// Exact equality through Equals on the min and max points, with no tolerance.
        /// </summary>
        public static bool ExtentsEquals(XcExtents ext1, XcExtents ext2)
        {
            if (ext1.GetMaxPoint().Equals(ext2.GetMaxPoint()))
            {
                return ext1.GetMinPoint().Equals(ext2.GetMinPoint());
            }
            return false;
        }

        /// <summary>
        /// Centre coordinates must agree within tolerance in absolute value. The max and min
        /// differences are signed, so those checks fail only when ext1's value exceeds ext2's by
        /// more than tolerance.
        /// </summary>
        public static bool ExtentsEquals(XcExtents ext1, XcExtents ext2, float tolerance)
        {
            if (Math.Abs(ext1.GetCenterPoint().X - ext2.GetCenterPoint().X) > tolerance)
                return false;
            if (Math.Abs(ext1.GetCenterPoint().Y - ext2.GetCenterPoint().Y) > tolerance)
                return false;
            if (Math.Abs(ext1.GetCenterPoint().Z - ext2.GetCenterPoint().Z) > tolerance)
                return false;
            if (ext1.GetMaxPoint().X - ext2.GetMaxPoint().X > tolerance)
                return false;
            if (ext1.GetMaxPoint().Y - ext2.GetMaxPoint().Y > tolerance)
                return false;
            if (ext1.GetMaxPoint().Z - ext2.GetMaxPoint().Z > tolerance)
                return false;
            if (ext1.GetMinPoint().X - ext2.GetMinPoint().X > tolerance)
                return false;
            if (ext1.GetMinPoint().Y - ext2.GetMinPoint().Y > tolerance)
                return false;
            if (ext1.GetMinPoint().Z - ext2.GetMinPoint().Z > tolerance)
                return false;
            return true;
        }

        /// <summary>
        /// Returns at most the first two faces with more than two triangles, in list order.
        /// </summary>
        public static List<XcFace> GetCylinderEndFaces(List<XcFace> faces)
        {
            List<XcFace> endFaces = new List<XcFace>();
            foreach (XcFace face in faces)
            {
                if (face.Triangles.Count > 2)
                {
                    endFaces.Add(face);
                    if (endFaces.Count > 1)
                        break;
                }
            }
            return endFaces;
        }

        /// <summary>
        /// Uses transformed faces and the centres of their transformed extents, so the end points
        /// come out in the model's transformed space.
        /// </summary>
        public static List<XcVector3> GetCylinderEndPoints(XcModel model)
        {
            List<XcVector3> endPoints = new List<XcVector3>();
            if (model.Meshes.Count < 1)
                return endPoints;

            foreach (XcFace face in GetCylinderEndFaces(model.GetSimpleFaces(true)))
            {
                XcVector3 center = face.GetExtents(true).GetCenterPoint();
                endPoints.Add(center);
            }
            return endPoints;
        }

        #endregion

        #region 3d polygons

        /// <summary>
        /// Even-odd ray casting. The point and polygon are projected onto the plane perpendicular
        /// to axis, which must be lowercase "x", "y" or "z" or an exception is thrown. A ray
        /// towards +x toggles oddNodes for each edge it crosses. The polygon closes implicitly from
        /// the last vertex back to the first.
        /// </summary>
        public static bool IsPointInsidePolygon2D(XcVector3 point, List<XcVector3> polygon, string axis)
        {
            int numPoints = polygon.Count;
            bool oddNodes = false; // true if the point is inside the polygon

            float x, y;

            if (axis == "x")
            {
                x = point.Y;  // work in the y-z plane
                y = point.Z;
            }
            else if (axis == "y")
            {
                x = point.X;  // work in the x-z plane
                y = point.Z;
            }
            else if (axis == "z")
            {
                x = point.X;  // work in the x-y plane
                y = point.Y;
            }
            else
            {
                throw new Exception($"Axis {axis} is invalid. Acceptable values: x, y and z");
            }

            for (int i = 0; i < numPoints; i++)
            {
                XcVector3 p1 = polygon[i];

                XcVector3 p2;
                if (i == numPoints - 1)
                {
                    // the last point loops back to the start
                    p2 = polygon[0];
                }
                else
                {
                    p2 = polygon[i + 1];
                }

                float p1X, p1Y, p2X, p2Y;

                if (axis == "x")
                {
                    p1X = p1.Y;
                    p1Y = p1.Z;
                    p2X = p2.Y;
                    p2Y = p2.Z;
                }
                else if (axis == "y")
                {
                    p1X = p1.X;
                    p1Y = p1.Z;
                    p2X = p2.X;
                    p2Y = p2.Z;
                }
                else if (axis == "z")
                {
                    p1X = p1.X;
                    p1Y = p1.Y;
                    p2X = p2.X;
                    p2Y = p2.Y;
                }
                else
                {
                    throw new Exception($"Axis {axis} is invalid. Acceptable values: x, y and z");
                }

                // 
                // --test if the ray from the point to the right intersects this edge
                if ((y >= Math.Min(p1Y, p2Y)) &&
                    (y <= Math.Max(p1Y, p2Y)) &&
                    (x <= Math.Max(p1X, p2X)))
                {
                    // xIntersection is where the edge crosses the point's y, and the vertical case
                    // p1X == p2X is accepted directly. For a horizontal edge at that y, the
                    // formula gives 0/0 = NaN, the comparison fails, and the edge is not counted.
                    // Both y bounds are inclusive, so a ray passing exactly through a vertex meets
                    // both edges that share it.
                    double xIntersection = (((y - p1Y) * (p2X - p1X)) / (p2Y - p1Y)) + p1X;
                    if ((p1X == p2X) || (x <= xIntersection))
                    {
                        oddNodes = !oddNodes;
                    }
                }
            }

            return oddNodes;
        }

        /// <summary>
        /// Combines the 2-D polygon test in the plane perpendicular to axis with an inclusive
        /// min..max check on the point's coordinate along that axis.
        /// </summary>
        public static bool IsPointInside3DPrism(XcVector3 point, List<XcVector3> boundary, float min, float max, string axis)
        {
            bool isInside = true;
            if (!IsPointInsidePolygon2D(point, boundary, axis))
            {
                isInside = false;
            }
            else
            {
                float val;
                if (axis == "x")
                {
                    val = point.X;
                }
                else if (axis == "y")
                {
                    val = point.Y;
                }
                else if (axis == "z")
                {
                    val = point.Z;
                }
                else
                {
                    throw new Exception($"Axis {axis} is invalid. Acceptable values: x, y and z");
                }

                if (val < min || val > max)
                {
                    isInside = false;
                }
            }
            return isInside;
        }

        /// <summary>
        /// Reads Points as independent endpoint pairs (0-1, 2-3, ...) rather than a connected
        /// chain. A trailing odd point is ignored, and a null list gives an empty result.
        /// </summary>
        public static List<XcLine> GetLinesFromPolygons(List<XcLines> polys)
        {
            List<XcLine> list = new List<XcLine>();
            if (polys == null)
                return list;
            foreach (XcLines poly in polys)
            {
                for (int i = 0; i < poly.Points.Count - 1; i += 2)
                {
                    XcLine edge = new XcLine();
                    edge.StartPoint = poly.Points[i];
                    edge.EndPoint = poly.Points[i + 1];
                    list.Add(edge);
                }
            }
            return list;
        }

        public static List<XcLine> GetLinesFromPolygons(XcLines poly)
        {
            return GetLinesFromPolygons(new List<XcLines>() { poly });
        }

        /// <summary>
        /// Keeps a polygon from poly1 when at least minMatchingPoints of its points each find a
        /// point in poly2 that is far enough away and lies along the model's InsertionYDir from it.
        /// Each point of p1 counts at most once, because the search stops at the first match. With
        /// a null model, HasSameXY is always false, so only minMatchingPoints ≤ 0 keeps anything.
        /// </summary>
        public static List<XcLines> GetPolygonsWithSameXY(XcModel mod, List<XcLines> poly1, List<XcLines> poly2, int minMatchingPoints = 1, float minDistanceBetweenPointsMeters = 0)
        {

            List<XcLines> list = new List<XcLines>();
            foreach (XcLines p1 in poly1)
            {
                bool found = false;
                int matchingPointCount = 0;
                foreach (XcVector3 v1 in p1.Points)
                {
                    found = false;
                    foreach (XcLines p2 in poly2)
                    {
                        foreach (XcVector3 v2 in p2.Points)
                        {
                            float distBetweenPoints = GeomUtils.Distance(v1, v2);
                            // The distance must be at least minDistanceBetweenPointsMeters,
                            // counting values equal within tolerance. With the default 0 every
                            // pair passes, including identical points.
                            if(GeomUtils.FloatEquals(distBetweenPoints, minDistanceBetweenPointsMeters) || distBetweenPoints > minDistanceBetweenPointsMeters)
                            {
                                if (HasSameXY(mod, v1, v2))
                                {
                                    found = true;
                                    matchingPointCount++;
                                    break;
                                }
                            }
                        }
                        if (found)
                            break;
                    }
                }
                if(matchingPointCount >= minMatchingPoints)
                    list.Add(p1);
            }
            return list;
        }

        public static List<XcVector3> GetPointsWithSameXY(XcModel mod, List<XcVector3> points1, List<XcVector3> points2)
        {
            List<XcVector3> list = new List<XcVector3>();
            foreach (XcVector3 point1 in points1)
            {
                var search = points2.Where(i => HasSameXY(mod, i, point1));
                list.AddRange(search);
            }
            foreach (XcVector3 point2 in points2)
            {
                var search = points1.Where(i => HasSameXY(mod, i, point2));
                list.AddRange(search);
            }

            return list;
        }

        public static List<XcVector3> GetTopPointsWithSameXY(XcModel mod, List<XcVector3> points1, List<XcVector3> points2)
        {
            List<XcVector3> list = new List<XcVector3>();
            foreach (XcVector3 point2 in points2)
            {
                var search = points1.Where(i => HasSameXY(mod, i, point2));
                list.AddRange(search);
            }
            
            return list;
        }

        /// <summary>
        /// Two points share "XY" when the unit vector between them is within 0.4 per component of
        /// the model's InsertionYDir or its reverse, meaning one lies roughly along that direction
        /// from the other. A null model, NaN points or a missing InsertionYDir return false.
        /// </summary>
        private static bool HasSameXY(XcModel mod, XcVector3 v1, XcVector3 v2)
        {
            if(mod == null)
            { 
                return false;
            }

            if (GeomUtils.IsVectorNaN(v1))
            {
                return false;
            }

            if (GeomUtils.IsVectorNaN(v2))
            {
                return false;
            }

            var upDir = mod.InsertionYDir;

            if (!upDir.HasValue)
                return false;

            float tolerance = 0.4f;
            upDir.Value.Normalize();
            var vec = v1 - v2;
            vec.Normalize();
            return VectorEquals(upDir.Value, vec, tolerance) || VectorIsOpposite(upDir.Value, vec, tolerance);
        }

        #endregion

        #region Grouping

        /// <summary>
        /// Groups lines by length on a working copy. Each line joins the first group whose first
        /// line has the same length within FLOAT_EQUALITY_TOLERANCE, or starts a new group. The
        /// index steps back after every removal, so iteration continues at the same position in the
        /// shrinking copy.
        /// </summary>
        public static List<List<XcLine>> GetSeparatedLineCollection(List<XcLine> lines)
        {
            List<XcLine> remainingLines = new List<XcLine>();
            remainingLines.AddRange(lines);
            List<List<XcLine>> lists = new List<List<XcLine>>();

            for (int i = 0; i < remainingLines.Count; i++)
            {
                if (lists.Count <= 0)
                {
                    lists.Add(new List<XcLine>());
                    lists.FirstOrDefault().Add(remainingLines[i]);

                    remainingLines.RemoveAt(i);
                    i -= 1;
                }
                else
                {
                    bool added = false;
                    for (int j = 0; j < lists.Count; j++)
                    {
                        if (FloatEquals(lists[j].FirstOrDefault().GetLength(), remainingLines[i].GetLength()))
                        {
                            lists[j].Add(remainingLines[i]);
                            remainingLines.RemoveAt(i);
                            added = true;
                            i -= 1;
                            break;

                        }
                    }

                    if (!added)
                    {
                        lists.Add(new List<XcLine>());
                        lists.Last().Add(remainingLines[i]);
                        remainingLines.RemoveAt(i);
                        i -= 1;
                    }
                }
            }

            // Neighbouring groups whose first lines share an endpoint are reduced to the group
            // whose first line is longer; on equal lengths the earlier group is dropped. Stepping
            // i back makes the next comparison include the new neighbour.
            for (int i = 0; i < lists.Count - 1; i++)
            {
                var list1 = lists[i];
                var list2 = lists[i + 1];

                var lin1 = list1.FirstOrDefault();
                var lin2 = list2.FirstOrDefault();

                if (VectorEquals(lin1.StartPoint, lin2.StartPoint) || VectorEquals(lin1.EndPoint, lin2.EndPoint) || VectorEquals(lin1.StartPoint, lin2.EndPoint) || VectorEquals(lin1.EndPoint, lin2.StartPoint))
                {
                    if (lin1.GetLength() > lin2.GetLength())
                    {
                        lists.RemoveAt(i + 1);
                        i -= 1;
                    }
                    else
                    {
                        lists.RemoveAt(i);
                        i -= 1;
                    }
                }
            }

            // Finally, adjacent groups whose first lines have equal lengths are merged into the
            // earlier group.
            for (int i = 0; i < lists.Count - 1; i++)
            {
                var list1 = lists[i];
                var list2 = lists[i + 1];

                var line1 = list1.FirstOrDefault();
                var line2 = list2.FirstOrDefault();

                if (FloatEquals(line1.GetLength(), line2.GetLength()))
                {
                    list1.AddRange(list2);
                    lists.RemoveAt(i + 1);
                    i -= 1;
                }
            }

            return lists;
        }

        /// <summary>
        /// Same length grouping as GetSeparatedLineCollection but on GetTotalLength, followed only
        /// by the merge of adjacent equal-length groups; there is no shared-endpoint pass.
        /// </summary>
        public static List<List<XcLines>> GetSeparatedPolygonsCollection(List<XcLines> lines)
        {
            List<XcLines> remainingLines = new List<XcLines>();
            remainingLines.AddRange(lines);
            List<List<XcLines>> lists = new List<List<XcLines>>();

            for (int i = 0; i < remainingLines.Count; i++)
            {
                if (lists.Count <= 0)
                {
                    lists.Add(new List<XcLines>());
                    lists.FirstOrDefault().Add(remainingLines[i]);

                    remainingLines.RemoveAt(i);
                    i -= 1;
                }
                else
                {
                    bool added = false;
                    for (int j = 0; j < lists.Count; j++)
                    {
                        if (FloatEquals(lists[j].FirstOrDefault().GetTotalLength(), remainingLines[i].GetTotalLength()))
                        {
                            lists[j].Add(remainingLines[i]);
                            remainingLines.RemoveAt(i);
                            added = true;
                            i -= 1;
                            break;
                        }
                    }

                    if (!added)
                    {
                        lists.Add(new List<XcLines>());
                        lists.Last().Add(remainingLines[i]);
                        remainingLines.RemoveAt(i);
                        i -= 1;
                    }
                }
            }

            for (int i = 0; i < lists.Count - 1; i++)
            {
                var list1 = lists[i];
                var list2 = lists[i + 1];
                var lin1 = list1.FirstOrDefault();
                var lin2 = list2.FirstOrDefault();

                if (FloatEquals(lin1.GetTotalLength(), lin2.GetTotalLength()))
                {
                    list1.AddRange(list2);
                    lists.RemoveAt(i + 1);
                    i -= 1;
                }
            }
            return lists;
        }

        /// <summary>
        /// Buckets points by Z. Each point joins the first bucket whose first point has Z within
        /// FLOAT_EQUALITY_TOLERANCE; if the scan reaches the last bucket without a match, a new
        /// bucket is opened. Buckets appear in the order their first points were seen.
        /// </summary>
        public static List<List<XcVector3>> GetGroupedPointsByZ(List<XcVector3> points)
        {
            List<List<XcVector3>> splitPoints = new List<List<XcVector3>>();
            foreach (XcVector3 pt in points)
            {
                if (splitPoints.Count > 0)
                {
                    for (int i = 0; i < splitPoints.Count; i++)
                    {
                        if (FloatEquals(pt.Z, splitPoints[i].First().Z))
                        {
                            splitPoints[i].Add(pt);
                            break;
                        }
                        else if (i == splitPoints.Count - 1)
                            splitPoints.Add(new List<XcVector3>() { pt });
                    }
                }
                else
                    splitPoints.Add(new List<XcVector3>() { pt });
            }
            return splitPoints;
        }

        /// <summary>
        /// Returns every point whose factor along startNormal from the bounds centre equals the
        /// minimum within tolerance, i.e. the extreme points on the negative side. The default
        /// normal is X, and the factors are true distances only for unit normals.
        /// </summary>
        private static List<XcVector3> GetMinPoints(List<XcVector3> pts, XcVector3? startNormal = null)
        {
            if (startNormal == null)
            {
                startNormal = XcVector3.UnitX;
            }

            var center = GetCenterPoint(pts);
            var newPts = new List<XcVector3>();

            var minDist = dist_to_plane_normalized_v3(pts.FirstOrDefault(), center, startNormal.Value);
            foreach (var pt in pts)
            {
                var dist = dist_to_plane_normalized_v3(pt, center, startNormal.Value);
                if (dist < minDist)
                {
                    minDist = dist;
                }
            }
            foreach (var pt in pts)
            {
                var dist = dist_to_plane_normalized_v3(pt, center, startNormal.Value);
                if (FloatEquals(dist, minDist))
                {
                    newPts.Add(pt);
                }
            }
            return newPts;
        }

        /// <summary>
        /// Same as GetMinPoints but with Y as the default normal.
        /// </summary>
        private static List<XcVector3> GetMinPoints1(List<XcVector3> pts, XcVector3? startNormal = null)
        {
            if (startNormal == null)
            {
                startNormal = XcVector3.UnitY;
            }

            var center = GetCenterPoint(pts);
            var newPts = new List<XcVector3>();

            var minDist = dist_to_plane_normalized_v3(pts.FirstOrDefault(), center, startNormal.Value);
            foreach (var pt in pts)
            {
                var dist = dist_to_plane_normalized_v3(pt, center, startNormal.Value);
                if (dist < minDist)
                {
                    minDist = dist;
                }
            }
            foreach (var pt in pts)
            {
                var dist = dist_to_plane_normalized_v3(pt, center, startNormal.Value);
                if (FloatEquals(dist, minDist))
                {
                    newPts.Add(pt);
                }
            }
            return newPts;
        }

        /// <summary>
        /// Maximum counterpart of GetMinPoints: keeps the points whose factor along startNormal
        /// equals the largest value within tolerance, defaulting to X.
        /// </summary>
        private static List<XcVector3> GetMaxPoints(List<XcVector3> pts, XcVector3? startNormal = null)
        {
            if (startNormal == null)
            {
                startNormal = XcVector3.UnitX;
            }

            var center = GetCenterPoint(pts);
            var newPts = new List<XcVector3>();

            var maxDist = dist_to_plane_normalized_v3(pts.FirstOrDefault(), center, startNormal.Value);
            foreach (var pt in pts)
            {
                var dist = dist_to_plane_normalized_v3(pt, center, startNormal.Value);
                if (dist > maxDist)
                {
                    maxDist = dist;
                }
            }
            foreach (var pt in pts)
            {
                var dist = dist_to_plane_normalized_v3(pt, center, startNormal.Value);
                if (FloatEquals(dist, maxDist))
                {
                    newPts.Add(pt);
                }
            }
            return newPts;
        }

        /// <summary>
        /// Same body as GetMaxPoints, also defaulting to X.
        /// </summary>
        private static List<XcVector3> GetMaxPoints1(List<XcVector3> pts, XcVector3? startNormal = null)
        {
            if (startNormal == null)
            {
                startNormal = XcVector3.UnitX;
            }

            var center = GetCenterPoint(pts);
            var newPts = new List<XcVector3>();

            var maxDist = dist_to_plane_normalized_v3(pts.FirstOrDefault(), center, startNormal.Value);
            foreach (var pt in pts)
            {
                var dist = dist_to_plane_normalized_v3(pt, center, startNormal.Value);
                if (dist > maxDist)
                {
                    maxDist = dist;
                }
            }
            foreach (var pt in pts)
            {
                var dist = dist_to_plane_normalized_v3(pt, center, startNormal.Value);
                if (FloatEquals(dist, maxDist))
                {
                    newPts.Add(pt);
                }
            }
            return newPts;
        }

        /// <summary>
        /// Picks a corner-like point. It first keeps the points strictly in the +x/+y quadrant
        /// around the bounds centre, or all points if none are there. With startWithX it then keeps
        /// the points extreme along x, among those the ones extreme along y, and returns the first.
        /// Example: corners (0,0), (2,0), (0,2) and (2,2) give (2,2).
        /// </summary>
        public static XcVector3 GetMaxVector(List<XcVector3> vectors, bool startWithX = true, XcVector3? x = null, XcVector3? y = null)
        {
            if (x == null)
            {
                x = XcVector3.UnitX;
            }
            if (y == null)
            {
                y = XcVector3.UnitY;
            }

            var center = GetCenterPoint(vectors);
            var newPts = new List<XcVector3>();
            foreach (var vec in vectors)
            {
                var distX = dist_to_plane_normalized_v3(vec, center, x.Value);
                var distY = dist_to_plane_normalized_v3(vec, center, y.Value);
                if (distX > 0 && distY > 0)
                {
                    newPts.Add(vec);
                }
            }
            if (newPts.Count <= 0)
            {
                newPts = vectors;
            }
            if (startWithX)
            {
                return GetMaxPoints(GetMaxPoints1(newPts, x), y).FirstOrDefault();
            }
            return GetMaxPoints1(GetMaxPoints(newPts, y), x).FirstOrDefault();
        }

        /// <summary>
        /// Mirror of GetMaxVector for the −x/−y quadrant, choosing minima; the square example gives
        /// (0,0).
        /// </summary>
        public static XcVector3 GetMinVector(List<XcVector3> vectors, bool startWithX = true, XcVector3? x = null, XcVector3? y = null)
        {
            if (x == null)
            {
                x = XcVector3.UnitX;
            }
            if (y == null)
            {
                y = XcVector3.UnitY;
            }

            var center = GetCenterPoint(vectors);
            var newPts = new List<XcVector3>();
            foreach (var vec in vectors)
            {
                var distX = dist_to_plane_normalized_v3(vec, center, x.Value);
                var distY = dist_to_plane_normalized_v3(vec, center, y.Value);
                if (distX < 0 && distY < 0)
                {
                    newPts.Add(vec);
                }
            }
            if (newPts.Count <= 0)
            {
                newPts = vectors;
            }
            if (startWithX)
            {
                return GetMinPoints1(GetMinPoints(newPts, x), y).FirstOrDefault();
            }
            return GetMinPoints(GetMinPoints1(newPts), y).FirstOrDefault();
        }

        /// <summary>
        /// Uses the −x/+y quadrant. With startWithX it takes the minimum along x and then the
        /// maximum along y, so the square example gives (0,2).
        /// </summary>
        public static XcVector3 GetMinMaxVector(List<XcVector3> vectors, bool startWithX = true, XcVector3? x = null, XcVector3? y = null)
        {
            if (x == null)
            {
                x = XcVector3.UnitX;
            }
            if (y == null)
            {
                y = XcVector3.UnitY;
            }

            var center = GetCenterPoint(vectors);
            var newPts = new List<XcVector3>();
            foreach (var vec in vectors)
            {
                var distX = dist_to_plane_normalized_v3(vec, center, x.Value);
                var distY = dist_to_plane_normalized_v3(vec, center, y.Value);
                if (distX < 0 && distY > 0)
                {
                    newPts.Add(vec);
                }
            }
            if (newPts.Count <= 0)
            {
                newPts = vectors;
            }
            if (startWithX)
            {
                return GetMaxPoints1(GetMinPoints(newPts, x), y).FirstOrDefault();
            }
            return GetMaxPoints(GetMinPoints1(newPts, y), x).FirstOrDefault();
        }

        /// <summary>
        /// Uses the +x/−y quadrant. With startWithX it takes the maximum along x and then the
        /// minimum along y, so the square example gives (2,0).
        /// </summary>
        public static XcVector3 GetMaxMinVector(List<XcVector3> vectors, bool startWithX = true, XcVector3? x = null, XcVector3? y = null)
        {
            if (x == null)
            {
                x = XcVector3.UnitX;
            }
            if (y == null)
            {
                y = XcVector3.UnitY;
            }

            var center = GetCenterPoint(vectors);
            var newPts = new List<XcVector3>();
            foreach (var vec in vectors)
            {
                var distX = dist_to_plane_normalized_v3(vec, center, x.Value);
                var distY = dist_to_plane_normalized_v3(vec, center, y.Value);
                if (distX > 0 && distY < 0)
                {
                    newPts.Add(vec);
                }
            }
            if (newPts.Count <= 0)
            {
                newPts = vectors;
            }
            if (startWithX)
            {
                return GetMinPoints1(GetMaxPoints1(newPts, x), y).FirstOrDefault();
            }
            return GetMinPoints(GetMaxPoints1(newPts, y), x).FirstOrDefault();
        }
        #endregion

        #region Annotations

        /// <summary>
        /// When the elevation line direction points more than 90° away from the leader-to-position
        /// direction, Left becomes Right and any other value becomes Left. At 90° or less nothing
        /// changes.
        /// </summary>
        public static void SetElevationLeftRight(XcAnnotation anno)
        {
            if (XcVector3.CalculateAngle(anno.GetElevationLineDirection(), (anno.Position - anno.LeaderPosition).Normalized()) > (float)(Math.PI / 2))
            {
                if (anno.ElevationDirection == eElevationOrientation.Left)
                {
                    anno.ElevationDirection = eElevationOrientation.Right;
                    return;
                }
                anno.ElevationDirection = eElevationOrientation.Left;
            }
        }

        #endregion

        #region Mesh hit test using Smallest Bounding Volumes

        /// <summary>
        /// Casts the ray against the twelve triangles of the mesh's transformed extents box and
        /// keeps the hit with the smallest t, where t must be positive. HitPoint is Origin +
        /// Direction·t, and Distance is t, in units of Direction's length. Returns null on a miss.
        /// </summary>
        public static HitInfo HitTestBoundingBox(XcMesh mesh, int x, int y, XcRay ray, ITransformUtils transUtils)
        {
            var verts = GetBoundingVerticies(mesh);

            HitInfo hit = null;
            for (var i = 2; i < verts.Count; i += 3)
            {
                var pt1 = verts[i - 2];
                var pt2 = verts[i - 1];
                var pt3 = verts[i];
                float r_lambda = 0;

                if(RayTriangleIntersect(ray, new XcTriangle(pt1, pt2, pt3), ref r_lambda))
                {
                    if (hit == null)
                    {
                        hit = new HitInfo();
                        hit.Geometry = mesh;
                        hit.HitPoint = ray.Origin + (ray.Direction * r_lambda);
                        hit.Distance = r_lambda;
                    }
                    else if (r_lambda < hit.Distance)
                    {
                        hit.HitPoint = ray.Origin + (ray.Direction * r_lambda);
                        hit.Distance = r_lambda;
                    }
                }
            }
            return hit;
        }

        /// <summary>
        /// Builds a box mesh from the same 36 vertices as GetBoundingVerticies, creates its
        /// normals, and copies the source mesh's Transform onto it.
        /// </summary>
        public static XcMesh GetBoundingMesh(XcMesh mesh)
        {
            var verts = GetBoundingVerticies(mesh);
            XcMesh newMesh = new XcMesh();

            newMesh.MeshData = new XcMeshData();
            newMesh.MeshData.Vertices = verts.ToArray();
            newMesh.CreateNormals();
            newMesh.Transform = mesh.Transform;

            return newMesh;
        }

        /// <summary>
        /// Expands the eight extents corners into twelve triangles (36 vertices), two per box face,
        /// following the corner order from GetPoints. Returns null when the extents are missing or
        /// do not give exactly eight corners.
        /// </summary>
        private static List<XcVector3> GetBoundingVerticies(XcMesh mesh)
        {
            var extents = mesh.GetExtents(true);
            if (extents == null)
                return null;

            var points = extents.GetPoints().ToList();
            if (points.Count != 8)
            {
                return null;
            }
            var verts = new List<XcVector3>()
            {
                points[0], points[2], points[1], points[0], points[3], points[2], //front
                points[4], points[5], points[6], points[4], points[6], points[7], //back
                
                points[0], points[4], points[3], points[3], points[4], points[7], //left
                points[1], points[2], points[5], points[2], points[6], points[5], //right
                
                points[3], points[6], points[2], points[3], points[7], points[6],  //bottom
                points[0], points[1], points[5], points[0], points[5], points[4],  //top

            };
            return verts;
        }

        #endregion

        #region ParentBounded Geom tests

        /// <summary>
        /// Solves the ray/triangle system around the triangle normal qVec = edge1×edge2, giving
        /// barycentric weights u and v and the ray parameter t. A ray exactly parallel to the plane
        /// makes the dot zero and the coefficient infinite, which reports a miss. Only hits
        /// strictly in front of the origin (t &gt; 0) count.
        /// </summary>
        public static bool RayTriangleIntersect(XcRay ray, XcTriangle tri, ref float t)
        {
            var edge1 = tri.Vertex2 - tri.Vertex1;
            var edge2 = tri.Vertex3 - tri.Vertex1;
            var pVec = ray.Origin - tri.Vertex1;
            var qVec = XcVector3.Cross(edge1, edge2);
            var pQ = XcVector3.Cross(pVec, ray.Direction);

            float coefficient = 1f / XcVector3.Dot(ray.Direction, qVec);

            if(Single.IsInfinity(coefficient))
            {
                t = 0;
                return false;
            }

            var u = coefficient * XcVector3.Dot(-pQ, edge2);
            var v = coefficient * XcVector3.Dot(pQ, edge1);

            if (u < 0 || u > 1 ||
                v < 0 || (u + v) > 1)
            {
                t = 0;
                return false;
            }
            t = coefficient * XcVector3.Dot(-qVec, pVec);

            return t > 0;
        }

        /// <summary>
        /// Ray version of isect_line_tri_v3: r_lambda has no upper bound, and the parallel
        /// threshold is the tighter 1e-8. r_uv is filled only when it has at least two elements.
        /// </summary>
        public static bool isect_ray_tri_v3(XcVector3 rayOrigin, XcVector3 rayDir, XcVector3 pt1, XcVector3 pt2, XcVector3 pt3, ref float r_lambda, ref float[] r_uv)
        {
            var e1 = pt2 - pt1;
            var e2 = pt3 - pt1;
            float det;

            var p = XcVector3.Cross(rayDir, e2);

            det = XcVector3.Dot(e1, p);
            /* if determinant is near zero, ray lies in plane of triangle */
            if (det > -0.00000001f && det < 0.00000001f) /* almost exactly 0.0 */
            {
                return false;
            }
            float invDet = 1.0f / det;

            var s = rayOrigin - pt1;

            float u = invDet * (XcVector3.Dot(s, p));
            if (u < 0 || u > 1)
            {
                return false;
            }
            var q = XcVector3.Cross(s, e1);

            var v = invDet * (XcVector3.Dot(rayDir, q));
            if (v < 0 || (u + v) > 1)
            {
                return false;
            }
            r_lambda = invDet * XcVector3.Dot(e2, q);
            if (r_lambda < 0f)
            {
                return false;
            }

            if (r_uv.Length > 1)
            {
                r_uv[0] = u;
                r_uv[1] = v;
            }

            return true;
        }

        #endregion

        #region ResearchForModelElementEx

        /// <summary>
        /// Signed volume of the tetrahedron formed by the origin, p1, p2 and p3, equal to
        /// p1·(p2×p3)/6; the sign follows the winding. Example: (1,0,0), (0,1,0), (0,0,1) gives
        /// 1/6.
        /// </summary>
        public static float SignedVolumeOfTriangle(XcVector3 p1, XcVector3 p2, XcVector3 p3)
        {
            float v321 = p3.X * p2.Y * p1.Z;
            float v231 = p2.X * p3.Y * p1.Z;
            float v312 = p3.X * p1.Y * p2.Z;
            float v132 = p1.X * p3.Y * p2.Z;
            float v213 = p2.X * p1.Y * p3.Z;
            float v123 = p1.X * p2.Y * p3.Z;
            float vol = (1.0f / 6.0f) * (-v321 + v231 + v312 - v132 - v213 + v123);
            return vol;
        }
        #endregion

        /// <summary>
        /// Intersects the ray with the plane through the three points using the same determinant as
        /// the triangle test but without barycentric bounds. r_lambda is written before the clip
        /// check, and clip rejects hits behind the origin.
        /// </summary>
        public static bool isect_ray_plane_v3(XcVector3 rayOrigin, XcVector3 rayDir, XcVector3 pt1, XcVector3 pt2, XcVector3 pt3, ref float r_lambda, bool clip)
        {
            var e1 = pt2 - pt1;
            var e2 = pt3 - pt1;
            float det;

            var p = XcVector3.Cross(rayDir, e2);
            det = XcVector3.Dot(e1, p);
            /* if determinant is near zero, ray lies in plane of triangle */
            if (det > -0.00000001f && det < 0.00000001f) /* almost exactly 0.0 */
            {
                return false;
            }
            float invDet = 1.0f / det;

            var v2 = rayOrigin - pt1;

            XcVector3 q = XcVector3.Cross(v2, e1);
            r_lambda = invDet * XcVector3.Dot(e2, q);
            if (clip && r_lambda < 0.0f)
                return false;
            return true;
        }

        #region Helpers

        public static string GetDigitsFromString(string original)
        {
            Regex regex = new Regex("");
            return regex.Replace(original, "");
        }

        public static XcVector3 StringToVector(string sVec)
        {
            if (sVec.StartsWith("") && sVec.EndsWith(""))
            {
                sVec = sVec.Substring(1, sVec.Length - 2);
            }
            // Splits on commas and parses only when there are exactly three parts. Any other count
            // leaves all coordinates at 0, and a part that fails float.TryParse also yields 0.
            // TryParse here uses the current culture's number format.
            string[] parts = sVec.Split(',', StringSplitOptions.None);
            float x = 0f;
            float y = 0f;
            float z = 0f;
            if (parts.Length == 3)
            {
                float.TryParse(parts[0], out x);
                float.TryParse(parts[1], out y);
                float.TryParse(parts[2], out z);
            }
            return new XcVector3(x, y, z);
        }

        /// <summary>
        /// Copies the stream from its current position to the end in 16 KB chunks; Read returning 0
        /// marks the end. The input stream is left open.
        /// </summary>
        public static byte[] ReadFully(Stream input)
        {
            byte[] buffer = new byte[16384];
            using (MemoryStream ms = new MemoryStream())
            {
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }
                return ms.ToArray();
            }
        }

        public static TItem[] Slice<TItem>(this IList<TItem> source, int start = 0, int end = 0)
        {
            return new List<TItem>(source).ToArray();
        }

        /// <summary>
        /// Runs the action on each item in enumeration order. For a List&lt;T&gt;, the instance
        /// ForEach method takes precedence over this extension.
        /// </summary>
        public static void ForEach<TItem>(this IEnumerable<TItem> items, Action<TItem> doActionFor)
        {
            foreach (TItem item in items)
            {
                doActionFor(item);
            }
        }

        #endregion

    } //class
}//namespace
