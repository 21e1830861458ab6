/*
 * Builds the 3D display geometry for one brace: a tube with a sleeve at each end, an optional
 * heading piece and an optional footing piece, plus a text label, all gathered into one geometry
 * group tagged with the model's entity id. Lengths and offsets arrive in feet and piece sizes in
 * inches, and all are converted to meters before use. Placement starts at the centre of the
 * supplied faces, dropped to the bottom of the given extents. A set of direction vectors derived
 * from dir, the rotation, the brace angle and the footing and heading angles then orients every
 * piece. Each call that returns a group also raises a change notification for CurrentBraces.
 */
using System.Linq;
using System.Collections.Generic;
using Newtonsoft.Json;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;

namespace DravoVia
{
    public partial class BracingManager : ViewModelBase
    {
        #region Methods

        /// <summary>
        /// Only the tube and its two sleeves take the color argument; every heading and footing
        /// piece is drawn LightGreen. The model supplies the entity id, and its mesh count decides
        /// whether the LeftHead and SteelAngle pieces are rotated.
        /// </summary>
        private XcGeometryGroup CreateBraceGeometry(XcModel model, string name, int length, float elevation, float diameter, float x, float y, 
            int angle, int rotation, eBraceFooting footing, float footingWidth, float footingLength, int footingAngle, 
            eBraceExtension extension, eBraceHeading heading, float headingLength, float headingWidth, int headingAngle, List<XcFace> faces, XcVector3 dir, XcVector3 dir2,
            float thickness, XcExtents extents, float overrideValue, XcColor color, bool showOverride)
        {
            // Both vectors later serve as axes for offsets, rotations and cross products, so a NaN
            // or zero vector would spread through every point; in that case nothing is built and
            // no change notification is raised.
            if (GeomUtils.IsVectorNaN(dir) || GeomUtils.VectorEquals(dir, XcVector3.Zero) || GeomUtils.IsVectorNaN(dir2) || GeomUtils.VectorEquals(dir2, XcVector3.Zero))
            {
                return null;
            }

            // Feet apply to length, elevation, x and y, while the footing and heading sizes use
            // inches; the diameter is converted separately where the tube is built.
            float lengthMeters = GeomUtils.FeetToMeters(length);
            float elevationMeters = GeomUtils.FeetToMeters(elevation);
            float xMeters = GeomUtils.FeetToMeters(x);
            float yMeters = GeomUtils.FeetToMeters(y);
            float footingWidthMeters = GeomUtils.InchesToMeters(footingWidth);
            float footingLengthMeters = GeomUtils.InchesToMeters(footingLength);
            float headingLengthMeters = GeomUtils.InchesToMeters(headingLength);
            float headingWidthMeters = GeomUtils.InchesToMeters(headingWidth);

            // Only the X and Y of the face centre are kept; the height comes from extents.MinZ
            // instead.
            XcVector3 center = GetFacesExtents(faces).GetCenterPoint();
            // The base point sits half the thickness back along dir2 and is raised by the
            // elevation; for example, MinZ 0 and an elevation of 2 ft give z = 0.6096 m.
            XcVector3 bottomCenter = new XcVector3(center.X, center.Y, extents.MinZ) - (dir2 * thickness / 2f) + XcVector3.UnitZ * elevationMeters;

            XcGeometryGroup group = new XcGeometryGroup { EntityId = model.EntityId };
            // v and v2 are computed before dir and dir2 are rotated below, so they use the
            // incoming axes; moving the rotation above these lines would shift the brace base and
            // the heading end.
            XcVector3 v = bottomCenter + (dir * xMeters) + (dir2 * yMeters);
            XcVector3 v2 = v + (dir * headingLengthMeters) + (dir2 * headingWidthMeters);               // Heading end

            // 0.017453292 is π/180, turning degrees into radians. dir2 is rebuilt as UnitZ × dir
            // so that it stays horizontal and at right angles to the rotated dir, and every later
            // piece uses this pair.
            XcMatrix m = XcMatrix.CreateRotationZ(rotation * 0.017453292f);
            dir = XcVector3.TransformVector(dir, m);
            dir2 = XcVector3.Cross(XcVector3.UnitZ, dir);

            // Rotating -dir about dir2 and then negating gives the same vector as rotating dir
            // itself, since the rotation is linear. dir3 is the brace axis; with angle 0 it equals
            // dir.
            XcMatrix m2 = XcMatrix.CreateFromAxisAngle(dir2, GeomUtils.DegToRad(angle));
            XcVector3 dir3 = XcVector3.TransformVector(-dir, m2) * -1;
            // dir4/dir5 form the horizontal frame for footing pieces, turned by footingAngle from
            // the rotated dir; with footingAngle 0, dir4 equals dir.
            XcMatrix m3 = XcMatrix.CreateRotationZ(footingAngle * 0.017453292f);
            XcVector3 dir4 = XcVector3.TransformVector(dir, m3);
            XcVector3 dir5 = XcVector3.Cross(XcVector3.UnitZ, dir4);
            // dir6/dir7 form the same kind of frame for heading pieces, turned by headingAngle;
            // with headingAngle 0, dir6 equals dir.
            XcMatrix m4 = XcMatrix.CreateRotationZ(headingAngle * 0.017453292f);
            XcVector3 dir6 = XcVector3.TransformVector(dir, m4);
            XcVector3 dir7 = XcVector3.Cross(XcVector3.UnitZ, dir6);

            // Length of each end sleeve, in meters; the main tube starts and stops this far inside
            // the sleeve ends.
            const float bracesheetX = 0.2032f;

            // dws is the horizontal part of the brace axis, scaled to unit length, so the 0.04445
            // m shift of the clip point stays level whatever the brace angle.
            XcVector3 dws = new XcVector3(dir3.X, dir3.Y, 0f).Normalized();
            const float inch = 0.0254f;
            XcVector3 bottomclip = v + dws * 0.04445f;
            // Only the LeftHead heading moves the tube start a further 10 in along the rotated
            // dir.
            if (heading == eBraceHeading.LeftHead)
                bottomclip += dir * (inch * 10f);
            // Example with a 10 ft brace (3.048 m): non-Adjustable gives len = 3.048 − 0.04445 −
            // 0.2032 = 2.80035 m, Adjustable gives 2.8448 m.
            float len;
            if (footing != eBraceFooting.Adjustable)
                len = lengthMeters - 0.04445f - bracesheetX;
            else
                len = lengthMeters - bracesheetX;

            // The tube runs from bracesheetX to len along dir3 from bottomclip, with radius half
            // the diameter converted from inches (a 2 in diameter gives 0.0254 m), using 16
            // segments.
            XcMesh curve = Modeller.Cylinder(bottomclip + dir3 * bracesheetX, dir3, len - bracesheetX, GeomUtils.InchesToMeters(diameter) / 2f, 16);
            curve.DrawColor = color;
            group.Geometry.Add(curve);

            // The lower sleeve covers 0 to bracesheetX along dir3 with a fixed 0.01905 m radius,
            // so it fills the gap before the tube starts.
            XcMesh bottomMesh = Modeller.Cylinder(bottomclip, dir3, bracesheetX, 0.01905f, 12);
            bottomMesh.DrawColor = color;
            group.Geometry.Add(bottomMesh);

            // The upper sleeve covers len to len + bracesheetX; for the 10 ft non-Adjustable
            // example it ends at 3.00355 m, which is lengthMeters − 0.04445.
            XcMesh topMesh = Modeller.Cylinder(bottomclip + dir3 * len, dir3, bracesheetX, 0.01905f, 12);
            topMesh.DrawColor = color;
            group.Geometry.Add(topMesh);

            // The footing anchor lies the full brace length along dir3 from bottomclip, then
            // shifts by the footing width along dir and the footing length along dir2. Every
            // footing case below builds around this point.
            XcVector3 footingPoint = bottomclip + dir3 * lengthMeters + dir * footingWidthMeters + dir2 * footingLengthMeters;
            // Foot measures in meters; oneFoot is taken as half of twoFeet.
            const float twoFeet = 0.6096f;
            const float threeFeet = 0.9144f;
            const float fourFeet = 1.2192f;
            const float eightFeet = 2.4384f;
            const float oneFoot = twoFeet / 2f;

            // Heading
            switch (heading)
            {
                // Heading values without a case here add no heading mesh.
                case eBraceHeading.LeftHead: 
                    {
                        float wd = inch * 8f;
                        float ln = inch * 10f;
                        float h = twoFeet;

                        // Profile in the dir/Z plane: it starts half the height below v2 and half
                        // the width back along dir2, rises 2 ft, runs 10 in forward while dropping
                        // 8 in, then drops another 8 in. It is extruded 8 in along dir2, so it is
                        // centred on v2 across dir2.
                        XcVector3 v1 = v2 - XcVector3.UnitZ * h / 2f - dir2 * wd / 2f;
                        XcVector3 v3 = v1 + (XcVector3.UnitZ * h);
                        XcVector3 v4 = v3 + (dir * ln) - XcVector3.UnitZ * wd;
                        XcVector3 v6 = v4 - XcVector3.UnitZ * wd;
                        XcMesh m0 = Modeller.CreateExtrudedMesh([v1, v3, v4, v6, v1], dir2, wd);
                        XcMatrix m5 = XcMatrix.CreateRotationZ(GeomUtils.DegToRad(headingAngle));
                        // The headingAngle turn is applied only when the model has meshes.
                        // Translating the pivot to the origin, rotating about Z and translating
                        // back turns the piece about the midpoint of its front edge, not about the
                        // world origin.
                        if (model.Meshes.Any())
                        {
                            XcVector3 head = XcVector3.Lerp(v4, v6, 0.5f) + (dir2 * (wd / 2f));
                            XcMatrix m6 = XcMatrix.CreateTranslation(-head);
                            XcMatrix m7 = XcMatrix.CreateTranslation(head);
                            m0.TransformBy(m6);
                            m0.TransformBy(m5);
                            m0.TransformBy(m7);
                        }
                        m0.DrawColor = XcColor.LightGreen;
                        group.Geometry.Add(m0);
                        break;
                    }

                // A 6 in (dir7) by 1 ft (Z) rectangle centred on v2, extruded 0.75 in along dir6.
                case eBraceHeading.Left:
                    {
                        float wd = oneFoot;
                        float t = inch * 0.75f;
                        float l = inch * 6f;
                        XcVector3 v1 = v2 - dir7 * l / 2 + XcVector3.UnitZ * wd / 2;
                        XcVector3 v3 = v1 + dir7 * l;
                        XcVector3 v4 = v3 - XcVector3.UnitZ * wd;
                        XcVector3 v6 = v1 - XcVector3.UnitZ * wd;
                        XcMesh m0 = Modeller.CreateExtrudedMesh([v1, v3, v4, v6, v1], dir6, t);
                        m0.DrawColor = XcColor.LightGreen;
                        group.Geometry.Add(m0);
                        break;
                    }

                // The same plate as Left with its sides swapped: 1 ft along dir7 and 6 in tall,
                // centred on v2.
                case eBraceHeading.Right:
                    {
                        float l = inch * 6f;
                        float t = inch * 0.75f;
                        float wl = oneFoot;
                        XcVector3 v1 = v2 - dir7 * wl / 2 + XcVector3.UnitZ * l / 2;
                        XcVector3 v3 = v1 + dir7 * wl;
                        XcVector3 v4 = v3 - XcVector3.UnitZ * l;
                        XcVector3 v6 = v1 - XcVector3.UnitZ * l;
                        
                        XcMesh m0 = Modeller.CreateExtrudedMesh([v1, v3, v4, v6, v1], dir6, t);
                        m0.DrawColor = XcColor.LightGreen;
                        group.Geometry.Add(m0);
                        break;
                    }

                // Profile of a 1 ft top bar, 3.5 in deep, with a 5 in by 2.5 in tab below it.
                // Tracing along dir7 from p1 gives +12 − 3.5 − 5 − 3.5 = 0 in, so p8 lies straight
                // below p1 and the outline closes with the tab centred.
                case eBraceHeading.RightStop:
                    {
                        float h1 = inch * 3.5f;
                        float h2 = inch * 2.5f;
                        float t = inch * 0.75f;
                        float l = oneFoot;
                        float overallWidth = inch * 5f;

                        XcVector3 p1 = v2 - dir7 * l / 2f + XcVector3.UnitZ * h1;
                        XcVector3 p2 = p1 + dir7 * l;
                        XcVector3 p3 = p2 + -XcVector3.UnitZ * h1;
                        XcVector3 p4 = p3 + -dir7 * h1;
                        XcVector3 p5 = p4 + -XcVector3.UnitZ * h2;
                        XcVector3 p6 = p5 + -dir7 * overallWidth;
                        XcVector3 p7 = p6 + XcVector3.UnitZ * h2;
                        XcVector3 p8 = p7 + -dir7 * h1;
                        var mesh = Modeller.CreateExtrudedMesh([p1, p2, p3, p4, p5, p6, p7, p8, p1], dir6, t);
                        mesh.DrawColor = XcColor.LightGreen;
                        group.Geometry.Add(mesh);
                        break;
                    }
            }

            // Footing
            switch (footing)
            {
                // These three footings share a 4 ft wide by 3 ft deep block extruded 8 ft along
                // dir4 from 4 ft behind the anchor. Its top lies at the anchor height and it spans
                // −4 to +4 ft along dir4.
                case eBraceFooting.Basic:
                case eBraceFooting.Check:
                case eBraceFooting.Angle:
                    {
                        // The points list is cleared and refilled for each later profile in this
                        // case.
                        XcVector3 f1 = footingPoint - (dir5 * twoFeet) - (dir4 * fourFeet);
                        XcVector3 f2 = f1 + (dir5 * fourFeet);
                        XcVector3 f3 = f2 + (-XcVector3.UnitZ * threeFeet);
                        XcVector3 f4 = f1 + (-XcVector3.UnitZ * threeFeet);
                        var points = new List<XcVector3> { f1, f2, f3, f4, f1 };
                        XcMesh footMesh = Modeller.CreateExtrudedMesh(points, dir4, eightFeet);
                        footMesh.DrawColor = XcColor.LightGreen;
                        group.Geometry.Add(footMesh);

                        // Rail on top of the block: along dir5 it starts at −24 + 21 = −3 in and
                        // is 6 in wide, so it is centred on the anchor. It rises 2.75 in and runs
                        // 4 ft 6 in along dir4, from −30 to +24 in.
                        XcVector3 h1 = f1 + dir5 * (oneFoot + inch * 9f) + dir4 * (oneFoot + inch * 6f);
                        XcVector3 h2 = h1 + dir5 * (inch * 6f);
                        XcVector3 h3 = h2 + XcVector3.UnitZ * (inch * 2f + inch * 0.75f);
                        XcVector3 h4 = h1 + XcVector3.UnitZ * (inch * 2f + inch * 0.75f);
                        points.Clear();
                        points.Add(h1);
                        points.Add(h2);
                        points.Add(h3);
                        points.Add(h4);
                        points.Add(h1);
                        footMesh = Modeller.CreateExtrudedMesh(points, dir4, fourFeet + inch * 6f);
                        footMesh.DrawColor = XcColor.LightGreen;
                        group.Geometry.Add(footMesh);

                        // Check adds a second 3 ft deep block whose profile spans −4 to −8 ft
                        // along dir4. It is extruded 8 ft along dir5, so it lies crosswise,
                        // butting the back end of the main block.
                        if (footing == eBraceFooting.Check)
                        {
                            f1 = footingPoint - dir4 * fourFeet - dir5 * fourFeet;
                            f2 = f1 + -dir4 * fourFeet;
                            f3 = f2 + -XcVector3.UnitZ * threeFeet;
                            f4 = f1 + -XcVector3.UnitZ * threeFeet;
                            points.Clear();
                            points.Add(f1);
                            points.Add(f2);
                            points.Add(f3);
                            points.Add(f4);
                            points.Add(f1);
                            XcMesh checkMesh = Modeller.CreateExtrudedMesh(points, dir5, eightFeet);
                            checkMesh.DrawColor = XcColor.LightGreen;
                            group.Geometry.Add(checkMesh);
                        }
                        else if (footing == eBraceFooting.Angle)
                        {
                            // Angle adds a block with the same 4 ft cross-section running from +4
                            // to +12 ft along dir4, extending the main block in line.
                            f1 = footingPoint - dir5 * twoFeet + dir4 * fourFeet;
                            f2 = f1 + dir5 * fourFeet;
                            f3 = f2 + -XcVector3.UnitZ * threeFeet;
                            f4 = f1 + -XcVector3.UnitZ * threeFeet;
                            points.Clear();
                            points.Add(f1);
                            points.Add(f2);
                            points.Add(f3);
                            points.Add(f4);
                            points.Add(f1);
                            XcMesh angleMesh = Modeller.CreateExtrudedMesh(points, dir4, eightFeet);
                            angleMesh.DrawColor = XcColor.LightGreen;
                            group.Geometry.Add(angleMesh);
                        }
                        break;
                    }

                // A square post 0.0381 m on a side, centred on the anchor, runs 2.1336 m along the
                // brace axis, with three thin rings around it.
                case eBraceFooting.Adjustable:
                    {
                        const float sh = 0.0381f;
                        // dtDir is perpendicular to both the brace axis and dir2, so basePt and
                        // its three neighbours form a square centred on footingPoint across the
                        // axis.
                        XcVector3 dtDir = XcVector3.Cross(dir3, dir2);
                        XcVector3 basePt = footingPoint - dir2 * sh / 2 - dtDir * sh / 2;
                        XcVector3 p2 = basePt + dir2 * sh;
                        XcVector3 p3 = p2 + dtDir * sh;
                        XcVector3 p4 = basePt + dtDir * sh;
                        XcMesh mesh = Modeller.CreateExtrudedMesh([basePt, p2, p3, p4, basePt], dir3, 2.1336f);
                        mesh.DrawColor = XcColor.LightGreen;
                        group.Geometry.Add(mesh);

                        // Along dir3 from the anchor, the rings sit at 2.1336 − 0.1524 = 1.9812 m,
                        // then 0.6096 m lower at 1.3716 m, then 0.762 m lower at 0.6096 m. Their
                        // radii grow from 0.1016 to 0.15246 m toward the anchor, and each is
                        // 0.009525 m thick.
                        XcVector3 cyl = footingPoint + dir3 * 2.1336f - dir3 * 0.1524f;
                        XcVector3 cyl2 = cyl - dir3 * twoFeet;
                        XcVector3 cyl3 = cyl2 - dir3 * 0.762f;

                        XcMesh ring1 = Modeller.Cylinder(cyl, dir3, 0.009525f, 0.1016f, 16);
                        ring1.DrawColor = mesh.DrawColor;
                        group.Geometry.Add(ring1);

                        XcMesh ring2 = Modeller.Cylinder(cyl2, dir3, 0.009525f, 0.1276f, 16);
                        ring2.DrawColor = mesh.DrawColor;
                        group.Geometry.Add(ring2);

                        XcMesh ring3 = Modeller.Cylinder(cyl3, dir3, 0.009525f, 0.15246f, 16);
                        ring3.DrawColor = mesh.DrawColor;
                        group.Geometry.Add(ring3);
                        break;
                    }

                // A plate 6 in along dir5, 1 ft along dir4 and 0.75 in thick hangs below the
                // anchor, centred on it.
                case eBraceFooting.Housed:
                    {
                        float wd = oneFoot;
                        float t = inch * 0.75f;
                        float l = inch * 6f;
                        XcVector3 h1 = footingPoint - dir5 * l / 2f - dir4 * wd / 2f;
                        XcVector3 h2 = h1 + dir5 * l;
                        XcVector3 h3 = h2 - XcVector3.UnitZ * t;
                        XcVector3 h4 = h1 - XcVector3.UnitZ * t;
                        XcMesh m6 = Modeller.CreateExtrudedMesh([h1, h2, h3, h4, h1], dir4, wd);
                        m6.DrawColor = XcColor.LightGreen;
                        group.Geometry.Add(m6);
                        break;
                    }

                // Same thickness as Housed but with the sides swapped: 1 ft along dir5 and 6 in
                // along dir4, centred on the anchor.
                case eBraceFooting.Clamp:
                    {
                        float headL = 6f * inch;
                        float headH = 0.75f * inch;
                        float headD = oneFoot;
                        XcVector3 hc1 = footingPoint - dir5 * headD / 2f - dir4 * headL / 2f;
                        XcVector3 hc2 = hc1 + dir5 * headD;
                        XcVector3 hc3 = hc2 - XcVector3.UnitZ * headH;
                        XcVector3 hc4 = hc1 - XcVector3.UnitZ * headH;
                        XcMesh m9 = Modeller.CreateExtrudedMesh([hc1, hc2, hc3, hc4, hc1], dir4, headL);
                        m9.DrawColor = XcColor.LightGreen;
                        group.Geometry.Add(m9);
                        break;
                    }
                
                // A 9 in square plate 0.5 in thick below the anchor, centred on it.
                case eBraceFooting.Sleve:
                    {
                        float headWidth = inch * 9f;
                        float headLength = inch * 9f;
                        float headHeight = inch / 2f;
                        XcVector3 hs1 = footingPoint - dir5 * headWidth / 2f - dir4 * headLength / 2f;
                        XcVector3 hs2 = hs1 + dir5 * headWidth;
                        XcVector3 hs3 = hs2 - XcVector3.UnitZ * headHeight;
                        XcVector3 hs4 = hs1 - XcVector3.UnitZ * headHeight;
                        XcMesh m10 = Modeller.CreateExtrudedMesh([hs1, hs2, hs3, hs4, hs1], dir4, headLength);
                        m10.DrawColor = XcColor.LightGreen;
                        group.Geometry.Add(m10);
                        break;
                    }

                // A plate 6 in along dir5, 15 in along dir4 and 0.5 in thick below the anchor,
                // centred on it.
                case eBraceFooting.Plate:
                    {
                        float plateLength = inch * 6f;
                        float plateWidth = oneFoot + inch * 3f;
                        float plateHeight = inch / 2f;
                        XcVector3 hp1 = footingPoint - dir5 * plateLength / 2f - dir4 * plateWidth / 2f;
                        XcVector3 hp2 = hp1 + dir5 * plateLength;
                        XcVector3 hp3 = hp2 - XcVector3.UnitZ * plateHeight;
                        XcVector3 hp4 = hp1 - XcVector3.UnitZ * plateHeight;
                        XcMesh plateMesh = Modeller.CreateExtrudedMesh([hp1, hp2, hp3, hp4, hp1], dir4, plateWidth);
                        plateMesh.DrawColor = XcColor.LightGreen;
                        group.Geometry.Add(plateMesh);
                        break;
                    }

                // Base member: along dir5 it spans −3 to +22 in (l1 = 25 in), along dir4 ±3 in,
                // and extends 3 in down from the anchor.
                case eBraceFooting.TwoByFour:
                    {
                        float l1 = twoFeet + inch;
                        float wl = inch * 6f;
                        float hl = inch * 3f;
                        XcVector3 f5 = footingPoint - dir5 * (inch * 3f) + dir4 * wl / 2f;
                        XcVector3 f6 = f5 + dir5 * l1;
                        XcVector3 f7 = f6 - dir4 * wl;
                        XcVector3 f8 = f5 - dir4 * wl;
                        var p1 = new List<XcVector3> { f5, f6, f7, f8, f5 };
                        XcMesh m11 = Modeller.CreateExtrudedMesh(p1, -XcVector3.UnitZ, hl);
                        m11.DrawColor = XcColor.LightGreen;
                        group.Geometry.Add(m11);

                        // A 0.5 in plate at the far end (22 to 22.5 in along dir5), 2 in wider
                        // than the base on each side (10 in overall), hangs 11 in down.
                        XcVector3 f9 = f6 + dir4 * (inch * 2f);
                        XcVector3 f10 = f7 - dir4 * (inch * 2f);
                        XcVector3 f11 = f9 + dir5 * (inch / 2f);
                        XcVector3 f12 = f10 + dir5 * (inch / 2f);
                        p1.Clear();
                        p1.Add(f9);
                        p1.Add(f10);
                        p1.Add(f12);
                        p1.Add(f11);
                        p1.Add(f9);
                        m11 = Modeller.CreateExtrudedMesh(p1, -XcVector3.UnitZ, inch * 11f);
                        m11.DrawColor = XcColor.LightGreen;
                        group.Geometry.Add(m11);

                        // A flat plate 3 in below the top, 12 in wide, spanning 21 down to 13 in
                        // along dir5, 0.5 in thick.
                        f9 = f6 + dir4 * (inch * 3f) - XcVector3.UnitZ * (inch * 3f) - dir5 * (inch * 1f);
                        f10 = f7 - dir4 * (inch * 3f) - XcVector3.UnitZ * (inch * 3f) - dir5 * (inch * 1f);
                        f11 = f9 - dir5 * (inch * 8f);
                        f12 = f10 - dir5 * (inch * 8f);
                        p1.Clear();
                        p1.Add(f9);
                        p1.Add(f10);
                        p1.Add(f12);
                        p1.Add(f11);
                        p1.Add(f9);
                        m11 = Modeller.CreateExtrudedMesh(p1, -XcVector3.UnitZ, inch / 2f);
                        m11.DrawColor = XcColor.LightGreen;
                        group.Geometry.Add(m11);

                        // A 0.5 in plate at 11.25 to 11.75 in along dir5, as wide as the base,
                        // hangs 8 in down from 3 in below the top.
                        f9 = f6 - XcVector3.UnitZ * (inch * 3f) - dir5 * (inch * 10.75f);
                        f10 = f7 - XcVector3.UnitZ * (inch * 3f) - dir5 * (inch * 10.75f);
                        f11 = f9 + dir5 * (inch / 2f);
                        f12 = f10 + dir5 * (inch / 2f);
                        p1.Clear();
                        p1.Add(f9);
                        p1.Add(f10);
                        p1.Add(f12);
                        p1.Add(f11);
                        p1.Add(f9);
                        m11 = Modeller.CreateExtrudedMesh(p1, -XcVector3.UnitZ, inch * 8f);
                        m11.DrawColor = XcColor.LightGreen;
                        group.Geometry.Add(m11);
                        break;
                    }

                // Base member 9 ft 6 in (114 in) long along dir5 from −3 in, 8 in wide centred
                // across dir4, extending 6 in down.
                case eBraceFooting.TwoBySix:
                    {
                        float l1 = oneFoot * 9f + inch * 6f;
                        float l2 = inch * 8f;
                        float l3 = inch * 6f;
                        XcVector3 hb1 = footingPoint - dir5 * (inch * 3f) + dir4 * l2 / 2f;
                        XcVector3 f13 = hb1 + dir5 * l1;
                        XcVector3 f14 = f13 - dir4 * l2;
                        XcVector3 f15 = hb1 - dir4 * l2;
                        var p = new List<XcVector3> { hb1, f13, f14, f15, hb1 };
                        XcMesh m12 = Modeller.CreateExtrudedMesh(p, -XcVector3.UnitZ, l3);
                        m12.DrawColor = XcColor.LightGreen;
                        group.Geometry.Add(m12);

                        // Two 0.5 in pads 6 in long and 16 in wide (4 in past each side) sit under
                        // the base. From hb1 they start 43 in and 113 in along dir5, which is 40
                        // in and 110 in from the anchor.
                        XcVector3 f16 = hb1 + dir4 * (inch * 4f) - XcVector3.UnitZ * l3 + dir5 * (threeFeet + inch * 7f);
                        XcVector3 f17 = f15 - dir4 * (inch * 4f) - XcVector3.UnitZ * l3 + dir5 * (threeFeet + inch * 7f);
                        XcVector3 f18 = f16 + dir5 * (inch * 6f);
                        XcVector3 f19 = f17 + dir5 * (inch * 6f);
                        p.Clear();
                        p.Add(f16);
                        p.Add(f17);
                        p.Add(f19);
                        p.Add(f18);
                        p.Add(f16);
                        m12 = Modeller.CreateExtrudedMesh(p, -XcVector3.UnitZ, inch / 2);
                        m12.DrawColor = XcColor.LightGreen;
                        group.Geometry.Add(m12);

                        f16 = hb1 + dir4 * (inch * 4f) - XcVector3.UnitZ * l3 + dir5 * (l1 - inch);
                        f17 = f15 - dir4 * (inch * 4f) - XcVector3.UnitZ * l3 + dir5 * (l1 - inch);
                        f18 = f16 + dir5 * (inch * 6f);
                        f19 = f17 + dir5 * (inch * 6f);
                        p.Clear();
                        p.Add(f16);
                        p.Add(f17);
                        p.Add(f19);
                        p.Add(f18);
                        p.Add(f16);
                        m12 = Modeller.CreateExtrudedMesh(p, -XcVector3.UnitZ, inch / 2);
                        m12.DrawColor = XcColor.LightGreen;
                        group.Geometry.Add(m12);
                        break;
                    }

                // This profile lies in the plane of the rotated dir and Z, not the footing frame.
                // It is 8 in tall at the anchor and opens to 2 ft tall 10 in out along dir.
                case eBraceFooting.SteelAngle:
                    {
                        float footingH = inch * 8f;
                        float footingD = inch * 10f;
                        float footingL = twoFeet;
                        // The extrusion starts 4 in back along dir2 and runs 6 in along it, so it
                        // covers −4 to +2 in across dir2.
                        XcVector3 f20 = footingPoint - XcVector3.UnitZ * footingH / 2f - dir2 * footingH / 2f;
                        XcVector3 f21 = f20 + XcVector3.UnitZ * footingH;
                        XcVector3 f22 = footingPoint + dir * footingD + XcVector3.UnitZ * footingL / 2f - dir2 * footingH / 2f;
                        XcVector3 f23 = f22 - XcVector3.UnitZ * footingL;
                        XcMesh m13 = Modeller.CreateExtrudedMesh([f20, f21, f22, f23, f20], dir2, inch * 6f);

                        // As with LeftHead, the footingAngle turn about Z is applied only when the
                        // model has meshes. The pivot is the midpoint of the near edge moved 4 in
                        // along dir2, which lands on the anchor's line.
                        XcMatrix headRotMatrix = XcMatrix.CreateRotationZ(GeomUtils.DegToRad(footingAngle));
                        if (model.Meshes.Any())
                        {
                            XcVector3 head = XcVector3.Lerp(f20, f21, 0.5f) + (dir2 * (footingH / 2f));
                            XcMatrix m14 = XcMatrix.CreateTranslation(-head);
                            XcMatrix m15 = XcMatrix.CreateTranslation(head);
                            m13.TransformBy(m14);
                            m13.TransformBy(headRotMatrix);
                            m13.TransformBy(m15);
                        }
                        m13.DrawColor = XcColor.LightGreen;
                        group.Geometry.Add(m13);
                        break;
                    }

                // Same layout as TwoByFour with a longer base: along dir5 it spans −3 to +37 in
                // (40 in), along dir4 ±3 in, and extends 3 in down.
                case eBraceFooting.Timber:
                    {
                        float headL = inch * 40f;
                        float headL2 = inch * 6f;
                        float headL3 = inch * 3f;
                        XcVector3 ht1 = footingPoint - dir5 * (inch * 3f) + dir4 * headL2 / 2f;
                        XcVector3 ht2 = ht1 + dir5 * headL;
                        XcVector3 ht3 = ht2 - dir4 * headL2;
                        XcVector3 ht4 = ht1 - dir4 * headL2;
                        var pl1 = new List<XcVector3> { ht1, ht2, ht3, ht4, ht1 };
                        XcMesh m16 = Modeller.CreateExtrudedMesh(pl1, -XcVector3.UnitZ, headL3);
                        m16.DrawColor = XcColor.LightGreen;
                        group.Geometry.Add(m16);

                        // End plate at 37 to 37.5 in along dir5, 10 in wide, hanging 24 in down.
                        XcVector3 f24 = ht2 + dir4 * (inch * 2f);
                        XcVector3 f25 = ht3 - dir4 * (inch * 2f);
                        XcVector3 f26 = f24 + dir5 * (inch / 2f);
                        XcVector3 f27 = f25 + dir5 * (inch / 2f);
                        pl1.Clear();
                        pl1.Add(f24);
                        pl1.Add(f25);
                        pl1.Add(f27);
                        pl1.Add(f26);
                        pl1.Add(f24);
                        m16 = Modeller.CreateExtrudedMesh(pl1, -XcVector3.UnitZ, inch * 24f);
                        m16.DrawColor = XcColor.LightGreen;
                        group.Geometry.Add(m16);

                        // Flat plate 3 in below the top, 12 in wide, spanning 28.875 down to
                        // 20.875 in along dir5, 0.5 in thick.
                        f24 = ht2 + dir4 * (inch * 3f) - XcVector3.UnitZ * (inch * 3f) - dir5 * (inch * 8.125f);
                        f25 = ht3 - dir4 * (inch * 3f) - XcVector3.UnitZ * (inch * 3f) - dir5 * (inch * 8.125f);
                        f26 = f24 - dir5 * (inch * 8f);
                        f27 = f25 - dir5 * (inch * 8f);
                        pl1.Clear();
                        pl1.Add(f24);
                        pl1.Add(f25);
                        pl1.Add(f27);
                        pl1.Add(f26);
                        pl1.Add(f24);
                        m16 = Modeller.CreateExtrudedMesh(pl1, -XcVector3.UnitZ, inch / 2f);
                        m16.DrawColor = XcColor.LightGreen;
                        group.Geometry.Add(m16);

                        // A 0.5 in plate at 12.25 to 12.75 in along dir5, as wide as the base,
                        // hangs 8 in down from 3 in below the top.
                        f24 = ht2 - XcVector3.UnitZ * (inch * 3f) - dir5 * (inch * 24.75f);
                        f25 = ht3 - XcVector3.UnitZ * (inch * 3f) - dir5 * (inch * 24.75f);
                        f26 = f24 + dir5 * (inch / 2f);
                        f27 = f25 + dir5 * (inch / 2f);
                        pl1.Clear();
                        pl1.Add(f24);
                        pl1.Add(f25);
                        pl1.Add(f27);
                        pl1.Add(f26);
                        pl1.Add(f24);
                        m16 = Modeller.CreateExtrudedMesh(pl1, -XcVector3.UnitZ, inch * 8f);
                        m16.DrawColor = XcColor.LightGreen;
                        group.Geometry.Add(m16);
                        break;
                    }
            }

            // The text starts empty so that the shared graphics options are applied before the
            // direction, position and content are set below.
            XcText3d text = new XcText3d(Strings.EmptyString);
            GraphicsOptionsManager.SetGraphicsOptions(MainVM.ActiveDoc, text, MainVM.Settings, false);
            text.DirectionRight = XcVector3.UnitX;
            text.DirectionDown = -XcVector3.UnitY;
            // The label is placed halfway along the full brace length from v, not from bottomclip,
            // and reads along world X with down along −Y whatever the brace direction.
            text.Position = v + dir3 * lengthMeters / 2f;
            text.Text = name;
            // The suffix appears only when showOverride is set and the value is non-zero; for
            // example, name "B1" with 2.5 reads B1 @ 2.5".
            if (showOverride && overrideValue != 0)
            {
                text.Text = text.Text + $" @ {overrideValue}\"";
            }
            text.TextHeightMultiplier = 2f;
            group.Geometry.Add(text);

            group.HighlightColor = MainVM.Settings.UserSettings.SelectedItemColor;

            // Raised before returning, so listeners are told of a change to CurrentBraces even
            // though the group is not yet stored by this method.
            FirePropertyChanged(nameof(CurrentBraces));
            return group;
        }
        #endregion
    }
}
