/*
 * Rebuilds the 3D mesh of a brace-assembly entity that sits on a parent concrete model. It removes
 * the entity's old geometry from the geometry layer and reads the brace parameters from the
 * entity's CustomData. It then picks the concrete faces the brace attaches to and builds a new
 * mesh group from them. Faces are found in one of two ways. When a location code is stored, the
 * concrete's four dimension face groups are sorted by facing direction and the code picks one.
 * Otherwise a stored direction and offset are handed to GetBraceFaces. If no faces are found, the
 * brace is logged in FailedBraces.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;

namespace DravoVia
{
	public partial class BracingManager : ViewModelBase
	{
		/// <summary>
		/// Works in place on angle's CustomData and geometry and returns nothing. ciDict is passed
		/// straight to ConcreteInfoManager.GetConcreteInfo.
		/// </summary>
		public void UpdateAngleGeometry(XcEntity angle, List<List<XcFace>> faceCollection = null, System.Collections.Concurrent.ConcurrentDictionary<Guid, ConcreteInfo> ciDict = null)
		{
			// Entities with any other image are ignored silently. Nothing is removed and nothing
			// is refreshed.
			if (angle.ImgSource != XcTreeImages.BracingAssm) { return; }
			if (MainVM.ActiveDoc?.ActiveTree == null)
			{
				return;
			}

			// The parent must be a concrete whose Geometry is an XcModel with at least one mesh.
			// The mesh is only checked for presence and is not used later.
			var concrete = angle.Parent;
			if (concrete == null)
			{
				return;
			}
			var model = concrete.Geometry as XcModel;
			var mesh = model?.Meshes.FirstOrDefault();
			if (mesh == null)
			{
				return;
			}

			// The old geometry is removed first so the layer does not keep stale copies. From here
			// on, every early return leaves angle with no geometry and skips MainVM.Refresh.
			if (angle.Geometry != null)
			{
				MainVM.GetGeometryLayer().Geometry.Remove(angle.Geometry);
				angle.Geometry = null;
			}

			// These are filled only through TryParse. A value that is present but cannot be parsed
			// gives 0 and does not stop the rebuild.
			float width; 
			int type;
			float height;
			bool invRibs;
			float ribDepth;

			//  locations
			XcVector3 startpoint1 = XcVector3.Zero;
			XcVector3 faceDirection1 = XcVector3.Zero;
			XcVector3 vertical1 = XcVector3.Zero;
			float length1 = 0;


			var concreteExtent = model?.GetExtents(true);
			if (concreteExtent == null)
			{
				return;
			}

			CheckTreeNames(angle);

			if (angle.CustomData.ContainsKey(XcTreeCustomText.BraceWidth))
			{
				float.TryParse(angle.CustomData[XcTreeCustomText.BraceWidth], out width);
			}
			else
			{
				return;
			}

			if (angle.CustomData.ContainsKey(XcTreeCustomText.BraceType))
			{
				int.TryParse(angle.CustomData[XcTreeCustomText.BraceType], out type);
			}
			else
			{
				return;
			}

			if (angle.CustomData.ContainsKey(XcTreeCustomText.BraceInvertRibFlip))
			{
				// The match is exact and case-sensitive, so "true" or "TRUE" leaves invRibs false.
				invRibs = (angle.CustomData[XcTreeCustomText.BraceInvertRibFlip] == "True");
			}
			else
			{
				return;
			}

			if (angle.CustomData.ContainsKey(XcTreeCustomText.BraceRibDepth))
			{
				float.TryParse(angle.CustomData[XcTreeCustomText.BraceRibDepth], out ribDepth);
			}
			else
			{
				return;
			}
			// startpoint1 is still zero here, so only the key's presence matters. The current
			// offset is moved to the Last key and removed, which makes BraceLocOffsetLast the
			// value read below.
			if (DravoVia.Geometry.GeomUtils.VectorEquals(startpoint1, XcVector3.Zero) && angle.CustomData.ContainsKey(XcTreeCustomText.BraceLocOffset))
			{
				angle.CustomData[XcTreeCustomText.BraceLocOffsetLast] = angle.CustomData[XcTreeCustomText.BraceLocOffset];
				angle.CustomData.Remove(XcTreeCustomText.BraceLocOffset);

			}

			// Same hand-over for the start location. BraceLocStartLast receives the value and
			// BraceLocStart is removed.
			if (DravoVia.Geometry.GeomUtils.VectorEquals(startpoint1, XcVector3.Zero) && angle.CustomData.ContainsKey(XcTreeCustomText.BraceLocStart))
			{
				angle.CustomData[XcTreeCustomText.BraceLocStartLast] = angle.CustomData[XcTreeCustomText.BraceLocStart];
				angle.CustomData.Remove(XcTreeCustomText.BraceLocStart);

			}


			// Without a saved offset nothing can be placed, so the method returns with the
			// geometry already cleared.
			if (angle.CustomData.ContainsKey(XcTreeCustomText.BraceLocOffsetLast))
			{
				startpoint1 = DravoVia.Geometry.GeomUtils.StringToVector(angle.CustomData[XcTreeCustomText.BraceLocOffsetLast]);

			}
			else
			{
				return;
			}

			if (angle.CustomData.ContainsKey(XcTreeCustomText.BraceSlope))
			{
				// The slope value is passed to the mesh builder as its height argument.
				float.TryParse(angle.CustomData[XcTreeCustomText.BraceSlope], out  height);
			}
			else
			{
				return;
			}
			List<XcFace> faces = null;
			// A stored location code selects faces from the concrete's dimension faces. Without
			// one, the stored direction and offset are used instead.
			if (angle.CustomData.ContainsKey(XcTreeCustomText.BraceLocCode))
			{
				int i;
				// A code that is not an integer returns before any faces are chosen.
				if (!int.TryParse(angle.CustomData[XcTreeCustomText.BraceLocCode], out i)) { return; }
				ConcreteInfoPrefs cip = new ConcreteInfoPrefs();

				// The minimum blockout sizes come from user settings and feed the concrete
				// analysis.
				cip.MinBlockoutLengthFeet = MainVM.Settings.UserSettings.MinBlockoutLengthFeet;
				cip.MinBlockoutWidthFeet = MainVM.Settings.UserSettings.MinBlockoutWidthFeet;
				var concreteInfo = ConcreteInfoManager.GetConcreteInfo(concrete, cip, ciDict);
				List<XcFace> FacesWithLargestWidth = new List<XcFace>();
				List<XcFace> FacesWithLargestLength = new List<XcFace>();
				List<XcFace> FacesWithLargestNegWidth = new List<XcFace>();
				List<XcFace> FacesWithLargestNegLength = new List<XcFace>();
				List<XcFace> selectedFaces = new List<XcFace>();

				// Fills the four lists passed in. A list can come back empty, which the following
				// checks handle.
				GetDimensionFacesForConcrete(concreteInfo, FacesWithLargestWidth, FacesWithLargestLength, FacesWithLargestNegWidth, FacesWithLargestNegLength);

				XcVector3 FacingDirForFaceWithLargestWidth = XcVector3.Zero;
				XcVector3 FacingDirForFaceWithLargestLength = XcVector3.Zero;
				XcVector3 FacingDirForFaceWithLargestNegWidth = XcVector3.Zero;
				XcVector3 FacingDirForFaceWithLargestNegLength = XcVector3.Zero;

				// Each group's direction is taken from its last face.
				if (FacesWithLargestWidth != null && FacesWithLargestWidth.Count > 0) { FacingDirForFaceWithLargestWidth = FacesWithLargestWidth.Last().GetFacingDirection(false); }
				if (FacesWithLargestLength != null && FacesWithLargestLength.Count > 0) { FacingDirForFaceWithLargestLength = FacesWithLargestLength.Last().GetFacingDirection(false); }
				if (FacesWithLargestNegWidth != null && FacesWithLargestNegWidth.Count > 0) { FacingDirForFaceWithLargestNegWidth = FacesWithLargestNegWidth.Last().GetFacingDirection(false);}
				if (FacesWithLargestNegLength != null && FacesWithLargestNegLength.Count > 0) { FacingDirForFaceWithLargestNegLength = FacesWithLargestNegLength.Last().GetFacingDirection(false); }
				// A direction that is zero, NaN or purely vertical (X and Y both 0) falls back to
				// a fixed axis. The fallbacks are width -Y, length +Y, negative width +X and
				// negative length -X.
				if (FacingDirForFaceWithLargestWidth == XcVector3.Zero || GeomUtils.IsVectorNaN(FacingDirForFaceWithLargestWidth) || (FacingDirForFaceWithLargestWidth.X == 0 && FacingDirForFaceWithLargestWidth.Y == 0)) { FacingDirForFaceWithLargestWidth = -XcVector3.UnitY; }
				if (FacingDirForFaceWithLargestLength == XcVector3.Zero || GeomUtils.IsVectorNaN(FacingDirForFaceWithLargestLength) || (FacingDirForFaceWithLargestLength.X == 0 && FacingDirForFaceWithLargestLength.Y == 0)) { FacingDirForFaceWithLargestLength = XcVector3.UnitY; }
				if (FacingDirForFaceWithLargestNegWidth == XcVector3.Zero || GeomUtils.IsVectorNaN(FacingDirForFaceWithLargestNegWidth) || (FacingDirForFaceWithLargestNegWidth.X == 0 && FacingDirForFaceWithLargestNegWidth.Y == 0)) { FacingDirForFaceWithLargestNegWidth = XcVector3.UnitX; }
				if (FacingDirForFaceWithLargestNegLength == XcVector3.Zero || GeomUtils.IsVectorNaN(FacingDirForFaceWithLargestNegLength) || (FacingDirForFaceWithLargestNegLength.X == 0 && FacingDirForFaceWithLargestNegLength.Y == 0)) { FacingDirForFaceWithLargestNegLength = -XcVector3.UnitX; }

				var largestWidthFaces = FacesWithLargestWidth;
				var largestWidthFacingDir = FacingDirForFaceWithLargestWidth;
				var largestLenFaces = FacesWithLargestLength;
				var largestLenFacingDir = FacingDirForFaceWithLargestLength;
				var largestNegWidthFaces = FacesWithLargestNegWidth;
				var largestNegWidthFacingDir = FacingDirForFaceWithLargestNegWidth;
				var largestNegLenFaces = FacesWithLargestNegLength;
				var largestNegLenFacingDir = FacingDirForFaceWithLargestNegLength;

				// Measures the width group's direction against each of the four horizontal axes.
				// The next four lines do the same for the negative-width group. The axis each one
				// is farthest from decides which slot each group fills.
				var distToLargWidth = GeomUtils.Distance(FacingDirForFaceWithLargestWidth, XcVector3.UnitX);
				var distToLargNegWidth = GeomUtils.Distance(FacingDirForFaceWithLargestWidth, -XcVector3.UnitX);
				var distToLargLen = GeomUtils.Distance(FacingDirForFaceWithLargestWidth, XcVector3.UnitY);
				var distToLargNegLen = GeomUtils.Distance(FacingDirForFaceWithLargestWidth, -XcVector3.UnitY);
				var distToLargWidthFromLen = GeomUtils.Distance(FacingDirForFaceWithLargestNegWidth, XcVector3.UnitX);
				var distToLargNegWidthFromLen = GeomUtils.Distance(FacingDirForFaceWithLargestNegWidth, -XcVector3.UnitX);
				var distToLargLenFromLen = GeomUtils.Distance(FacingDirForFaceWithLargestNegWidth, XcVector3.UnitY);
				var distToLargNegLenFromLen = GeomUtils.Distance(FacingDirForFaceWithLargestNegWidth, -XcVector3.UnitY);


				// The branches below compare for equality in a fixed order: -X, +X, -Y, +Y. On a
				// tie the first match wins. If none match, the unswapped assignments above stay.
				var maxLenDist = Math.Max(Math.Max(distToLargWidth, distToLargLen), Math.Max(distToLargNegWidth, distToLargNegLen));
				var maxLenDist1 = Math.Max(Math.Max(distToLargWidthFromLen, distToLargLenFromLen), Math.Max(distToLargNegWidthFromLen, distToLargNegLenFromLen));

				// The width direction is farthest from -X. The width group keeps its slot and the
				// length group takes the negative-width slot. The second maximum then decides how
				// the two negative groups fill the length slots.
				if (maxLenDist == distToLargNegWidth)
				{
					largestWidthFaces = FacesWithLargestWidth;
					largestWidthFacingDir = FacingDirForFaceWithLargestWidth;
					largestNegWidthFaces = FacesWithLargestLength;
					largestNegWidthFacingDir = FacingDirForFaceWithLargestLength;

					// The negative-width direction is farthest from -Y, so that group fills the
					// length slot and the negative-length group the opposite slot. Otherwise the
					// two are swapped.
					if (maxLenDist1 == distToLargNegLenFromLen)
					{
						largestLenFaces = FacesWithLargestNegWidth;
						largestLenFacingDir = FacingDirForFaceWithLargestNegWidth;
						largestNegLenFaces = FacesWithLargestNegLength;
						largestNegLenFacingDir = FacingDirForFaceWithLargestNegLength;
					}
					else
					{
						largestLenFaces = FacesWithLargestNegLength;
						largestLenFacingDir = FacingDirForFaceWithLargestNegLength;
						largestNegLenFaces = FacesWithLargestNegWidth;
						largestNegLenFacingDir = FacingDirForFaceWithLargestNegWidth;
					}
				}
				else if (maxLenDist==distToLargWidth)
				{
					largestWidthFaces = FacesWithLargestLength;
					largestWidthFacingDir = FacingDirForFaceWithLargestLength;
					largestNegWidthFaces = FacesWithLargestWidth;
					largestNegWidthFacingDir = FacingDirForFaceWithLargestWidth;

					if (maxLenDist1 == distToLargNegLenFromLen)
					{
						largestLenFaces = FacesWithLargestNegWidth;
						largestLenFacingDir = FacingDirForFaceWithLargestNegWidth;
						largestNegLenFaces = FacesWithLargestNegLength;
						largestNegLenFacingDir = FacingDirForFaceWithLargestNegLength;
					}
					else
					{
						largestLenFaces = FacesWithLargestNegLength;
						largestLenFacingDir = FacingDirForFaceWithLargestNegLength;
						largestNegLenFaces = FacesWithLargestNegWidth;
						largestNegLenFacingDir = FacingDirForFaceWithLargestNegWidth;
					}

				}
				else if (maxLenDist==distToLargNegLen)
				{					
					largestLenFaces = FacesWithLargestWidth;
					largestLenFacingDir = FacingDirForFaceWithLargestWidth;
					largestNegLenFaces = FacesWithLargestLength;
					largestNegLenFacingDir = FacingDirForFaceWithLargestLength;

					if (maxLenDist1 == distToLargNegWidthFromLen)
					{
						largestWidthFaces = FacesWithLargestNegWidth;
						largestWidthFacingDir = FacingDirForFaceWithLargestNegWidth;
						largestNegWidthFaces = FacesWithLargestNegLength;
						largestNegWidthFacingDir = FacingDirForFaceWithLargestNegLength;
					}
					else
					{
						largestWidthFaces = FacesWithLargestNegLength;
						largestWidthFacingDir = FacingDirForFaceWithLargestNegLength;
						largestNegWidthFaces = FacesWithLargestNegWidth;
						largestNegWidthFacingDir = FacingDirForFaceWithLargestNegWidth;
					}
				}
				else if (maxLenDist==distToLargLen)
				{
					largestLenFaces = FacesWithLargestLength;
					largestLenFacingDir = FacingDirForFaceWithLargestLength;
					largestNegLenFaces = FacesWithLargestWidth;
					largestNegLenFacingDir = FacingDirForFaceWithLargestWidth;
					if (maxLenDist1 == distToLargNegWidthFromLen)
					{
						largestWidthFaces = FacesWithLargestNegWidth;
						largestWidthFacingDir = FacingDirForFaceWithLargestNegWidth;
						largestNegWidthFaces = FacesWithLargestNegLength;
						largestNegWidthFacingDir = FacingDirForFaceWithLargestNegLength;
					}
					else
					{
						largestWidthFaces = FacesWithLargestNegLength;
						largestWidthFacingDir = FacingDirForFaceWithLargestNegLength;
						largestNegWidthFaces = FacesWithLargestNegWidth;
						largestNegWidthFacingDir = FacingDirForFaceWithLargestNegWidth;
					}
				}

				// Codes 1 to 4 choose the width, length, negative-width or negative-length slot.
				// Every fallback and the default case leave selectedFaces empty, so the brace is
				// reported as failed below rather than built.
				switch (i)
				{
					case 1:
						// A slot is used only if it has faces, a non-zero direction and a last
						// face with positive area.
						if (largestWidthFaces != null && largestWidthFaces.Count > 0 && largestWidthFacingDir != XcVector3.Zero && largestWidthFaces.Last().Area > 0)
						{
							selectedFaces = largestWidthFaces;
							faceDirection1 = largestWidthFacingDir;
							// vertical1 is the face direction turned 90° about Z. For example, +X
							// gives +Y, which matches the fallback pair in the else branch. In the
							// same way +Y gives -X, -X gives -Y and -Y gives +X, matching cases 2
							// to 4.
							vertical1 = XcVector3.Cross(XcVector3.UnitZ, largestWidthFacingDir);
							// Length along the chosen faces is measured against the model. The
							// fallback uses the extent across the face instead.
							length1 = GetFacesLength(selectedFaces, model);
						}
						else
						{
							faceDirection1 = XcVector3.UnitX;
							vertical1 = XcVector3.UnitY;
							length1 = concreteExtent.LengthY;
						}
						break;

					case 2:
						if (largestLenFaces != null && largestLenFaces.Count > 0 && largestLenFacingDir != XcVector3.Zero && largestLenFaces.Last().Area > 0)
						{
							selectedFaces = largestLenFaces;
							faceDirection1 = largestLenFacingDir;
							vertical1 = XcVector3.Cross(XcVector3.UnitZ, largestLenFacingDir);
							length1 = GetFacesLength(selectedFaces, model);
						}
						else
						{
							faceDirection1 = XcVector3.UnitY;
							vertical1 = -XcVector3.UnitX;
							length1 = concreteExtent.LengthX;
						}
						break;

					case 3:
						if (largestNegWidthFaces != null && largestNegWidthFaces.Count > 0 && largestNegWidthFacingDir != XcVector3.Zero && largestNegWidthFaces.Last().Area > 0)
						{
							selectedFaces = largestNegWidthFaces;
							faceDirection1 = largestNegWidthFacingDir;
							vertical1 = XcVector3.Cross(XcVector3.UnitZ, largestNegWidthFacingDir);
							length1 = GetFacesLength(selectedFaces, model);
						}
						else
						{
							faceDirection1 = -XcVector3.UnitX;
							vertical1 = -XcVector3.UnitY;
							length1 = concreteExtent.LengthY;
						}
						break;

					case 4:
						if (largestNegLenFaces != null && largestNegLenFaces.Count > 0 && largestNegLenFacingDir != XcVector3.Zero && largestNegLenFaces.Last().Area > 0)
						{
							selectedFaces = largestNegLenFaces;
							faceDirection1 = largestNegLenFacingDir;
							vertical1 = XcVector3.Cross(XcVector3.UnitZ, largestNegLenFacingDir);
							length1 = GetFacesLength(selectedFaces, model);
						}
						else
						{
							faceDirection1 = -XcVector3.UnitY;
							vertical1 = XcVector3.UnitX;
							length1 = concreteExtent.LengthX;
						}
						break;

					default:
						faceDirection1 = XcVector3.UnitX;
						vertical1 = XcVector3.UnitY;
						length1 = concreteExtent.LengthY;
						break;
				}
				// Saves the chosen direction as text so the code-less branch can later read it
				// back with StringToVector.
				angle.CustomData[XcTreeCustomText.BraceLocDir] = faceDirection1.ToString();
				faces = selectedFaces;
			}
			else
			{
				if (angle.CustomData.ContainsKey(XcTreeCustomText.BraceLocDir))
				{
					// Without a stored direction the method returns with the old geometry already
					// removed.
					faceDirection1 = DravoVia.Geometry.GeomUtils.StringToVector(angle.CustomData[XcTreeCustomText.BraceLocDir]);
				}
				else
				{ return; }

				// Finds faces from the saved offset and direction keys. The face length here comes
				// from GetFacesWidth, not GetFacesLength.
				faces = GetBraceFaces(angle, XcTreeCustomText.BraceLocOffsetLast, XcTreeCustomText.BraceLocDir, 0.5f);
				// If no faces are found, vertical1 and length1 stay zero. The null check below
				// then logs the brace as failed.
				if (faces != null)
				{
					vertical1 = XcVector3.Cross(XcVector3.UnitZ, faceDirection1);
					length1 = GetFacesWidth(faces);
				}

			}

			if (faces != null && faces.Any())
			{
				// All parsed parameters, the chosen faces and the orientation vectors go to the
				// shared mesh builder together with the concrete extents.
				var group = CreateTemplateOrKickerMesh(model, width, ribDepth, type, height, invRibs, faces, faceDirection1, vertical1, length1, concreteExtent);
				// A missing group or group geometry leaves angle with no geometry. It is not added
				// to FailedBraces.
				if (group != null && group.Geometry != null)
				{
					MainVM.GetGeometryLayer().Geometry.Add(group);
					angle.Geometry = group;
					// The centre of the new group's extents is rounded to two decimals on each
					// axis. For example, X = 1.236 becomes 1.24.
					var embedPoint = group.GetExtents(true).GetCenterPoint();
					embedPoint.X = (float)Math.Round((double)embedPoint.X, 2);
					embedPoint.Y = (float)Math.Round((double)embedPoint.Y, 2);
					embedPoint.Z = (float)Math.Round((double)embedPoint.Z, 2);

				}
			}
			else
			{
				// The parts are joined with no separator before the literal. Names "A1" and "Slab"
				// give "A1Brace CheckerSlab".
				var failedBrace = angle.TreeName + "Brace Checker" + angle.Parent.TreeName;
				FailedBraces.Add(failedBrace);
			}

			// Reached only on paths that get past every early return, whether the brace was built
			// or logged as failed.
			MainVM.Refresh();
		}
	}
}
