/*
 * Builds the red placeholder geometry for bracing parts: struts and ties, templates and kickers,
 * stringer-to-column connection plates, and knee-brace I-beams. The three stringer-based builders
 * share the same steps. Each returns null when the stringer normal or direction is NaN or zero,
 * finds an anchor from the centre of the faces' extents, draws closed outlines and extrudes them
 * with Modeller.CreateExtrudedMesh into an XcGeometryGroup tagged with the model's EntityId. The
 * strut/tie builder probes the model with ray hit tests to size its parts. The knee brace instead
 * returns a new XcModel. Defaulted or derived dimensions are written back into the entity's
 * CustomData as strings.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;

namespace DravoVia
{
	public partial class BracingManager : ViewModelBase
	{
		/// <summary>
		/// Builds three boxes: a plate, a block and a square rod joining them. A strut puts the
		/// block at the stringer and the plate out along -stringerNormal. A tie swaps them.
		/// dimMainLine is in inches and height in feet; both are converted to meters before use.
		/// </summary>
		private XcGeometryGroup CreateStrutOrTieMesh(XcModel model, float height, bool isStrut, float dimMainLine, List<XcFace> faces, XcVector3 stringerNormal, XcVector3 stringerDir, float width, XcExtents extsStringer)
		{
			// Returns null for a degenerate axis, since every point below is offset along these
			// two vectors.
			if (GeomUtils.IsVectorNaN(stringerNormal) || GeomUtils.VectorEquals(stringerNormal, XcVector3.Zero) ||
				GeomUtils.IsVectorNaN(stringerDir) || GeomUtils.VectorEquals(stringerDir, XcVector3.Zero))
			{
				return null;
			}

			float dimMain = GeomUtils.InchesToMeters(dimMainLine);
			float fixedHeight = GeomUtils.FeetToMeters(height);
			XcVector3 center = GetFacesExtents(faces).GetCenterPoint();
            // The anchor has the faces' centre X/Y and the stringer's bottom Z. It is then moved
            // back half the stringer width along stringerDir and raised by the converted height.
            XcVector3 basePoint = new XcVector3(center.X, center.Y, extsStringer.MinZ) - (stringerDir * width / 2f) + (XcVector3.UnitZ * fixedHeight);

            XcGeometryGroup g = new XcGeometryGroup();
			g.EntityId = model.EntityId;

			XcVector3 theFinalLocationToMakeStrutAndTieHolderInlined = basePoint + (stringerDir * dimMain);
			float tmpangle = GeomUtils.DegToRad(60);
			XcMatrix tmpmat = XcMatrix.CreateFromAxisAngle(stringerDir, tmpangle);
			XcVector3 tempDir = -stringerNormal;
			tempDir = XcVector3.TransformVector(tempDir, tmpmat) * -1;
			// All part sizes derive from t3L = 0.3048: t1L 0.1016, t2L 0.0508, t4L 0.0254, tPlate
			// 0.0127, t18x 0.2032, t1DepthOnStringer 0.1524.
			float t3L = 0.3048f;
			float t1L = t3L / 3;
			float t2L = t1L / 2;
			float t4L = t2L / 2;
			float tPlate = t4L / 2;
			float t18x = t4L * 8;
			float t1DepthOnStringer = t3L / 2;



			List<XcVector3> listTmpVertices = new List<XcVector3>();

			XcMesh firstPiece = new XcMesh();
			XcMesh secondPiece = new XcMesh();
			XcMesh thirdPiece = new XcMesh();
			// Starts as the minimum reach, 0.2032; a model hit further away than this lengthens
			// the assembly.
			float probableLongestLength = t18x;

			if (isStrut)
			{
				// The block outline starts 0.2032 back from the anchor along stringerDir and runs
				// 0.4064 forward. It is t2L tall and extruded t2L along stringerNormal.
				XcVector3 p12 = theFinalLocationToMakeStrutAndTieHolderInlined + -stringerDir * (t1L + t1L);
				XcVector3 p13 = p12 + stringerDir * (t3L + t1L);
				XcVector3 p14 = p13 + -XcVector3.UnitZ * t2L;
				XcVector3 p22 = p12 + -XcVector3.UnitZ * t2L;

				listTmpVertices.Clear();
				listTmpVertices.Add(p12);
				listTmpVertices.Add(p13);
				listTmpVertices.Add(p14);
				listTmpVertices.Add(p22);
				listTmpVertices.Add(p12);

				secondPiece = Modeller.CreateExtrudedMesh(listTmpVertices, stringerNormal, t2L);

				secondPiece.DrawColor = XcColor.Red;
				g.Geometry.Add(secondPiece);
				// Probes the model along -stringerNormal from p12, starting 0.001 m along the ray.
				// Only if nothing is hit does it try p13, the other top corner.
				XcVector3 directionToGo = -stringerNormal;
				XcRay rayToIsect = new XcRay(p12 + directionToGo * 0.001f, directionToGo);
				HitInfo hitToCheckS = model.HitTest(0, 0, rayToIsect, _transformUtils);

				if (hitToCheckS == null)
				{
					rayToIsect = new XcRay(p13 + directionToGo * 0.001f, directionToGo);
					hitToCheckS = model.HitTest(0, 0, rayToIsect, _transformUtils);
				}
				if (hitToCheckS != null)
				{
					probableLongestLength = Math.Max(hitToCheckS.Distance, probableLongestLength);
				}
				// The plate sits reach + t1L + t2L out from p12. With no hit that is 0.2032 +
				// 0.1524 = 0.3556. It is tPlate thick and extruded t1DepthOnStringer along
				// stringerNormal.
				XcVector3 p11 = p12 + stringerNormal * -(probableLongestLength + (t1L + t2L));
				XcVector3 p21 = p11 + stringerDir * (t3L + t1L);
				XcVector3 p23 = p21 + -XcVector3.UnitZ * tPlate;
				XcVector3 p24 = p11 + -XcVector3.UnitZ * tPlate;


				listTmpVertices.Clear();
				listTmpVertices.Add(p11);
				listTmpVertices.Add(p21);
				listTmpVertices.Add(p23);
				listTmpVertices.Add(p24);
				listTmpVertices.Add(p11);
				firstPiece = Modeller.CreateExtrudedMesh(listTmpVertices, stringerNormal, t1DepthOnStringer);
				firstPiece.DrawColor = XcColor.Red;
				g.Geometry.Add(firstPiece);

				// The rod is extruded along +stringerNormal from the plate's centre, so its length
				// is reach + t1L, 0.3048 with no hit.
				probableLongestLength = probableLongestLength + t1L;
			}
			else
			{
				// In the tie the plate comes first at the anchor, 0.4064 long and tPlate thick.
				XcVector3 p11 = theFinalLocationToMakeStrutAndTieHolderInlined + -stringerDir * (t1L + t1L);
				XcVector3 p12 = p11 + stringerDir * (t3L + t1L);
				XcVector3 p13 = p12 + -XcVector3.UnitZ * tPlate;
				XcVector3 p23 = p11 + -XcVector3.UnitZ * tPlate;



				listTmpVertices.Clear();
				listTmpVertices.Add(p11);
				listTmpVertices.Add(p12);
				listTmpVertices.Add(p13);
				listTmpVertices.Add(p23);
				listTmpVertices.Add(p11);

				firstPiece = Modeller.CreateExtrudedMesh(listTmpVertices, stringerNormal, t1DepthOnStringer);

				firstPiece.DrawColor = XcColor.Red;
				g.Geometry.Add(firstPiece);
				XcVector3 directionToGo = -stringerNormal;
				// Same two-corner probe as the strut branch, but starting from the plate's
				// corners.
				XcRay rayToIsect = new XcRay(p11 + directionToGo * 0.001f, directionToGo);
				HitInfo hitToCheckS = model.HitTest(0, 0, rayToIsect, _transformUtils);

				if (hitToCheckS == null)
				{
					rayToIsect = new XcRay(p12 + directionToGo * 0.001f, directionToGo);
					hitToCheckS = model.HitTest(0, 0, rayToIsect, _transformUtils);
				}
				if (hitToCheckS != null)
				{
					probableLongestLength = Math.Max(hitToCheckS.Distance, probableLongestLength);

				}
				// The block sits reach + t2L out along -stringerNormal, 0.254 with no hit.
				XcVector3 p21 = p11 + stringerNormal * -(probableLongestLength + t2L);
				XcVector3 p22 = p21 + stringerDir * (t3L + t1L);
				XcVector3 p24 = p22 + -XcVector3.UnitZ * t2L;
				XcVector3 p14 = p21 + -XcVector3.UnitZ * t2L;


				listTmpVertices.Clear();
				listTmpVertices.Add(p21);
				listTmpVertices.Add(p22);
				listTmpVertices.Add(p24);
				listTmpVertices.Add(p14);
				listTmpVertices.Add(p21);
				secondPiece = Modeller.CreateExtrudedMesh(listTmpVertices, stringerNormal, t2L);
				secondPiece.DrawColor = XcColor.Red;
				g.Geometry.Add(secondPiece);

				// Negated so the rod, extruded along stringerNormal from the plate at the
				// stringer, runs outward toward the block. With no hit this gives -0.3048.
				probableLongestLength = -probableLongestLength - t1L;

			}
			// The rod's cross-section is a tPlate square. It is centred along stringerDir on
			// firstPiece's extents centre and hangs down from that point. In both branches
			// firstPiece is the plate.
			XcVector3 one = firstPiece.GetExtents(true).GetCenterPoint() + -stringerDir * (tPlate / 2);
			XcVector3 two = one + stringerDir * tPlate;
			XcVector3 three = two + -XcVector3.UnitZ * tPlate;
			XcVector3 four = one + -XcVector3.UnitZ * tPlate;



			listTmpVertices.Clear();
			listTmpVertices.Add(one);
			listTmpVertices.Add(two);
			listTmpVertices.Add(three);
			listTmpVertices.Add(four);
			listTmpVertices.Add(one);

			thirdPiece = Modeller.CreateExtrudedMesh(listTmpVertices, stringerNormal, probableLongestLength);
			thirdPiece.DrawColor = XcColor.Red;
			g.Geometry.Add(thirdPiece);
			g.HighlightColor = MainVM.Settings.UserSettings.SelectedItemColor;
			return g;
		}

		/// <summary>
		/// Builds an angle-shaped piece: one leg along the stringer and one leg turned angle
		/// degrees from it about Z. reverse mirrors the piece to the far side of the stringer width
		/// and negates the offset along it. The result is then rotated by hangleOffSet degrees
		/// about stringerNormal through its own centre.
		/// </summary>
		private XcGeometryGroup CreateTemplateOrKickerMesh(XcModel model, float height, float dimMain, int angle, float hangleOffSet, bool reverse, List<XcFace> faces, XcVector3 stringerNormal, XcVector3 stringerDir, float width, XcExtents extsStringer)
		{
			if (GeomUtils.IsVectorNaN(stringerNormal) || GeomUtils.VectorEquals(stringerNormal, XcVector3.Zero) ||
				GeomUtils.IsVectorNaN(stringerDir) || GeomUtils.VectorEquals(stringerDir, XcVector3.Zero))
			{
				return null;
			}
			float fixedHeight = GeomUtils.FeetToMeters(height);
			float dimMainLine = GeomUtils.InchesToMeters(dimMain);
			XcVector3 center = GetFacesExtents(faces).GetCenterPoint();

			XcVector3 basePoint = new XcVector3(center.X, center.Y, extsStringer.MinZ) - (stringerDir * width / 2f) + (XcVector3.UnitZ * fixedHeight);

			XcGeometryGroup g = new XcGeometryGroup();
			g.EntityId = model.EntityId;

			if (reverse)
			{
				// Negating the offset places the anchor dimMain inches before the base point
				// instead of after it.
				dimMainLine *= -1;
			}

			XcVector3 theFinalLocationToMakeStrutAndTieHolderInlined = basePoint + (stringerDir * dimMainLine);
			// Sizes: t3L 0.3048, t2L 0.1524, t1L 0.1016, leg length t18l 0.254, leg thickness
			// t1angle 0.0127.
			float t3L = 0.6096f / 2;
			float t2L = t3L / 2;
			float t1L = t3L / 3;
			float t18l = t1L + t2L;
			float t1angle = t1L / 2 / 2 / 2;

			List<XcVector3> listTmpVertices = new List<XcVector3>();

			XcVector3 p12, p22, p32, p13, p33;

			XcMesh firstPiece = new XcMesh();

			// 0.0174532925 is π/180. With reverse the angle is mirrored, so 45° becomes 135°.
			float placeholderAngle = angle * 0.0174532925f;
			if (reverse)
			{
				placeholderAngle = (180 - angle) * 0.0174532925f;
			}
			// tempDir is stringerDir turned -angle about Z. tempDir2 is tempDir turned a further
			// quarter turn (1.5708 rad), giving the second leg's thickness direction.
			XcMatrix tmpmat = XcMatrix.CreateRotationZ(-placeholderAngle);
			XcVector3 tempDir = XcVector3.TransformVector(stringerDir, tmpmat);
			XcMatrix tmpmat2 = XcMatrix.CreateRotationZ(-1.5708f);
			XcVector3 tempDir2 = XcVector3.TransformVector(tempDir, tmpmat2);

			if (reverse)
			{
				// The corner moves forward by the stringer width. The first leg runs back along
				// stringerDir, and the second leg's thickness goes along +tempDir2, mirroring the
				// other branch.
				p32 = theFinalLocationToMakeStrutAndTieHolderInlined + stringerDir * width;
				p22 = p32 + -stringerDir * t18l;
				p12 = p22 + stringerNormal * t1angle;
				p33 = p32 + tempDir * t18l;
				p13 = p33 + tempDir2 * t1angle;
				// p31 is the inner corner, where the second leg's inner edge meets the plane
				// through p12 with normal stringerNormal. If that comes back NaN, it is estimated
				// t18l - t1angle along the leg from p13.
				XcVector3 p31 = GeomUtils.isect_line_plane_v3(p13, p13 + -tempDir, p12, stringerNormal, false);
				if (GeomUtils.IsVectorNaN(p31))
				{
					p31 = p13 + tempDir * (t18l - t1angle);
				}


				listTmpVertices.Clear();
				listTmpVertices.Add(p12);
				listTmpVertices.Add(p22);
				listTmpVertices.Add(p32);
				listTmpVertices.Add(p33);
				listTmpVertices.Add(p13);
				listTmpVertices.Add(p31);
				listTmpVertices.Add(p12);

				// The six-point outline is extruded t18l downward.
				firstPiece = Modeller.CreateExtrudedMesh(listTmpVertices, -XcVector3.UnitZ, t18l);

				firstPiece.DrawColor = XcColor.Red;
				g.Geometry.Add(firstPiece);
			}
			else
			{
				p32 = theFinalLocationToMakeStrutAndTieHolderInlined;
				p22 = p32 + stringerDir * t18l;
				p12 = p22 + stringerNormal * t1angle;
				p33 = p32 + tempDir * t18l;
				p13 = p33 + -tempDir2 * t1angle;
				XcVector3 p31 = GeomUtils.isect_line_plane_v3(p13, p13 + -tempDir, p12, stringerNormal, false);
				if (GeomUtils.IsVectorNaN(p31))
				{
					p31 = p13 + -tempDir * (t18l - t1angle);
				}

				listTmpVertices.Clear();
				listTmpVertices.Add(p12);
				listTmpVertices.Add(p22);
				listTmpVertices.Add(p32);
				listTmpVertices.Add(p33);
				listTmpVertices.Add(p13);
				listTmpVertices.Add(p31);
				listTmpVertices.Add(p12);

				firstPiece = Modeller.CreateExtrudedMesh(listTmpVertices, -XcVector3.UnitZ, t18l);

				firstPiece.DrawColor = XcColor.Red;
				g.Geometry.Add(firstPiece);
			}

			g.HighlightColor = MainVM.Settings.UserSettings.SelectedItemColor;

			// The centre is taken after the meshes are added. The matrix moves the group to the
			// origin, rotates it and moves it back, so the spin does not shift the piece.
			XcVector3 meshCenter = g.GetExtents(true).GetCenterPoint();
			XcMatrix mat1 = XcMatrix.CreateTranslation(-meshCenter);

			float cornerAngle = GeomUtils.DegToRad(hangleOffSet);
			XcMatrix matRot = XcMatrix.CreateFromAxisAngle(stringerNormal, cornerAngle);

			XcMatrix mat2 = XcMatrix.CreateTranslation(meshCenter);
			g.Transform = mat1 * matRot * mat2;
			return g;
		}

		/// <summary>
		/// Builds one plate on the stringer top. angle is an offset in inches along stringerDir,
		/// and offsetHeightRaw, despite its name, is the plate's extent along that direction.
		/// length is the extrusion along stringerNormal.
		/// </summary>
		private XcGeometryGroup CreateStringerToColumnConnections(XcEntity ent, XcModel model, float angle, float length, float offsetHeightRaw, List<XcFace> faces, XcVector3 stringerNormal, XcVector3 stringerDir, float width, XcExtents extsStringer)
		{
			if (GeomUtils.IsVectorNaN(stringerNormal) || GeomUtils.VectorEquals(stringerNormal, XcVector3.Zero) ||
				GeomUtils.IsVectorNaN(stringerDir) || GeomUtils.VectorEquals(stringerDir, XcVector3.Zero))
			{
				return null;
			}
			// -1 means no value yet. The default is half the stringer width in inches minus one,
			// saved as "CW_SC_DIM". A 0.6096 m stringer gives 12 - 1 = 11.
			if (angle == -1)
			{
				angle = GeomUtils.MetersToInches(width / 2) - 1;
				ent.CustomData["CW_SC_DIM"] = angle.ToString();
			}
			float angleMeters = GeomUtils.InchesToMeters(angle);
			float len = GeomUtils.InchesToMeters(length);
			float offsetHeight = GeomUtils.InchesToMeters(offsetHeightRaw);
			XcVector3 center = GetFacesExtents(faces).GetCenterPoint();
			XcVector3 centerTemp = new XcVector3(center.X, center.Y, extsStringer.MinZ) - (stringerDir * width / 2f);
            XcGeometryGroup g = new XcGeometryGroup
			{
				EntityId = model.EntityId
			};
			// colTan = 0.3048 is the outward offset along -stringerNormal. The plate thickness
			// colAngleToPlatePoint is 0.0254 / 8 * 3 = 0.009525.
			float colTan = 0.6096f / 2;
			float t3Th = colTan / 3;
			float t7l = t3Th / 2 / 2;
			float colAngleToPlatePoint = t7l / 8 * 3;
			// Unlike the other builders, the rectangle starts from the stringer's MaxZ and rises
			// above it. It spans from angle to angle + offsetHeight along stringerDir.
			XcVector3 mid1 = new XcVector3(centerTemp.X, centerTemp.Y, extsStringer.MaxZ) + stringerDir * (angleMeters + offsetHeight) + (-stringerNormal * colTan + XcVector3.UnitZ * colAngleToPlatePoint);
			XcVector3 mid2 = mid1 + -XcVector3.UnitZ * colAngleToPlatePoint;
			XcVector3 mid3 = mid2 + -stringerDir * offsetHeight;
			XcVector3 mid4 = mid3 + XcVector3.UnitZ * colAngleToPlatePoint;

			List<XcVector3> listTmpVertices = new List<XcVector3>();
			XcMesh firstPiece = new XcMesh();


			listTmpVertices.Clear();
			listTmpVertices.Add(mid1);
			listTmpVertices.Add(mid2);
			listTmpVertices.Add(mid3);
			listTmpVertices.Add(mid4);
			listTmpVertices.Add(mid1);

			firstPiece = Modeller.CreateExtrudedMesh(listTmpVertices, stringerNormal, len);
			firstPiece.DrawColor = XcColor.Red;
			g.Geometry.Add(firstPiece);
			g.HighlightColor = MainVM.Settings.UserSettings.SelectedItemColor;
			return g;
		}

		/// <summary>
		/// Builds a knee-brace I-beam. It starts at firstPoint raised height feet and offset feet
		/// sideways, and runs along secondPoint after a turn of rotation degrees about Z and a tilt
		/// of angle degrees.
		/// </summary>
		private XcModel CreateKneeBracingMesh(XcVector3 firstPoint, XcVector3 secondPoint, float offset, float height, XcVector3 pos, XcVector3 norm, float rotation, float angle, float length, eBraceBeamType type, eBraceBeamSize size, XcEntity ent)
		{
			XcModel m = new XcModel();

			float llVAL = GeomUtils.FeetToMeters(height);
			float t18L = GeomUtils.FeetToMeters(offset);
			// The horizontal perpendicular to secondPoint. It is both the sideways offset
			// direction and, after the Z turn, the tilt axis.
			XcVector3 millworkPoint = XcVector3.Cross(XcVector3.UnitZ, secondPoint);
			XcVector3 startPoint = firstPoint + (XcVector3.UnitZ * llVAL);
			if (!GeomUtils.IsVectorNaN(millworkPoint))
			{
				startPoint += millworkPoint * t18L;
			}

			XcMatrix mat = XcMatrix.CreateRotationZ(-GeomUtils.DegToRad(rotation));
			secondPoint = XcVector3.TransformVector(secondPoint, mat);
			millworkPoint = XcVector3.TransformVector(millworkPoint, mat);

			float rad = GeomUtils.DegToRad(angle);
			XcMatrix mat2 = XcMatrix.CreateFromAxisAngle(millworkPoint, -rad);

			secondPoint = XcVector3.TransformVector(secondPoint, mat2);
			XcVector3 tEndPoint = startPoint + secondPoint;
			// If the brace line meets the plane through pos with normal norm at a finite distance,
			// that distance replaces length and is stored as "CW_KB_L". endPoint then lands on the
			// plane when secondPoint has unit length.
			XcVector3 intsect = GeomUtils.isect_line_plane_v3(startPoint, tEndPoint, pos, norm, false);

			float isectDistance = (startPoint - intsect).Length;

			if (!float.IsInfinity(isectDistance) && !float.IsNaN(isectDistance))
			{
				length = isectDistance;
				ent.CustomData["CW_KB_L"] = length.ToString();
			}

			XcVector3 endPoint = startPoint + (secondPoint * length);

			XcMatrix what = XcMatrix.CreateRotationZ(XcVector3.CalculateAngle(startPoint, endPoint));
			XcVector3 directionTmp = (endPoint - startPoint);

			// The flange-width direction is horizontal and perpendicular to the brace. It falls
			// back to UnitY when the cross product yields NaN.
			XcVector3 IBeamFaceAlongCenter = XcVector3.Cross(XcVector3.UnitZ, directionTmp.Normalized());

			if (GeomUtils.IsVectorNaN(IBeamFaceAlongCenter))
			{
				IBeamFaceAlongCenter = XcVector3.UnitY;
			}

			float t3L2 = 0.6096f / 2;
			float t1L2 = t3L2 / 3;
			float t2L2 = t1L2 / 2 / 2;
			float A1, B1, b1, C1, D1, d1;


			// Unlisted sizes fall through to the default W21_147 values. From how the outline uses
			// them, A1 is the overall depth, B1 the flange width, C1 the web thickness and D1 the
			// flange thickness.
			switch (size)
			{
				default:
				case eBraceBeamSize.W21_147:
					A1 = 27.8f;
					B1 = 14.09f;
					C1 = 0.725f;
					D1 = 1.19f;
					break;
				case eBraceBeamSize.W18_50:
					A1 = 11.36f;
					B1 = 10.415f;
					C1 = 0.755f;
					D1 = 1.25f;
					break;
				case eBraceBeamSize.W10_45:
					A1 = 8.12f;
					B1 = 8.02f;
					C1 = 0.31f;
					D1 = 0.495f;
					break;
				case eBraceBeamSize.W14_22:
					A1 = 11.91f;
					B1 = 3.97f;
					C1 = 0.2f;
					D1 = 0.225f;
					break;
				case eBraceBeamSize.W18_97:
					A1 = 24.5f;
					B1 = 8.05f;
					C1 = 0.8f;
					D1 = 1.09f;
					break;
				case eBraceBeamSize.W16_36:
					A1 = 12f;
					B1 = 5.075f;
					C1 = 0.428f;
					D1 = 0.544f;
					break;
			}
			// t2L2 = 0.3048 / 3 / 2 / 2 = 0.0254. For W10_45 this gives a depth A1 of 8.12 ×
			// 0.0254 ≈ 0.206.
			A1 *= t2L2;
			B1 *= t2L2;
			C1 *= t2L2;
			D1 *= t2L2;
			d1 = B1 / 2;
			b1 = C1 / 2;

			IBeamFaceAlongCenter.Normalize();
			XcVector3 IBeamCenterPoint = XcVector3.UnitZ;
			// The depth direction is perpendicular to both the flange direction and the brace,
			// then flipped. The initial UnitZ is used only when this result is NaN.
			IBeamCenterPoint = XcVector3.Cross(IBeamFaceAlongCenter, directionTmp.Normalized());
			IBeamCenterPoint.Normalize();
			if (GeomUtils.IsVectorNaN(IBeamCenterPoint))
			{
				IBeamCenterPoint = XcVector3.UnitZ;
			}
			IBeamCenterPoint *= -1;
			// The thirteen-point outline walks the I-section. startPoint is the middle of one
			// flange's outer face. It goes out half a flange, in to the web (d1 - b1), down the
			// web, round the far flange and back, closing at i1a.
			XcVector3 i1a = startPoint;
			XcVector3 i1b = i1a + IBeamFaceAlongCenter * d1;
			XcVector3 i1c = i1b + IBeamCenterPoint * D1;
			XcVector3 i1d = i1c + -IBeamFaceAlongCenter * (d1 - b1);
			XcVector3 i1e = i1d + IBeamCenterPoint * (A1 - (D1 * 2));
			XcVector3 i1f = i1e + IBeamFaceAlongCenter * (d1 - b1);
			XcVector3 i1g = i1f + IBeamCenterPoint * D1;
			XcVector3 i1h = i1g + -IBeamFaceAlongCenter * B1;
			XcVector3 i1i = i1h + -IBeamCenterPoint * D1;
			XcVector3 i1j = i1i + IBeamFaceAlongCenter * (d1 - b1);
			XcVector3 i1k = i1j + -IBeamCenterPoint * (A1 - (D1 * 2));
			XcVector3 i1l = i1k + -IBeamFaceAlongCenter * (d1 - b1);
			XcVector3 i1m = i1l + -IBeamCenterPoint * D1;
			List<XcVector3> listTmpVertices = new List<XcVector3>();
			XcMesh firstPiece = new XcMesh();
			listTmpVertices.Clear();
			listTmpVertices.Add(i1a);
			listTmpVertices.Add(i1b);
			listTmpVertices.Add(i1c);
			listTmpVertices.Add(i1d);
			listTmpVertices.Add(i1e);
			listTmpVertices.Add(i1f);
			listTmpVertices.Add(i1g);
			listTmpVertices.Add(i1h);
			listTmpVertices.Add(i1i);
			listTmpVertices.Add(i1j);
			listTmpVertices.Add(i1k);
			listTmpVertices.Add(i1l);
			listTmpVertices.Add(i1m);
			listTmpVertices.Add(i1a);

			// The section is extruded along the brace for its full start-to-end length.
			firstPiece = Modeller.CreateExtrudedMesh(listTmpVertices, directionTmp, directionTmp.Length);
			firstPiece.DrawColor = XcColor.Red;
			m.Meshes.Add(firstPiece);

			m.HighlightColor = MainVM.Settings.UserSettings.SelectedItemColor;

			return m;
		}



		/// <summary>
		/// Pads ents to at least two entries with nulls: an empty collection gains two and a
		/// one-item collection gains one. Larger collections are left unchanged.
		/// </summary>
		private void CreateCuttingAngleMesh(ObservableCollection<XcEntity> ents)
		{

			if (ents.Count < 2)
			{
				if (ents.Count < 1)
				{
					ents.Add(null);
				}
				ents.Add(null);
			}
		}
	}
}
