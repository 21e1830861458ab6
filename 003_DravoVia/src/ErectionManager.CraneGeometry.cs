/*
 * Builds a 3D crane model for an erection rig and places it in the active document's geometry
 * layer. UpdateCraneGeometry resolves the crane base entity and deletes the group it drew before.
 * It reads size and angle values from custom data and converts feet to meters. Then it assembles
 * tires, counterweights, the boom and optional luffing jib, rope lines, distance arcs and labels
 * into one group, moves every item with a shared transform, and refreshes the view.
 * CalcMaxLiftHeight and get_crane_origin supply the hook height stored on the base and the boom
 * pivot point both paths use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Interop;

using DravoVia;
using DravoVia.UI;
using DravoVia.Geometry;
using DravoVia.Core;
using NLog;
using DravoVia.Graphics.OpenGL;




namespace DravoVia
{
    public partial class ErectionManager : ViewModelBase
    {
        /// <summary>
        /// Rebuilds the crane drawing from scratch on each call. liftDistance is in meters, since
        /// its label converts it to feet. The two overrides are in radians. Any value of zero or
        /// less, including the -1 defaults, means the argument is ignored.
        /// </summary>
        public void UpdateCraneGeometry(XcEntity ent, bool isCrane,
            float liftDistance = -1f, float boomAngleOverride = -1f, float jibAngleOverride = -1f)
        {
            XcDoc doc = MVM.ActiveDoc;

            // With no active document nothing is removed or drawn.
            if (doc == null) return;

            XcEntity craneBase;

            // A crane entity is its own base. Any other entity only counts if its parent is an
            // "Erection Rig", and the geometry is then built on that parent.
            if (isCrane)
                craneBase = ent;
            else
                if (ent.Parent.ImgSource == "Erection Rig")
                    craneBase = ent.Parent;
                else
                    return;


            // The previous group is taken off the layer first, so repeated calls replace the
            // drawing instead of stacking copies.
            if (craneBase.Geometry != null)
            {
                // Remove existing crane geometry.

                MVM.GetGeometryLayer().Geometry.Remove(craneBase.Geometry);
                craneBase.Geometry = null;
            }

            // Runs before the reads below, so MaxLiftHeight is updated on the base even when a
            // later missing key ends the method.
            CalcMaxLiftHeight(craneBase);


            string typeOfCrane = "";

            // For every read below, a missing key returns at once, leaving the crane with its old
            // geometry removed and nothing new drawn. A value that fails to parse does not return:
            // TryParse leaves the variable at 0 and drawing continues.
            if (craneBase.CustomData.ContainsKey(XcCDKeys.CraneType))
                typeOfCrane = craneBase.CustomData[XcCDKeys.CraneType];
            else
                return;




            float baseLength;
            if (craneBase.CustomData.ContainsKey(XcCDKeys.MaxOverallLength))
                float.TryParse(craneBase.CustomData[XcCDKeys.MaxOverallLength], out baseLength);
            else
                return;


            float baseWidth;
            if (craneBase.CustomData.ContainsKey(XcCDKeys.MaxOverallWidth))
                float.TryParse(craneBase.CustomData[XcCDKeys.MaxOverallWidth], out baseWidth);
            else
                return;

            float boomLength;
            if (craneBase.CustomData.ContainsKey(XcCDKeys.BoomMaximumDistance))
                float.TryParse(craneBase.CustomData[XcCDKeys.BoomMaximumDistance], out boomLength);
            else
                return;


            float boomHeight;
            // Reference height, boom offset, boom angle and all jib values are read from ent, not
            // craneBase. When ent is a child of the rig, the child's data sets the boom pose.
            if (ent.CustomData.ContainsKey(XcCDKeys.ReferenceHeight))
                float.TryParse(ent.CustomData[XcCDKeys.ReferenceHeight], out boomHeight);
            else
                return;

            float boomRightOffset;
            if (ent.CustomData.ContainsKey(XcCDKeys.OuterBoomOffset))
                float.TryParse(ent.CustomData[XcCDKeys.OuterBoomOffset], out boomRightOffset);
            else
                return;


            float boomRightAngle;
            if (ent.CustomData.ContainsKey(XcCDKeys.RightBoomAngle))
                float.TryParse(ent.CustomData[XcCDKeys.RightBoomAngle], out boomRightAngle);
            else
                return;

            float boomExtensionLen;
            if (craneBase.CustomData.ContainsKey(XcCDKeys.Boom1MaxExtension))
                float.TryParse(craneBase.CustomData[XcCDKeys.Boom1MaxExtension], out boomExtensionLen);
            else
                return;

            float boomHookClearance;
            if (craneBase.CustomData.ContainsKey(XcCDKeys.BoomHookClearance))
                float.TryParse(craneBase.CustomData[XcCDKeys.BoomHookClearance], out boomHookClearance);
            else
                return;

            // A flag that is present but unparsable reads as false, so no jib is drawn.
            bool isLuffingJib;

            if (ent.CustomData.ContainsKey(XcCDKeys.IsLuffingJib))
                bool.TryParse(ent.CustomData[XcCDKeys.IsLuffingJib], out isLuffingJib);
            else
                return;



            float luffingJibLength;
            if (ent.CustomData.ContainsKey(XcCDKeys.LuffingJibLength))
                float.TryParse(ent.CustomData[XcCDKeys.LuffingJibLength], out luffingJibLength);
            else
                return;

            float luffingJibAngle;
            if (ent.CustomData.ContainsKey(XcCDKeys.LuffingJibAngle))
                float.TryParse(ent.CustomData[XcCDKeys.LuffingJibAngle], out luffingJibAngle);
            else
                return;


            // Convert distances to meters

            baseLength = GeomUtils.FeetToMeters(baseLength);
            baseWidth = GeomUtils.FeetToMeters(baseWidth);
            boomLength = GeomUtils.FeetToMeters(boomLength);
            boomHeight = GeomUtils.FeetToMeters(boomHeight);
            boomRightOffset = GeomUtils.FeetToMeters(boomRightOffset);
            // maxLiftHeight holds the meter value, while boomExtensionLen stays in feet because
            // the marker labels print it directly.
            float maxLiftHeight = GeomUtils.FeetToMeters(boomExtensionLen);
            boomHookClearance = GeomUtils.FeetToMeters(boomHookClearance);
            luffingJibLength = GeomUtils.FeetToMeters(luffingJibLength);

            // Convert angles to degrees -- they'll be converted back below.

            if (boomAngleOverride > 0f)
            {
                boomRightAngle = GeomUtils.RadToDeg(boomAngleOverride);

                if (jibAngleOverride > 0f)
                {
                    luffingJibAngle = GeomUtils.RadToDeg(jibAngleOverride);
                }
            }


            XcExtents doc_exts = MVM.Scene.GetExtents(null);
            XcVector3 diagCenter = doc_exts.GetCenterPoint();

            float twoDiag = (float)doc_exts.GetDistance() * 2.0f;

            XcGeometryGroup craneGroup = new XcGeometryGroup();


            // 6 feet

            float counterWeight3Offset = 1.8288f;

            // 8 feet

            float counterWeight2Offset = 2.4384f;

            // 10 feet

            float markerInterval1 = 3.048f;

            // 20 feet

            float markerInterval2 = 6.096f;

            // 30 feet

            float markerInterval3 = 9.144f;

            // Tires are 4 feet high

            float tireHeight = 1.2192f;

            // Example: a 40 ft (12.192 m) base gives tailSwingLength 3.048 m, counterWeight1Height
            // 9.144 m, counterWeight2Length 6.096 m and boomBackLength 1.524 + 6.096 = 7.62 m.
            float tailSwingLength = baseLength * 0.25f;

            float counterWeight1Extrusion = boomLength - 1.2192f;

            float counterWeight1Width = baseWidth - tireHeight * 2f;
            float counterWeight1Height = baseLength - tailSwingLength;

            float counterWeight2Width = counterWeight1Width;
            float counterWeight2Length = baseLength * 0.5f;
            float counterWeight2Height = boomLength - counterWeight2Offset;

            float counterWeight3Depth = counterWeight2Width / 3f;
            float counterWeight3Height = boomLength - counterWeight3Offset;
            float counterWeight3Width = counterWeight2Length / 3f;

            float boomBackLength = tailSwingLength / 2f + counterWeight2Length;

            float tailSwingAngle = 30f;

            // cos(π/2 − 30°) equals sin 30° = 0.5, so tailLength is twice boomBackLength, e.g.
            // 7.62 m gives 15.24 m.
            float tailLength = boomBackLength / (float)Math.Cos(Math.PI / 2 - GeomUtils.DegToRad(tailSwingAngle));

            // The two tire rows sit at y = ∓baseWidth/2 and face opposite ways along Y. They are
            // raised half a tire height so they rest on z = 0.
            XcMesh rAxle = Modeller.FlatCylinder(XcVector3.Zero
                - XcVector3.UnitY * baseWidth / 2.0f
                + XcVector3.UnitX * tailSwingLength / 2.0f
                + XcVector3.UnitZ * tireHeight / 2.0f, XcVector3.UnitY, XcVector3.UnitX
                , tireHeight, counterWeight1Height, tireHeight);

            rAxle.Tag = "Tire";
            rAxle.DrawColor = XcColor.DimGray;

            craneGroup.Geometry.Add(rAxle);

            XcMesh lAxle = Modeller.FlatCylinder(XcVector3.Zero
                + XcVector3.UnitY * baseWidth / 2.0f
                + XcVector3.UnitX * tailSwingLength / 2.0f
                + XcVector3.UnitZ * tireHeight / 2.0f, -XcVector3.UnitY, XcVector3.UnitX
                , tireHeight, counterWeight1Height, tireHeight);

            lAxle.Tag = "Tire";
            lAxle.DrawColor = XcColor.DimGray;

            craneGroup.Geometry.Add(lAxle);


            // Rear counterweight footprint: x runs from −baseLength/2 to −baseLength/2 +
            // tailSwingLength and y spans ±counterWeight1Width/2, lifted to the top of the tires.
            XcVector3 origin = XcVector3.Zero
                - XcVector3.UnitX * baseLength / 2.0f;

            origin = origin + XcVector3.UnitY * (counterWeight1Width / 2.0f);
            origin = origin + XcVector3.UnitZ * tireHeight;

            XcVector3 corner2 = origin + XcVector3.UnitX * tailSwingLength;
            XcVector3 corner3 = corner2 - XcVector3.UnitY * counterWeight1Width;
            XcVector3 corner4 = origin - XcVector3.UnitY * counterWeight1Width;



            // The first point is repeated at the end to close the outline before extruding it
            // upward.
            List<XcVector3> verts = new List<XcVector3>() { origin, corner2, corner3, corner4, origin };

            XcMesh cw1 = Modeller.CreateExtrudedMesh(verts, XcVector3.UnitZ, counterWeight1Extrusion);

            cw1.DrawColor = XcColor.FireBrick;

            craneGroup.Geometry.Add(cw1);


            // Second counter weight is offset from the rear counter weight.

            XcVector3 origin2 = corner2;
            // The second counterweight starts on cw1's front edge, sharing corner2 and corner3,
            // and reaches counterWeight2Length further along +X.
            XcVector3 corner23 = origin2 + XcVector3.UnitX * counterWeight2Length;
            XcVector3 corner33 = corner23 - XcVector3.UnitY * counterWeight2Width;
            XcVector3 corner43 = corner3;

            // The list is cleared before each new outline so the previous profile's points aren't
            // joined into it.
            verts.Clear();
            verts.Add(origin2);
            verts.Add(corner23);
            verts.Add(corner33);
            verts.Add(corner43);
            verts.Add(origin2);

            XcMesh cw2 = Modeller.CreateExtrudedMesh(verts, XcVector3.UnitZ, counterWeight2Height);

            cw2.DrawColor = XcColor.GhostWhite;

            craneGroup.Geometry.Add(cw2);

            XcVector3 zAxis = XcVector3.UnitY;

            // Rotating UnitX about Y keeps deltaNet in the XZ plane, tilted by the boom angle. It
            // is the unit direction of the boom from its pivot.
            XcMatrix transY = XcMatrix.CreateRotationY(GeomUtils.DegToRad(boomRightAngle) * -1f);
            XcVector3 deltaNet2 = XcVector3.TransformVector(XcVector3.UnitZ, transY);
            XcVector3 deltaNet = XcVector3.TransformVector(XcVector3.UnitX, transY);

            XcVector3 boomBase = get_crane_origin(craneBase);
            // boomHeight acts as the boom's length along deltaNet. The tip is also where the jib
            // starts.
            XcVector3 boomTip = boomBase + deltaNet * boomHeight;

            var boomMesh = CreateCraneBoomMesh(boomBase, deltaNet, boomHeight, boomRightOffset);

            craneGroup.Geometry.AddRange(boomMesh);


            XcMatrix rotateTailSwing = XcMatrix.CreateRotationY(-GeomUtils.DegToRad(tailSwingAngle));

            // The back strut is built along +Z from the origin with length tailLength. It is then
            // tilted 30° about Y and moved to the boom pivot, so it hinges at the same point as
            // the boom.
            var boomBack = Modeller.CreateBox(
                new XcVector3(0f, 0f, tailLength / 2),
                    GeomUtils.InchesToMeters(8f), GeomUtils.FeetToMeters(3f), tailLength);
            boomBack.TransformBy(rotateTailSwing);
            XcMatrix translate = XcMatrix.CreateTranslation(boomBase);
            boomBack.TransformBy(translate);

            boomBack.DrawColor = highlightColor;


            craneGroup.Geometry.Add(boomBack);

            // pt30 is the strut's direction under the same rotation, so pt4Start lands on the
            // strut's far end.
            XcVector3 pt30 = XcVector3.TransformVector(XcVector3.UnitZ, rotateTailSwing);

            XcVector3 pt4Start = boomBase + pt30 * tailLength;
            // pt4End keeps pt4Start's X and Y but sets Z to boomLength, giving a vertical rope
            // segment above the strut end.
            XcVector3 pt4End = new XcVector3(pt4Start.X, pt4Start.Y, boomLength);
            XcVector3 ptCraneTip = boomBase + deltaNet * boomHeight;

            // Points run from the top point down to the strut end and out to the boom tip, drawing
            // the rope as one connected path.
            XcPolyLine plrope2 = new XcPolyLine();
            plrope2.DrawColor = MVM.Settings.UserSettings.AnnotationColor;
            plrope2.LineWidthMultiplier = 1.0f;
            plrope2.Points.Add(pt4End);
            plrope2.Points.Add(pt4Start);
            plrope2.Points.Add(ptCraneTip);

            craneGroup.Geometry.Add(plrope2);

            XcVector3 hookTop;

            // The jib gets its own angle, starts at the boom tip and is drawn with two thirds of
            // the boom's offset. Its tip becomes the hook point.
            if (isLuffingJib)
            {
                XcMatrix transY2 = XcMatrix.CreateRotationY(GeomUtils.DegToRad(luffingJibAngle) * -1f);

                XcVector3 deltaNet3 = XcVector3.TransformVector(XcVector3.UnitX, transY2);

                var luffingJibMesh = CreateCraneBoomMesh(boomTip, deltaNet3, luffingJibLength, boomRightOffset * 0.666f);

                craneGroup.Geometry.AddRange(luffingJibMesh);



                hookTop = boomTip + deltaNet3 * luffingJibLength;

            }
            else
                hookTop = boomBase + deltaNet * boomHeight;


            // Vertical line from the hook point straight down to z = 0, marking where a load would
            // hang.
            XcLine lp1 = new XcLine(hookTop, new XcVector3(hookTop.X, hookTop.Y, 0f));

            lp1.DrawColor = MVM.Settings.UserSettings.AnnotationColor;

            // A NaN boom override is flagged by drawing this hook line in red.
            if (float.IsNaN(boomAngleOverride))
                lp1.DrawColor = XcColor.Red;

            lp1.LineWidthMultiplier = 1.0f;
            craneGroup.Geometry.Add(lp1);

            // Distance arcs at the maximum extension and at 10, 20 and 30 ft less, using the
            // marker intervals in meters.
            XcLines pl = CreateArc2(maxLiftHeight);
            pl.DrawColor = MVM.Settings.UserSettings.AnnotationColor;

            craneGroup.Geometry.Add(pl);

            XcLines pl2 = CreateArc2(maxLiftHeight - markerInterval1);
            pl2.DrawColor = MVM.Settings.UserSettings.AnnotationColor;

            craneGroup.Geometry.Add(pl2);


            XcLines pl3 = CreateArc2(maxLiftHeight - markerInterval2);
            pl3.DrawColor = MVM.Settings.UserSettings.AnnotationColor;

            craneGroup.Geometry.Add(pl3);


            XcLines pl4 = CreateArc2(maxLiftHeight - markerInterval3);
            pl4.DrawColor = MVM.Settings.UserSettings.AnnotationColor;

            craneGroup.Geometry.Add(pl4);

            // The hook clearance arc is always drawn in red, apart from the annotation-colored
            // markers.
            XcLines pl5 = CreateArc2(boomHookClearance);
            pl5.DrawColor = XcColor.Red;


            craneGroup.Geometry.Add(pl5);


            // The lift distance arc is added only when a positive distance is given, in the second
            // annotation color.
            if (liftDistance > 0f)
            {

                XcLines pl7 = CreateArc2(liftDistance);
                pl7.DrawColor = MVM.Settings.UserSettings.Annotation2Color;


                craneGroup.Geometry.Add(pl7);
            }


            // Counterweight 3

            XcVector3 origin3 = corner33;   // Mesh origin = corner of the counterweight.
            XcVector3 cornerB3 = origin3 + XcVector3.UnitX * counterWeight3Width;
            // Move up by the height of the weight.
            XcVector3 cornerC3 = origin3 + XcVector3.UnitZ * counterWeight3Height;
            // The top edge is three quarters as long as the base, so the side profile is a
            // trapezoid, e.g. a 2 m base gives a 1.5 m top.
            XcVector3 cornerD3 = cornerC3 + XcVector3.UnitX * (counterWeight3Width * 0.75f);

            verts.Clear();
            verts.Add(origin3);
            verts.Add(cornerB3);
            verts.Add(cornerD3);
            verts.Add(cornerC3);
            verts.Add(origin3);

            // The profile lies in the XZ plane and is extruded along +Y by a third of the second
            // counterweight's width.
            XcMesh cw3 = Modeller.CreateExtrudedMesh(verts, XcVector3.UnitY, counterWeight3Depth);

            cw3.DrawColor = new XcColor(200, 170, 210, 240);

            cw3.MeshData.Material.SpecularPower = 1f;

            craneGroup.Geometry.Add(cw3);

            // Create text for each boom altitude marker

            XcText3d t1 = new XcText3d("Arial");

            GraphicsOptionsManager.SetGraphicsOptions(MVM.ActiveDoc, t1, MVM.Settings, false);

            // Each label sits on the Y axis at its arc's distance. Its text subtracts 10, 20 or 30
            // from the feet value, matching the 3.048, 6.096 and 9.144 m intervals.
            t1.Position = new XcVector3(0f, maxLiftHeight, 0f);
            t1.DirectionRight = XcVector3.UnitX;
            t1.DirectionDown = -XcVector3.UnitY;
            t1.Text = boomExtensionLen.ToString() + "ft";
            t1.TextHeightMultiplier = 4f;

            craneGroup.Geometry.Add(t1);

            XcText3d t2 = new XcText3d("Arial");

            GraphicsOptionsManager.SetGraphicsOptions(MVM.ActiveDoc, t2, MVM.Settings, false);

            t2.Position = new XcVector3(0f, maxLiftHeight - markerInterval1, 0f);
            t2.DirectionRight = XcVector3.UnitX;
            t2.DirectionDown = -XcVector3.UnitY;
            t2.Text = (boomExtensionLen - 10f).ToString() + "ft";
            t2.TextHeightMultiplier = 4f;

            craneGroup.Geometry.Add(t2);

            XcText3d t3 = new XcText3d("Arial");

            GraphicsOptionsManager.SetGraphicsOptions(MVM.ActiveDoc, t3, MVM.Settings, false);

            t3.Position = new XcVector3(0f, maxLiftHeight - markerInterval2, 0f);
            t3.DirectionRight = XcVector3.UnitX;
            t3.DirectionDown = -XcVector3.UnitY;
            t3.Text = (boomExtensionLen - 20f).ToString() + "ft";
            t3.TextHeightMultiplier = 4f;

            craneGroup.Geometry.Add(t3);

            XcText3d t4 = new XcText3d("Arial");

            GraphicsOptionsManager.SetGraphicsOptions(MVM.ActiveDoc, t4, MVM.Settings, false);

            t4.Position = new XcVector3(0f, maxLiftHeight - markerInterval3, 0f);
            t4.DirectionRight = XcVector3.UnitX;
            t4.DirectionDown = -XcVector3.UnitY;
            t4.Text = (boomExtensionLen - 30f).ToString() + "ft";
            t4.TextHeightMultiplier = 4f;

            craneGroup.Geometry.Add(t4);

            XcText3d t5 = null;

            if (liftDistance > 0f)
            {
                t5 = new XcText3d("Arial");

                GraphicsOptionsManager.SetGraphicsOptions(MVM.ActiveDoc, t5, MVM.Settings, false);

                t5.Position = new XcVector3(0f, liftDistance, 0f);
                t5.DirectionRight = XcVector3.UnitX;
                t5.DirectionDown = -XcVector3.UnitY;
                // liftDistance is in meters, so it is converted and rounded to whole feet for
                // display. The same text feeds CraneStatus.
                t5.Text = Math.Round(GeomUtils.MetersToFeet(liftDistance), 0).ToString() + "ft";
                t5.TextHeightMultiplier = 4f;

                craneGroup.Geometry.Add(t5);

            }


            XcMatrix craneTransform;

            XcEntity entity = doc.SelectedEntity;

            // A selected "Site Entity" lends its transform to the crane. Otherwise the crane is
            // placed at a fixed offset of (−25, −25, 0).
            if (entity != null && entity.ImgSource == "Site Entity")
                craneTransform = entity.Transform;
            else
                craneTransform = XcMatrix.CreateTranslation(-25f, -25f, 0f);

            GraphicsOptionsManager.SetGraphicsOptions(MVM.ActiveDoc, craneGroup, MVM.Settings, false);

            // The lift label's color is set again after the group-wide SetGraphicsOptions call, so
            // it ends in Annotation2Color.
            if (liftDistance > 0f)
                t5.DrawColor = MVM.Settings.UserSettings.Annotation2Color;

            // Every item, text included, receives the same transform, so the crane moves as one
            // unit.
            foreach (var geo in craneGroup.Geometry)
                geo.Transform = craneTransform;

            // Storing the group on the base is what lets the next call find and remove it from the
            // layer.
            craneBase.Geometry = craneGroup;

            MVM.GetGeometryLayer().Geometry.Add(craneGroup);

            // t5 exists whenever this runs, because it is created under the same liftDistance > 0
            // test.
            if (liftDistance > 0f)
                CraneStatus = t5.Text + " Boom " + Math.Round(boomRightAngle, 0) + " (deg)";


            MVM.Refresh();
        }




        /// <summary>
        /// The height (feet) the hook reaches with the crane's boom, and its luffing jib, at their angles: the boom pivot
        /// (get_crane_origin) plus each one's rise. Kept as the crane's MaxLiftHeight custom data.
        /// </summary>
        private void CalcMaxLiftHeight(XcEntity craneBase)
        {
            // All values here come from the base's own data, and a missing or unparsable boom
            // length or angle leaves MaxLiftHeight unchanged.
            var data = craneBase.CustomData;
            float boomLength, boomAngle;
            if (!data.ContainsKey(XcCDKeys.ReferenceHeight) || !data.ContainsKey(XcCDKeys.RightBoomAngle)
                || !float.TryParse(data[XcCDKeys.ReferenceHeight], out boomLength) || !float.TryParse(data[XcCDKeys.RightBoomAngle], out boomAngle))
                return;

            // The pivot height is converted back to feet, so the sum stays in feet. Example: a 4
            // ft pivot, a 100 ft boom at 30° gives 4 + 50 = 54 ft.
            float height = GeomUtils.MetersToFeet(get_crane_origin(craneBase).Z) + boomLength * (float)Math.Sin(GeomUtils.DegToRad(boomAngle));

            bool isLuffingJib;
            float jibLength, jibAngle;
            // The jib adds its rise only when the flag parses as true and both jib values parse.
            // Example: 40 ft at 60° adds about 34.64 ft, giving 88.64 ft.
            if (data.ContainsKey(XcCDKeys.IsLuffingJib) && bool.TryParse(data[XcCDKeys.IsLuffingJib], out isLuffingJib) && isLuffingJib
                && data.ContainsKey(XcCDKeys.LuffingJibLength) && float.TryParse(data[XcCDKeys.LuffingJibLength], out jibLength)
                && data.ContainsKey(XcCDKeys.LuffingJibAngle) && float.TryParse(data[XcCDKeys.LuffingJibAngle], out jibAngle))
                height += jibLength * (float)Math.Sin(GeomUtils.DegToRad(jibAngle));

            // The result is stored as text with default float formatting, replacing any earlier
            // value.
            data[XcCDKeys.MaxLiftHeight] = height.ToString();
        }

        /// <summary>
        /// Returns the boom pivot in meters in the crane's local frame. A missing or unparsable
        /// InnerBoomOffset counts as 0, which puts the pivot at x = 0.
        /// </summary>
        XcVector3 get_crane_origin(XcEntity craneBase)
        {
            float boomRightOffset;
            boomRightOffset = 0f;

            if (craneBase.CustomData.ContainsKey(XcCDKeys.InnerBoomOffset))
                float.TryParse(craneBase.CustomData[XcCDKeys.InnerBoomOffset], out boomRightOffset);

            boomRightOffset = GeomUtils.FeetToMeters(boomRightOffset);

            // 0.75 × offset − 0.5 × offset is a quarter of the offset, e.g. 8 ft (2.4384 m) gives
            // x = 0.6096 m.
            float tailSwingLength = (boomRightOffset * 0.75f) - (boomRightOffset * 0.5f);

            // The pivot height is fixed at 1.2192 m, the same 4 ft used as the tire height in
            // UpdateCraneGeometry.
            return new XcVector3(tailSwingLength, 0.0f, 1.2192f);
        }
    }
}
