/*
 * Builds the 3D geometry for a trailer entity from the text values in its CustomData and returns
 * it as one geometry group. The parsed dimensions set three axes, with a portrait flag choosing
 * whether Y or Z is the extrusion axis. The trailer type decides which deck profile is drawn.
 * After that come the panel markers, a grid of ring meshes, and the end supports, which are added
 * for every type. As a side effect, the trailer's ObjPoints list is cleared and refilled with
 * reference points taken from the same geometry. Any missing or unparseable required value returns
 * null before ObjPoints is touched.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;

namespace DravoVia
{
    public partial class ShippingTool : ToolBase
    {
        /// <summary>
        /// Returns null when a required CustomData key is missing or unparseable. Otherwise it
        /// returns a group whose meshes are laid out along yDir over the trailer length, centred on
        /// the document's middle. The trailer's ObjPoints are also rewritten.
        /// </summary>
        public XcGeometryGroup GetCreateTrailerGeometry(XcEntity trailer)
        {
            var result = new XcGeometryGroup();

            XcExtents size;

            // Only size.MinX and the midpoint of either the Y or the Z extent are used later. The
            // document bounds therefore fix where the trailer starts across its width and where it
            // is centred along its length.
            if(_mainVM.ActiveDoc != null)
            {
                var DocExtents = XcUtils.GetPAConcreteEntity(_mainVM.ActiveDoc.ActiveTree.Items).Geometry.GetExtents(true);
                size = DocExtents;
            }
            else
            {
                // Without an active document every bound is zero, so the trailer starts at zero on
                // xDir and is centred at zero along its length.
                size = new XcExtents
                {
                    MinX = 0,
                    MinY = 0,
                    MinZ = 0,

                    MaxX = 0,
                    MaxY = 0,
                    MaxZ = 0
                };
            }

            float Length, trailerWidth;
            float FixedFrontEnd = 0;
            float fixedBackEnd = 0;
            float openingLength = 0;
            float slideAdjust = 0;
            string trailerType;
            // axleStart, slideAdjust and panelThickness keep these defaults when their keys are
            // absent. len, width, FixedFrontEnd, trailerType, panelOffsets and portrait are all
            // required.
            float panelThickness = 12;
            float axleStart = 64;
            List<float> panelOffsets = new List<float>();
            bool portrait;

            if (trailer.CustomData.ContainsKey("axleStart"))
            {
                // Unlike the other values, this parse uses the invariant culture and accepts
                // thousands separators. A failed parse does not return null: TryParse writes 0 to
                // axleStart, so the default of 64 is lost.
                float.TryParse(trailer.CustomData["axleStart"], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out axleStart);
            }

            if (trailer.CustomData.ContainsKey("len"))
            {
                // This and the later parses use the current culture. A decimal written with a
                // different separator fails here and makes the whole method return null.
                if (!float.TryParse(trailer.CustomData["len"], out Length))
                    return null;
            }
            else
            {
                return null;
            }

            if (trailer.CustomData.ContainsKey("width"))
            {
                if (!float.TryParse(trailer.CustomData["width"], out trailerWidth))
                    return null;
            }
            else
            {
                return null;
            }

            if (trailer.CustomData.ContainsKey("FixedFrontEnd"))
            {
                if (!float.TryParse(trailer.CustomData["FixedFrontEnd"], out FixedFrontEnd))
                    return null;
            }
            else
            {
                return null;
            }

            if (trailer.CustomData.ContainsKey("trailerType"))
            {
                trailerType = trailer.CustomData["trailerType"];
            }
            else
            {
                return null;
            }

            if (trailer.CustomData.ContainsKey("panelOffsets"))
            {
                // Entries that fail to parse are skipped. For example, "2,x,5" yields offsets [2,
                // 5], and an empty string yields no offsets, so no panel markers are drawn.
                foreach (string s in trailer.CustomData["panelOffsets"].Split(','))
                {
                    if(float.TryParse(s, out float f))
                        panelOffsets.Add(f);
                }
            }
            else
            {
                return null;
            }

            // slideAdjust is optional, but if it is present and fails to parse the method returns
            // null.
            if (trailer.CustomData.ContainsKey("slideAdjust"))
            {
                if (!float.TryParse(trailer.CustomData["slideAdjust"], out slideAdjust))
                    return null;
            }

            if (trailer.CustomData.ContainsKey("portrait"))
            {
                // Only the exact text "On" selects portrait; any other value, including "on",
                // means landscape.
                portrait = trailer.CustomData["portrait"] == "On";
            }
            else
            {
                return null;
            }

            // The back-end and opening lengths are required only for the "Open End" type and stay
            // 0 for every other type.
            if (trailerType == "Open End")
            {
                if (trailer.CustomData.ContainsKey("fixedBackEnd"))
                {
                    if (!float.TryParse(trailer.CustomData["fixedBackEnd"], out fixedBackEnd))
                        return null;
                }
                else
                {
                    return null;
                }

                if (trailer.CustomData.ContainsKey("openLen"))
                {
                    if (!float.TryParse(trailer.CustomData["openLen"], out openingLength))
                        return null;
                }
                else
                {
                    return null;
                }
            }

            if (trailer.CustomData.ContainsKey("panelThickness"))
            {
                if (!float.TryParse(trailer.CustomData["panelThickness"], out panelThickness))
                    return null;
            }


            var origin = new XcVector3(0, 0, 0);
            var toppedge = new XcVector3(0, 0, 0);

            float middleElementY;
            float doorWidth;

            XcVector3 xDir;
            XcVector3 yDir;
            XcVector3 zDir;

            // Portrait extrudes along world Y with Z as height. Landscape swaps them, so yDir is
            // always the length axis and zDir the height axis in the code below. doorWidth shifts
            // the profile down zDir.
            if(portrait){
                middleElementY = (size.MaxY - size.MinY) / 2;
                doorWidth = GeomUtils.InchesToMeters(panelThickness);
                xDir = XcVector3.UnitX;
                yDir = XcVector3.UnitY;
                zDir = XcVector3.UnitZ;
            }
            else{
                middleElementY = (size.MaxZ - size.MinZ) / 2;
                doorWidth = 0.1778f; //7 inches
                xDir = XcVector3.UnitX;
                yDir = XcVector3.UnitZ;
                zDir = XcVector3.UnitY;
            }

            // A trailerType other than "On", "Scrape" or "Open End" draws no deck. origin and
            // toppedge then stay at zero, but the rings, supports and ObjPoints are still built
            // from them.
            if (trailerType == "On" || trailerType == "Scrape"){

                if (trailerType == "On")
                {
                    // Starting at middleElementY minus half the length centres the extrusion on
                    // the document midpoint. For example, a midpoint of 5 and a converted length
                    // of 12 make the deck run from -1 to 11 along yDir.
                    var profileOrigin = yDir * middleElementY - yDir * GeomUtils.FeetToMeters(Length) / 2 - xDir * 0.3048f + (xDir * size.MinX) - zDir * doorWidth;

                    var profilefront = profileOrigin + zDir * 2.1336f;
                    var profileTopInner = profilefront - xDir * 0.1524f;

                    var profileOuter = profileTopInner - zDir * 2.286f;

                    origin = profileOrigin;

                    // The profile is traced as a closed outline: up zDir, back along -xDir, down
                    // zDir, and then across +xDir by the width or by the fixed front length.
                    var profilePoints = new List<XcVector3> { profileOrigin, profilefront, profileTopInner, profileOuter };
                    //profile push rail
                    if (FixedFrontEnd == 0f)
                    {
                        // With no fixed front, the bottom edge spans the whole trailerWidth, and
                        // no second mesh or edge line is added.
                        var slidedown = profileOuter + xDir * 0.1524f + xDir * GeomUtils.FeetToMeters(trailerWidth);

                        profilePoints.Add(slidedown);
                    }
                    else
                    {
                        var cornerdown = profileOuter + xDir * 0.1524f + xDir * GeomUtils.FeetToMeters(FixedFrontEnd);

                        profilePoints.Add(cornerdown);
                    }

                    // The last point rises back up by the same amount the outer leg dropped below
                    // the top. This gives the deck its thickness, and this point becomes the top
                    // edge used to place the rings.
                    var inner = profilePoints.Last() + zDir * 0.1524f;

                    toppedge = inner;

                    profilePoints.Add(inner);

                    // Repeating the first point closes the outline before extrusion.
                    profilePoints.Add(profilePoints[0]);

                    var trailerMesh = Modeller.CreateExtrudedMesh(profilePoints, yDir, GeomUtils.FeetToMeters(Length));

                    result.Geometry.Add(trailerMesh);

                    if (FixedFrontEnd != 0f)
                    {
                        // A line is drawn along the full length just above the inner top corner to
                        // mark where the fixed front section ends.
                        var edgeIndicator = inner + yDir * GeomUtils.FeetToMeters(Length) + zDir * 0.001f;

                        var edgeline = new XcLine(inner, edgeIndicator);
                        edgeline.DrawColor = XcColor.Black;
                        edgeline.LineWidthMultiplier = 1;

                        result.Geometry.Add(edgeline);

                        //cutoff top
                        var fixedFront1 = profilePoints[profilePoints.Count - 3] + xDir * GeomUtils.FeetToMeters(slideAdjust);
                        // fixedFront1 is built from profilePoints[Count - 3]. The list is then
                        // [origin, front, topInner, outer, cornerdown, inner, origin], so that
                        // index is cornerdown, shifted along xDir by slideAdjust. The slab then
                        // covers the remaining trailerWidth - FixedFrontEnd.
                        var fixedFront2 = fixedFront1 + xDir * GeomUtils.FeetToMeters(trailerWidth - FixedFrontEnd);
                        var fixedFront3 = fixedFront2 + zDir * 0.1524f;
                        var fixedFront4 = fixedFront3 - xDir * GeomUtils.FeetToMeters(trailerWidth - FixedFrontEnd);

                        profilePoints = new List<XcVector3> { fixedFront1, fixedFront2, fixedFront3, fixedFront4, fixedFront1 };

                        // The top edge now moves to the far top corner of the sliding slab, so the
                        // rings are placed relative to that slab instead of the fixed front.
                        toppedge = fixedFront3;

                        var trailerMesh2 = Modeller.CreateExtrudedMesh(profilePoints, yDir, GeomUtils.FeetToMeters(Length));

                        result.Geometry.Add(trailerMesh2);
                    }

                }
                else if (trailerType == "Scrape"){
                    //left corner of mesh
                    var profileOrigin = yDir * middleElementY - yDir * GeomUtils.FeetToMeters(Length) / 2 - xDir * 0.3048f + (xDir * size.MinX) - zDir * doorWidth;

                    // The "Scrape" profile uses a different raised front outline from "On". The
                    // push-rail, edge line and sliding slab steps after it are the same.
                    var vertex2 = profileOrigin + zDir * (0.635f);
                    var vertex3 = vertex2 - xDir * (3.2004f);
                    var vertex4 = vertex3 - zDir * (0.1524f);
                    var vertex5 = vertex4 + xDir * (3.048f);
                    var vertex6 = vertex5 - zDir * (0.635f);

                    origin = profileOrigin;

                    var profilePoints = new List<XcVector3> { profileOrigin, vertex2, vertex3, vertex4, vertex5, vertex6 };

                    //profile push rail
                    if (FixedFrontEnd == 0f)
                    {
                        var slidedown = vertex6 + xDir * 0.1524f + xDir * GeomUtils.FeetToMeters(trailerWidth);
                        profilePoints.Add(slidedown);
                    }
                    else
                    {
                        var cornerdown = vertex6 + xDir * 0.1524f + xDir * GeomUtils.FeetToMeters(FixedFrontEnd);
                        profilePoints.Add(cornerdown);
                    }

                    var inner = profilePoints.Last() + zDir * 0.1524f;

                    toppedge = inner;

                    profilePoints.Add(inner);

                    profilePoints.Add(profilePoints[0]);

                    var trailerMesh = Modeller.CreateExtrudedMesh(profilePoints, yDir, GeomUtils.FeetToMeters(Length));

                    result.Geometry.Add(trailerMesh);

                    if (FixedFrontEnd != 0f)
                    {
                        var edgeIndicator = inner + yDir * GeomUtils.FeetToMeters(Length) + zDir * 0.001f;

                        var edgeline = new XcLine(inner, edgeIndicator);
                        edgeline.DrawColor = XcColor.Black;
                        edgeline.LineWidthMultiplier = 1;

                        result.Geometry.Add(edgeline);

                        //cutoff top
                        var fixedFront1 = profilePoints[profilePoints.Count - 3] + xDir * GeomUtils.FeetToMeters(slideAdjust);
                        var fixedFront2 = fixedFront1 + xDir * GeomUtils.FeetToMeters(trailerWidth - FixedFrontEnd);
                        var fixedFront3 = fixedFront2 + zDir * 0.1524f;
                        var fixedFront4 = fixedFront3 - xDir * GeomUtils.FeetToMeters(trailerWidth - FixedFrontEnd);

                        profilePoints = new List<XcVector3> { fixedFront1, fixedFront2, fixedFront3, fixedFront4, fixedFront1 };
                        toppedge = fixedFront3;

                        var trailerMesh2 = Modeller.CreateExtrudedMesh(profilePoints, yDir, GeomUtils.FeetToMeters(Length));
                        result.Geometry.Add(trailerMesh2);
                    }
                }
            }
            else if (trailerType == "Open End")
            {
                // "Open End" builds four separate meshes and merges them into one: a front section
                // of fixedBackEnd width, a back section after the opening, a well inside the
                // opening, and rails beside the well.
                var profileOrigin = yDir * middleElementY - yDir * GeomUtils.FeetToMeters(Length) / 2 - xDir * 0.3048f + (xDir * size.MinX) - zDir * doorWidth;

                var profilefront = profileOrigin + zDir * 2.1336f;
                var profileTopInner = profilefront - xDir * 0.1524f;
                var profileOuter = profileTopInner - zDir * 2.286f;
                // Unlike "On", the bottom run here always uses fixedBackEnd, not FixedFrontEnd or
                // the full width.
                var fixedBackDown = profileOuter + xDir * 0.1524f + xDir * GeomUtils.FeetToMeters(fixedBackEnd);
                var fixedBackInner = fixedBackDown + zDir * 0.1524f;

                origin = profileOrigin;

                var profilePoints = new List<XcVector3> { profileOrigin, profilefront, profileTopInner, profileOuter, fixedBackDown, fixedBackInner, profileOrigin };

                var frontMesh = Modeller.CreateExtrudedMesh(profilePoints, yDir, GeomUtils.FeetToMeters(Length));

                //back part behind the opening
                var backStart = origin + xDir * GeomUtils.FeetToMeters(fixedBackEnd) + xDir * GeomUtils.FeetToMeters(openingLength);
                // The back slab fills what is left of the width after the fixed back end and the
                // opening. If fixedBackEnd plus openingLength exceeds trailerWidth, the span is
                // negative and the slab runs back toward the opening.
                var backEnd = backStart + xDir * GeomUtils.FeetToMeters(trailerWidth - fixedBackEnd - openingLength);
                var backBottom = backEnd - zDir * 0.1524f;
                var backBottomStart = backBottom - xDir * GeomUtils.FeetToMeters(trailerWidth - fixedBackEnd - openingLength);

                profilePoints = new List<XcVector3> { backStart, backEnd, backBottom, backBottomStart, backStart };

                // toppedge is set to the slab's lower far corner, so the rings on open-end
                // trailers are placed relative to it.
                toppedge = backBottom;

                var backMesh = Modeller.CreateExtrudedMesh(profilePoints, yDir, GeomUtils.FeetToMeters(Length));

                //well in the opening
                float openWidth = Length * 0.4375f;

                // openWidth is computed in the same unit as Length before conversion. For a Length
                // of 48 it is 21, so the well starts 13.5 along yDir, is extruded by 21, and ends
                // at 34.5.
                var well1 = origin + yDir * GeomUtils.FeetToMeters(Length / 2 - openWidth / 2) + xDir * GeomUtils.FeetToMeters(fixedBackEnd) - zDir * 0.1f;
                var well2 = well1 - xDir * 0.0762f;
                var well3 = well2 - zDir * 1.0938f;
                var well4 = well3 + xDir * (GeomUtils.FeetToMeters(openingLength) + 0.1524f);
                var well5 = well4 + zDir * 1.0938f;
                var well6 = well5 - xDir * 0.0762f;
                var well7 = well6 - zDir * 1.0176f;
                var well8 = well7 - xDir * GeomUtils.FeetToMeters(openingLength);
                var well9 = well8 + zDir * 1.0176f;

                profilePoints = new List<XcVector3> { well1, well2, well3, well4, well5, well6, well7, well8, well9, well1 };

                // The well outline is a U shape with an inner wall offset from the outer one, so
                // the extruded mesh is a channel rather than a solid block.
                var wellMesh = Modeller.CreateExtrudedMesh(profilePoints, yDir, GeomUtils.FeetToMeters(openWidth));

                //side rails along the opening
                var rail1 = origin + xDir * GeomUtils.FeetToMeters(fixedBackEnd);
                var rail2 = rail1 - zDir * 0.1524f;
                var rail3 = rail2 + xDir * GeomUtils.FeetToMeters(openingLength);
                var rail4 = rail3 + zDir * 0.1524f;

                // The rail rectangle spans the opening on xDir directly under the origin plane.
                var railProfile = new List<XcVector3> { rail1, rail2, rail3, rail4, rail1 };
                var railProfileOpposite = new List<XcVector3>();

                foreach (var pt in railProfile)
                {
                    // With Length 48 and openWidth 21, the copy is shifted by 34.5. The first rail
                    // then covers 0 to 13.5 and the second 34.5 to 48, leaving the well's stretch
                    // free.
                    railProfileOpposite.Add(pt + yDir * GeomUtils.FeetToMeters(Length / 2 - openWidth / 2 + openWidth));
                }

                // Both rails are extruded by the gap length before the well, which equals the gap
                // after it.
                var railMeshes = Modeller.CreateExtrudedMeshes(new List<List<XcVector3>> { railProfile, railProfileOpposite }, yDir, GeomUtils.FeetToMeters(Length / 2 - openWidth / 2));

                // Merging the meshes means the grey colouring that follows applies to the whole
                // open-end deck as a single mesh.
                var trailerMesh = Modeller.CombineMeshes(new List<XcMesh> { frontMesh, backMesh, wellMesh, railMeshes });

                result.Geometry.Add(trailerMesh);
            }

            //draw panels
            foreach (var trailerComponent in result.Geometry)
                if (!(trailerComponent is XcLine))
                    trailerComponent.DrawColor = new XcColor(1d, 0.686274528503418, 0.686274528503418, 0.686274528503418);

            // The grey colouring loop has already run over the existing geometry at this point.
            // Panel markers, rings and supports added from here on keep their own colours.
            if (panelOffsets.Count > 0)
            {
                var panelProfiles = new List<List<XcVector3>>();
                var panelFutures = new List<float>();
                foreach (var panelOffset in panelOffsets)
                {
                    // Offsets beyond the fixed front lie on the sliding slab, so they move with
                    // it. For example, with FixedFrontEnd 3 and slideAdjust 1, offsets [2, 5]
                    // become [2, 6]. With FixedFrontEnd 0, every positive offset is shifted.
                    if(panelOffset > FixedFrontEnd)
                    {
                        panelFutures.Add((panelOffset + slideAdjust));
                    }
                    else
                    {
                        panelFutures.Add(panelOffset);
                    }
                }
                // mulfactor flips the direction of the second marker for landscape trailers. Both
                // orientations still end up with one marker at each end of the length.
                var mulfactor = 1;

                if(!portrait)
                    mulfactor = -1;

                foreach (var panelfuture in panelFutures)
                {
                    var p1 = origin + xDir * GeomUtils.FeetToMeters(panelfuture) - zDir * 0.0254f - xDir * 0.0254f;

                    // In landscape the first marker moves past the far end first. Then p1b = p1 -
                    // (length + gap) lands back at the near end, so the markers swap ends rather
                    // than duplicating.
                    if(!portrait)
                        p1 = p1 + yDir * GeomUtils.FeetToMeters(Length) + yDir * 0.003175f;
                    
                    var p2 = p1 - zDir * 0.1016f;
                    var p3 = p2 + xDir * 0.0508f;
                    var p4 = p3 + zDir * 0.1016f;

                    var p1b = p1 + yDir * GeomUtils.FeetToMeters(Length) * mulfactor + yDir * 0.003175f * mulfactor;    
                    var p2b = p1b - zDir * 0.1016f;
                    var p3b = p2b + xDir * 0.0508f;
                    var p4b = p3b + zDir * 0.1016f;
       
                    // Each offset adds two closed rectangles, so panelProfiles holds twice as many
                    // outlines as panelFutures.
                    panelProfiles.Add(new List<XcVector3> { p1, p2, p3, p4, p1});
                    panelProfiles.Add(new List<XcVector3> { p1b, p2b, p3b, p4b, p1b});
                }

                // The thin extrusion along -yDir has the same depth as the gap added past the
                // length, so each far-end marker ends flush with the deck end.
                var panelMeshes = Modeller.CreateExtrudedMeshes(panelProfiles, -yDir, 0.003175f);
                panelMeshes.DrawColor = XcColor.Red;
                result.Geometry.Add(panelMeshes);
            }

            // Only the non-scrape branch fills this list. It is appended to ObjPoints at the end,
            // so scrape trailers get no placement points.
            var placementsC = new List<XcVector3>();

            if(trailerType == "Scrape"){

                // The outer and inner circles share a centre below and behind toppedge. The two
                // are later extruded together as an outline and a hole, producing a ring.
                var centerC = Modeller.CreateCircle(new XcVector3(toppedge - xDir * GeomUtils.FeetToMeters(6f) - yDir * 0.0254f - zDir * 0.5746f), yDir, 0.4064f, 29);
                var innerC = Modeller.CreateCircle(new XcVector3(toppedge - xDir * GeomUtils.FeetToMeters(6f) - yDir * 0.0254f - zDir * 0.5746f), yDir, 0.2286f, 29);

                var circles = new List<XcMesh>();
                // This makes a grid of 4 columns along the length and 3 rows across the width, so
                // 12 rings in all.
                for(int x = 0; x < 4; x++){
                    for(int y = 0; y < 3; y++){
                        var pts = new List<XcVector3>();
                        foreach(var c1 in centerC.Points){
                            var copy = new XcVector3(c1.X, c1.Y, c1.Z);

                            float offset;
                            if(x > 1){
                                // Columns 2 and 3 jump by the trailer length minus a fixed margin.
                                // Columns 0 and 1 therefore sit near one end of the deck and
                                // columns 2 and 3 near the other.
                                offset = GeomUtils.FeetToMeters(Length) - 0.6096f - 0.8128f;
                            }else{
                                offset = 0;
                            }

                            // Each column steps along yDir by the ring's outer radius, and each
                            // row steps back along -xDir by FeetToMeters(5). For example, x = 3, y
                            // = 2 moves three radius steps plus the length jump along yDir and two
                            // row steps back.
                            XcVector3 end = copy + yDir * 0.4064f * x - xDir * GeomUtils.FeetToMeters(5) * y + yDir * offset;

                            pts.Add(end);
                        }

                        var ptsb = new List<XcVector3>();
                        foreach(var c2 in innerC.Points){
                            var copy = new XcVector3(c2.X, c2.Y, c2.Z);
                            float offset;
                            if(x > 1){
                                offset = GeomUtils.FeetToMeters(Length) - 0.6096f - 0.8128f;
                            }else{
                                offset = 0;
                            }

                            XcVector3 end = copy + yDir * 0.4064f * x - xDir * GeomUtils.FeetToMeters(5) * y + yDir * offset;
                            ptsb.Add(end);
                        }

                        // The outer and inner point lists are passed as one profile set, so the
                        // inner circle is cut out of the outer one before the 0.254 extrusion
                        // along yDir.
                        var c = Modeller.CreateExtrudedMesh(new List<List<XcVector3>>() { pts, ptsb }, yDir, 0.254f);
                        circles.Add(c);
                    }
                }

                var circlesMesh = Modeller.CombineMeshes(circles);
                circlesMesh.DrawColor = new XcColor(0x40, 0x40, 0x40);
                result.Geometry.Add(circlesMesh);

            }else{

                //make basic placement circle with cut out, then run a few processes on this

                //add first point
                var p0 = new XcVector3(toppedge - xDir * GeomUtils.InchesToMeters(axleStart) - yDir * 0.0254f - zDir * 0.5334f);
                // The two axle points sit 0.635 either side of p0 along xDir. All three points are
                // kept as placement points.
                var p1A = p0 + xDir * 0.635f;
                var p1B = p0 - xDir * 0.635f;

                placementsC.Add(p0);
                placementsC.Add(p1A);
                placementsC.Add(p1B);


                // The rings are built only around p1A. Rows are then reached by stepping back
                // along xDir.
                var centerC = Modeller.CreateCircle(p1A, yDir, 0.4064f, 29);
                var innerC = Modeller.CreateCircle(p1A, yDir, 0.2286f, 29);

                var circles = new List<XcMesh>();
                for(int x = 0; x < 4; x++){
                    // This grid has only 2 rows, so 8 rings in all.
                    for(int y = 0; y < 2; y++){
                        var pts = new List<XcVector3>();
                        foreach(var c1 in centerC.Points){
                            var copy = new XcVector3(c1.X, c1.Y, c1.Z);

                            float offset;
                            if(x > 1){
                                offset = GeomUtils.FeetToMeters(Length) - 0.6096f - 0.8128f;
                            }else{
                                offset = 0;
                            }

                            // The row step of 1.27 is twice 0.635, so row y = 1 lands on p1A -
                            // 1.27 = p0 - 0.635, which is p1B. The rings therefore mark both axle
                            // points.
                            XcVector3 end = copy + yDir * 0.4064f * x - xDir * 1.27f*y + yDir * offset;

                            pts.Add(end);
                        }

                        var ptsb = new List<XcVector3>();
                        foreach(var c2 in innerC.Points){
                            var copy = new XcVector3(c2.X, c2.Y, c2.Z);

                            float offset;
                            if(x > 1){
                                offset = GeomUtils.FeetToMeters(Length) - 0.6096f - 0.8128f;
                            }else{
                                offset = 0;
                            }

                            XcVector3 end = copy + yDir * 0.4064f * x - xDir * 1.27f * y + yDir * offset;
                            ptsb.Add(end);
                        }

                        var c = Modeller.CreateExtrudedMesh(new List<List<XcVector3>>() { pts, ptsb }, yDir, 0.254f);
                        circles.Add(c);
                    }
                }

                var circlesMesh = Modeller.CombineMeshes(circles);
                circlesMesh.DrawColor = new XcColor(0x40, 0x40, 0x40);
                result.Geometry.Add(circlesMesh);
            }

            //add on support
            var end1 = origin + zDir * 0.2286f - xDir * 0.1524f;
            // The support is a tall rectangle just behind the origin on xDir, reaching from above
            // the origin plane down along -zDir.
            var end2 = end1 - xDir * 0.1524f;
            var end3 = end2 - zDir * 1.2446f;
            var end4 = end3 + xDir * 0.1524f;

            var endplateProfile = new List<XcVector3> { end1, end2, end3, end4, end1 };
            var endplatecpts = new List<XcVector3>();

            foreach (var pt in endplateProfile)
            {
                // The copy is offset by the length minus the extrusion depth. The first support
                // then spans 0 to 0.2032 and the second ends exactly at the deck's far end.
                endplatecpts.Add(pt + yDir * (GeomUtils.FeetToMeters(Length) - 0.2032f));
            }

            var endplate = Modeller.CreateExtrudedMeshes(new List<List<XcVector3>> { endplateProfile, endplatecpts }, yDir, 0.2032f);
            endplate.DrawColor = new XcColor(0x40, 0x40, 0x40);

            result.Geometry.Add(endplate);
            // objorigin is the mid-length point on the origin line, and objDest is the same point
            // carried across the width plus slideAdjust.
            var objorigin = origin + yDir * GeomUtils.FeetToMeters(Length) / 2;
            var objDest = objorigin + xDir * GeomUtils.FeetToMeters(trailerWidth + slideAdjust);

            // Clearing happens only after every null return has been passed, so a failed build
            // leaves the trailer's existing ObjPoints untouched.
            trailer.ObjPoints.Clear();

            // The first six points are always, in order: origin mid, far-side mid, then both ends
            // of the origin line, and then both ends of the far-side line. Code that reads
            // ObjPoints by index depends on this order.
            trailer.ObjPoints.Add(objorigin);
            trailer.ObjPoints.Add(objDest);

            trailer.ObjPoints.Add(objorigin + yDir * (GeomUtils.FeetToMeters(Length) / 2));
            trailer.ObjPoints.Add(objorigin - yDir * (GeomUtils.FeetToMeters(Length) / 2));

            trailer.ObjPoints.Add(objDest + yDir * (GeomUtils.FeetToMeters(Length) / 2));
            trailer.ObjPoints.Add(objDest - yDir * (GeomUtils.FeetToMeters(Length) / 2));

            // With a fixed front, the boundary point is added. When slideAdjust is positive, a
            // second point marks where the sliding slab begins after the gap.
            if(FixedFrontEnd != 0){
                if(slideAdjust > 0){
                    var o1 = objorigin + xDir * GeomUtils.FeetToMeters(FixedFrontEnd);
                    var o2 = o1 + xDir * GeomUtils.FeetToMeters(slideAdjust);
                    trailer.ObjPoints.Add(o1);
                    trailer.ObjPoints.Add(o2);
                }
                else{
                    var o1 = objorigin + xDir * GeomUtils.FeetToMeters(FixedFrontEnd);
                    trailer.ObjPoints.Add(o1);
                }
            }

            // For "Open End", the opening's start and end points across the width follow the
            // fixed-front points.
            if(trailerType == "Open End"){
                var o1 = objorigin + xDir * GeomUtils.FeetToMeters(fixedBackEnd);
                var futureObjorigin = o1 + xDir * GeomUtils.FeetToMeters(openingLength);

                trailer.ObjPoints.Add(o1);
                trailer.ObjPoints.Add(futureObjorigin);
            }

            // Placement points come last: p0, p1A and p1B for non-scrape trailers, and none for
            // "Scrape".
            foreach(var point in placementsC)
                trailer.ObjPoints.Add(point);

            return result;
        }
    }
}
