/*
 * Rebuilds the display mesh of a soldier entity that sits under a host model. The method checks
 * the entity and its host, removes any previous mesh from the geometry layer, and reads wall
 * height, a closed flag, wall thickness and a point from the entity's CustomData, returning if a
 * required key is absent. With a brace-type entry it derives four side normals from the host's
 * concrete info, picks a face set, orientation and width for that type, and stores the chosen
 * normal in CustomData. Without one it reuses the stored normal to look up brace faces. The faces
 * go to CreateStrutOrTieMesh, whose group joins the geometry layer; when no faces are found, a
 * name is added to FailedBraces before the view refreshes.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;

namespace DravoVia
{
    public partial class BracingManager : ViewModelBase
    {
        /// <summary>
        /// ciDict is handed on to ConcreteInfoManager.GetConcreteInfo. Work goes ahead only for
        /// entities with the matching ImgSource and an open tree, whose parent exists and whose
        /// parent's geometry is an XcModel with at least one mesh.
        /// </summary>
        public void UpdateSoldierGeometry(XcEntity soldier, List<List<XcFace>> faceCollection = null, ConcurrentDictionary<Guid, ConcreteInfo> ciDict = null)
        {
            if (soldier.ImgSource != global::ale.jnh("", 59897))
            {
                return;
            }
            if (MainVM.ActiveDoc?.ActiveTree == null) { return; }

            var host = soldier.Parent;
            if (host == null) { return; }

            var bim = host.Geometry as XcModel;
            if (bim?.Meshes.FirstOrDefault() == null) { return; }

            // The old mesh is removed before any CustomData check, so every later early return
            // leaves the soldier with no geometry at all.
            if (soldier.Geometry != null)
            {
                MainVM.GetGeometryLayer().Geometry.Remove(soldier.Geometry);
                soldier.Geometry = null;
            }
            // norm, up and z are the orientation and width passed to CreateStrutOrTieMesh. Any of
            // them not set by a branch below stays zero.
            XcVector3 norm = XcVector3.Zero;
            XcVector3 up = XcVector3.Zero;
            float z = 0;
            float wallheight;
            bool closed;
            float wallthick;
            XcVector3 point;
            List<XcFace> finalbracefaces = null;
            // The host model's extents give the fallback width (LengthX or LengthY) when no
            // suitable faces are found.
            XcExtents ext = bim?.GetExtents(true);
            if (ext == null) { return; }

            AssignAngle2CustomData(soldier);

            if (soldier.CustomData.ContainsKey(global::ale.jnh("", 57731)))
            {
                // If the stored text does not parse, TryParse sets wallheight to 0 and the method
                // goes on. The same holds for wallthick below.
                float.TryParse(soldier.CustomData[global::ale.jnh("", 57731)], out wallheight);
            }
            else
            {
                return;
            }
            if (soldier.CustomData.ContainsKey(global::ale.jnh("", 60837)))
            {
                // closed is true only when the stored value equals that fixed string exactly,
                // since string == compares ordinally and is case-sensitive. Any other value gives
                // false.
                if (soldier.CustomData[global::ale.jnh("", 60837)] == global::ale.jnh("", 60255))
                {
                    closed = true;
                }
                else
                {
                    closed = false;
                }
            }
            else
            {
                return;
            }
            if (soldier.CustomData.ContainsKey(global::ale.jnh("", 59573)))
            {
                float.TryParse(soldier.CustomData[global::ale.jnh("", 59573)], out wallthick);
            }
            else
            {
                return;
            }
            if (soldier.CustomData.ContainsKey(global::ale.jnh("", 61369)))
            {
                point = GeomUtils.StringToVector(soldier.CustomData[global::ale.jnh("", 61369)]);
            }
            else
            {
                return;
            }
            List<XcFace> bracefaces = null;

            // The presence of a brace-type entry decides the path: compute faces from concrete
            // info here, or reuse a normal stored earlier in the else branch.
            if (soldier.CustomData.ContainsKey(global::ale.jnh("", 59945)))
            {
                int bracetype;
                // A brace type that is not an integer ends the call, and the soldier keeps no
                // mesh.
                if (!int.TryParse(soldier.CustomData[global::ale.jnh("", 59945)], out bracetype))
                {
                    return;
                }

                // Get the ConcreteInfo of the host
                ConcreteInfoPrefs civ;
                // The prefs struct starts from its default and takes only the user's minimum
                // blockout length and width in feet.
                civ = default(ConcreteInfoPrefs);
                civ.MinBlockoutLengthFeet = MainVM.Settings.UserSettings.MinBlockoutLengthFeet;
                civ.MinBlockoutWidthFeet = MainVM.Settings.UserSettings.MinBlockoutWidthFeet;
                var cInfo = ConcreteInfoManager.GetConcreteInfo(host, civ, ciDict);

                List<XcFace> faces0 = new List<XcFace>();
                List<XcFace> faces1 = new List<XcFace>();
                List<XcFace> faces2 = new List<XcFace>();
                List<XcFace> faces3 = new List<XcFace>();

                // GetDimensionFacesForConcrete fills the four lists. Each side's normal is the
                // facing direction of the last face in its list.
                GetDimensionFacesForConcrete(cInfo, faces0, faces1, faces2, faces3);
                XcVector3 norm0 = XcVector3.Zero;
                XcVector3 norm1 = XcVector3.Zero;
                XcVector3 norm2 = XcVector3.Zero;
                XcVector3 norm3 = XcVector3.Zero;
                if (faces0.Count > 0)
                {
                    norm0 = faces0.Last().GetFacingDirection(false);
                }
                if (faces1.Count > 0)
                {
                    norm1 = faces1.Last().GetFacingDirection(false);
                }
                if (faces2.Count > 0)
                {
                    norm2 = faces2.Last().GetFacingDirection(false);
                }
                if (faces3.Count > 0)
                {
                    norm3 = faces3.Last().GetFacingDirection(false);
                }
                // A side normal that is zero, NaN or purely vertical (X and Y both 0) is replaced
                // by a fixed axis: faces0 gets -Y, faces1 +Y, faces2 +X, faces3 -X. For example, a
                // faces0 normal of (0,0,1) becomes (0,-1,0).
                if (norm0 == XcVector3.Zero || GeomUtils.IsVectorNaN(norm0) || (norm0.X == 0 && norm0.Y == 0))
                {
                    norm0 = -XcVector3.UnitY;
                }

                if (norm1 == XcVector3.Zero || GeomUtils.IsVectorNaN(norm1) || (norm1.X == 0 && norm1.Y == 0))
                {
                    norm1 = XcVector3.UnitY;
                }
                if (norm2 == XcVector3.Zero || GeomUtils.IsVectorNaN(norm2) || (norm2.X == 0 && norm2.Y == 0))
                {
                    norm2 = XcVector3.UnitX;
                }
                if (norm3 == XcVector3.Zero || GeomUtils.IsVectorNaN(norm3) || (norm3.X == 0 && norm3.Y == 0))
                {
                    norm3 = -XcVector3.UnitX;
                }

                // Determine how the Faces should be ordered.
                List<XcFace> goodFaces = faces0;
                // These defaults survive only if dist matches none of the four comparisons below.
                List<XcFace> badFaces = faces2;
                XcVector3 goodNormal = norm0;
                XcVector3 badNormal = norm2;

                {
                    float dir0 = GeomUtils.Distance(norm0, XcVector3.UnitX);
                    float dirNt0 = GeomUtils.Distance(norm0, -XcVector3.UnitX);
                    float dirY0 = GeomUtils.Distance(norm0, XcVector3.UnitY);
                    float dirYt0 = GeomUtils.Distance(norm0, -XcVector3.UnitY);

                    float dir2 = GeomUtils.Distance(norm2, XcVector3.UnitX);
                    float dirN2 = GeomUtils.Distance(norm2, -XcVector3.UnitX);
                    float dirY2 = GeomUtils.Distance(norm2, XcVector3.UnitY);
                    float dirYt2 = GeomUtils.Distance(norm2, -XcVector3.UnitY);

                    // dist is the largest of norm0's distances to the four horizontal axes, which
                    // picks the axis norm0 points away from. With norm0 = -Y, +Y is farthest, so
                    // dist == dirY0, faces1 becomes good and faces0 bad.
                    float dist = Math.Max(Math.Max(dir0, dirY0), Math.Max(dirNt0, dirYt0));

                    // Ties are settled in the order -X, +X, -Y, +Y. Being farthest from a negative
                    // axis keeps faces0 as good, and being farthest from a positive axis makes
                    // faces1 good.
                    if (dist == dirNt0)
                    {
                        goodFaces = faces0;
                        goodNormal = norm0;
                        badFaces = faces1;
                        badNormal = norm1;
                    }
                    else if (dist == dir0)
                    {
                        goodFaces = faces1;
                        goodNormal = norm1;
                        badFaces = faces0;
                        badNormal = norm0;
                    }
                    else if (dist == dirYt0)
                    {
                        goodFaces = faces0;
                        goodNormal = norm0;
                        badFaces = faces1;
                        badNormal = norm1;
                    }
                    else if (dist == dirY0)
                    {
                        goodFaces = faces1;
                        goodNormal = norm1;
                        badFaces = faces0;
                        badNormal = norm0;
                    }
                }
                // goodFaces and badFaces point to these same list objects, so any in-place change
                // made here is seen through them.
                CleanCloseFaces(faces0, bim);
                CleanCloseFaces(faces2, bim);
                CleanCloseFaces(faces1, bim);
                CleanCloseFaces(faces3, bim);

                // Type 1 uses the good side and type 2 the bad side. Any other value gets an X
                // normal, a Y up and the model's Y length, with no faces.
                switch (bracetype)
                {
                    case 1:
                        // The side is used only if its list is non-empty, its normal is non-zero
                        // and its last face has positive area. up is the horizontal perpendicular
                        // Cross(UnitZ, n); for n = (1,0,0) that is (0,1,0). The width z is the
                        // value CleanCloseFaces returns.
                        if (goodFaces != null && goodFaces.Count > 0 && goodNormal != XcVector3.Zero &&
                            goodFaces.Last().Area > 0)
                        {
                            {
                                finalbracefaces = goodFaces;
                                norm = goodNormal;
                                up = XcVector3.Cross(XcVector3.UnitZ, goodNormal);
                                z = CleanCloseFaces(finalbracefaces, bim);
                            }
                        }
                        else
                        {
                            // On this fallback finalbracefaces stays null, so no mesh is built and
                            // the soldier is recorded in FailedBraces further down.
                            norm = XcVector3.UnitX;
                            up = XcVector3.UnitY;
                            z = ext.LengthY;
                        }
                        break;
                    case 2:
                        if (badFaces != null && badFaces.Count > 0 && badNormal != XcVector3.Zero &&
                            badFaces.Last().Area > 0)
                        {
                            {
                                finalbracefaces = badFaces;
                                norm = badNormal;
                                up = XcVector3.Cross(XcVector3.UnitZ, badNormal);
                                z = CleanCloseFaces(finalbracefaces, bim);
                            }
                        }
                        else
                        {
                            // Cross(UnitZ, UnitY) is -UnitX, so this fallback up follows the same
                            // rule as the face-based branch.
                            norm = XcVector3.UnitY;
                            up = -XcVector3.UnitX;
                            z = ext.LengthX;
                        }
                        break;
                    default:
                        norm = XcVector3.UnitX;
                        up = XcVector3.UnitY;
                        z = ext.LengthY;
                        break;
                }

                if (faces0 != null && faces0.Count > 0 && faces1 != null && faces1.Count > 0)
                {
                    if (bim != null)
                    {
                        XcVector3 xcv0 = GetFaceCenter(faces0, bim);
                        XcVector3 xcv1 = GetFaceCenter(faces1, bim);

                        GeomUtils.dist_to_plane_normalized_v3(xcv0, xcv1, faces0.Last().GetFacingDirection(false));
                    }
                }
                // The normal is written even on fallback paths. A later call without a brace-type
                // entry reads it from this key.
                soldier.CustomData[global::ale.jnh("", 58611)] = norm.ToString();
                bracefaces = finalbracefaces;
            }
            else
            {
                if (soldier.CustomData.ContainsKey(global::ale.jnh("", 58611)))
                {
                    norm = GeomUtils.StringToVector(soldier.CustomData[global::ale.jnh("", 58611)]);
                }
                else
                {
                    return;
                }
                // Faces are found from the stored point and normal keys with a 0.5 parameter. up
                // is then derived from the normal, and the width is taken from the faces.
                bracefaces = GetBraceFaces(soldier, global::ale.jnh("", 61369), global::ale.jnh("", 58611), 0.5f);

                if (bracefaces != null)
                {
                    up = XcVector3.Cross(XcVector3.UnitZ, norm);
                    z = GetFacesWidth(bracefaces);
                }
            }

            if (bracefaces != null && bracefaces.Any())
            {
                XcGeometryGroup group = CreateStrutOrTieMesh(bim, wallheight, closed, wallthick, bracefaces, norm, up, z,
                                                       ext);

                if (group != null)
                {
                    // The group is added and assigned only when its Geometry is non-null.
                    // Otherwise the soldier stays without a mesh and is not listed in
                    // FailedBraces.
                    if (group.Geometry != null)
                    {
                        MainVM.GetGeometryLayer().Geometry.Add(group);

                        soldier.Geometry = group;

                        var v = group.GetExtents(true).GetCenterPoint();
                        v.X = (float)Math.Round(v.X, 2);
                        v.Y = (float)Math.Round(v.Y, 2);
                        v.Z = (float)Math.Round(v.Z, 2);
                    }
                }
            }
            else
            {
                // The failure entry joins the soldier's tree name and its host's tree name with a
                // fixed separator. Parent was already checked for null above.
                string name = soldier.TreeName + global::ale.jnh("", 62821) + soldier.Parent.TreeName;
                FailedBraces.Add(name);
            }

            // The refresh runs on every path that reaches the end, including recorded failures,
            // but not after the early returns.
            MainVM.Refresh();
        }
    }
}
