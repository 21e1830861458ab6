/*
 * Builds an annotation out of up to two text lines, top and bottom, plus an optional outline shape
 * and leader line, all held as child geometry in Geometry. The property setters only store values
 * and raise NeedsRebuild, and they ignore writes while IsLocked. OnRebuild then clears the
 * children and runs the base rebuild. It restores the text orientation, places the texts through
 * CreateAndSetTextProperties, adds the outline chosen by AnnotationOutlineType and finally moves
 * the leader line's start onto that outline. HitTest forwards to the children, and the
 * direction-change overrides push new directions straight into both text objects.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System;

namespace DravoVia.Geometry
{
    /// <summary>
    /// Owns two XcText3d objects that are created once and never replaced. They are removed and
    /// re-added on each rebuild, so their IsMeasurement flag and flip state carry over from one
    /// rebuild to the next.
    /// </summary>
    public class XcAnnotation : XcLeaderedGeometry
    {
        /// <summary>
        /// Raw strings only. The text objects receive them during a rebuild, so TopXcText.Text can
        /// lag behind TopText until the next rebuild.
        /// </summary>
        private string topText;
        private string botText;
        /// <summary>
        /// Clears IsMeasurement on the top text object. CreateAndSetTextProperties keeps that
        /// cleared flag through the rebuild that NeedsRebuild requests.
        /// </summary>
        public string TopText
        {
            get => topText;
            set
            {
                // A locked annotation drops the write without requesting a rebuild; every setter
                // in this class follows this rule.
                if (IsLocked)
                { return; }

                topText = value;
                topText_xcText.IsMeasurement = false;
                NeedsRebuild = true;
            }
        }
        /// <summary>
        /// Same rules as TopText, applied to the bottom text object.
        /// </summary>
        public string BotText
        {
            get => botText;
            set
            {
                if (IsLocked)
                { return; }

                botText = value;
                botText_xcText.IsMeasurement = false;
                NeedsRebuild = true;
            }
        }
        /// <summary>
        /// Measures the top text only; GetWidth returns the larger of the two lines.
        /// </summary>
        public float TextWidth { get { return topText_xcText.GetTextWidth(); } }
        /// <summary>
        /// Left shifts each text back by its own width in CreateAndSetTextProperties and mirrors
        /// the elevation lines and outline. Right keeps text starting at Position.
        /// </summary>
        public eElevationOrientation ElevationDirection
        {
            get => elevationDirection;
            set
            {
                if (IsLocked)
                { return; }

                elevationDirection = value;
                NeedsRebuild = true;
            }
        }
        /// <summary>
        /// Used only by the Arrow outline, where it is the arrow tip and the point the top text is
        /// placed against.
        /// </summary>
        public XcVector3 OutlineStartPoint
        {
            get => outlineStartPoint;
            set
            {
                if (IsLocked)
                { return; }

                outlineStartPoint = value;
                NeedsRebuild = true;
            }
        }
        /// <summary>
        /// Selects the outline branch in OnRebuild. Elevation also changes where the top text sits
        /// and removes the base-built elevation arrow.
        /// </summary>
        public eAnnotationOutlineType AnnotationOutlineType
        {
            get => annotationOutlineType;
            set
            {
                if (IsLocked)
                { return; }

                annotationOutlineType = value;
                NeedsRebuild = true;
            }
        }
        public XcText3d TopXcText { get => topText_xcText; }
        public XcText3d BotXcText { get => botText_xcText; }
        /// <summary>
        /// GetArrowOutline compares this against DirectionRight. An angle up to a right angle gives
        /// the layout whose shaft runs along DirectionRight, and a larger angle gives the mirrored
        /// one.
        /// </summary>
        public XcVector3 RelativeFaceDirection
        {
            get => relativeFaceDirection;
            set
            {
                if (IsLocked)
                { return; }

                relativeFaceDirection = value;
                NeedsRebuild = true;
            }
        }
        /// <summary>
        /// Start with empty text; the real strings are copied in only when the matching TopText or
        /// BotText is non-empty at rebuild time.
        /// </summary>
        private XcText3d topText_xcText = new XcText3d("");
        private XcText3d botText_xcText = new XcText3d("");
        private eElevationOrientation elevationDirection = eElevationOrientation.Right;
        private eAnnotationOutlineType annotationOutlineType = eAnnotationOutlineType.None;
        private XcVector3 outlineStartPoint = new XcVector3(-0.5f, -0.5f, 0f);
        private XcVector3 relativeFaceDirection = new XcVector3(0f, 0f, 1f);

        public XcAnnotation()
        {
        }

        /// <summary>
        /// Asks every child for a hit and drops the nulls. It sorts the rest by HitInfo's own
        /// ordering and wraps the first, so the caller sees this annotation as the hit while the
        /// child's hit stays in InnerHitInfo. It returns null when no child is hit, including when
        /// Geometry is empty.
        /// </summary>
        public override HitInfo HitTest(int x, int y, XcRay ray, ITransformUtils transformUtils)
        {
            List<HitInfo> hitList = new List<HitInfo>();
            foreach (var geom in Geometry)
            {
                var hit = geom.HitTest(x, y, ray, transformUtils);
                hitList.Add(hit);
            }

            // Nulls are removed before sorting so the comparison only sees real hits.
            hitList = hitList.Where(a => a != null).ToList();
            if (hitList.Count > 0)
            {
                hitList.Sort();
                return new HitInfo()
                {
                    Geometry = this,
                    Distance = hitList[0].Distance,
                    HitPoint = hitList[0].HitPoint,
                    InnerHitInfo = hitList[0]
                };
            }
            return null;
        }
        /// <summary>
        /// Step order matters. The text orientation is captured before anything changes, and the
        /// texts are placed before the outline because every outline branch reads text positions,
        /// sizes or extents. The leader adjustment comes last because it searches the finished
        /// outline polyline.
        /// </summary>
        protected override void OnRebuild()
        {
            // Taken before the base rebuild, which can change these directions, so the values can
            // be restored afterwards.
            var tempTopDir = TopXcText.DirectionRight;
            var tempTopDirDown = TopXcText.DirectionDown;
            var tempBotDir = BotXcText.DirectionRight;
            var tempBotDirDown = BotXcText.DirectionDown;
            // Also removes both text objects; CreateAndSetTextProperties adds back each one whose
            // string is non-empty.
            Geometry.Clear();
            base.OnRebuild();

            if (AnnotationOutlineType == eAnnotationOutlineType.Elevation)
            {
                // The base rebuild will rebuild the arrow to the normal left or right arrow, which we do not want when elevation
                var arrowGeom = Geometry.FirstOrDefault(a => a.Tag == GeomUtils.ElevationArrowTag);
                // Only the first child carrying the elevation arrow tag is removed.
                if (arrowGeom != null) { Geometry.Remove(arrowGeom); }
            }

            // When the text is vertically taller than it is wide, TopXcText.Rebuild() can cause a default character direction change from an up or down flip
            // This fixes that. It will always face up or down in cases it is backwards
            if (GeomUtils.VectorEqualsOrOpposite(tempTopDirDown, DirectionDown))
            {
                // fix direction right
                if (!GeomUtils.VectorEquals(TopXcText.DirectionRight, tempTopDir))
                {
                    // The restore runs only while the captured down direction is still parallel to
                    // the annotation's own, so a real change of DirectionDown is kept. Each axis
                    // that differs from its captured value is flipped back independently.
                    TopXcText.FlipHorizontal();
                }
                if (!GeomUtils.VectorEquals(TopXcText.DirectionDown, tempTopDirDown))
                {
                    TopXcText.FlipVertical();
                }

                // The bottom text is restored under the same parallel test, taken from the top
                // text's captured down direction.
                if (!GeomUtils.VectorEquals(BotXcText.DirectionRight, tempBotDir))
                {
                    BotXcText.FlipHorizontal();
                }

                if (!GeomUtils.VectorEquals(BotXcText.DirectionDown, tempBotDirDown))
                {
                    BotXcText.FlipVertical();
                }
            }

            if (AnnotationOutlineType == eAnnotationOutlineType.Elevation)
            {
                // Runs after the orientation has been restored and before the texts are
                // positioned.
                GeomUtils.SetElevationLeftRight(this);
            }

            // Must precede the outline switch, since Circle, Triangle and ElevRef read text
            // extents, Pill and Rectangle read text positions and sizes, and Arrow moves the top
            // text again.
            CreateAndSetTextProperties();
            switch (AnnotationOutlineType)
            {
                case eAnnotationOutlineType.None:
                    // No outline is added; only the base geometry and the texts remain, which
                    // matters for the leader search further down.
                    break;
                case eAnnotationOutlineType.Rectangle:
                    {
                        XcPolyLine polyLine = new XcPolyLine();
                        // The rectangle fits the top text only and comes back as five points, the
                        // first repeated to close the loop.
                        polyLine.Points.AddRange(GetRectangleOutline(DirectionDown, DirectionRight));
                        polyLine.DrawColor = DrawColor;
                        polyLine.IsHighlighted = IsHighlighted;
                        polyLine.IsVisible = IsVisible;
                        polyLine.LineWidthMultiplier = 3f;

                        Geometry.Add(polyLine);
                        break;
                    }
                case eAnnotationOutlineType.Arrow:
                    {
                        XcLines arrow = new XcLines();
                        // GetArrowOutline returns point pairs, one per segment, which suits
                        // XcLines. It also repositions the top text, so the arrow layout overrides
                        // the placement made by CreateAndSetTextProperties.
                        arrow.Points.AddRange(GetArrowOutline(DirectionDown, DirectionRight));
                        arrow.DrawColor = DrawColor;
                        arrow.IsHighlighted = IsHighlighted;
                        arrow.IsVisible = IsVisible;
                        arrow.LineWidthMultiplier = 3f;
                        arrow.Transform = Transform;

                        Geometry.Add(arrow);

                        break;
                    }
                case eAnnotationOutlineType.Elevation:
                    {
                        // Elevation Arrow
                        var toSetPropertyList = new List<XcGeometry>();
                        // Collects the arrow lines, marker outline and fill triangles, plus the
                        // line under the text when there is any text, and then copies colour,
                        // highlight and visibility onto each of them. When both texts are empty,
                        // GetElevationOutline returns null and that line is left out.
                        toSetPropertyList.AddRange(CreateElevationArrow());
                        var outlineGeom = GetElevationOutline();
                        if (outlineGeom != null)
                        {
                            toSetPropertyList.Add(GetElevationOutline());
                        }


                        foreach (var geometry in toSetPropertyList)
                        {
                            geometry.DrawColor = this.DrawColor;
                            geometry.IsHighlighted = this.IsHighlighted;
                            geometry.IsVisible = this.IsVisible;
                        }

                        Geometry.AddRange(toSetPropertyList);
                        break;
                    }
                case eAnnotationOutlineType.Circle:
                    {
                        XcExtents myExtents = new XcExtents();
                        // Empty strings contribute nothing to the box, so the circle fits only the
                        // text lines actually present.
                        if (!string.IsNullOrEmpty(TopText))
                        {
                            myExtents.AddExtents(topText_xcText.GetExtents(true));
                        }

                        if (!string.IsNullOrEmpty(BotText))
                        {
                            myExtents.AddExtents(botText_xcText.GetExtents(true));
                        }

                        // Grows the box by 5% of its own GetDistance. For example, a distance of
                        // 10 thickens it by 0.5.
                        myExtents = GeomUtils.ThickenExtents(myExtents, myExtents.GetDistance() * 0.05f); //5% margin

                        XcVector3 centerPoint = myExtents.GetCenterPoint();
                        // The normal of the text plane, so the circle lies in the same plane as
                        // the text.
                        XcVector3 up = XcVector3.Cross(DirectionDown, DirectionRight);
                        float distance = myExtents.GetDistance();
                        // The radius is half the thickened box's GetDistance and the circle is
                        // sampled with 32 segments.
                        XcPolyLine li = Modeller.CreateCircle(centerPoint, up, distance / 2, 32);
                        li.DrawColor = DrawColor;
                        li.LineWidthMultiplier = 2;
                        li.IsHighlighted = IsHighlighted;
                        li.IsVisible = IsVisible;
                        Geometry.Add(li);
                        break;
                    }
                case eAnnotationOutlineType.Pill:
                    {
                        float height = 0;
                        float width = 0;
                        XcVector3 textStart = new XcVector3();

                        // Height, width and start come from whichever texts are non-empty. With
                        // both empty all three stay at zero and the start at the default vector.
                        if (!string.IsNullOrEmpty(TopText) && string.IsNullOrEmpty(BotText))
                        {
                            height = topText_xcText.GetTextHeight();
                            width = topText_xcText.GetTextWidth();
                            textStart = topText_xcText.Position;
                        }
                        else if (!string.IsNullOrEmpty(BotText) && string.IsNullOrEmpty(TopText))
                        {
                            height = botText_xcText.GetTextHeight();
                            width = botText_xcText.GetTextWidth();
                            textStart = botText_xcText.Position;
                        }
                        else if (!string.IsNullOrEmpty(TopText) && !string.IsNullOrEmpty(BotText))
                        {
                            width = topText_xcText.GetTextWidth();
                            if (botText_xcText.GetTextWidth() > width)
                            {
                                width = botText_xcText.GetTextWidth();
                            }

                            height = topText_xcText.GetTextHeight(); // top one
                            height += botText_xcText.GetTextHeight();
                            // Two lines cover top height, bottom height and the gap between them,
                            // where the gap is the distance between the two text positions minus
                            // the top height. Example: heights 1 and 1 with positions 1.5 apart
                            // give 1 + 1 + 0.5 = 2.5.
                            height += (botText_xcText.Position - topText_xcText.Position).Length - topText_xcText.GetTextHeight();
                            textStart = topText_xcText.Position;
                        }

                        // Moves the start up by 10% and then enlarges the height by 20%, giving
                        // equal margins above and below. Example: height 2.5 moves the start up
                        // 0.25 and becomes 3.0, so the shape ends 0.25 below the text.
                        textStart += -DirectionDown * height * 0.1f;
                        height *= 1.2f;

                        XcVector3 up = XcVector3.Cross(DirectionDown, DirectionRight);
                        // Each end is a half turn of diameter equal to the enlarged height,
                        // centred at mid-height. The left arc starts at the bottom-left point and
                        // the right arc starts at the top-right point.
                        XcVector3 startArcP2 = textStart + DirectionDown * height;
                        XcVector3 startArcCenterPoint = textStart + DirectionDown * height / 2;
                        XcVector3 endArcP2 = textStart + DirectionRight * width;
                        XcVector3 endArcCenterPoint = textStart + DirectionRight * width + DirectionDown * height / 2;

                        XcPolyLine arc1 = Modeller.CreateArc(startArcCenterPoint, up, startArcP2, -(float)Math.PI, 15);
                        XcPolyLine arc2 = Modeller.CreateArc(endArcCenterPoint, up, endArcP2, -(float)Math.PI, 15);
                        XcPolyLine combinedPoly = new XcPolyLine();
                        combinedPoly.Points.AddRange(arc1.Points);
                        combinedPoly.Points.AddRange(arc2.Points);
                        // Repeating the first point closes the pill loop.
                        combinedPoly.Points.Add(arc1.Points[0]);

                        combinedPoly.DrawColor = DrawColor;
                        combinedPoly.LineWidthMultiplier = 2;
                        combinedPoly.IsHighlighted = IsHighlighted;
                        combinedPoly.IsVisible = IsVisible;
                        Geometry.Add(combinedPoly);
                        break;
                    }
                case eAnnotationOutlineType.Triangle:
                    {
                        XcExtents myExtents = new XcExtents();
                        if (!string.IsNullOrEmpty(TopText))
                        {
                            myExtents.AddExtents(topText_xcText.GetExtents(true));
                        }

                        if (!string.IsNullOrEmpty(BotText))
                        {
                            myExtents.AddExtents(botText_xcText.GetExtents(true));
                        }

                        myExtents = GeomUtils.ThickenExtents(myExtents, myExtents.GetDistance() * 0.05f); //5% margin

                        float myExtentsDistance = myExtents.GetDistance();
                        XcVector3 centerPoint = myExtents.GetCenterPoint();
                        // The base corners sit distance/1.25 to each side of the centre and
                        // distance/2 below it, and the apex sits distance/1.25 above it. Example:
                        // distance 10 gives corners 8 left and 8 right at 5 below the centre, with
                        // the apex 8 above.
                        var p1 = centerPoint - DirectionRight * myExtentsDistance / 1.25f + DirectionDown * myExtentsDistance / 2;
                        var p2 = centerPoint + DirectionRight * myExtentsDistance / 1.25f + DirectionDown * myExtentsDistance / 2;
                        var p3 = centerPoint - DirectionDown * myExtentsDistance / 1.25f;

                        XcPolyLine triangle = new XcPolyLine();
                        triangle.Points.Add(p1);
                        triangle.Points.Add(p2);
                        triangle.Points.Add(p3);
                        triangle.Points.Add(p1);
                        triangle.DrawColor = DrawColor;
                        triangle.LineWidthMultiplier = 2;
                        triangle.IsHighlighted = IsHighlighted;
                        triangle.IsVisible = IsVisible;

                        Geometry.Add(triangle);
                        break;
                    }
                case eAnnotationOutlineType.ElevRef:
                    {
                        var extents = new XcExtents();
                        if (!string.IsNullOrEmpty(TopText))
                        {
                            extents.AddExtents(TopXcText.GetExtents(true));
                        }
                        if (!string.IsNullOrEmpty(BotText))
                        {
                            extents.AddExtents(BotXcText.GetExtents(true));
                        }

                        // This shape uses a 10% margin instead of the 5% used by Circle and
                        // Triangle.
                        extents = GeomUtils.ThickenExtents(extents, extents.GetDistance() * 0.1f);
                        var extentCenter = extents.GetCenterPoint();
                        var maxPoint = extents.GetMaxPoint();
                        // Distance from the box centre to its max corner, used as the ring size
                        // for both the ellipse and the lines.
                        var distanceFromMax = (extentCenter - maxPoint).Length;

                        var circle = new XcEllipse
                        {
                            StartPoint = extentCenter,
                            EndPoint = maxPoint,
                            LineWidthMultiplier = 2,
                            DrawColor = this.DrawColor
                        };
                        circle.Rebuild();

                        var verticalLines = new XcPolyLine();
                        verticalLines.LineWidthMultiplier = 2;
                        verticalLines.DrawColor = this.DrawColor;
                        // Five points run from the ring on the left out to 1.75 times that
                        // distance, down to 1.75 below the centre, across to 1.75 on the right and
                        // back in to the ring. Example: distance 2 gives left 2, left 3.5, down
                        // 3.5, right 3.5, right 2.
                        verticalLines.Points.Add(extentCenter - DirectionRight * distanceFromMax);
                        verticalLines.Points.Add(extentCenter - DirectionRight * distanceFromMax * 1.75f);
                        verticalLines.Points.Add(extentCenter + DirectionDown * distanceFromMax * 1.75f);
                        verticalLines.Points.Add(extentCenter + DirectionRight * distanceFromMax * 1.75f);
                        verticalLines.Points.Add(extentCenter + DirectionRight * distanceFromMax);

                        this.Geometry.Add(circle);
                        this.Geometry.Add(verticalLines);
                        break;
                    }
            }

            // Decides which side the leader leaves from by testing LeaderPosition against the
            // plane through the middle of the top text, with DirectionRight as its normal. A
            // positive distance means the leader lies to the right.
            if (HasLeader)
            {
                bool opposite = true;
                var point = Position + DirectionRight * TopXcText.GetTextWidth() / 2;
                if (GeomUtils.dist_to_plane_normalized_v3(LeaderPosition, point, DirectionRight) > 0)
                {
                    // going toward RIGHT direction
                    opposite = false;
                }

                var leaderLine = (XcLine)Geometry.FirstOrDefault(a => a is XcLine && a.Tag == GeomUtils.AnnotationLeaderLineTag);
                if (leaderLine != null)
                {
                    if (!opposite)
                    {
                        // When the leader lies to the right, its start moves across by the whole
                        // top text width so that it leaves from the right-hand end.
                        leaderLine.StartPoint = leaderLine.StartPoint + DirectionRight * TopXcText.GetTextWidth();
                    }

                    // For these types the start is then snapped onto the outline. Arrow, Elevation
                    // and ElevRef keep the start computed above.
                    switch (AnnotationOutlineType)
                    {
                        case eAnnotationOutlineType.None:
                        case eAnnotationOutlineType.Rectangle:
                        case eAnnotationOutlineType.Circle:
                        case eAnnotationOutlineType.Pill:
                        case eAnnotationOutlineType.Triangle:
                            // get the outline created in the geometry first
                            var polyOutline = (XcPolyLine)Geometry.FirstOrDefault(a => a is XcPolyLine poly && poly.Points.Count > 3);
                            float shortestDistance = float.MaxValue;
                            // Keeps the outline vertex nearest to LeaderPosition. Only vertices
                            // are tested, not edges, so the start lands on a corner or sample
                            // point. The strict comparison keeps the earlier vertex when two are
                            // equally near.
                            foreach (var points in polyOutline.Points)
                            {
                                // make the start point of the leader line the shortest point with the outline
                                var shortestDistanceBetweenPoints = (LeaderPosition - points).Length;
                                if (shortestDistanceBetweenPoints < shortestDistance)
                                {
                                    leaderLine.StartPoint = points;
                                    shortestDistance = shortestDistanceBetweenPoints;
                                }
                            }

                            break;
                    }
                }
            }
        }
        /// <summary>
        /// All text properties need to be set after the call to XcText3d.Rebuild()
        /// If they were to be set before this, the direction right will be different, causing the text to be potentially flipped
        /// </summary>
        private void CreateAndSetTextProperties()
        {
            // An empty top string skips this block, so after Geometry.Clear the top text is not
            // re-added and is neither drawn nor hit-tested.
            if (!string.IsNullOrEmpty(topText))
            {
                // While setting IsMeasurement, it would cause a rebuild, then would cause this text to flip
                bool originalTopIsMeasure = topText_xcText.IsMeasurement;
                
                topText_xcText.Text = topText;

                topText_xcText.IsMeasurement = originalTopIsMeasure;
                topText_xcText.TextHeight = TextHeight;
                topText_xcText.DirectionRight = DirectionRight;
                topText_xcText.DirectionDown = DirectionDown;
                topText_xcText.DrawColor = DrawColor;
                topText_xcText.HighlightColor = HighlightColor;
                topText_xcText.FaceCulling = FaceCulling;

                // One eighth of the text height; for example, TextHeight 0.8 gives 0.1.
                topText_xcText.AdditionalHeight = topText_xcText.TextHeight / 8f;
                topText_xcText.TextHeightMultiplier = TextHeightMultiplier;

                if (AnnotationOutlineType != eAnnotationOutlineType.Elevation)
                {
                    // Make room for the line where it is
                    // subtracted by half height
                    topText_xcText.Position = Position - DirectionDown * topText_xcText.GetTextHeight() / 2;
                }
                else
                {
                    // For elevation, the text sits its full height plus a fixed 0.1 above
                    // Position, so it rests on the line that GetElevationOutline draws from
                    // Position. Example: height 1 puts it 1.1 up.
                    topText_xcText.Position = Position - DirectionDown * (topText_xcText.GetTextHeight() + 0.1f);
                }

                if (ElevationDirection == eElevationOrientation.Left)
                {
                    // Moving back by its own width makes the text end at the spot where it would
                    // otherwise start.
                    topText_xcText.Position = topText_xcText.Position - DirectionRight * topText_xcText.GetTextWidth();
                }

                // The check prevents a second entry if this runs without a preceding Clear; after
                // a Clear the text object is always re-added here.
                if (!Geometry.Contains(topText_xcText))
                {
                    Geometry.Add(topText_xcText);
                }
            }

            if (!string.IsNullOrEmpty(botText))
            {
                bool originalBotIsMeasure = botText_xcText.IsMeasurement;

                botText_xcText.Text = botText;

                botText_xcText.IsMeasurement = originalBotIsMeasure;
                botText_xcText.TextHeight = TextHeight;
                botText_xcText.DirectionRight = DirectionRight;
                botText_xcText.DirectionDown = DirectionDown;
                botText_xcText.DrawColor = DrawColor;
                botText_xcText.HighlightColor = HighlightColor;
                botText_xcText.FaceCulling = FaceCulling;

                botText_xcText.AdditionalHeight = botText_xcText.TextHeight / 8f;
                botText_xcText.TextHeightMultiplier = TextHeightMultiplier;

                // Make room for the line where it is
                botText_xcText.Position = Position + DirectionDown * 0.1f;

                if (ElevationDirection == eElevationOrientation.Left)
                {
                    botText_xcText.Position = botText_xcText.Position - DirectionRight * botText_xcText.GetTextWidth();
                }
                if (!Geometry.Contains(botText_xcText))
                {
                    Geometry.Add(botText_xcText);
                }
            }
        }
        /// <summary>
        /// Builds the elevation marker from three lines, a closed outline made of four arcs and 32
        /// fill triangles. Every size scales with adjustedTextHeight, which is 0.75 ×
        /// TextHeightMultiplier × TextHeight. Example: TextHeight 1 with multiplier 1 gives 0.75,
        /// so the 2.125 step is about 1.59.
        /// </summary>
        private List<XcGeometry> CreateElevationArrow()
        {
            var geometryCollection = new List<XcGeometry>();
            float multHeight = 0.75f * TextHeightMultiplier;

            float adjustedTextHeight = multHeight * TextHeight;

            // the horizontal short line before the elevation arrow starts
            var firstArrow = new XcLine();

            // Runs from the leader to a point 2.125 units, scaled, away from Position on the side
            // opposite the elevation direction.
            firstArrow.StartPoint = LeaderPosition;
            if (ElevationDirection == eElevationOrientation.Right)
            {
                firstArrow.EndPoint = Position + (2.125f * -DirectionRight) * adjustedTextHeight;
            }
            else
            {
                firstArrow.EndPoint = Position + (2.125f * DirectionRight) * adjustedTextHeight;
            }
            firstArrow.LineWidthMultiplier = 2; 
            geometryCollection.Add(firstArrow);

            var secondArrow = new XcLine();
            secondArrow.StartPoint = firstArrow.EndPoint;
            // In both orientations the second line spans Position and the first line's end. For
            // Right its start is moved to Position, so StartPoint is always the end lying further
            // along DirectionRight, and every later offset is measured back from it.
            secondArrow.EndPoint = secondArrow.StartPoint - (2.125f * DirectionRight) * adjustedTextHeight;
            if (ElevationDirection == eElevationOrientation.Right)
            {
                secondArrow.StartPoint = firstArrow.EndPoint + (2.125f * DirectionRight) * adjustedTextHeight;
                secondArrow.EndPoint = firstArrow.EndPoint;
            }
            secondArrow.LineWidthMultiplier = 2; 
            geometryCollection.Add(secondArrow);

            var thirdArrow = new XcLine();
            // Starts at the midpoint of the second line, 1.0625 back from its start, 1.0625 along
            // DirectionDown. It then rises 2.125, making a vertical line through the marker
            // centre.
            thirdArrow.StartPoint = secondArrow.StartPoint - (1.0625f * DirectionRight - 1.0625f * DirectionDown) * adjustedTextHeight;
            thirdArrow.EndPoint = thirdArrow.StartPoint - (2.125f * DirectionDown) * adjustedTextHeight;
            thirdArrow.LineWidthMultiplier = 2; 
            geometryCollection.Add(thirdArrow);

            // upper right arc, starting at the right end of the marker
            XcVector3 P1 = secondArrow.StartPoint - (0.4f * DirectionRight) * adjustedTextHeight;
            XcVector3 P2 = P1 - (0.0075f * DirectionRight + 0.13f * DirectionDown) * adjustedTextHeight;
            XcVector3 P3 = P2 - (0.0425f * DirectionRight + 0.125f * DirectionDown) * adjustedTextHeight;
            XcVector3 P4 = P3 - (0.0625f * DirectionRight + 0.1125f * DirectionDown) * adjustedTextHeight;
            XcVector3 P5 = P4 - (0.0825f * DirectionRight + 0.1f * DirectionDown) * adjustedTextHeight;
            XcVector3 P6 = P5 - (0.0975f * DirectionRight + 0.0825f * DirectionDown) * adjustedTextHeight;
            XcVector3 P7 = P6 - (0.115f * DirectionRight + 0.0625f * DirectionDown) * adjustedTextHeight;
            XcVector3 P8 = P7 - (0.125f * DirectionRight + 0.035f * DirectionDown) * adjustedTextHeight;
            XcVector3 P9 = P8 - (0.125f * DirectionRight + 0.015f * DirectionDown) * adjustedTextHeight;

            // lower left arc, starting at the left end of the marker
            XcVector3 Midp1 = secondArrow.StartPoint - (1.7275f * DirectionRight) * adjustedTextHeight;
            XcVector3 Midp2 = Midp1 + (0.0075f * DirectionRight + 0.13f * DirectionDown) * adjustedTextHeight;
            XcVector3 Midp3 = Midp2 + (0.0425f * DirectionRight + 0.125f * DirectionDown) * adjustedTextHeight;
            XcVector3 Midp4 = Midp3 + (0.0625f * DirectionRight + 0.1125f * DirectionDown) * adjustedTextHeight;
            XcVector3 Midp5 = Midp4 + (0.0825f * DirectionRight + 0.1f * DirectionDown) * adjustedTextHeight;
            XcVector3 Midp6 = Midp5 + (0.0975f * DirectionRight + 0.0825f * DirectionDown) * adjustedTextHeight;
            XcVector3 Midp7 = Midp6 + (0.115f * DirectionRight + 0.0625f * DirectionDown) * adjustedTextHeight;
            XcVector3 Midp8 = Midp7 + (0.125f * DirectionRight + 0.035f * DirectionDown) * adjustedTextHeight;
            XcVector3 Midp9 = Midp8 + (0.125f * DirectionRight + 0.015f * DirectionDown) * adjustedTextHeight;

            // upper left arc, starting at the left end of the marker
            XcVector3 Mid2p1 = Midp1;
            XcVector3 Mid2p2 = Mid2p1 + (0.0075f * DirectionRight - 0.13f * DirectionDown) * adjustedTextHeight;
            XcVector3 Mid2p3 = Mid2p2 + (0.0425f * DirectionRight - 0.125f * DirectionDown) * adjustedTextHeight;
            XcVector3 Mid2p4 = Mid2p3 + (0.0625f * DirectionRight - 0.1125f * DirectionDown) * adjustedTextHeight;
            XcVector3 Mid2p5 = Mid2p4 + (0.0825f * DirectionRight - 0.1f * DirectionDown) * adjustedTextHeight;
            XcVector3 Mid2p6 = Mid2p5 + (0.0975f * DirectionRight - 0.0825f * DirectionDown) * adjustedTextHeight;
            XcVector3 Mid2p7 = Mid2p6 + (0.115f * DirectionRight - 0.0625f * DirectionDown) * adjustedTextHeight;
            XcVector3 Mid2p8 = Mid2p7 + (0.125f * DirectionRight - 0.035f * DirectionDown) * adjustedTextHeight;

            // lower right arc, starting at the right end of the marker
            XcVector3 Botp1 = P1;
            XcVector3 Botp2 = Botp1 - (0.0075f * DirectionRight - 0.13f * DirectionDown) * adjustedTextHeight;
            XcVector3 Botp3 = Botp2 - (0.0425f * DirectionRight - 0.125f * DirectionDown) * adjustedTextHeight;
            XcVector3 Botp4 = Botp3 - (0.0625f * DirectionRight - 0.1125f * DirectionDown) * adjustedTextHeight;
            XcVector3 Botp5 = Botp4 - (0.0825f * DirectionRight - 0.1f * DirectionDown) * adjustedTextHeight;
            XcVector3 Botp6 = Botp5 - (0.0975f * DirectionRight - 0.0825f * DirectionDown) * adjustedTextHeight;
            XcVector3 Botp7 = Botp6 - (0.115f * DirectionRight - 0.0625f * DirectionDown) * adjustedTextHeight;
            XcVector3 Botp8 = Botp7 - (0.125f * DirectionRight - 0.035f * DirectionDown) * adjustedTextHeight;

            // the outline of the marker
            var polyLine = new XcPolyLine();
            // The points go round once: the upper-right arc forward, the upper-left arc backward,
            // the lower-left arc forward and the lower-right arc backward.
            polyLine.Points.Add(P1);
            polyLine.Points.Add(P2);
            polyLine.Points.Add(P3);
            polyLine.Points.Add(P4);
            polyLine.Points.Add(P5);
            polyLine.Points.Add(P6);
            polyLine.Points.Add(P7);
            polyLine.Points.Add(P8);
            polyLine.Points.Add(P9);
            polyLine.Points.Add(Mid2p8);
            polyLine.Points.Add(Mid2p7);
            polyLine.Points.Add(Mid2p6);
            polyLine.Points.Add(Mid2p5);
            polyLine.Points.Add(Mid2p4);
            polyLine.Points.Add(Mid2p3);
            polyLine.Points.Add(Mid2p2);
            polyLine.Points.Add(Mid2p1);
            polyLine.Points.Add(Midp2);
            polyLine.Points.Add(Midp3);
            polyLine.Points.Add(Midp4);
            polyLine.Points.Add(Midp5);
            polyLine.Points.Add(Midp6);
            polyLine.Points.Add(Midp7);
            polyLine.Points.Add(Midp8);
            polyLine.Points.Add(Midp9);
            polyLine.Points.Add(Botp8);
            polyLine.Points.Add(Botp7);
            polyLine.Points.Add(Botp6);
            polyLine.Points.Add(Botp5);
            polyLine.Points.Add(Botp4);
            polyLine.Points.Add(Botp3);
            polyLine.Points.Add(Botp2);
            polyLine.Points.Add(Botp1);
            polyLine.LineWidthMultiplier = 2; 
            geometryCollection.Add(polyLine);

            // The marker centre, at the midpoint of the second line, acts as the common apex of
            // every fill triangle.
            var elevationArrowWhiteSpace = secondArrow.StartPoint - 1.0625f * DirectionRight * adjustedTextHeight;

            // these are the triangles that fill in the whitespace of the Elevation Arrow above
            var tri1 = new XcTriangle(P2, elevationArrowWhiteSpace, P1);
            var tri2 = new XcTriangle(P3, elevationArrowWhiteSpace, P2);
            var tri3 = new XcTriangle(P4, elevationArrowWhiteSpace, P3);
            var tri4 = new XcTriangle(P5, elevationArrowWhiteSpace, P4);
            var tri5 = new XcTriangle(P6, elevationArrowWhiteSpace, P5);
            var tri6 = new XcTriangle(P7, elevationArrowWhiteSpace, P6);
            var tri7 = new XcTriangle(P8, elevationArrowWhiteSpace, P7);
            var tri8 = new XcTriangle(P9, elevationArrowWhiteSpace, P8);

            var triDown1 = new XcTriangle(Midp2, elevationArrowWhiteSpace, Midp1);
            var triDown2 = new XcTriangle(Midp3, elevationArrowWhiteSpace, Midp2);
            var triDown3 = new XcTriangle(Midp4, elevationArrowWhiteSpace, Midp3);
            var triDown4 = new XcTriangle(Midp5, elevationArrowWhiteSpace, Midp4);
            var triDown5 = new XcTriangle(Midp6, elevationArrowWhiteSpace, Midp5);
            var triDown6 = new XcTriangle(Midp7, elevationArrowWhiteSpace, Midp6);
            var triDown7 = new XcTriangle(Midp8, elevationArrowWhiteSpace, Midp7);
            var triDown8 = new XcTriangle(Midp9, elevationArrowWhiteSpace, Midp8);

            var mid2Tri1 = new XcTriangle(P2, P1, elevationArrowWhiteSpace);
            var mid2Tri2 = new XcTriangle(P3, P2, elevationArrowWhiteSpace);
            var mid2Tri3 = new XcTriangle(P4, P3, elevationArrowWhiteSpace);
            var mid2Tri4 = new XcTriangle(P5, P4, elevationArrowWhiteSpace);
            var mid2Tri5 = new XcTriangle(P6, P5, elevationArrowWhiteSpace);
            var mid2Tri6 = new XcTriangle(P7, P6, elevationArrowWhiteSpace);
            var mid2Tri7 = new XcTriangle(P8, P7, elevationArrowWhiteSpace);
            var mid2Tri8 = new XcTriangle(P9, P8, elevationArrowWhiteSpace);

            var midTri1Up = new XcTriangle(Midp2, Midp1, elevationArrowWhiteSpace);
            var midTri2Up = new XcTriangle(Midp3, Midp2, elevationArrowWhiteSpace);
            var midTri3Up = new XcTriangle(Midp4, Midp3, elevationArrowWhiteSpace);
            var midTri4Up = new XcTriangle(Midp5, Midp4, elevationArrowWhiteSpace);
            var midTri5Up = new XcTriangle(Midp6, Midp5, elevationArrowWhiteSpace);
            var midTri6Up = new XcTriangle(Midp7, Midp6, elevationArrowWhiteSpace);
            var midTri7Up = new XcTriangle(Midp8, Midp7, elevationArrowWhiteSpace);
            var midTri8Up = new XcTriangle(Midp9, Midp8, elevationArrowWhiteSpace);

            geometryCollection.AddRange(new List<XcTriangle>() {
                tri1, tri2, tri3, tri4, tri5, tri6,
                tri7, tri8, triDown1, triDown2, triDown3, triDown4,
                triDown5, triDown6, triDown7, triDown8,
                mid2Tri1, mid2Tri2, mid2Tri3, mid2Tri4, mid2Tri5,
                mid2Tri6, mid2Tri7, mid2Tri8, midTri1Up, midTri2Up,
                midTri3Up, midTri4Up, midTri5Up, midTri6Up, midTri7Up, midTri8Up});

            return geometryCollection;
        }
        /// <summary>
        /// Builds the line under the text, starting at Position and running the text width plus 0.2
        /// along DirectionRight, or the opposite way for Left. It returns null when both texts are
        /// empty.
        /// </summary>
        private XcLine GetElevationOutline()
        {
            var outline = new XcLine();

            void SetOutlineWidth(string text)
            {
                // Looks the text child up in Geometry by its string, so it relies on
                // CreateAndSetTextProperties having already added the text objects in this
                // rebuild.
                var textGeom = Geometry.FirstOrDefault(a => a is XcText3d && (a as XcText3d).Text == text) as XcText3d;
                outline.StartPoint = Position;
                outline.EndPoint = Position + DirectionRight * (textGeom.GetTextWidth() + 0.2f);
                if (ElevationDirection == eElevationOrientation.Left)
                {
                    outline.EndPoint = Position + -DirectionRight * (textGeom.GetTextWidth() + 0.2f);
                }
                outline.LineWidthMultiplier = 2; 
            }

            if (string.IsNullOrEmpty(TopText) && string.IsNullOrEmpty(BotText))
            {
                return null;
            }

            if (string.IsNullOrEmpty(TopText))
            {
                SetOutlineWidth(BotText);
                return outline;
            }

            if (string.IsNullOrEmpty(BotText))
            {
                SetOutlineWidth(TopText);
                return outline;
            }

            // With both lines present, the longer string by character count sets the line length,
            // not the wider measured text.
            var frontText = TopText;
            if (BotText.Length > TopText.Length)
            {
                frontText = BotText;
            }

            SetOutlineWidth(frontText);
            return outline;
        }
        /// <summary>
        /// Pushes the new direction into both texts at once, so they follow without waiting for a
        /// rebuild.
        /// </summary>
        protected override void OnDirectionRightChanged()
        {
            if (TopXcText != null)
            {
                TopXcText.DirectionRight = DirectionRight;
            }

            if (BotXcText != null)
            {
                BotXcText.DirectionRight = DirectionRight;
            }
        }
        /// <summary>
        /// Same propagation for the down direction.
        /// </summary>
        protected override void OnDirectionDownChanged()
        {
            if (TopXcText != null)
            {
                TopXcText.DirectionDown = DirectionDown;
            }

            if (BotXcText != null)
            {
                BotXcText.DirectionDown = DirectionDown;
            }
        }

        /// <summary>
        /// Boxes the top text only, with a margin of 0.1 × TextHeight on every side. Example:
        /// TextHeight 1, text height 1 and width 4 give a box from 0.1 before to 4.1 after the text
        /// Position, and from 0.1 above it to 1.1 below.
        /// </summary>
        public List<XcVector3> GetRectangleOutline(XcVector3 dirDown, XcVector3 dirRight)
        {
            float topHeight = topText_xcText.GetTextHeight();
            float scaledTextHeight = TextHeight * 0.1f;
            // slightly shifted rectangle to top-left
            XcVector3 topLeft = topText_xcText.Position - dirDown * scaledTextHeight;
            topLeft -= dirRight * scaledTextHeight;

            XcVector3 topRight = topText_xcText.Position - dirDown * scaledTextHeight;
            topRight += dirRight * (topText_xcText.GetTextWidth() + scaledTextHeight);

            XcVector3 bottomLeft = topLeft + dirDown * (topHeight + scaledTextHeight * 2);
            XcVector3 bottomRight = topRight + dirDown * (topHeight + scaledTextHeight * 2);

            return new List<XcVector3>() { bottomLeft, bottomRight, topRight, topLeft, bottomLeft };
        }
        public List<XcVector3> GetArrowOutline(XcVector3 dirDown, XcVector3 dirRight)
        {
            // The angle between the text direction and RelativeFaceDirection picks one of two
            // mirrored layouts.
            float rotation = XcVector3.CalculateAngle(dirRight, RelativeFaceDirection);
            float topWidth = topText_xcText.GetTextWidth();
            float topHeight = topText_xcText.GetTextHeight();
            if (rotation <= Math.PI / 2)
            {
                // down arrow, move text to the right
                topText_xcText.Position = OutlineStartPoint + dirRight * (0.3f * topWidth) - dirDown * topHeight / 2;

                XcVector3 point0 = OutlineStartPoint;
                // The head has its tip at point0 and its base 0.3 × width away, spanning 1.4 ×
                // height on each side. The shaft is 1.4 × height tall and runs 1.1 × width beyond
                // the head. Example: width 10 and height 1 put the head base at 3 with ±1.4 and
                // the shaft out to 14 with ±0.7.
                XcVector3 point1 = point0 + dirRight * (0.3f * topWidth) - dirDown * topHeight * 1.4f;
                XcVector3 point2 = point0 + dirRight * (0.3f * topWidth) + dirDown * topHeight * 1.4f;
                XcVector3 point3 = point2 - dirDown * (topHeight * 1.4f) * 0.5f;
                XcVector3 point4 = point3 + dirRight * (topWidth * 1.1f);
                XcVector3 point5 = point4 - dirDown * topHeight * 1.4f;
                XcVector3 point6 = point5 - dirRight * topWidth * 1.1f;

                // Seven segments, given as start and end pairs, that close back on point1.
                return new List<XcVector3>()
                {
                    point1, point0,
                    point0, point2,
                    point2, point3,
                    point3, point4,
                    point4, point5,
                    point5, point6,
                    point6, point1
                };
            }
            else
            {
                // up arrow, move text to the left
                topText_xcText.Position = OutlineStartPoint - dirRight * 1.3f * topWidth - dirDown * topHeight / 2;

                XcVector3 point0 = OutlineStartPoint;
                XcVector3 point1 = point0 - dirRight * (0.3f * topWidth) - dirDown * topHeight * 1.4f;

                XcVector3 point2 = point0 - dirRight * (0.3f * topWidth) + dirDown * topHeight * 1.4f;


                XcVector3 point3 = point2 - dirDown * (topHeight * 1.4f) * 0.5f;
                XcVector3 point4 = point3 - dirRight * (topWidth * 1.1f);


                XcVector3 point5 = point4 - dirDown * topHeight * 1.4f;
                XcVector3 point6 = point5 + dirRight * topWidth * 1.1f;

                return new List<XcVector3>()
                {
                    point1, point0,
                    point0, point2,
                    point2, point3,
                    point3, point4,
                    point4, point5,
                    point5, point6,
                    point6, point1
                };

            }
        }
        /// <summary>
        /// Returns the default vector when the outline is not Elevation; otherwise DirectionRight,
        /// negated for Left.
        /// </summary>
        public XcVector3 GetElevationLineDirection()
        {
            if (AnnotationOutlineType != eAnnotationOutlineType.Elevation)
            {
                return new XcVector3();
            }

            if (ElevationDirection == eElevationOrientation.Right)
            {
                return DirectionRight;
            }
            else
            {
                return -DirectionRight;
            }
        }
        /// <summary>
        /// Moves Position back by half the top text's measured width and up by half its height.
        /// Example: width 4 and height 1 move it 2 back and 0.5 up. The measurement is only
        /// meaningful once the top text has been built with its string.
        /// </summary>
        public void CenterOnTopText()
        {
            if (TopXcText == null)
                return;

            XcVector3 newPosition = Position;
            float halfWidth = TopXcText.GetTextWidth() / 2f;
            float halfHeight = TopXcText.GetTextHeight() / 2f;
            newPosition += -DirectionRight * halfWidth;
            newPosition += -DirectionDown * halfHeight;
            Position = newPosition;
        }
        public float GetWidth()
        {
            // A missing text object counts as width 0.
            return Math.Max(TopXcText?.GetTextWidth() ?? 0, BotXcText?.GetTextWidth() ?? 0);
        }
        /// <summary>
        /// Only the directions and the top string are encoded; the bottom string and the outline
        /// type are not.
        /// </summary>
        public override string ToString()
        {
            // showing down direction, so scripts do not flip it
            return $"xc:annotation:{DirectionDown}:{DirectionRight}:{TopText}";
        }
        /// <summary>
        /// Copies settings into a new instance instead of copying the built children; the copy
        /// builds its own text objects on its first rebuild. Because TopText and BotText go through
        /// their setters, the copy's text objects start with IsMeasurement cleared.
        /// </summary>
        public XcGeometry Clone()
        {
            var anno = new XcAnnotation();
            anno.AnnotationOutlineType = this.AnnotationOutlineType;
            anno.BotText = this.BotText;
            anno.ElevationDirection = this.ElevationDirection;
            anno.OutlineStartPoint = this.OutlineStartPoint;
            anno.RelativeFaceDirection = this.RelativeFaceDirection;
            anno.TextHeight = this.TextHeight;
            anno.TopText = this.TopText;
            anno.TextHeightMultiplier = this.TextHeightMultiplier;
            anno.Tag = this.Tag;
            anno.DrawColor = this.DrawColor;

            anno.AlwaysRebuild = this.AlwaysRebuild;
            anno.BasePlane = this.BasePlane;
            anno.Position = this.Position;
            anno.HasLeader = this.HasLeader;
            anno.HasLeaderNode = this.HasLeaderNode;
            anno.LeaderPosition = this.LeaderPosition;
            anno.DirectionRight = this.DirectionRight;
            anno.DirectionDown = this.DirectionDown;
            anno.IsBillboard = this.IsBillboard;
            anno.RelativeFaceDirection = this.RelativeFaceDirection;


            return anno;
        }
    }
}
