using System;
using System.Collections.Generic;
using System.Linq;

namespace DravoVia.Geometry
{
    public class XcText3d : XcGeometry
    {
        #region Events
        public event EventHandler OnNeedsPositionUpdate;
        public event EventHandler OnNeedsGeometryUpdate;
        #endregion

        #region Constants
        public const int TEXT_LINE_SPACING = 8;
        #endregion

        #region Properties
        private bool needsRebuild = true;
        /// <summary>
        /// Whether or not this geometry must be regenerated
        /// </summary>
        public bool NeedsRebuild
        {
            get { return needsRebuild; }
            set
            {
                this.needsRebuild = value;
                backgroundCornerPoints = null;
                if (OnNeedsGeometryUpdate != null)
                {
                    OnNeedsGeometryUpdate(this, null);
                }
            }
        }

        private bool needsPositionUpdate = true;
        /// <summary>
        /// Indicates whether or not this text needs its position updated
        /// </summary>
        public bool NeedsPositionUpdate
        {
            get { return needsPositionUpdate; }
            set
            {
                this.needsPositionUpdate = value;
                this.backgroundCornerPoints = null;
                if (OnNeedsPositionUpdate != null) OnNeedsPositionUpdate(this, null);
            }
        }

        private string text = string.Empty;
        /// <summary>
        /// The text contained in this object
        /// </summary>
        public string Text
        {
            get { return text; }
            set
            {
                if (this.IsLocked)
                {
                    return;
                }
                this.IsMeasurement = false;
                text = value;
                NeedsRebuild = true;
            }
        }

        private XcVector3 position = new XcVector3(0, 0, 0);
        /// <summary>
        /// Where in 3D space, the left side of the text will start being written
        /// </summary>
        public XcVector3 Position
        {
            get { return position; }
            set
            {
                if (this.IsLocked)
                {
                    return;
                }
                position = value;
                if (!String.IsNullOrEmpty(this.text))
                {
                    NeedsPositionUpdate = true;
                }
            }
        }

        /// <summary>
        /// The height of the text
        /// </summary>
        public float TextHeight
        {
            get { return textHeight; }
            set
            {
                if (!this.IsLocked)
                {
                    textHeight = value;
                    NeedsRebuild = true;
                }
            }
        }

        private float textHeight = 1f;

        private float textHeightMultiplier = 1f;

        /// <summary>
        /// Used to emphasize text (Increase height by multiplying by this value)
        /// </summary>
        public float TextHeightMultiplier
        {
            get { return textHeightMultiplier; }
            set
            {
                if (!this.IsLocked)
                {
                    textHeightMultiplier = value;
                    NeedsRebuild = true;
                }
            }
        }

        private bool isMeasurement = false;

        /// <summary>
        /// Used to tag text as a measurement so that the program can query the dimensions instead of just the text currently displayed
        /// </summary>
        public bool IsMeasurement
        {
            get { return isMeasurement; }
            set
            {
                isMeasurement = value;
            }
        }

        private string font = string.Empty;
        /// <summary>
        /// The name of the font to use
        /// </summary>
        public string Font
        {
            get { return font; }
            set
            {
                if (!this.IsLocked)
                {
                    font = value;
                    NeedsRebuild = true;
                }
            }
        }

        private XcVector3[] verticies;
        /// <summary>
        /// The vertices of all the text
        /// </summary>
        public XcVector3[] Verticies
        {
            get { return verticies; }
            set { verticies = value; }
        }

        private XcVector3 normal = XcVector3.Zero;
        /// <summary>
        /// The normal of the text
        /// </summary>
        public XcVector3 Normal
        {
            get { return normal; }
            set { normal = value; }
        }

        private XcVector3[] normals;
        /// <summary>
        /// The normals of all letters
        /// </summary>
        public XcVector3[] Normals
        {
            get { return normals; }
            set { normals = value; }
        }

        private XcVector3[] texCoords;
        /// <summary>
        /// The texture coordinates
        /// </summary>
        public XcVector3[] TexCoords
        {
            get { return texCoords; }
            set { texCoords = value; }
        }

        private int[] indices;
        /// <summary>
        /// The vertex indices
        /// </summary>
        public int[] Indices
        {
            get { return indices; }
            set { indices = value; }
        }

        private XcCharacterInfo[] chars;
        /// <summary>
        /// The character info for all letters
        /// </summary>
        public XcCharacterInfo[] Chars
        {
            get { return chars; }
            set { chars = value; }
        }

        private bool faceCulling = false;
        /// <summary>
        /// Whether or not the text object should be visible from all directions (false) or only from the side indicated by the normal (true)
        /// </summary>
        public bool FaceCulling
        {
            get { return faceCulling; }
            set { faceCulling = value; }
        }

        private float additionalHeight = 0;
        public float AdditionalHeight
        {
            get { return additionalHeight; }
            set { additionalHeight = value; }
        }

        private XcVector3 direction_right = new XcVector3(1, 0, 0);
        /// <summary>
        /// Which direction, starting at the position of this text, should other characters be drawn
        /// </summary>
        public XcVector3 DirectionRight
        {
            get { return direction_right; }
            set
            {
                if (this.IsLocked)
                {
                    return;
                }
                direction_right = value;
            }
        }

        private XcVector3 direction_down = new XcVector3(0, -1, 0);
        /// <summary>
        /// Which direction, starting at the position of this text, should additional lines (for multi-line text) should be drawn
        /// </summary>
        public XcVector3 DirectionDown
        {
            get { return direction_down; }
            set
            {
                if (this.IsLocked)
                {
                    return;
                }
                direction_down = value;
            }
        }

        private float sizeCoefficient;
        /// <summary>
        /// Scale applied to the font's glyph height when computing the corner points
        /// </summary>
        public float SizeCoefficient
        {
            get { return sizeCoefficient; }
            set { sizeCoefficient = value; }
        }

        private float width;
        /// <summary>
        /// The width of the text, used when right or center aligning images or other text
        /// </summary>
        public float Width
        {
            get { return width; }
            set { width = value; }
        }

        private eImagePositionType imageAlignment;
        /// <summary>
        /// Whether or not to align text containing images to the left, right, or center
        /// </summary>
        public eImagePositionType ImageAlignment
        {
            get { return imageAlignment; }
            set { imageAlignment = value; }
        }

        private bool isBillboard = false;
        /// <summary>
        /// Whether or not the text should be centered on the camera
        /// </summary>
        public bool IsBillboard
        {
            get { return isBillboard; }
            set { isBillboard = value; }
        }

        private bool is2d = false;
        /// <summary>
        /// Whether or not the text should be drawn in 2D (if it should always appear as if the camera is rotated to look straight at it)
        /// </summary>
        public bool Is2d { get => is2d; set => is2d = value; }

        private bool drawOutlines = false;
        /// <summary>
        /// Whether or not to draw a blue bounding box around the text
        /// </summary>
        public bool DrawOutlines { get => drawOutlines; set => drawOutlines = value; }

        private bool isLocked = false;
        /// <summary>
        /// Whether or not to prevent changes to all properties - used to decrease processing time
        /// </summary>
        public bool IsLocked { get => isLocked; set => isLocked = value; }

        private XcLines outlines;
        /// <summary>
        /// The lines representing the bounding box
        /// </summary>
        public XcLines Outlines { get => outlines; }

        private XcVector3[]? backgroundCornerPoints;
        /// <summary>
        /// The 4 corners of a rectangle which the text fits perfectly inside
        /// </summary>
        public XcVector3[] BackgroundCornerPoints
        {
            get
            {
                if (backgroundCornerPoints == null)
                {
                    BuildBackgroundCornerPoints();
                }
                return backgroundCornerPoints;
            }
        }

        private XcColor drawColor = XcColor.Black;
        /// <summary>
        /// The color to draw the text
        /// </summary>
        public override XcColor DrawColor
        {
            get { return drawColor; }
            set {
                if (!this.IsLocked || !this.HasDrawColor)
                {
                    drawColor = value;
                    base.DrawColor = value;
                    this.HasDrawColor = true;
                }
            }
        }

        private float desiredScreenWidth = -1;

        private XcPoint centerPoint;
        /// <summary>
        /// The center of the outline bounding box
        /// </summary>
        public XcPoint CenterPoint { get => centerPoint; }
        #endregion

        #region Constructor
        /// <summary>
        /// Create a 3d text geometry object
        /// </summary>
        /// <param name="fontName">The name of the font file to render with</param>
        public XcText3d(string fontName)
        {
            this.font = fontName;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Calculate the number of lines of text currently present in the text string
        /// </summary>
        /// <returns>The number of lines</returns>
        public int GetNumLines()
        {
            return this.text.Split('\n').Length;
        }

        /// <summary>
        /// Reposition this text, such that it is centered on its current position
        /// </summary>
        public void Center()
        {
            int numLines = 1;
            foreach (char aChar in this.text)
            {
                if (aChar == '\n')
                {
                    numLines++;
                }
            }

            float width = this.GetTextWidth();
            XcVector3 textCenter = this.position - (this.DirectionRight * (width / 2));
            this.Position = textCenter - (this.DirectionDown * (this.textHeightMultiplier * (numLines * (this.textHeight + additionalHeight))) / 2);
            NeedsPositionUpdate = true;
        }

        /// <summary>
        /// Used to undo the center() method
        /// </summary>
        public void Decenter()
        {
            int numLines = 1;
            foreach (char aChar in this.text)
            {
                if (aChar == '\n')
                {
                    numLines++;
                }
            }
            float width = this.GetTextWidth();

            XcVector3 uncenteredPosition;
            uncenteredPosition = this.position + (this.DirectionRight * (width / 2));

            this.Position = uncenteredPosition + (this.DirectionDown * (this.textHeightMultiplier * (numLines * (this.textHeight + additionalHeight))) / 2);
            NeedsPositionUpdate = true;
        }

        /// <summary>
        /// Duplicate a text object (for copy-paste)
        /// </summary>
        /// <returns>An text object which shares no references to this text object, and which should be the same as this one</returns>
        public XcText3d Clone()
        {
            XcText3d txt = new XcText3d(this.font);
            txt.text = this.text;
            txt.textHeight = this.textHeight;
            txt.textHeightMultiplier = this.textHeightMultiplier;
            txt.DrawColor = this.DrawColor;
            txt.position = this.position;

            txt.direction_right = this.direction_right;
            txt.direction_down = this.direction_down;

            if (this.normals != null)
            {
                txt.normals = new XcVector3[this.normals.Length];
                Array.Copy(this.normals, txt.normals, this.normals.Length);
            }

            if (this.indices != null)
            {
                txt.indices = new int[this.indices.Length];
                Array.Copy(this.indices, txt.indices, this.indices.Length);
            }

            if (this.texCoords != null)
            {
                txt.texCoords = new XcVector3[this.texCoords.Length];
                Array.Copy(this.texCoords, txt.texCoords, this.texCoords.Length);
            }

            if (this.verticies != null)
            {
                txt.verticies = new XcVector3[this.verticies.Length];
                Array.Copy(this.verticies, txt.verticies, this.verticies.Length);
            }

            txt.isBillboard = this.isBillboard;
            txt.IsEssential = this.IsEssential;
            txt.Transform = new XcMatrix(this.Transform);
            return txt;
        }

        /// <summary>
        /// Get the width of the text in its current (unrotated) orientation
        /// </summary>
        /// <returns>The width of the text</returns>
        public float GetTextWidth()
        {
            //Calculate the width of the text
            this.BuildWidths();
            return this.width;
        }

        /// <summary>
        /// Used to manually set the width of the text - good to set if your text contains images
        /// </summary>
        /// <param name="width">The desired width</param>
        public void SetWidth(int width)
        {
            this.desiredScreenWidth = width;
        }

        /// <summary>
        /// Get the height of the text in its current (unrotated) orientation
        /// </summary>
        /// <returns>The height of the text</returns>
        public float GetTextHeight()
        {
            int numLines = GetNumLines();
            return this.textHeightMultiplier * numLines * (this.textHeight + additionalHeight);
        }

        /// <summary>
        /// Flips text's position horizontally
        /// </summary>
        public void FlipHorizontal()
        {
            if (this.FaceCulling || this.IsLocked)
            {
                return;
            }

            this.direction_right.Normalize();
            this.position += direction_right * this.width;
            this.direction_right *= -1;
            NeedsPositionUpdate = true;
        }

        /// <summary>
        /// Flips text's position vertically
        /// </summary>
        public void FlipVertical()
        {
            if (this.FaceCulling || this.IsLocked)
            {
                return;
            }
            this.direction_down.Normalize();
            int lineCount = GetNumLines();
            this.position += direction_down * (this.textHeightMultiplier * (lineCount * (this.textHeight + additionalHeight)));
            this.direction_down *= -1;
            NeedsPositionUpdate = true;
        }

        /// <summary>
        /// Hide the text if its center lies on the negative side of the clipping plane
        /// </summary>
        /// <param name="plane">The clipping plane</param>
        public void SetTextClippingVisisbility(XcPlane plane)
        {
            SetTextClippingVisisbility(new List<XcPlane>() { plane });
        }

        public void SetTextClippingVisible()
        {
            if (this.Tag == "TextCenter")
            {
                return;
            }

            IsVisible = true;
        }

        public void SetTextClippingVisisbility(List<XcPlane> planes)
        {
            if (this.Tag == "TextCenter")
            {
                return;
            }

            bool isvisible = true;
            foreach (XcPlane plane in planes)
            {
                if (!plane.PointOnPositiveSide(XcVector3.TransformPosition(GetExtents(true).GetCenterPoint(), Transform)))
                {
                    isvisible = false;
                    break;
                }
            }
            IsVisible = isvisible;
        }

        /// <summary>
        /// Get the lowest thickness rectangle bounding box representing this text
        /// </summary>
        /// <param name="useTransform">Whether or not to transform the bounding box as well (false if you are going to store it and only transform when checking intersections, which is more efficient)</param>
        /// <returns></returns>
        public override XcExtents GetExtents(bool useTransform = true)
        {
            XcExtents extents = new XcExtents();
            if (useTransform)
            {
                XcVector3 transformedMin = XcVector3.TransformPosition(position, Transform);
                extents.AddPoint(transformedMin);
            }
            else
            {
                extents.AddPoint(position);
            }

            XcVector3 textDirectionRight = DirectionRight;
            XcVector3 textDirectionDown = DirectionDown;
            XcVector3 textDirectionOut = XcVector3.Cross(DirectionRight, DirectionDown);
            textDirectionRight.Normalize();
            textDirectionDown.Normalize();
            textDirectionOut.Normalize();

            XcVector3 textMax = this.position + (textDirectionRight * GetTextWidth());
            int numLines = GetNumLines();

            textMax += textDirectionDown * (this.textHeight * (this.textHeightMultiplier * (numLines + additionalHeight)));

            //The bounding box is given a small depth along the out direction
            textMax += textDirectionOut * 0.0001f;

            if (useTransform)
            {
                XcVector3 transformedMax = XcVector3.TransformPosition(textMax, Transform);
                extents.AddPoint(transformedMax);
            }
            else
            {
                extents.AddPoint(textMax);
            }

            return extents;
        }

        /// <summary>
        /// Detect whether or not a ray intersects with the bounding box of this text, and if so, what point
        /// </summary>
        /// <param name="x">Mouse x position (not in use)</param>
        /// <param name="y">Mouse y position (not in use)</param>
        /// <param name="ray">Ray which represents the mouse cursor</param>
        /// <param name="transformUtils">Not in use</param>
        /// <returns>Object containing the point hit and this geometry, or null if no intersection</returns>
        public override HitInfo? HitTest(int x, int y, XcRay ray, ITransformUtils transformUtils)
        {
            HitInfo hitInfo = null;
            XcVector3 intersection = new XcVector3();
            XcVector3[] cornerPoints = GetCornerPoints();
            XcRay localRay = ray.GetTransformed(InvertedTransform);

            if (FaceCulling && (XcVector3.CalculateAngle(XcVector3.Cross(DirectionDown, DirectionRight), localRay.Direction) < Math.PI / 2))
            {
                return null;
            }

            XcExtents extents = new XcExtents();
            foreach (XcVector3 v in cornerPoints)
            {
                extents.AddPoint(v);
            }
            extents = GeomUtils.ThickenExtents(extents, 0.01f);
            float thickRayDistance;
            if (!extents.IntersectsWith(localRay, out thickRayDistance))
            {
                return null;
            }

            if (localRay.GetIntersectPoint(cornerPoints[0], cornerPoints[1], cornerPoints[2], ref intersection))
            {
                XcVector3 globalIntersection = XcVector3.TransformPosition(intersection, Transform);
                hitInfo = new HitInfo();
                hitInfo.Geometry = this;
                hitInfo.HitPoint = globalIntersection;
                hitInfo.Distance = (ray.Origin - globalIntersection).Length;
            }

            if (localRay.GetIntersectPoint(cornerPoints[2], cornerPoints[3], cornerPoints[0], ref intersection))
            {
                XcVector3 globalIntersection = XcVector3.TransformPosition(intersection, Transform);
                float dist = (ray.Origin - globalIntersection).Length;
                if (hitInfo == null)
                {
                    hitInfo = new HitInfo();
                    hitInfo.Geometry = this;
                    hitInfo.HitPoint = globalIntersection;
                    hitInfo.Distance = dist;
                }
                if (dist < hitInfo.Distance)
                {
                    hitInfo.HitPoint = globalIntersection;
                    hitInfo.Distance = dist;
                }
            }

            return hitInfo;
        }

        /// <summary>
        /// Get the 4 3D corner points of the bounding box
        /// </summary>
        /// <returns></returns>
        public XcVector3[] GetCornerPoints()
        {
            XcVector3 cornerPoint1 = this.Position;
            XcVector3 cornerPoint2 = this.Position + (DirectionRight * width);
            float height = this.GetNumLines() * (FontManager.Instance.Fonts[font].CharLookup['T'].Height * this.sizeCoefficient + additionalHeight);
            XcVector3 cornerPoint3 = cornerPoint2 + (DirectionDown * height);
            XcVector3 cornerPoint4 = this.Position + (DirectionDown * height);

            return new XcVector3[] { cornerPoint1, cornerPoint2, cornerPoint3, cornerPoint4 };
        }

        /// <summary>
        /// Get line segments running under each line of the text
        /// </summary>
        /// <returns></returns>
        public XcVector3[] GetTextLines()
        {
            List<XcVector3> points = new List<XcVector3>();
            XcVector3 originalPoint = new XcVector3(position);
            int lines = GetNumLines();

            for (int line = 0; line < lines; line++)
            {
                points.Add(originalPoint + (direction_down * (textHeightMultiplier*(textHeight + additionalHeight))));
                originalPoint = points.Last();
                points.Add(points.Last() + (direction_right * (width + 0.2f)));

            }
            return points.ToArray();
        }

        /// <summary>
        /// Calculates and stores locations representing a rectangle the text fits perfectly inside
        /// </summary>
        public void BuildBackgroundCornerPoints()
        {
            XcVector3 cornerPoint1 = this.Position;
            XcVector3 cornerPoint2 = this.Position + (DirectionRight * width);
            float height = this.GetNumLines() * (FontManager.Instance.Fonts[font].CharLookup['T'].Height * this.sizeCoefficient + additionalHeight);
            XcVector3 cornerPoint3 = cornerPoint2 + (DirectionDown * (height + (this.TextHeight*this.TextHeightMultiplier / 8)));
            XcVector3 cornerPoint4 = cornerPoint3 - ( DirectionRight * width);

            this.backgroundCornerPoints = new XcVector3[] { cornerPoint1, cornerPoint4, cornerPoint3, cornerPoint2 };
        }

        public void BuildOutlines()
        {
            XcVector3[] cornerPoints = GetCornerPoints();

            outlines = new XcLines();
            this.outlines.Points.Add(cornerPoints[0]);
            this.outlines.Points.Add(cornerPoints[1]);

            this.outlines.Points.Add(cornerPoints[1]);
            this.outlines.Points.Add(cornerPoints[2]);

            this.outlines.Points.Add(cornerPoints[2]);
            this.outlines.Points.Add(cornerPoints[3]);

            this.outlines.Points.Add(cornerPoints[3]);
            this.outlines.Points.Add(cornerPoints[0]);

            this.Outlines.DrawColor = XcColor.Blue;
            this.Outlines.LineWidthMultiplier = 2;

            this.centerPoint = new XcPoint();

            this.centerPoint.Position = new XcVector3(cornerPoints.Average(cp => cp.X), cornerPoints.Average(cp => cp.Y), cornerPoints.Average(cp => cp.Z));
            this.centerPoint.ScreenRadius = 3;
            this.centerPoint.DrawColor = XcColor.Blue;

            outlines.Points.AddRange(GetTextLines());
        }

        /// <summary>
        /// Check if the text intersects another text
        /// </summary>
        /// <param name="text">Another text geometry object</param>
        /// <returns>True if yes, false if no</returns>
        public bool IntersectsWithText(XcText3d text)
        {
            XcExtents thisExtents = this.GetExtents(true);
            XcExtents otherExtents = text.GetExtents(true);
            if (thisExtents.IntersectsWith(otherExtents))
            {
                return true;
            }
            return false;
        }

        #endregion

        #region Initialization
        /// <summary>
        /// Calculate this text's width for later use
        /// </summary>
        private void BuildWidths()
        {
            //Initialize array containing widths and other vars
            if (this.text == null)
            {
                width = 0.0f;
                return;
            }
            float maxWidth = 0f;
            float height = 0;

            float currentWidth = 0;
            foreach (char aChar in this.text)
            {
                switch (aChar)
                {
                    case '\r':
                        continue;

                    case '\n':
                        //Newline, reset width, count newlines for height
                        if (currentWidth > maxWidth)
                        {
                            maxWidth = currentWidth;
                        }
                        currentWidth = 0;
                        height++;
                        break;

                    case ' ':
                        //Find width width of a character and add that
                        float spaceWidth = FontManager.Instance.Fonts[this.font].CharLookup['T'].Width * .8f;
                        currentWidth += spaceWidth;
                        break;

                    case '\t':
                        //Tab length is defined as 4 times the size of a space
                        float tabWidth = 4 * (FontManager.Instance.Fonts[this.font].CharLookup['T'].Width * .8f);
                        currentWidth += tabWidth;
                        break;

                    default:
                        //All other characters are normal, just add the width
                        if (FontManager.Instance.Fonts[this.font].CharLookup.ContainsKey(aChar))
                        {
                            currentWidth += FontManager.Instance.Fonts[this.font].CharLookup[aChar].Width + (FontManager.Instance.Fonts[this.font].CharLookup[aChar].Width / 10f);
                        }
                        else
                        {
                            currentWidth += FontManager.Instance.Fonts[this.font].CharLookup['*'].Width + (FontManager.Instance.Fonts[this.font].CharLookup['*'].Width / 10f);
                        }
                        break;
                }
            }
            //If the last character put us over the max, make it the max width
            if (currentWidth > maxWidth)
            {
                maxWidth = currentWidth;
            }

            //Now we have the width of this text in terms of the font, we need to turn it into world space units
            this.width = maxWidth * (this.textHeight / FontManager.Instance.Fonts[this.font].CharLookup['T'].Height) * this.textHeightMultiplier;
        }
        #endregion

        public override string ToString()
        {
            return text;
        }
    }
    #region Support Classes

    public class XcTextCharDefinition
    {
        private int xCoord = -1,
                        yCoord = -1,
                        width = -1,
                        height = -1;

        private float xOffset = -1f;
        private float yOffset = -1f;

        public int XCoord { get => xCoord; set => xCoord = value; }
        public int YCoord { get => yCoord; set => yCoord = value; }
        public int Width { get => width; set => width = value; }
        public int Height { get => height; set => height = value; }
        public float XOffset { get => xOffset; set => xOffset = value; }
        public float YOffset { get => yOffset; set => yOffset = value; }
    }
    #endregion
}
