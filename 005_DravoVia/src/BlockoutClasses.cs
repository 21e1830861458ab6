/*
 * Models two kinds of geometry as plain objects. XcBlockout reduces a polygon outline, its local
 * axes and a transform to world-space directions, a center point, a thickness and a length and
 * width. Its constructor is the only place where these values are computed, and every property
 * setter stays public. XcReveal holds a set of lines and a width in inches, and derives everything
 * else from those lines on each access: direction, whether it is a return, average length, extreme
 * points and the gap lines whose endpoints sit one width apart.
 */
using DravoVia.Core;
using DravoVia.Geometry;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Xml.Linq;

namespace DravoVia
{
    public class XcBlockout
    {
        private int _piece;
        private string _length;
        private float _lengthMeters;
        private string _width;
        private float _widthMeters;
        private string _thickness;
        private float _thicknessMeters;
        private XcVector3 _worldThicknesDirection;
        private XcVector3 _worldRightDirection;
        private XcVector3 _worldUpDirection;
        private XcVector3 _worldCenterPoint;
        private bool _complex;
        private XcEntity _entity;
        private XcMatrix _transform;
        private XcLines _lines;
        public string Mark;
        public string Code;
        #region Auxiallary Properties
        public int Piece
        {
            get { return _piece; }
            set { _piece = value; }
        }
        public string Length
        {
            get { return _length; }
            set { _length = value; }
        }
        public float LengthMeters
        {
            get { return _lengthMeters; }
            set { _lengthMeters = value; }
        }
        public string Width
        {
            get { return _width; }
            set { _width = value; }
        }
        public float WidthMeters
        {
            get { return _widthMeters; }
            set { _widthMeters = value; }
        }
        public string Thickness
        {
            get { return _thickness; }
            set { _thickness = value; }
        }
        public float ThicknessMeters
        {
            get { return _thicknessMeters; }
            set { _thicknessMeters = value; }
        }
        public XcVector3 WorldThicknessDirection
        {
            get { return _worldThicknesDirection; }
            set { _worldThicknesDirection = value; }
        }
        public XcVector3 WorldRightDirection
        {
            get { return _worldRightDirection; }
            set { _worldRightDirection = value; }
        }
        public XcVector3 WorldUpDirection
        {
            get { return _worldUpDirection; }
            set { _worldUpDirection = value; }
        }
        public XcVector3 WorldCenterPoint
        {
            get { return _worldCenterPoint; }
            set { _worldCenterPoint = value; }
        }
        public bool Complex
        {
            get { return _complex; }
            set { _complex = value; }
        }
        public XcEntity Entity
        {
            get { return _entity; }
            set { _entity = value; }
        }
        public XcMatrix Transform
        {
            get { return _transform; }
            set { _transform = value; }
        }
        public XcLines Lines
        {
            get { return _lines; }
            set { _lines = value; }
        }
        #endregion
        #region
        public List<XcVector3> Points
        {
            get
            {
                return Lines.Points;
            }
        }
        #endregion
        /// <summary>
        /// Creates a new Blockout given a Lines object and a Entity. It also works out the world directions, the length and the width.
        /// </summary>
        public XcBlockout(
            XcLines lines,
            XcEntity ent,
            XcMatrix transform,
            float thicknessInches,
            XcVector3 thicknessDir,
            XcVector3 rightDir,
            XcVector3 upDir,
            XcVector3 centerPt)
        {
            Lines = lines;

            // More than eight outline points marks the blockout as complex; otherwise Complex
            // keeps its default of false.
            if (lines.Points.Count > 8)
            {
                Complex = true;
            }

            Entity = ent;
            Transform = transform;
            // Builds the display string from the raw inch value, so 1.5 becomes "1.5 inches",
            // formatted with the current culture.
            Thickness = thicknessInches.ToString() + " inches";

            //Converts all points to world coordinates
            WorldThicknessDirection = XcVector3.TransformVector(thicknessDir, transform);
            WorldRightDirection = XcVector3.TransformVector(rightDir, transform);
            WorldUpDirection = XcVector3.TransformVector(upDir, transform);


            // Makes the right direction the one with the smaller vertical component. For example,
            // right (0,0,1) and up (1,0,0) are swapped so right becomes (1,0,0) and up becomes
            // (0,0,1).
            if (Math.Abs(WorldRightDirection.Z) > Math.Abs(WorldUpDirection.Z))
            {
                XcVector3 temp = WorldRightDirection;
                WorldRightDirection = WorldUpDirection;
                WorldUpDirection = temp;
            }
            ThicknessMeters = GeomUtils.InchesToMeters(thicknessInches);
            WorldCenterPoint = XcVector3.TransformPosition(centerPt, transform);

            #region Get Length & Width
            // Splits the single outline into its individual edges, so length and width are
            // measured from real edges rather than a bounding box.
            List<XcLine> allLines = GeomUtils.GetLinesFromPolygons(new List<XcLines>() { lines });


            //Find max length
            XcLine maxLine = null;
            // Starting at zero means a zero-length edge is never chosen; if every edge has zero
            // length, maxLine stays null.
            float maxLength = 0;
            foreach (XcLine line in allLines)
            {
                float lineLeng = line.GetLength();
                if (lineLeng > maxLength)
                {
                    maxLine = line;
                    maxLength = lineLeng;
                }

            }

            //Check if maxLine is null
            if (maxLine is null) { return; }

            // Takes the length edge out of the candidates so it cannot also be picked as the
            // width.
            allLines.Remove(maxLine);

            //Find max width that is perpendicular tot the first line
            XcLine maxWidthLine = null;
            float maxWidth = 0;
            foreach (XcLine line in allLines)
            {
                XcVector3 vec1Dir = maxLine.Direction.Normalized();
                XcVector3 vec2Dir = line.Direction.Normalized();


                float angle = GeomUtils.RadToDeg(XcVector3.CalculateAngle(vec1Dir, vec2Dir));
                // Skips edges parallel or antiparallel to the length edge, within FloatEquals
                // tolerance. For a 3 by 1 rectangle, the opposite 3 edge is skipped and the 1 edge
                // becomes the width.
                if (GeomUtils.FloatEquals(angle, 0) || GeomUtils.FloatEquals(angle, 180)) { continue; }

                float lineLeng = line.GetLength();
                if (lineLeng > maxWidth)
                {
                    maxWidthLine = line;
                    maxWidth = lineLeng;
                }

            }

            //Check if this is empty
            if (maxWidthLine is null) { return; }

            LengthMeters = maxLength;
            if (maxWidth == 0)
            {
                maxWidth = maxLength;
            }
            WidthMeters = maxWidth;

            #endregion

            // Mark and Code are filled only when both the length and the width searches succeed.
            Mark = ent.MarkNumber;
            Code = ent.GetCode();
        }
    }

    public class XcReveal
    {
        private List<XcLine> _lines;
        private double _width;
        private bool _isLongitudinal;
        private XcMatrix _transform;
        #region Auxiallary Properties
        public List<XcLine> Lines
        {
            get { return _lines; }
            set { _lines = value; }
        }
        ///IN INCHES
        public double Width
        {
            get { return _width; }
            set { _width = value; }
        }
        public bool IsLongitudinal
        {
            get { return _isLongitudinal; }
            set { _isLongitudinal = value; }
        }
        public XcMatrix Transform
        {
            get { return _transform; }
            set { _transform = value; }
        }
        public bool IsReturn
        {
            get
            {
                // Fewer than two lines never counts as a return, whatever their direction.
                if (Lines == null || Lines.Count < 2)
                {
                    return false;
                }

                float upComponent = Math.Abs(Lines[0].Direction.Normalized().Z);
                // Only the first line is tested; a unit Z component of 0.5 or more means it rises
                // at least 30 degrees from horizontal.
                return upComponent >= 0.5;
            }
        }
        public XcVector3 Direction
        {
            get
            {
                // With no lines, the default-constructed vector is returned instead of a
                // normalized one.
                XcVector3 dir = new XcVector3();
                if (Lines != null && Lines.Count > 0)
                {
                    dir = Lines[0].Direction.Normalized();
                }
                return dir;
            }
        }
        #endregion
        #region Point Accessors
        /// <summary>
        /// Returns a list of untransformed dimension points for width dimensionining extremes of the reveal
        /// </summary>
        public List<XcVector3> DimensionPoints
        {
            get
            {
                // Stored locally because AllPoints builds a new list on every access, and four
                // extreme searches read it.
                List<XcVector3> allPointsNotTransformed = AllPoints;
                return new List<XcVector3>()
                {
                    GeomUtils.GetMaxVector(allPointsNotTransformed),
                    GeomUtils.GetMinVector(allPointsNotTransformed),
                    GeomUtils.GetMaxMinVector(allPointsNotTransformed),
                    GeomUtils.GetMinMaxVector(allPointsNotTransformed)
                };
            }
        }
        /// <summary>
        /// Returns a list of ALL points associated with reveal.
        /// </summary>
        public List<XcVector3> AllPoints
        {
            get
            {
                List<XcVector3> points = new List<XcVector3>();
                // Requires Lines to be set; each line adds its start and then its end, so shared
                // endpoints appear more than once.
                foreach (XcLine line in Lines)
                {
                    points.Add(line.StartPoint);
                    points.Add(line.EndPoint);
                }
                return points;
            }


        }
        #endregion
        public float Length
        {
            get
            {
                float lengtSum = 0;
                foreach (XcLine line in Lines)
                {
                    lengtSum += line.GetLength();
                }
                // Averages rather than sums. Lines of 2 and 4 give 3, and an empty list gives 0
                // divided by 0, which is NaN for float.
                return lengtSum / Lines.Count;
            }
        }
        /// <summary>
        /// Returns a list of XcLines between the points that can be used to make a reveal dimension
        /// </summary>
        public List<XcLine> GetGapLines()
        {
            List<XcLine> pairs = new List<XcLine>();
            // AllPoints is rebuilt both for the loop and again for every point's nearest-neighbour
            // search.
            foreach (XcVector3 point in AllPoints)
            {
                XcVector3 closestPoint = GeomUtils.GetPointClosestToPoint(point, AllPoints);
                // Distances are measured in meters and compared in inches against Width. With a
                // Width of 0.75, points 0.01905 m apart convert to 0.75 inches and make a gap
                // line.
                if (GeomUtils.FloatEquals(GeomUtils.MetersToInches(GeomUtils.Distance(point, closestPoint)), (float)Width))
                {
                    XcLine line = new XcLine();
                    line.StartPoint = point;
                    line.EndPoint = closestPoint;
                    // A pair whose points are each other's nearest neighbour yields two lines, one
                    // in each direction.
                    pairs.Add(line);
                }
            }
            return pairs;
        }
        /// <summary>
        /// Returnsa list of XcVector3s associated with the points of the paired gaps. (No consideration for direction)
        /// </summary>
        /// <returns>The points of the gap lines.</returns>
        public List<XcVector3> GetGapPoints()
        {
            // Flattens the gap lines into start and end points in order, so points shared by
            // several gap lines repeat.
            List<XcLine> lines = GetGapLines();
            List<XcVector3> points = new List<XcVector3>();

            foreach (XcLine line in lines)
            {
                points.Add(line.StartPoint);
                points.Add(line.EndPoint);
            }

            return points;
        }

        /// <summary>
        /// Leaves Lines null, so AllPoints, Length and the gap methods throw until Lines is
        /// assigned.
        /// </summary>
        public XcReveal() { }
    }
}
