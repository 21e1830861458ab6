/*
 * Rebuilds the 3D geometry of two kinds of bracing entities from string parameters stored in each
 * entity's CustomData. UpdateStrapGeometry works out which wall of the parent's concrete a strap
 * sits on. From that wall's faces it takes a facing direction, a width direction and a width,
 * builds a connection group and swaps it into the shared geometry layer. UpdateBraceBeamGeometry
 * reads rod endpoints, side dimensions and connection data, replaces NaN values, builds a
 * knee-bracing mesh and swaps it in the same way. Both methods return early without refreshing
 * MainVM when a required parameter is missing.
 */
using netDxf;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;
using Point = System.Windows.Point;
using Vector = System.Windows.Vector;

namespace DravoVia
{
    public partial class BracingManager : ViewModelBase
    {
        /// <summary>
        /// Updates an existing strap/brace into XceGeometry.
        /// </summary>
        public void UpdateStrapGeometry(XcEntity strap, List<List<XcFace>> faceCollection = null, ConcurrentDictionary<Guid, ConcreteInfo> ciDict = null)
        {
            // Only entities whose image source matches the brace image preference are treated as
            // straps, and any other entity is left as it is. None of the guards below refreshes
            // the view, so a missing prerequisite produces no visible change.
            if (strap.ImgSource != DrawUtils.Prefs.BRACE_IMG_SOURCE)
            {
                return;
            }

            // A strap is only rebuilt while an open document has an active tree.
            if (this.MainVM.ActiveDoc?.ActiveTree == null)
            {
                return;
            }

            // The parent entity supplies the model the strap attaches to, and the mesh, extents
            // and concrete info below all come from it.
            XcEntity mainGeometryParent = strap.Parent;
            if (mainGeometryParent == null)
            {
                return;
            }

            // Get the source mesh where the self-tap sits.
            var mainModel = mainGeometryParent.Geometry as XcModel;
            // Only the first mesh of the parent model is checked, so a model with no meshes stops
            // the update.
            XcMesh mainMesh = mainModel?.Meshes.FirstOrDefault();
            if (mainMesh == null)
            {
                return;
            }

            // The old geometry is removed from the layer before any parameter is read, so a later
            // early return leaves the strap with no geometry until an update succeeds.
            if (strap.Geometry != null)
            {
                this.MainVM.GetGeometryLayer().Geometry.Remove(strap.Geometry);
                strap.Geometry = null;
            }

            // Get the data that derives the brace's size.
            float collarDiam;
            float braceThickness;
            float braceLength = 4;
            XcVector3 collarPos = XcVector3.Zero;
            XcVector3 facingVector = XcVector3.Zero;
            XcVector3 widthVector = XcVector3.Zero;
            float braceWidth = 0;
            // The parent model's extents give the fallback width (LengthX or LengthY) when no
            // usable wall faces exist, and they are also passed to the connection builder.
            XcExtents extents = mainModel?.GetExtents(true);
            if (extents == null)
            {
                return;
            }

            // Runs before the CustomData lookups below, each of which ends the update if its key
            // is absent.
            this.CheckFixObjectData(strap);
            if (strap.CustomData.ContainsKey(GeometryMgmtData.STRAP_PARAMETER_COLLAR_DIAM))
            {
                // The TryParse result is ignored, so malformed text sets collarDiam to 0 instead
                // of stopping the update. Thickness and length behave the same way.
                float.TryParse(strap.CustomData[GeometryMgmtData.STRAP_PARAMETER_COLLAR_DIAM], out collarDiam);
            }
            else
            {
                return;
            }

            if (strap.CustomData.ContainsKey(GeometryMgmtData.STRAP_PARAMETER_THICKNESS))
            {
                float.TryParse(strap.CustomData[GeometryMgmtData.STRAP_PARAMETER_THICKNESS], out braceThickness);
            }
            else
            {
                return;
            }

            if (strap.CustomData.ContainsKey(GeometryMgmtData.STRAP_PARAMETER_LENGTH))
            {
                float.TryParse(strap.CustomData[GeometryMgmtData.STRAP_PARAMETER_LENGTH], out braceLength);
            }
            else
            {
                return;
            }

            if (strap.CustomData.ContainsKey(GeometryMgmtData.STRAP_PARAMETER_COLLAR_POS))
            {
                // The collar position is stored as vector text and converted with
                // GeomUtils.StringToVector.
                collarPos = DravoVia.Geometry.GeomUtils.StringToVector(strap.CustomData[GeometryMgmtData.STRAP_PARAMETER_COLLAR_POS]);
            }
            else
            {
                return;
            }

            // Stays null unless one of the two branches below finds faces. A null or empty list at
            // the end records the strap as failed.
            List<XcFace> faces = null;

            // Get the surface orientation of the mesh where the brace will be attached.
            if (strap.CustomData.ContainsKey(GeometryMgmtData.STRAP_PARAMETER_WALL_FACE_INDEX))
            {
                int faceIndex;
                // A non-numeric face index stops the update, unlike the float parameters above,
                // which fall back to 0.
                if (!int.TryParse(strap.CustomData[GeometryMgmtData.STRAP_PARAMETER_WALL_FACE_INDEX], out faceIndex))
                {
                    return;
                }

                // Prefs
                ConcreteInfoPrefs ciPrefs = new ConcreteInfoPrefs
                {
                    MinBlockoutLengthFeet = this.MainVM.Settings.UserSettings.MinBlockoutLengthFeet,
                    MinBlockoutWidthFeet = this.MainVM.Settings.UserSettings.MinBlockoutWidthFeet,
                };
                // Minimum blockout sizes from the user settings are passed as prefs, and ciDict is
                // passed through to GetConcreteInfo unchanged.
                ConcreteInfo ci = ConcreteInfoManager.GetConcreteInfo(mainGeometryParent, ciPrefs, ciDict);

                List<XcFace> northFaces = new List<XcFace>();
                List<XcFace> southFaces = new List<XcFace>();
                List<XcFace> eastFaces = new List<XcFace>();
                List<XcFace> westFaces = new List<XcFace>();

                // Fills the four lists in place, and the last face of each list gives that side's
                // normal below.
                this.GetDimensionFacesForConcrete(ci, northFaces, southFaces, eastFaces, westFaces);

                XcVector3 northFacingVector = XcVector3.Zero;
                XcVector3 southFacingVector = XcVector3.Zero;
                XcVector3 eastFacingVector = XcVector3.Zero;
                XcVector3 westFacingVector = XcVector3.Zero;

                // A list left empty keeps a zero vector, which the fallback checks below then
                // replace.
                if (northFaces != null && northFaces.Count > 0)
                {
                    northFacingVector = northFaces.Last().GetFacingDirection(false);
                }

                if (southFaces != null && southFaces.Count > 0)
                {
                    southFacingVector = southFaces.Last().GetFacingDirection(false);
                }

                if (eastFaces != null && eastFaces.Count > 0)
                {
                    eastFacingVector = eastFaces.Last().GetFacingDirection(false);
                }

                if (westFaces != null && westFaces.Count > 0)
                {
                    westFacingVector = westFaces.Last().GetFacingDirection(false);
                }

                // However rarely do the above methods not detect facing direction, so we do a final check to make sure the vector is valid.
                if (northFacingVector == XcVector3.Zero || northFacingVector.IsVectorNaN() || (northFacingVector.X == 0 && northFacingVector.Y == 0))
                {
                    // A zero, NaN or purely vertical normal (X and Y both 0) cannot face a wall.
                    // Each side therefore falls back to a fixed axis: north to -Y, south to +Y,
                    // east to +X, west to -X.
                    northFacingVector = -XcVector3.UnitY;
                }

                if (southFacingVector == XcVector3.Zero || southFacingVector.IsVectorNaN() || (southFacingVector.X == 0 && southFacingVector.Y == 0))
                {
                    southFacingVector = XcVector3.UnitY;
                }

                if (eastFacingVector == XcVector3.Zero || eastFacingVector.IsVectorNaN() || (eastFacingVector.X == 0 && eastFacingVector.Y == 0))
                {
                    eastFacingVector = XcVector3.UnitX;
                }

                if (westFacingVector == XcVector3.Zero || westFacingVector.IsVectorNaN() || (westFacingVector.X == 0 && westFacingVector.Y == 0))
                {
                    westFacingVector = -XcVector3.UnitX;
                }

                // These starting values survive only if none of the four tests below matches
                // northFacingComp.
                List<XcFace> resolvedNorthFaces = northFaces;
                List<XcFace> resolvedEastFaces = southFaces;
                List<XcFace> resolvedSouthFaces = eastFaces;
                List<XcFace> resolvedWestFaces = westFaces;
                XcVector3 resolvedNorthVector = northFacingVector;
                XcVector3 resolvedEastVector = southFacingVector;
                XcVector3 resolvedSouthVector = eastFacingVector;
                XcVector3 resolvedWestVector = westFacingVector;

                // A very rarely triggered issue can come up where the wrong face is being gathered. This can happen if the distance between points is small, as the face may not be big enough to calculate the difference in distance for reliably.
                // We override this action via applying a direction hint.
                float x_northFacingDist = northFacingVector.Distance(XcVector3.UnitX);
                // The largest distance between a unit normal and an axis marks the axis the normal
                // points away from. Example: a north normal of (-1,0,0) is 2 from +X, 0 from -X
                // and about 1.414 from +Y and -Y, so x_northFacingDist is the maximum and the
                // normal lies along -X.
                float inv_x_northFacingDist = northFacingVector.Distance(-XcVector3.UnitX);
                float y_northFacingDist = northFacingVector.Distance(XcVector3.UnitY);
                float inv_y_northFacingDist = northFacingVector.Distance(-XcVector3.UnitY);

                float x_eastFacingDist = eastFacingVector.Distance(XcVector3.UnitX);
                float inv_x_eastFacingDist = eastFacingVector.Distance(-XcVector3.UnitX);
                float y_eastFacingDist = eastFacingVector.Distance(XcVector3.UnitY);
                float inv_y_eastFacingDist = eastFacingVector.Distance(-XcVector3.UnitY);

                // Math.Max returns one of its arguments unchanged, so the == tests below can
                // compare exactly. When two distances tie, as they do for a diagonal normal, the
                // first matching test in the chain wins.
                float northFacingComp = Math.Max(Math.Max(x_northFacingDist, y_northFacingDist), Math.Max(inv_x_northFacingDist, inv_y_northFacingDist));
                float eastFacingComp = Math.Max(Math.Max(x_eastFacingDist, y_eastFacingDist), Math.Max(inv_x_eastFacingDist, inv_y_eastFacingDist));

                // The north normal is closest to +X, so the north and south lists keep their
                // roles. East and west keep theirs only when the east normal is closest to +Y, and
                // otherwise they swap.
                if (northFacingComp == inv_x_northFacingDist)
                {
                    resolvedNorthFaces = northFaces;
                    resolvedNorthVector = northFacingVector;

                    resolvedSouthFaces = southFaces;
                    resolvedSouthVector = southFacingVector;

                    if (eastFacingComp == inv_y_eastFacingDist)
                    {
                        resolvedEastFaces = eastFaces;
                        resolvedEastVector = eastFacingVector;

                        resolvedWestFaces = westFaces;
                        resolvedWestVector = westFacingVector;
                    }
                    else
                    {
                        resolvedEastFaces = westFaces;
                        resolvedEastVector = westFacingVector;

                        resolvedWestFaces = eastFaces;
                        resolvedWestVector = eastFacingVector;
                    }
                }
                else if (northFacingComp == x_northFacingDist)
                {
                    // The north normal is closest to -X, so the north and south lists trade
                    // places. East and west are settled from the east normal exactly as in the
                    // branch above.
                    resolvedNorthFaces = southFaces;
                    resolvedNorthVector = southFacingVector;

                    resolvedSouthFaces = northFaces;
                    resolvedSouthVector = northFacingVector;

                    if (eastFacingComp == inv_y_eastFacingDist)
                    {
                        resolvedEastFaces = eastFaces;
                        resolvedEastVector = eastFacingVector;

                        resolvedWestFaces = westFaces;
                        resolvedWestVector = westFacingVector;
                    }
                    else
                    {
                        resolvedEastFaces = westFaces;
                        resolvedEastVector = westFacingVector;

                        resolvedWestFaces = eastFaces;
                        resolvedWestVector = eastFacingVector;
                    }
                }
                else if (northFacingComp == inv_y_northFacingDist)
                {
                    // The north normal is closest to +Y, so the north/south pair is really the
                    // east/west pair: north becomes east and south becomes west. If the east
                    // normal is closest to +X, east becomes north and west becomes south;
                    // otherwise west becomes north and east becomes south.
                    resolvedEastFaces = northFaces;
                    resolvedEastVector = northFacingVector;

                    resolvedWestFaces = southFaces;
                    resolvedWestVector = southFacingVector;

                    if (eastFacingComp == inv_x_eastFacingDist)
                    {
                        resolvedNorthFaces = eastFaces;
                        resolvedNorthVector = eastFacingVector;

                        resolvedSouthFaces = westFaces;
                        resolvedSouthVector = westFacingVector;
                    }
                    else
                    {
                        resolvedNorthFaces = westFaces;
                        resolvedNorthVector = westFacingVector;

                        resolvedSouthFaces = eastFaces;
                        resolvedSouthVector = eastFacingVector;
                    }
                }
                else if (northFacingComp == y_northFacingDist)
                {
                    // The north normal is closest to -Y, so south becomes east and north becomes
                    // west. The new north and south come from the east normal as in the previous
                    // branch.
                    resolvedEastFaces = southFaces;
                    resolvedEastVector = southFacingVector;

                    resolvedWestFaces = northFaces;
                    resolvedWestVector = northFacingVector;

                    if (eastFacingComp == inv_x_eastFacingDist)
                    {
                        resolvedNorthFaces = eastFaces;
                        resolvedNorthVector = eastFacingVector;

                        resolvedSouthFaces = westFaces;
                        resolvedSouthVector = westFacingVector;
                    }
                    else
                    {
                        resolvedNorthFaces = westFaces;
                        resolvedNorthVector = westFacingVector;

                        resolvedSouthFaces = eastFaces;
                        resolvedSouthVector = eastFacingVector;
                    }
                }

                // Face index 1 to 4 selects the resolved north, east, south or west wall. A wall
                // is used only if it has faces, a non-zero normal and a last face with positive
                // area. Otherwise a fixed axis and the extents length along the width axis are
                // used, and faces stays null, which ends in a recorded failure.
                switch (faceIndex)
                {
                    case 1:
                        if (resolvedNorthFaces != null && resolvedNorthFaces.Count > 0 && resolvedNorthVector != XcVector3.Zero && resolvedNorthFaces.Last().Area > 0)
                        {
                            faces = resolvedNorthFaces;
                            facingVector = resolvedNorthVector;
                            // The width direction is the normal turned 90° about Z. Cross(UnitZ,
                            // (1,0,0)) gives (0,1,0), which matches the UnitX/UnitY pair used in
                            // this case's fallback.
                            widthVector = XcVector3.Cross(XcVector3.UnitZ, resolvedNorthVector);
                            braceWidth = this.GetFacesWidth(faces);
                        }
                        else
                        {
                            facingVector = XcVector3.UnitX;
                            widthVector = XcVector3.UnitY;
                            // The fallback width is the model's extent along the fallback width
                            // axis, Y in this case.
                            braceWidth = extents.LengthY;
                        }
                        break;

                    case 2:
                        if (resolvedEastFaces != null && resolvedEastFaces.Count > 0 && resolvedEastVector != XcVector3.Zero && resolvedEastFaces.Last().Area > 0)
                        {
                            faces = resolvedEastFaces;
                            facingVector = resolvedEastVector;
                            // For a +Y normal, Cross(UnitZ, (0,1,0)) gives (-1,0,0), which matches
                            // this case's fallback width vector.
                            widthVector = XcVector3.Cross(XcVector3.UnitZ, resolvedEastVector);
                            braceWidth = this.GetFacesWidth(faces);
                        }
                        else
                        {
                            facingVector = XcVector3.UnitY;
                            widthVector = -XcVector3.UnitX;
                            braceWidth = extents.LengthX;
                        }
                        break;

                    case 3:
                        if (resolvedSouthFaces != null && resolvedSouthFaces.Count > 0 && resolvedSouthVector != XcVector3.Zero && resolvedSouthFaces.Last().Area > 0)
                        {
                            faces = resolvedSouthFaces;
                            facingVector = resolvedSouthVector;
                            widthVector = XcVector3.Cross(XcVector3.UnitZ, resolvedSouthVector);
                            braceWidth = this.GetFacesWidth(faces);
                        }
                        else
                        {
                            facingVector = -XcVector3.UnitX;
                            widthVector = -XcVector3.UnitY;
                            braceWidth = extents.LengthY;
                        }
                        break;

                    case 4:
                        if (resolvedWestFaces != null && resolvedWestFaces.Count > 0 && resolvedWestVector != XcVector3.Zero && resolvedWestFaces.Last().Area > 0)
                        {
                            faces = resolvedWestFaces;
                            facingVector = resolvedWestVector;
                            widthVector = XcVector3.Cross(XcVector3.UnitZ, resolvedWestVector);
                            braceWidth = this.GetFacesWidth(faces);
                        }
                        else
                        {
                            facingVector = -XcVector3.UnitY;
                            widthVector = XcVector3.UnitX;
                            braceWidth = extents.LengthX;
                        }
                        break;

                    // An index outside 1 to 4 gets the +X facing, leaves faces null and is
                    // therefore recorded as failed.
                    default:
                        facingVector = XcVector3.UnitX;
                        widthVector = XcVector3.UnitY;
                        braceWidth = extents.LengthY;
                        break;
                }
                // The facing is saved even when a fallback axis was chosen, so a later update
                // without a face index can reuse it in the else branch.
                strap.CustomData[GeometryMgmtData.STRAP_PARAMETER_BRACE_FACING] = facingVector.ToString();
            }
            else
            {
                if(strap.CustomData.ContainsKey(GeometryMgmtData.STRAP_PARAMETER_BRACE_FACING))
                {
                    // Reuses the facing saved by an earlier update that had a face index. Without
                    // that value the strap cannot be placed, and the update stops.
                    facingVector = DravoVia.Geometry.GeomUtils.StringToVector(strap.CustomData[GeometryMgmtData.STRAP_PARAMETER_BRACE_FACING]);
                }
                else
                {
                    return;
                }

                // Faces are looked up from the stored collar position and facing keys rather than
                // from the concrete walls.
                faces = this.GetBraceFaces(strap, GeometryMgmtData.STRAP_PARAMETER_COLLAR_POS, GeometryMgmtData.STRAP_PARAMETER_BRACE_FACING, 0.5f);

                if (faces != null)
                {
                    // The width direction and width are only set when faces were found. Otherwise
                    // both stay zero and the strap is recorded as failed below.
                    widthVector = XcVector3.Cross(XcVector3.UnitZ, facingVector);
                    braceWidth = this.GetFacesWidth(faces);
                }
            }

            // Generate the brace geometry
            if (faces != null && faces.Any())
            {
                // The group is added to the layer and attached only when both the group and its
                // geometry are non-null. In any other case nothing is added and no failure is
                // recorded.
                XcGeometryGroup braceGroup = this.CreateStringerToColumnConnections(strap, mainModel, collarDiam, braceThickness, braceLength, faces, facingVector, widthVector, braceWidth, extents);

                if (braceGroup != null && braceGroup.Geometry != null)
                {
                    this.MainVM.GetGeometryLayer().Geometry.Add(braceGroup);
                    strap.Geometry = braceGroup;

                    // Get snapping point
                    XcVector3 snapPoint = braceGroup.GetExtents(true).GetCenterPoint();
                    // Each coordinate of the group's extents centre is rounded to two decimals, so
                    // 3.14159 becomes 3.14.
                    snapPoint.X = (float)Math.Round(snapPoint.X, 2);
                    snapPoint.Y = (float)Math.Round(snapPoint.Y, 2);
                    snapPoint.Z = (float)Math.Round(snapPoint.Z, 2);
                }
            }
            else
            {
                // Clean up failed brace name and take note of failed attempt.
                string failedBrace = strap.TreeName + " on " + strap.Parent.TreeName;
                // Failures are recorded as the strap's tree name, " on ", then the parent's tree
                // name. Parent was checked non-null at the start.
                this.FailedBraces.Add(failedBrace);
            }

            // Refreshes after both a built and a failed brace, but not after any of the early
            // returns above.
            this.MainVM.Refresh();
        }

        /// <summary>
        /// Updates a brace beam into an exportable 3D model.
        /// </summary>
        public void UpdateBraceBeamGeometry(XcEntity braceBeam)
        {
            // Brace beams only need an active document, not the active tree that straps require.
            if (this.MainVM.ActiveDoc == null)
            {
                return;
            }

            // Get the data that derives the brace's size.
            XcVector3 rodStartPos = XcVector3.Zero;
            XcVector3 rodEndPos = XcVector3.Zero;
            float sideDimen1 = 0;
            float sideDimen2 = 0;
            XcVector3 s1ConnectionPos = XcVector3.Zero;
            XcVector3 s1ConnectionVec = XcVector3.Zero;
            float s1Offset = 0;
            float s1Spacing = 0;
            float s1Thickness = 0;
            eBraceBeamType braceType = eBraceBeamType.W_Rod;
            eBraceBeamSize braceSize = eBraceBeamSize.Normal;

            // Runs before the CustomData lookups, each of which ends the update if its key is
            // missing. The existing geometry is only removed after all eleven keys are found, so a
            // missing key leaves the old geometry in place.
            this.AssignISecCustomData(braceBeam);

            if (braceBeam.CustomData.ContainsKey(GeometryMgmtData.BRACE_PARAMETER_ROD_START_POS))
            {
                rodStartPos = DravoVia.Geometry.GeomUtils.StringToVector(braceBeam.CustomData[GeometryMgmtData.BRACE_PARAMETER_ROD_START_POS]);
            }
            else
            {
                return;
            }

            if (braceBeam.CustomData.ContainsKey(GeometryMgmtData.BRACE_PARAMETER_ROD_END_POS))
            {
                rodEndPos = DravoVia.Geometry.GeomUtils.StringToVector(braceBeam.CustomData[GeometryMgmtData.BRACE_PARAMETER_ROD_END_POS]);
            }
            else
            {
                return;
            }

            if (braceBeam.CustomData.ContainsKey(GeometryMgmtData.BRACE_PARAMETER_SIDE1_DIMEN))
            {
                // The TryParse result is ignored, so unparsable text gives 0. Text such as "NaN"
                // parses successfully, which is why the NaN checks further down are needed for the
                // dimensions, offset and spacing.
                float.TryParse(braceBeam.CustomData[GeometryMgmtData.BRACE_PARAMETER_SIDE1_DIMEN], out sideDimen1);
            }
            else
            {
                return;
            }

            if (braceBeam.CustomData.ContainsKey(GeometryMgmtData.BRACE_PARAMETER_SIDE2_DIMEN))
            {
                float.TryParse(braceBeam.CustomData[GeometryMgmtData.BRACE_PARAMETER_SIDE2_DIMEN], out sideDimen2);
            }
            else
            {
                return;
            }

            if (braceBeam.CustomData.ContainsKey(GeometryMgmtData.BRACE_PARAMETER_CONNECTION_POS))
            {
                s1ConnectionPos = DravoVia.Geometry.GeomUtils.StringToVector(braceBeam.CustomData[GeometryMgmtData.BRACE_PARAMETER_CONNECTION_POS]);
            }
            else
            {
                return;
            }

            if (braceBeam.CustomData.ContainsKey(GeometryMgmtData.BRACE_PARAMETER_CONNECTION_VEC))
            {
                s1ConnectionVec = DravoVia.Geometry.GeomUtils.StringToVector(braceBeam.CustomData[GeometryMgmtData.BRACE_PARAMETER_CONNECTION_VEC]);
            }
            else
            {
                return;
            }

            if (braceBeam.CustomData.ContainsKey(GeometryMgmtData.BRACE_PARAMETER_OFFSET))
            {
                float.TryParse(braceBeam.CustomData[GeometryMgmtData.BRACE_PARAMETER_OFFSET], out s1Offset);
            }
            else
            {
                return;
            }

            if (braceBeam.CustomData.ContainsKey(GeometryMgmtData.BRACE_PARAMETER_SPACING))
            {
                float.TryParse(braceBeam.CustomData[GeometryMgmtData.BRACE_PARAMETER_SPACING], out s1Spacing);
            }
            else
            {
                return;
            }

            if (braceBeam.CustomData.ContainsKey(GeometryMgmtData.BRACE_PARAMETER_S1_THICKNESS))
            {
                float.TryParse(braceBeam.CustomData[GeometryMgmtData.BRACE_PARAMETER_S1_THICKNESS], out s1Thickness);
            }
            else
            {
                return;
            }

            if (braceBeam.CustomData.ContainsKey(GeometryMgmtData.BRACE_PARAMETER_SIZE))
            {
                // When parsing fails, Enum.TryParse sets braceSize to default(eBraceBeamSize)
                // rather than keeping the initial Normal. braceType behaves the same way.
                Enum.TryParse<eBraceBeamSize>(braceBeam.CustomData[GeometryMgmtData.BRACE_PARAMETER_SIZE], out braceSize);
            }
            else
            {
                return;
            }

            if (braceBeam.CustomData.ContainsKey(GeometryMgmtData.BRACE_PARAMETER_TYPE))
            {
                Enum.TryParse<eBraceBeamType>(braceBeam.CustomData[GeometryMgmtData.BRACE_PARAMETER_TYPE], out braceType);
            }
            else
            {
                return;
            }


            // If we're regenerating, remove the previous generated geometry
            if (braceBeam.Geometry != null)
            {
                // The previous mesh is removed from the layer and detached so that the new one
                // replaces it rather than being added next to it.
                this.MainVM.GetGeometryLayer().Geometry.Remove(braceBeam.Geometry);
                braceBeam.Geometry = null;
            }

            // NaN positions and numbers are replaced with zero before the mesh is built, so these
            // six inputs reach CreateKneeBracingMesh without NaN values.
            if (rodStartPos.IsVectorNaN())
            {
                rodStartPos = XcVector3.Zero;
            }

            if (s1ConnectionPos.IsVectorNaN())
            {
                s1ConnectionPos = XcVector3.Zero;
            }

            if (float.IsNaN(sideDimen1))
            {
                sideDimen1 = 0;
            }

            if (float.IsNaN(sideDimen2))
            {
                sideDimen2 = 0;
            }

            if (float.IsNaN(s1Offset))
            {
                s1Offset = 0;
            }

            if (float.IsNaN(s1Spacing))
            {
                s1Spacing = 0;
            }

            // Generate the brace beam geometry
            XcGeometry braceBeamGeometry = this.CreateKneeBracingMesh(rodStartPos, rodEndPos, sideDimen1, sideDimen2, s1ConnectionPos, s1ConnectionVec, s1Offset, s1Spacing, s1Thickness, braceType, braceSize, braceBeam);
            // The mesh is marked not hit-testable before it is added to the geometry layer.
            braceBeamGeometry.HitTestable = false;

            this.MainVM.GetGeometryLayer().Geometry.Add(braceBeamGeometry);
            // The beam keeps the mesh cast as an XcModel, and that reference is what the removal
            // step above uses on the next rebuild.
            braceBeam.Geometry = braceBeamGeometry as XcModel;

            this.MainVM.Refresh();
        }
    }
}
