/*
 * Rebuilds the 3D geometry of a brace entity that hangs off a parent concrete model.
 * UpdateBraceGeometry first removes the brace's previous geometry from the main geometry layer. It
 * then reads the brace's settings from its CustomData string dictionary and stops early when most
 * required keys are absent. Next it chooses the parent faces the brace sits on and the direction
 * it points. With a stored mesh face index, it picks one of four face groups taken from the
 * parent's concrete info and reordered by facing direction; without one, it reads a stored
 * direction and looks the faces up. Finally it passes everything to CreateBraceGeometry, attaches
 * the result to the layer and refreshes the main view model.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using DravoVia;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;

namespace DravoVia
{
    public partial class BracingManager : ViewModelBase
    { 

        #region Brace Positioning 


        /// <summary>
        /// Update the Brace
        /// </summary>
        public void UpdateBraceGeometry(XcEntity brace, List<List<XcFace>> faceCollection = null, ConcurrentDictionary<Guid, ConcreteInfo> ciDict = null)
        {
            // Only entities whose image source is the brace model are treated as braces; any other
            // entity returns here with its geometry untouched.
            if (brace.ImgSource != StaticImagePath.BraceModel)
                return;

            //  check that a active tree exist 
            if (MainVM.ActiveDoc?.ActiveTree == null) return;

            /* get parent */
            XcEntity parent = brace.Parent;
            // These three checks come before the old geometry is removed, so a brace whose parent
            // has no XcModel geometry or no mesh keeps whatever geometry it already had.
            if (parent == null) return;
            XcModel parGeom = parent.Geometry as XcModel;
            if (parGeom?.Meshes?.FirstOrDefault() == null) return;

            /* remove the previous geometry */
            if (brace.Geometry != null)
            {
                // The old geometry is taken off the layer and cleared before any settings are
                // read, so every later early return leaves the brace with no geometry at all
                // rather than a stale one.
                MainVM.GetGeometryLayer().Geometry.Remove(brace.Geometry);
                brace.Geometry = null;
            }


            /*Get Brace Properities*/
            string braceType = StaticStrings.BraceModel;

            // These defaults matter because TryParse writes the type's default (0 or false) into
            // its out variable on failure, so a malformed value becomes zero rather than stopping
            // the update; only a missing key returns.
            int groupNumber = 0;
            // The three enum settings have no initializer; they are definitely assigned because
            // each is either parsed from its key or the method returns first, and an unparsable
            // value leaves the enum's default.
            eBraceFooting footingSetting;
            float footingOffsetVerticalAdjust = 0;
            float footingOffsetHorizontalAdjust = 0;
            float footingDepth = 0;
            float footingWidth = 0;
            eBraceHeading headingSetting;
            eBraceExtension extensionSetting;
            float extensionLength = 0;
            float headingLength = 0;
            float extensionOffsetVerticalAdjust = 0;
            float extensionOffsetHorizontalAdjust = 0;
            int braceIndex = 0;

            int column = 0;
            int row = 0;
            int embeddmentMode = 0;

            XcVector3 braceDirection = XcVector3.Zero;
            XcVector3 upDirection = XcVector3.Zero;

            float widthFactor = 0;
            float plateThickness = 0;
            // FireBrick is only a placeholder, since a brace without the color key returns before
            // geometry is built.
            XcColor color = XcColor.FireBrick;
            // Validity starts true because, unlike the other settings, its key is optional and a
            // missing key does not stop the update.
            bool geometryValid = true;


            /* Temp Values */
            XcExtents ext = parGeom?.GetExtents(true);
            // The parent's extents supply the width used by the fallback branches of the face
            // switch below.
            if (ext == null)
                return;

            /* Get Brace Properities */
            SetDefaultCustomData(brace);
            if (brace.CustomData.ContainsKey(StaticStrings.CDBraceAssemblyNumber)) 
            {
                // The assembly number key must exist for the brace to be rebuilt.
                string braceAssemblyNumber = brace.CustomData[StaticStrings.CDBraceAssemblyNumber];
            }
            else return;

            if (brace.CustomData.ContainsKey(StaticStrings.CDBraceType))
            {
                braceType = brace.CustomData[StaticStrings.CDBraceType];
            }
            else return;

            if (brace.CustomData.ContainsKey(StaticStrings.CDBraceGroupNumber))
            {
                int.TryParse(brace.CustomData[StaticStrings.CDBraceGroupNumber], out groupNumber);
            }
            else return;

            /* Footing */
            if (brace.CustomData.ContainsKey(StaticStrings.CDBraceOffsetVerticalAdjust))
            {
                float.TryParse(brace.CustomData[StaticStrings.CDBraceOffsetVerticalAdjust], out footingOffsetVerticalAdjust);
            }
            else return;

            if (brace.CustomData.ContainsKey(StaticStrings.CDBraceOffsetHorizontalAdjust))
            {
                float.TryParse(brace.CustomData[StaticStrings.CDBraceOffsetHorizontalAdjust], out footingOffsetHorizontalAdjust);
            }
            else return;

            if (brace.CustomData.ContainsKey(StaticStrings.CDBraceFootingDepth))
            {
                float.TryParse(brace.CustomData[StaticStrings.CDBraceFootingDepth], out footingDepth);
            }
            else return;

            if (brace.CustomData.ContainsKey(StaticStrings.CDBraceFootingWidth))
            {
                float.TryParse(brace.CustomData[StaticStrings.CDBraceFootingWidth], out footingWidth);
            }
            else return;

            if (brace.CustomData.ContainsKey(StaticStrings.CDBraceFootingSetting))
            {
                // The footing setting key is parsed as a plain integer into the embedment mode,
                // while the footing type key below fills the footing enum; both are passed to
                // CreateBraceGeometry.
                int.TryParse(brace.CustomData[StaticStrings.CDBraceFootingSetting], out embeddmentMode);
            }
            else return;

            if (brace.CustomData.ContainsKey(StaticStrings.CDBraceFootingType))
            {
                Enum.TryParse(brace.CustomData[StaticStrings.CDBraceFootingType], out footingSetting);
            }
            else return;


            /* Extension */

            if (brace.CustomData.ContainsKey(StaticStrings.CDBraceExtensionVerticalAdjust))
            {
                float.TryParse(brace.CustomData[StaticStrings.CDBraceExtensionVerticalAdjust], out extensionOffsetVerticalAdjust);
            }
            else return;

            if (brace.CustomData.ContainsKey(StaticStrings.CDBraceExtensionHorizontalAdjust))
            {
                float.TryParse(brace.CustomData[StaticStrings.CDBraceExtensionHorizontalAdjust], out extensionOffsetHorizontalAdjust);
            }
            else return;

            if (brace.CustomData.ContainsKey(StaticStrings.CDBraceExtensionType))
            {
                Enum.TryParse(brace.CustomData[StaticStrings.CDBraceExtensionType], out extensionSetting);
            }
            else return;

            if (brace.CustomData.ContainsKey(StaticStrings.CDBraceHeadingType))
            {
                Enum.TryParse(brace.CustomData[StaticStrings.CDBraceHeadingType], out headingSetting);
            }
            else return;

            if (brace.CustomData.ContainsKey(StaticStrings.CDBraceExtensionLength))
            {
                float.TryParse(brace.CustomData[StaticStrings.CDBraceExtensionLength], out extensionLength);
            }
            else return;

            if (brace.CustomData.ContainsKey(StaticStrings.CDBraceHeadingLength))
            {
                float.TryParse(brace.CustomData[StaticStrings.CDBraceHeadingLength], out headingLength);
            }
            else return;

            if (brace.CustomData.ContainsKey(StaticStrings.CDBraceIndex))
            {
                int.TryParse(brace.CustomData[StaticStrings.CDBraceIndex], out braceIndex);
            }
            else return;

            if (brace.CustomData.ContainsKey(StaticStrings.CDBraceRow))
            {
				int.TryParse(brace.CustomData[StaticStrings.CDBraceRow], out row);
            }
            else return;

            if (brace.CustomData.ContainsKey(StaticStrings.CDBraceColumn))
            {
				int.TryParse(brace.CustomData[StaticStrings.CDBraceColumn], out column);
            }
            else return;

            if (brace.CustomData.ContainsKey(StaticStrings.CDBraceFace))
            {
                // A brace without the face key is not rebuilt.
                GeomUtils.StringToVector(brace.CustomData[StaticStrings.CDBraceFace]);
            }
            else return;

            if (brace.CustomData.ContainsKey(StaticStrings.CDBracePlateThickness))
            {
                float.TryParse(brace.CustomData[StaticStrings.CDBracePlateThickness], out plateThickness);
            }
            else return;

            if (brace.CustomData.ContainsKey(StaticStrings.CDBraceColor))
            {
                // ColorConverter accepts WPF color strings such as named colors or hex forms; an
                // unparsable string throws here instead of returning, and the parsed channels are
                // copied one by one into the XcColor.
                var c = (Color)ColorConverter.ConvertFromString(brace.CustomData[StaticStrings.CDBraceColor]);
                color.A = c.A;
                color.R = c.R;
                color.G = c.G;
                color.B = c.B;
            }
            else return;

            if (brace.CustomData.ContainsKey(StaticStrings.CDBraceGeometryValidity))
            {
                // When the key is present but not a valid boolean, TryParse sets geometryValid to
                // false.
                bool.TryParse(brace.CustomData[StaticStrings.CDBraceGeometryValidity], out geometryValid);
            }

            // braceFaces stays null unless a branch finds usable faces, and a null or empty list
            // skips geometry creation at the end.
            List<XcFace> braceFaces = null;

            /* Set the faces */
            if (brace.CustomData.ContainsKey(StaticStrings.CDBraceMeshFaceIndex))
            {
                int meshFace;
                // A non-numeric face index stops the update after the old geometry has already
                // been removed.
                if (!int.TryParse(brace.CustomData[StaticStrings.CDBraceMeshFaceIndex], out meshFace))
                {
                    return;
                }                           

				/* Deteremine normal/faces */
				ConcreteInfoPrefs prefs = default;
                // Minimum blockout length and width in feet come from user settings and, with the
                // optional ciDict, go to GetConcreteInfo for the parent.
                prefs.MinBlockoutLengthFeet = MainVM.Settings.UserSettings.MinBlockoutLengthFeet;
                prefs.MinBlockoutWidthFeet = MainVM.Settings.UserSettings.MinBlockoutWidthFeet;

                var info = ConcreteInfoManager.GetConcreteInfo(parent, prefs, ciDict);

                List<XcFace> faces0 = new List<XcFace>();
                List<XcFace> faces1 = new List<XcFace>();
                List<XcFace> faces2 = new List<XcFace>();
                List<XcFace> faces3 = new List<XcFace>();

                // The four lists are filled as dimension face groups of the concrete; the code
                // below only relies on each group's last face.
                GetDimensionFacesForConcrete(info, faces0, faces1, faces2, faces3);

                XcVector3 fDir0 = XcVector3.Zero, fDir1 = XcVector3.Zero, fDir2 = XcVector3.Zero, fDir3 = XcVector3.Zero;


                if (faces0 != null && faces0.Count > 0)
                {
                    // The last face of each group gives that group's facing direction; an empty
                    // group leaves the zero vector.
                    fDir0 = faces0.Last().GetFacingDirection();
                }

                if (faces1 != null && faces1.Count > 0)
                {
                    fDir1 = faces1.Last().GetFacingDirection();
                }

                if (faces2 != null && faces2.Count > 0)
                {
                    fDir2 = faces2.Last().GetFacingDirection();
                }

                if (faces3 != null && faces3.Count > 0)
                {
                    fDir3 = faces3.Last().GetFacingDirection();
                }

                // A direction that is zero, NaN or purely vertical (X and Y both zero) is replaced
                // by a fixed horizontal axis: -Y, +Y, +X and -X for groups 0 to 3, so every
                // direction used in the sort is horizontal and nonzero.
                if (fDir0 == XcVector3.Zero || GeomUtils.IsVectorNaN(fDir0) || (fDir0.X == 0 && fDir0.Y == 0))
                    fDir0 = -XcVector3.UnitY;
                if (fDir1 == XcVector3.Zero || GeomUtils.IsVectorNaN(fDir1) || (fDir1.X == 0 && fDir1.Y == 0))
                    fDir1 = XcVector3.UnitY;
                if (fDir2 == XcVector3.Zero || GeomUtils.IsVectorNaN(fDir2) || (fDir2.X == 0 && fDir2.Y == 0))
                    fDir2 = XcVector3.UnitX;
                if (fDir3 == XcVector3.Zero || GeomUtils.IsVectorNaN(fDir3) || (fDir3.X == 0 && fDir3.Y == 0))
                    fDir3 = -XcVector3.UnitX;
                // The groups start in their original order; one of the branches below always
                // overwrites this mapping because fA equals one of its four inputs.
                List<XcFace> faceA = faces0;
                List<XcFace> faceB = faces1;
                List<XcFace> faceC = faces2;
                List<XcFace> faceD = faces3;
                XcVector3 fDirA = fDir0;
                XcVector3 fDirB = fDir1;
                XcVector3 fDirC = fDir2;
                XcVector3 fDirD = fDir3;

                /* sort faces based on prefs and which perpindicular */
                float fAx = GeomUtils.Distance(fDir0, XcVector3.UnitX);
                float fAnx = GeomUtils.Distance(fDir0, -XcVector3.UnitX);
                float fAy = GeomUtils.Distance(fDir0, XcVector3.UnitY);
                float fAny = GeomUtils.Distance(fDir0, -XcVector3.UnitY);

                float fCx = GeomUtils.Distance(fDir2, XcVector3.UnitX);
                float fCnx = GeomUtils.Distance(fDir2, -XcVector3.UnitX);
                float fCy = GeomUtils.Distance(fDir2, XcVector3.UnitY);
                float fCny = GeomUtils.Distance(fDir2, -XcVector3.UnitY);

                // When Distance grows with separation, the largest value marks the axis the face
                // points away from, so the maximum identifies the direction opposite to the face.
                float fA = Math.Max(Math.Max(fAx, fAy), Math.Max(fAnx, fAny));
                float fC = Math.Max(Math.Max(fCx, fCy), Math.Max(fCnx, fCny));

                // Group 0 farthest from -X: groups 0 and 1 become A and C, and groups 2 and 3
                // become B and D unless group 2 is not farthest from -Y, in which case they swap.
                if (fA == fAnx)
                {
                    faceA = faces0;
                    fDirA = fDir0;
                    faceC = faces1;
                    fDirC = fDir1;
                    if (fC == fCny)
                    {
                        faceB = faces2;
                        fDirB = fDir2;
                        faceD = faces3;
                        fDirD = fDir3;

                    }
                    else
                    {
                        faceB = faces3;
                        fDirB = fDir3;
                        faceD = faces2;
                        fDirD = fDir2;
                    }
                }
                else if (fA == fAx)
                {
                    faceA = faces1;
                    fDirA = fDir1;
                    faceC = faces0;
                    fDirC = fDir0;
                    if (fC == fCny)
                    {
                        faceB = faces2;
                        fDirB = fDir2;
                        faceD = faces3;
                        fDirD = fDir3;
                    }
                    else
                    {
                        faceB = faces3;
                        fDirB = fDir3;
                        faceD = faces2;
                        fDirD = fDir2;
                    }
                }
                else if (fA == fAny)
                {
                    faceB = faces0;
                    fDirB = fDir0;
                    faceD = faces1;
                    fDirD = fDir1;
                    if (fC == fCnx)
                    {
                        faceA = faces2;
                        fDirA = fDir2;
                        faceC = faces3;
                        fDirC = fDir3;
                    }
                    else
                    {
                        faceA = faces3;
                        fDirA = fDir3;
                        faceC = faces2;
                        fDirC = fDir2;
                    }
                }
                else if (fA == fAy)
                {
                    faceB = faces1;
                    fDirB = fDir1;
                    faceD = faces0;
                    fDirD = fDir0;
                    if (fC == fCnx)
                    {
                        faceA = faces2;
                        fDirA = fDir2;
                        faceC = faces3;
                        fDirC = fDir3;
                    }
                    else
                    {
                        faceA = faces3;
                        fDirA = fDir3;
                        faceC = faces2;
                        fDirC = fDir2;
                    }
                }


                // Face indices 1 to 4 select groups A to D; a group is used only when it has
                // faces, a nonzero direction and a last face with positive area.
                switch (meshFace)
                {

                    case 1:
                        if (faceA != null && faceA.Count > 0 && fDirA != XcVector3.Zero && faceA.Last().Area > 0)
                        {
                            braceFaces = faceA;
                            braceDirection = fDirA;
                            // The up direction is UnitZ crossed with the brace direction, which
                            // matches the fallback pairs: Z × X gives +Y and Z × Y gives -X.
                            upDirection = XcVector3.Cross(XcVector3.UnitZ, fDirA);
                            widthFactor = GetFacesWidth(braceFaces);
                        }
                        else
                        {
                            // This fallback sets the direction and the extent width but leaves
                            // braceFaces null, so no new geometry is created for this brace.
                            braceDirection = XcVector3.UnitX;
                            upDirection = XcVector3.UnitY;
                            widthFactor = ext.LengthY;
                        }
                        break;
                    case 2:
                        if (faceB != null && faceB.Count > 0 && fDirB != XcVector3.Zero && faceB.Last().Area > 0)
                        {
                            braceFaces = faceB;
                            braceDirection = fDirB;
                            upDirection = XcVector3.Cross(XcVector3.UnitZ, fDirB);
                            widthFactor = GetFacesWidth(braceFaces);
                        }
                        else
                        {

                            braceDirection = XcVector3.UnitY;
                            upDirection = -XcVector3.UnitX;
                            widthFactor = ext.LengthX;
                        }
                        break;
                    case 3:
                        if (faceC != null && faceC.Count > 0 && fDirC != XcVector3.Zero && faceC.Last().Area > 0)
                        {
                            braceFaces = faceC;
                            braceDirection = fDirC;
                            upDirection = XcVector3.Cross(XcVector3.UnitZ, fDirC);
                            widthFactor = GetFacesWidth(braceFaces);
                        }
                        else
                        {

                            braceDirection = -XcVector3.UnitX;
                            upDirection = -XcVector3.UnitY;
                            widthFactor = ext.LengthY;
                        }
                        break;
                    case 4:
                        if (faceD != null && faceD.Count > 0 && fDirD != XcVector3.Zero && faceD.Last().Area > 0)
                        {
                            braceFaces = faceD;
                            braceDirection = fDirD;
                            upDirection = XcVector3.Cross(XcVector3.UnitZ, fDirD);
                            widthFactor = GetFacesWidth(braceFaces);
                        }
                        else
                        {
                            braceDirection = -XcVector3.UnitY;
                            upDirection = XcVector3.UnitX;
                            widthFactor = ext.LengthX;
                        }
                        break;
                    // Any index outside 1 to 4 takes the same axis-aligned defaults as face A's
                    // fallback, also without faces.
                    default:

                        braceDirection = XcVector3.UnitX;
                        upDirection = XcVector3.UnitY;
                        widthFactor = ext.LengthY;

                        break;
                }
                // The chosen direction is stored back as a string, so the no-index path can later
                // read it with StringToVector.
                brace.CustomData[StaticStrings.CDBraceDirection] = braceDirection.ToString();
            }
            else
            {
                if (brace.CustomData.ContainsKey(StaticStrings.CDBraceDirection))
                {
                    // Without a mesh face index the brace must already carry a stored direction,
                    // or the update stops with no geometry.
                    braceDirection = GeomUtils.StringToVector(brace.CustomData[StaticStrings.CDBraceDirection]);
                }
                else
                {
                    return;
                }

                /* Get the faces */
                braceFaces = GetBraceFaces(brace, StaticStrings.CDBraceFace, StaticStrings.CDBraceDirection, 0.5f);

                if (braceFaces != null)
                {
                    // The up direction uses the same UnitZ cross product as the indexed path, and
                    // the width comes from the found faces.
                    upDirection = XcVector3.Cross(XcVector3.UnitZ, braceDirection);
                    widthFactor = GetFacesWidth(braceFaces);
                }
                else
                {
                    /* Brace has failed */
                    string s = brace.TreeName + " / " + brace.Parent.TreeName;
                    // Failures are recorded as "brace name / parent name"; only this path adds to
                    // FailedBraces, while the indexed fallbacks drop the geometry silently.
                    FailedBraces.Add(s);
                }

            }
            // An empty face list is treated like null, so the brace is left without geometry.
            if (braceFaces != null && braceFaces.Any())
            {
                XcGeometryGroup geomBrace = CreateBraceGeometry(parGeom, braceType, groupNumber, footingOffsetVerticalAdjust,
                    footingWidth, footingDepth, footingOffsetHorizontalAdjust, embeddmentMode, braceIndex, footingSetting, extensionOffsetVerticalAdjust, extensionOffsetHorizontalAdjust,
                    row, extensionSetting, headingSetting, extensionLength, headingLength, column, braceFaces, braceDirection, upDirection, widthFactor, ext, plateThickness, color, geometryValid);
                // The group is attached to the layer and the brace only when it actually holds
                // geometry.
                if (geomBrace != null && geomBrace.Geometry != null)
                {
                    MainVM.GetGeometryLayer().Geometry.Add(geomBrace);
                    brace.Geometry = geomBrace;
                }
            }


            // The view is refreshed even when no new geometry was created, but every early return
            // above skips this refresh.
            MainVM.Refresh();
        }

    }
    #endregion
}
