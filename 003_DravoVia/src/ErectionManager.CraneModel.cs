/*
 * Builds textured boom meshes and a circle outline for a crane, and poses the crane's geometry
 * against the current selection. UpdateCraneModel is the entry point. It either hides the crane
 * geometry, or reads reach and boom-angle settings from the CustomData of the selection's parent
 * and grandparent. It then asks calculateCraneAngles for boom angles that clear visible geometry
 * and hands them to TransformCrane, which rebuilds and places the crane's geometry group and tints
 * it red when no angle was found. CreateCraneBoomMesh assembles a boom from four createCuboid
 * faces plus two CreateCap2 pyramids; angles are radians throughout and NaN marks an angle that
 * could not be found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;
using DravoVia.UI.Converters;
using DravoVia.Graphics.OpenGL;
using System.Windows.Controls.Primitives;
namespace DravoVia
{
    public partial class ErectionManager : ViewModelBase
    {
        /// <summary>
        /// Builds a square boom of side width: a four-face shaft along boom_direction plus a
        /// pyramid cap at each end, each cap cyl_sz = 4*width long. Example: length 10 and width
        /// 0.5 give cyl_sz 2, so the front cap sits at base_point, the shaft runs from 2 to 8 and
        /// the rear cap starts at 8. When length is no more than 2*cyl_sz (length 3, width 0.5),
        /// the shaft takes the full length from base_point and only the shaft mesh is returned. The
        /// list order is front cap, shaft, rear cap.
        /// </summary>
        private List<XcMesh> CreateCraneBoomMesh(XcVector3 base_point, XcVector3 boom_direction, float length, float width)
        {
            // Normalize direction
            boom_direction.Normalize();

            // Calculate right vector  
            XcVector3 u = XcVector3.Cross(XcVector3.UnitZ, boom_direction);
            // u is horizontal and at right angles to the boom because it is crossed with world Z.
            // Its negation lv, v (perpendicular to both) and v's negation uv are four sideways
            // directions 90 degrees apart, one per shaft face.
            u.Normalize();
            XcVector3 lv = u * -1;  // Right Fwd Vector
                                    // calculate up vector    
            XcVector3 v = XcVector3.Cross(boom_direction, u);
            v.Normalize();
            XcVector3 uv = v * -1;  // Up Fwd Vector

            // The cap's thin side is 0.1875 of width, and the shaft gets whatever length remains
            // after both caps.
            float cyl_sz = width * 4;
            float cuboid_sz = width * 0.1875f;
            float cuboid_length = length - (cyl_sz * 2);
            // cyl_tras records whether both caps fit; when they do not, the shaft is stretched
            // back to the full length and the caps, though still built, are left out of the
            // result.
            bool cyl_tras = cuboid_length > 0;
            if (!(cuboid_length > 0)) cuboid_length = length;
            // The front cap is built at the untouched base_point with (cuboid_sz, width) as its
            // width and height, the reverse of the rear cap's order.
            XcMesh front_cap = CreateCap2(base_point, boom_direction, lv, cyl_sz, cuboid_sz, width);

            List<XcVector3> pol_points = new List<XcVector3>();
            List<XcVector3> tex_coords = new List<XcVector3>();
            // The shaft starts after the front cap only when caps are used.
            if (cyl_tras) base_point += (boom_direction * cyl_sz);
            // Each call appends one face, two triangles or six vertices, to the shared lists, so
            // the four calls give 24 vertices with matching texture coordinates.
            createCuboid(base_point, boom_direction, lv, cuboid_length, width, width, pol_points, tex_coords);
            createCuboid(base_point, boom_direction, uv, cuboid_length, width, width, pol_points, tex_coords);
            createCuboid(base_point, boom_direction, v, cuboid_length, width, width, pol_points, tex_coords);
            createCuboid(base_point, boom_direction, u, cuboid_length, width, width, pol_points, tex_coords);

            // Advances to the shaft's far end, which is where the rear cap starts.
            base_point += boom_direction * cuboid_length;
            XcMesh rear_cap = CreateCap2(base_point, boom_direction, lv, cyl_sz, width, cuboid_sz);
            XcMesh lm = new XcMesh();
            lm.MeshData.Vertices = pol_points.ToArray();
            lm.MeshData.TextureCoords = tex_coords.ToArray();
            lm.MeshData.TextureQuality = eTextureQuality.Low;
            lm.DrawColor = XcColor.White;
            lm.CreateNormals();
            // The shaft uses the macroTemplate texture while the caps use secondMacroTemplate.
            lm.MeshData.BitmapImageBytes = macroTemplate;
            lm.MeshData.TextureHash = macroTemplatePath;
            lm.DrawDoubleSided = true;

            List<XcMesh> RVal = new List<XcMesh>();
            if (cyl_tras) RVal.Add(front_cap);
            RVal.Add(lm);
            if (cyl_tras) RVal.Add(rear_cap);
            return RVal;
        }

        
        /// <summary>
        /// Wraps Modeller.Pyramid with texture coordinates, the highlight colour and double-sided
        /// drawing. The coordinate list has 36 entries: twelve at (0,0), then six for each of four
        /// sides, each side being the triangles (v0,v1,v2) and (v3,v2,v1) that form a quad. One
        /// edge of a side spans the full texture width, 0 to 1, while the other spans only 6.5/16
        /// to 9.5/16, a strip 3/16 wide centred on 0.5, so the image tapers.
        /// </summary>
        private XcMesh CreateCap2(XcVector3 base_point, XcVector3 boom_direction, XcVector3 left, float length, float width, float height)
        {
            XcMesh py = Modeller.Pyramid(base_point, boom_direction, left, length, width, height);
            XcVector3 v0 = new XcVector3(0f, 0f, 0f);
            XcVector3 v1 = new XcVector3(1f, 0f, 0f);
            XcVector3 v2 = new XcVector3((6.5f / 16f) / 1f, 1f, 0f);
            XcVector3 v3 = new XcVector3((9.5f / 16f) / 1f, 1f, 0f);
            // When width is less than height, the narrow strip moves to v0/v1 and the full span to
            // v2/v3, flipping the taper; the front cap from CreateCraneBoomMesh takes this branch
            // and the rear cap does not.
            if (width < height)
            {
                v0 = new XcVector3((6.5f / 16f) / 1f, 1f, 0f);
                v1 = new XcVector3((9.5f / 16f) / 1f, 1f, 0f);
                v2 = new XcVector3(0f, 0f, 0f);
                v3 = new XcVector3(1f, 0f, 0f);
            }
            List<XcVector3> tc = new List<XcVector3>();
            tc.Add(new XcVector3(0f, 0f, 0f));
            tc.Add(new XcVector3(0f, 0f, 0f));
            tc.Add(new XcVector3(0f, 0f, 0f));
            tc.Add(new XcVector3(0f, 0f, 0f));
            tc.Add(new XcVector3(0f, 0f, 0f));
            tc.Add(new XcVector3(0f, 0f, 0f));
            tc.Add(new XcVector3(0f, 0f, 0f));
            tc.Add(new XcVector3(0f, 0f, 0f));
            tc.Add(new XcVector3(0f, 0f, 0f));
            tc.Add(new XcVector3(0f, 0f, 0f));
            tc.Add(new XcVector3(0f, 0f, 0f));
            tc.Add(new XcVector3(0f, 0f, 0f));
            for (int f = 0; f < 4; f++)
            {
                tc.Add(v0);
                tc.Add(v1);
                tc.Add(v2);

                tc.Add(v3);
                tc.Add(v2);
                tc.Add(v1);
            }
            py.MeshData.TextureCoords = tc.ToArray();
            py.DrawColor = highlightColor;
            py.MeshData.TextureQuality = eTextureQuality.Low;
            py.MeshData.BitmapImageBytes = secondMacroTemplate;
            py.MeshData.TextureHash = secondMacroTemplatePath;
            py.DrawDoubleSided = true;
            return py;

        }

        /// <summary>
        /// Appends a single rectangular face, not a whole box, as two triangles to points, with
        /// matching entries in tex_coords. The near edge runs from -width/2 to +width/2 along left,
        /// offset width/2 along up1. The far edge, length further along direction, uses height/2
        /// for the same offsets. With width equal to height, as CreateCraneBoomMesh passes, the
        /// face lies width/2 from the axis, so four calls with left rotated 90 degrees close a
        /// square tube.
        /// </summary>
        private void createCuboid(XcVector3 base_point, XcVector3 direction, XcVector3 left, float length, float width, float height, List<XcVector3> points, List<XcVector3> tex_coords)
        {
            XcVector3 back_left = left * -1;
            XcVector3 up1 = XcVector3.Cross(direction, back_left);
            up1.Normalize();
            XcVector3 start_top_mid = base_point + back_left * (width / 2f) + up1 * (width / 2f);
            XcVector3 start_top_end = start_top_mid + left * width;
            XcVector3 end_top_mid = base_point + direction * length + left * (height / 2) + up1 * (height / 2f);
            XcVector3 end_top_end = end_top_mid + back_left * height;
            points.Add(start_top_mid);
            points.Add(start_top_end);
            points.Add(end_top_mid);

            points.Add(start_top_mid);
            points.Add(end_top_mid);
            points.Add(end_top_end);

            // u runs from 0 to length/max(width,height), so the texture repeats along the face
            // instead of stretching: length 6 and width 0.5 give u from 0 to 12. Zero width and
            // height give an infinite or NaN u by float division.
            float max_wh = Math.Max(width, height);
            float crosses = length / max_wh;
            XcVector3 v0 = new XcVector3(0, 1, 0);
            XcVector3 v1 = new XcVector3(0f, 0f, 0f);
            XcVector3 v2 = new XcVector3(crosses, 0f, 0f);
            XcVector3 v3 = new XcVector3(crosses, 1f, 0f);

            // start_top_mid maps to v=1, while start_top_end and end_top_mid, both on the +left
            // side, map to v=0, keeping the image aligned along the face.
            tex_coords.Add(v0);
            tex_coords.Add(v1);
            tex_coords.Add(v2);

            tex_coords.Add(v0);
            tex_coords.Add(v2);
            tex_coords.Add(v3);
        }

        /// <summary>
        /// Asks Modeller.CreateCircle for a circle of the given size about Z at the origin, with 32
        /// as its count argument, and expands the polyline into segment pairs. Each consecutive
        /// pair of points is added as its own start and end, so n points give 2(n-1) entries, with
        /// inner points appearing twice. A polyline with fewer than two points yields an empty
        /// XcLines.
        /// </summary>
        private XcLines CreateArc2(float size)
        {
            XcPolyLine crane_arc = Modeller.CreateCircle(XcVector3.Zero, XcVector3.UnitZ, size, 32);

            // Convert to point list.
            XcLines lines = new XcLines();
            for (int i = 1; i < crane_arc.Points.Count; ++i)
            {
                XcVector3 r = crane_arc.Points[i - 1];
                XcVector3 s = crane_arc.Points[i];
                lines.Points.Add(r);
                lines.Points.Add(s);
            }

            return lines;
        }
        /// <summary>
        /// Poses the crane for the selected entity, with the selection's parent choosing the mode.
        /// A gxErection parent is moved straight to the selection's transform. With a gxElement
        /// parent, the grandparent crane is aimed at the centre of the selection's extents. Returns
        /// without refreshing when there is no document or CRANE tree, or, on the gxElement path,
        /// no selection geometry or spot-size entry; every other path ends in MVM.Refresh.
        /// </summary>
        public void UpdateCraneModel(XcEntity selEnt)
        {
            XcDoc doc = MVM.ActiveDoc;
            if (doc == null) return;
            XcTree crane_tree = doc.Trees.FirstOrDefault(o => o.Style == eTreeStyle.CRANE);
            if (crane_tree == null) return;

            // Clear crane proxy geometry.
            if ((MVM.Settings.UserSettings.PersistantCraneViewState == false) || (selEnt == null) || !(XcUtils.IsConcreteEntity(selEnt) || (selEnt.ImgSource == AbstractIFC.eImgSource.gxElement)))
            {
                // Crane geometry is hidden unless persistent crane view is on and the selection is
                // a concrete entity or a gxElement.
                HideCranes();
                MVM.Refresh();
                return;
            }

            
            XcEntity update_ent = null; // Entity to be updated in viewer.
            XcEntity crane_model_ent = selEnt.Parent;
            if (crane_model_ent != null)
            {
                if (crane_model_ent.ImgSource == AbstractIFC.eImgSource.gxErection)
                {
                    // With default angles of -1 and no rotation, TransformCrane only rebuilds the
                    // geometry and gives it selEnt's transform.
                    TransformCrane(selEnt, crane_model_ent);
                    update_ent = crane_model_ent;
                }
                else if (crane_model_ent.ImgSource == AbstractIFC.eImgSource.gxElement)
                {
                    if (selEnt.Geometry == null) return;

                    // The origin is the parent's translation, or the selection's own when it is
                    // concrete and has a non-identity transform; reconfigre carries that choice
                    // into the later choices of left vector and base matrix.
                    XcVector3 from_point = XcVector3.TransformPosition(XcVector3.Zero, crane_model_ent.Transform);
                    bool reconfigre = XcUtils.IsConcreteEntity(selEnt) && selEnt.Transform != XcMatrix.Identity;
                    if (reconfigre)
                    {
                        from_point = XcVector3.TransformPosition(XcVector3.Zero, selEnt.Transform);
                    }                        
                    XcVector3 to_point = selEnt.Geometry.GetExtents(true).GetCenterPoint();
                    // The target is dropped to the origin's height, so dist and direction are
                    // purely horizontal: origin (0,0,5) and extents centre (30,40,2) give pick_pt
                    // (30,40,5) and dist 50.
                    XcVector3 pick_pt = new XcVector3(to_point.X, to_point.Y, from_point.Z);
                    float dist = (pick_pt - from_point).Length;

                    XcEntity parent_crane = crane_model_ent.Parent;
                    if (parent_crane != null)
                    {
                        // Poses the crane once with only dist, so it is placed even if the reach
                        // lookup below returns early.
                        TransformCrane(crane_model_ent, parent_crane, dist);
                        update_ent = parent_crane;
                    }

                    // Spot size is the maximum reach, taken from the parent first and otherwise
                    // from the grandparent; with neither, the method returns. Text that fails to
                    // parse leaves max_reach at 0, which skips the angle calculation.
                    float max_reach = -1;
                    if (crane_model_ent.CustomData.ContainsKey(_20_34_erection.gxErectionSpotSize.ToString())) float.TryParse(crane_model_ent.CustomData[_20_34_erection.gxErectionSpotSize.ToString()], out max_reach);
                    else if (parent_crane != null && parent_crane.CustomData.ContainsKey(_20_34_erection.gxErectionSpotSize.ToString())) float.TryParse(parent_crane.CustomData[_20_34_erection.gxErectionSpotSize.ToString()], out max_reach);
                    else return;

                    if (max_reach > 0 && parent_crane != null)
                    {
                        max_reach = GeomUtils.FeetToMeters(max_reach);
                        // Minimum reach and forced angle share one lookup rule: the parent's value
                        // is used when the parent's own flag is true, otherwise the grandparent's
                        // value when the grandparent's flag is true; failing both, min_reach stays
                        // 0 and no angle is forced.
                        bool parent_settings = false;
                        bool custom_settings = false;
                        float min_reach = 0;
                        if (crane_model_ent.CustomData.ContainsKey(_20_34_erection.gxErectionSettingsFromParent.ToString())) bool.TryParse(crane_model_ent.CustomData[_20_34_erection.gxErectionSettingsFromParent.ToString()], out custom_settings);
                        if (parent_crane.CustomData.ContainsKey(_20_34_erection.gxErectionSettingsFromParent.ToString())) bool.TryParse(parent_crane.CustomData[_20_34_erection.gxErectionSettingsFromParent.ToString()], out parent_settings);
                        if (custom_settings)
                        {
                            if (crane_model_ent.CustomData.ContainsKey(_20_34_erection.gxErectionEquipRangeMin.ToString())) float.TryParse(crane_model_ent.CustomData[_20_34_erection.gxErectionEquipRangeMin.ToString()], out min_reach);
                        }
                        else if (parent_settings)
                        {
                            if (parent_crane.CustomData.ContainsKey(_20_34_erection.gxErectionEquipRangeMin.ToString())) float.TryParse(parent_crane.CustomData[_20_34_erection.gxErectionEquipRangeMin.ToString()], out min_reach);
                        }

                        bool force_angle = false;
                        bool custom_main_boom_angle = false;
                        float? force_main_angle = null;
                        if (crane_model_ent.CustomData.ContainsKey(_20_34_erection.gxErectionForceMainBoomAngle.ToString())) bool.TryParse(crane_model_ent.CustomData[_20_34_erection.gxErectionForceMainBoomAngle.ToString()], out custom_main_boom_angle);
                        if (parent_crane.CustomData.ContainsKey(_20_34_erection.gxErectionForceMainBoomAngle.ToString())) bool.TryParse(parent_crane.CustomData[_20_34_erection.gxErectionForceMainBoomAngle.ToString()], out force_angle);

                        if (custom_main_boom_angle)
                        {
                            float main_boom_angle = 0;
                            // A forced angle is read in degrees and converted only if it parses;
                            // otherwise force_main_angle stays null.
                            if (crane_model_ent.CustomData.ContainsKey(_20_34_erection.gxErectionMainBoomAngle.ToString())) if (float.TryParse(crane_model_ent.CustomData[_20_34_erection.gxErectionMainBoomAngle.ToString()], out main_boom_angle)) force_main_angle = GeomUtils.DegToRad(main_boom_angle);
                        }
                        else if (force_angle)
                        {
                            float main_boom_angle = 0;
                            if (parent_crane.CustomData.ContainsKey(_20_34_erection.gxErectionMainBoomAngle.ToString())) if (float.TryParse(parent_crane.CustomData[_20_34_erection.gxErectionMainBoomAngle.ToString()], out main_boom_angle)) force_main_angle = GeomUtils.DegToRad(main_boom_angle);
                        }

                        // The conversion comes after the lookup, so a missing or unparsed value is
                        // 0 either way.
                        min_reach = GeomUtils.FeetToMeters(min_reach);

                        // Calc crane gantry rotation angle to get crane boom to left over boom direction.
                        XcVector3 left_vec = XcVector3.TransformVector(XcVector3.UnitX, crane_model_ent.Transform);
                        // The gantry rotation turns the X axis of the parent, or of the selection
                        // when reconfigre, onto the horizontal aim direction.
                        if (reconfigre)
                        {
                            left_vec = XcVector3.TransformVector(XcVector3.UnitX, selEnt.Transform);
                        }

                        XcVector3 direction = (pick_pt - from_point);
                        XcVector3 dir = direction.Normalized();
                        // Angles are computed from a point moved get_crane_origin(parent_crane).X
                        // along the aim direction, while the dist passed to TransformCrane stays
                        // measured from from_point.
                        XcVector3 gantry_sz = get_crane_origin(parent_crane);
                        XcVector3 local_aim_point = from_point + gantry_sz.X * dir;
                        Tuple<float, float> angles = calculateCraneAngles(local_aim_point, pick_pt, max_reach, min_reach, force_main_angle);
                        XcQuaternion crane_gantry_rot = XcVector3.CalculateRotation(left_vec, dir);
                        // With reconfigre, the selection's transform replaces the parent's as the
                        // base matrix that TransformCrane decomposes.
                        if (reconfigre)
                        {
                            TransformCrane(crane_model_ent, parent_crane, dist, angles.Item1, angles.Item2, crane_gantry_rot, selEnt.Transform);
                        }
                        else
                        {
                            TransformCrane(crane_model_ent, parent_crane, dist, angles.Item1, angles.Item2, crane_gantry_rot);
                        }
                    }
                }

                // After any pose, the wire geometries may be turned about Z by a pad-eye angle.
                // That angle comes from the nearest entity, starting at the selection and walking
                // up, that has a HostTransparentPadEyeAngle entry; float.Parse throws if that text
                // is not a number.
                if (update_ent != null) // If Crane model changed.
                {
                    bool reconfigure = false;
                    float point_around_height = 0;
                    XcMatrix afm = XcMatrix.Identity;

                    XcEntity curr = selEnt;
                    while (curr != null)
                    {
                        if (curr.CustomData.ContainsKey(_20_34_erection.gxErectionHostTransparentPadEyeAngle.ToString()))
                        {
                            reconfigure = true;
                            point_around_height = float.Parse(curr.CustomData[_20_34_erection.gxErectionHostTransparentPadEyeAngle.ToString()]);
                            break;
                        }
                        curr = curr.Parent;
                    }

                    if (reconfigure)
                    {
                        // The base matrix is the first non-identity transform up the same chain,
                        // or identity when there is none.
                        curr = selEnt;
                        while (curr != null)
                        {
                            if (curr.Transform != XcMatrix.Identity)
                            {
                                afm = curr.Transform;
                                break;
                            }
                            curr = curr.Parent;
                        }
                        // update_ent's geometry must be an XcGeometryGroup here, and the rotation
                        // applies only when exactly two children are tagged as wire geometry.
                        List<XcGeometry> wire_geoms = (update_ent.Geometry as XcGeometryGroup).Geometry.Where(o => o.Tag == _20_34_erection.gxErectionWireGeometry.ToString()).ToList();
                        if (wire_geoms.Count == 2)
                        {
                            XcMatrix rotation = XcMatrix.CreateRotationZ(GeomUtils.DegToRad(point_around_height));
                            foreach (XcGeometry a in wire_geoms)
                            {
                                // Each wire transform is rebuilt from identity as the Z rotation
                                // followed by afm, replacing whatever TransformCrane set.
                                a.Transform = XcMatrix.Identity;
                                a.Transform = a.Transform *rotation;
                                a.Transform = a.Transform * afm;
                            }
                        }
                    }
                }
            }
            MVM.Refresh();
        }


        /// <summary>
        /// Returns (main angle, aux angle) in radians above horizontal. The first guess fully
        /// extends both booms: main = acos(dist/(max_reach+min_reach)), so dist 30 with reaches 40
        /// and 20 gives 60 degrees; a ratio above 1 makes Math.Acos return NaN. A forced angle
        /// replaces the guess, which is then tested against every visible entity with geometry in
        /// the active tree and raised one degree at a time while blocked. NaN in either slot means
        /// no pose was found; aux is -1 whenever min_reach is not positive.
        /// </summary>
        private Tuple<float, float> calculateCraneAngles(XcVector3 from_point, XcVector3 to_point, float max_reach, float min_reach, float? force_main_angle=null)
        {
            float main_angle = -1f;
            float aux_angle = -1f;
            float dist = (to_point - from_point).Length;

            // Calc crane aux boom angle when at full extent.
            main_angle = (float)Math.Acos((double)(dist / (max_reach + min_reach)));
            if (force_main_angle != null)
            {
                main_angle = force_main_angle.Value;
            }
            // With a second boom, aux starts equal to main and keeps that value unless main was
            // raised or forced.
            if (min_reach > 0)
            {
                aux_angle = main_angle;
            }

            // Calc crane main boom angle so the crane is not hit by anything and remove aux boom angle.
            List<XcEntity> check_ents = MVM.ActiveDoc.ActiveTree.GetFlatTreeItems().Where(p => p.IsVisible && p.Geometry != null).ToList();

            bool not_in_way = false;
            XcVector3 direction = (to_point - from_point); direction.Normalize();

            // Push Crane up if crane hook lower than it needs.
           
            float step = GeomUtils.DegToRad(1);
            bool adjusted = force_main_angle != null;

            while (not_in_way == false)
            {
                // The probe climbs at main_angle above the horizontal aim; tmp1 is its horizontal
                // side vector and inc_up_v2 its up vector.
                XcVector3 inc_dir_a = new XcVector3(direction.X, direction.Y, (float)Math.Tan(main_angle));
                inc_dir_a.Normalize();
                XcVector3 tmp1 = XcVector3.Cross(XcVector3.UnitZ, inc_dir_a);
                tmp1.Normalize();
                XcVector3 inc_up_v2 = XcVector3.Cross(inc_dir_a, tmp1);
                inc_up_v2.Normalize();

                // Two parallel rays start 1.524 apart sideways, each 0.762 from from_point and
                // 0.762 below it along inc_up_v2, so the test covers a band rather than a single
                // line.
                XcVector3 start_pos_a = from_point + tmp1 * 1.524f / 2 - inc_up_v2 * 1.524f / 2;
                XcVector3 start_pos_b = start_pos_a - tmp1 * 1.524f;
                XcRay r1 = new XcRay(start_pos_a, inc_dir_a);
                XcRay r2 = new XcRay(start_pos_b, inc_dir_a);

                not_in_way = true;
                foreach (XcEntity a in check_ents)
                {

                    XcExtents e1 = a.Geometry.GetExtents(true);
                    if (e1 != null)
                    {
                        float rinter_tval;
                        // An entity blocks only when either ray meets its extents with a hit
                        // parameter below max_reach.
                        if (e1.IntersectsWith(r1, out rinter_tval) && rinter_tval < max_reach)
                        {
                            not_in_way = false;
                            break;
                        }
                        if (e1.IntersectsWith(r2, out rinter_tval) && rinter_tval < max_reach)
                        {
                            not_in_way = false;
                            break;
                        }
                    }
                }
                // This runs before the blocked test, so reaching 90 degrees gives NaN even when
                // that angle is clear; adjusted is reset so the aux calculation is skipped.
                if (main_angle >= Math.PI/2)
                {
                    main_angle = Single.NaN;
                    adjusted = false;
                    break;
                }


                // A forced angle is never raised; if it is blocked, the result is NaN.
                if ((not_in_way == false) && (force_main_angle != null))
                {
                    main_angle = Single.NaN;
                    break;
                }
                else if (not_in_way == false)
                {
                    // Raising is allowed only with a positive min_reach, because only then can aux
                    // be recomputed below.
                    if (min_reach <= 0)
                    {
                        main_angle = Single.NaN;
                        break;
                    }
                    main_angle += step;
                    adjusted = true;
                }
                
            }

            // The aux boom covers the horizontal distance the raised main boom no longer reaches:
            // aux = acos((dist - cos(main)*max_reach)/min_reach). With dist 30, max 40, min 20 and
            // main at 70 degrees, (30 - 13.68)/20 = 0.816 and aux is about 35 degrees. A negative
            // ratio gives more than 90 degrees and becomes NaN, and a ratio outside [-1,1] is NaN
            // from Math.Acos.
            if (adjusted && min_reach > 0)
            {
                aux_angle = (float)Math.Acos((double)((dist - (float)Math.Cos(main_angle) * max_reach) / min_reach));
                if (aux_angle>(Math.PI/2))
                {
                    aux_angle = Single.NaN;
                }
            }
                
            return new Tuple<float, float>(main_angle, aux_angle);
        }

        /// <summary>
        /// Rebuilds and places the crane's geometry group. Geometry is regenerated on zone when
        /// zone has a WireBoomLength entry, otherwise on crane, with a and both angles passed
        /// through. The placement is zone's transform, or mat when given. With boom_dir, that
        /// rotation is rebuilt from Euler angles and boom_dir's rotation is inserted before the
        /// translation. The result becomes every child's transform, and children are tinted red
        /// when either angle is NaN; the default -1 angles never count as missed.
        /// </summary>
        private void TransformCrane(XcEntity zone, XcEntity crane, float a = 0f, float boom1_angle = -1, float boom2_angle = -1, XcQuaternion? boom_dir = null, XcMatrix? mat = null)
        {
            if (boom1_angle > -1)
            {
                if (zone.CustomData.ContainsKey(_20_34_erection.gxErectionWireBoomLength.ToString()))
                {
                    UpdateCraneGeometry(zone, false, a, boom1_angle, boom2_angle);
                }
                else
                {
                    UpdateCraneGeometry(crane, true, a, boom1_angle, boom2_angle);
                }
            }
            else
            {
                if (zone.CustomData.ContainsKey(_20_34_erection.gxErectionWireBoomLength.ToString()))
                {
                    UpdateCraneGeometry(zone, false, a, boom1_angle, boom2_angle);
                }
                else
                {
                    UpdateCraneGeometry(crane, true, a, boom1_angle, boom2_angle);
                }
            }

            XcMatrix afm = zone.Transform;
            if (mat != null) afm = mat.Value;

            if (boom_dir != null)
            {
                XcVector3 eangles = GeomUtils.quat_to_eul(afm.ExtractRotation(true));
                XcMatrix r1 = XcMatrix.CreateRotationX(eangles.X) * XcMatrix.CreateRotationY(eangles.Y) * XcMatrix.CreateRotationZ(eangles.Z);
                XcMatrix t1 = XcMatrix.CreateTranslation(afm.ExtractTranslation());
                XcMatrix r = GeomUtils.quat_to_mat3(boom_dir.Value);
                r.M44 = 1;
                afm = r1 * r * t1;
            }
            // The non-short-circuit | evaluates both checks; either NaN marks the pose as missed.
            bool missed = Single.IsNaN(boom1_angle) |Single.IsNaN(boom2_angle);
            // Only a crane whose geometry is an XcGeometryGroup is placed and shown; any other
            // geometry is left untouched.
            XcGeometryGroup cm = crane.Geometry as XcGeometryGroup;
            if (cm != null)
            {
                foreach (XcGeometry a1 in cm.Geometry)
                {
                    if (missed)
                    {
                        a1.OverrideDrawColor = XcColor.Red;
                    }
                    else
                    {
                        a1.OverrideDrawColor = null;
                    }
                    a1.Transform = afm;
                }
                cm.IsVisible = true;
            }
        }

        /// <summary>
        /// Hides the geometry group of each visible gxErection entity among the CRANE tree's Items,
        /// without walking deeper. The entities keep IsVisible, and nothing refreshes here, so
        /// UpdateCraneModel calls MVM.Refresh afterwards.
        /// </summary>
        private void HideCranes()
        {
            XcDoc act_doc = MVM.ActiveDoc;
            if (act_doc == null) return;
            XcTree crane_tree = act_doc.Trees.Where(o => o.Style == eTreeStyle.CRANE).FirstOrDefault();
            if (crane_tree == null) return;

            List<XcEntity> crane_model_ents = crane_tree.Items.Where(p => p.IsVisible && p.ImgSource == AbstractIFC.eImgSource.gxErection).ToList();
            if (crane_model_ents.Count < 1) return;
            foreach (XcEntity a in crane_model_ents)
            {
                XcGeometryGroup cm = a.Geometry as XcGeometryGroup;
                if (cm != null) cm.IsVisible = false;
            }
        }
    }
}
