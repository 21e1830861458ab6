/*
 * Builds the 3D shape of one equipment entity as an XcGeometryGroup of extruded meshes, 3D text
 * and annotations, using string values from the entity's CustomData and, for the heights, its
 * parent's CustomData. Placement comes from the extents of the entity that
 * XcUtils.GetPAConcreteEntity finds in the active document's tree. An orientation string picks
 * which world axes act as right, down and front. The design id then selects a pier (girder or rail
 * variant), fender or barge builder, and each builder also replaces equipment.ObjPoints with
 * reference points on the new shape. A missing or unparsable required value makes the method
 * return null before any mesh is built.
 */
#nullable disable
using System;
using System.Collections.Generic;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia;

public partial class ShippingTool : ToolBase
{
	/// <summary>
	/// Returns null when a required key is missing or fails to parse, and returns an empty group
	/// when the design id matches none of the three builders. Lengths read from CustomData pass
	/// through GeomUtils feet or inch conversions, and the literal offsets in the builders are
	/// added directly to the converted values. Each call builds new meshes and overwrites ObjPoints
	/// on the entity passed in.
	/// </summary>
	public XcGeometryGroup GetCreateEquipmentGeometry(XcEntity equipment)
	{
		// Default drawing on top of the PA for shapes
		XcExtents extents;
		// Without an active document the extents fall back to all zeros, so dimX and MinX below
		// both become zero and the shape is placed relative to the world origin.
		if (_mainVM.ActiveDoc != null)
		{
			extents = XcUtils.GetPAConcreteEntity(_mainVM.ActiveDoc.ActiveTree.Items).Geometry.GetExtents(true);
		}
		else
		{
			extents = new XcExtents();
			extents.MinX = 0f;
			extents.MinY = 0f;
			extents.MinZ = 0f;
			extents.MaxX = 0f;
			extents.MaxY = 0f;
			extents.MaxZ = 0f;
		}

		float pierHeight;
		// Deck height defaults to 12 and changes only when the parent carries the deck-height key.
		// It is read as inches, and only the vertical orientation uses it.
		float pierDeckHeight = 12.0f;
		// An entity with a parent must find a structure height on that parent, and an entity
		// without a parent uses 8 instead. The value is in feet, because every later use passes it
		// through FeetToMeters.
		if (equipment.Parent != null)
		{
			if (equipment.Parent.CustomData.ContainsKey(LIBDesignXStrings.MTM_structureheight_key))
			{
				// Single.TryParse without a format provider parses with the current culture, so
				// the decimal separator stored in CustomData must match that culture.
				if (!Single.TryParse(equipment.Parent.CustomData[LIBDesignXStrings.MTM_structureheight_key], out pierHeight)) return null;
			}
			else
			{
				return null;
			}

			// Unlike the structure height, a missing deck-height key keeps the default. Only a
			// value that is present but unparsable aborts.
			if (equipment.Parent.CustomData.ContainsKey(LIBDesignXStrings.MTM_deckheight_key) && !Single.TryParse(equipment.Parent.CustomData[LIBDesignXStrings.MTM_deckheight_key], out pierDeckHeight)) return null;
		}
		else
		{
			pierHeight = 8.0f;
		}

		XcGeometryGroup geom = new XcGeometryGroup();

		string gvwrLabel;
		// This label is optional, and only the barge builder draws it.
		if (equipment.CustomData.ContainsKey(LIBDesignXStrings.MTM_gvwrlabel_key))
		{
			gvwrLabel = equipment.CustomData[LIBDesignXStrings.MTM_gvwrlabel_key];
		}
		else
		{
			gvwrLabel = "";
		}

		string equipmentObjectId;
		// The design-info value is the id compared against the pier, fender and barge ids further
		// down. It is required, even though an unknown id still returns a group.
		if (equipment.CustomData.ContainsKey(LIBDesignXStrings.MTM_designinfo_key))
		{
			equipmentObjectId = equipment.CustomData[LIBDesignXStrings.MTM_designinfo_key];
		}
		else
		{
			return null;
		}

		// The overall-height value becomes equipmentLength, the blockage height becomes
		// equipmentHeight and the deck width becomes equipmentBeam. All three are in feet.
		float equipmentLength;
		if (equipment.CustomData.ContainsKey(LIBDesignXStrings.MTM_overallheight_key))
		{
			if (!Single.TryParse(equipment.CustomData[LIBDesignXStrings.MTM_overallheight_key], out equipmentLength)) return null;
		}
		else
		{
			return null;
		}

		float equipmentHeight;
		if (equipment.CustomData.ContainsKey(LIBDesignXStrings.MTM_blockageheight_key))
		{
			if (!Single.TryParse(equipment.CustomData[LIBDesignXStrings.MTM_blockageheight_key], out equipmentHeight)) return null;
		}
		else
		{
			return null;
		}

		float equipmentBeam;
		if (equipment.CustomData.ContainsKey(LIBDesignXStrings.MTM_deckwidth_key))
		{
			if (!Single.TryParse(equipment.CustomData[LIBDesignXStrings.MTM_deckwidth_key], out equipmentBeam)) return null;
		}
		else
		{
			return null;
		}

		string equipmentDimensionUnits;
		if (equipment.CustomData.ContainsKey(LIBDesignXStrings.MTM_structuredimunits_key))
		{
			equipmentDimensionUnits = equipment.CustomData[LIBDesignXStrings.MTM_structuredimunits_key];
		}
		else
		{
			return null;
		}

		// This string is read from the plate-units key but is compared against the vertical and
		// horizontal orientation constants. Any value other than vertical takes the second axis
		// frame below.
		string structurePlateOrientation;
		if (equipment.CustomData.ContainsKey(LIBDesignXStrings.MTM_structureplateunits_key))
		{
			structurePlateOrientation = equipment.CustomData[LIBDesignXStrings.MTM_structureplateunits_key];
		}
		else
		{
			return null;
		}

		// Plate dimensions
		float plate1Height;
		// Only the barge builder uses the plate values. The length and width keys become plate 1's
		// side offset and indent, the side and end keys become plate 2's, and the plate1 and
		// plate2 length keys give each plate's extent along down, all in feet.
		if (equipment.CustomData.ContainsKey(LIBDesignXStrings.MTM_platelength_key))
		{
			if (!Single.TryParse(equipment.CustomData[LIBDesignXStrings.MTM_platelength_key], out plate1Height)) return null;
		}
		else
		{
			return null;
		}

		float plate1Indent;
		if (equipment.CustomData.ContainsKey(LIBDesignXStrings.MTM_platewidth_key))
		{
			if (!Single.TryParse(equipment.CustomData[LIBDesignXStrings.MTM_platewidth_key], out plate1Indent)) return null;
		}
		else
		{
			return null;
		}

		float plate2Height;
		if (equipment.CustomData.ContainsKey(LIBDesignXStrings.MTM_plateside_key))
		{
			if (!Single.TryParse(equipment.CustomData[LIBDesignXStrings.MTM_plateside_key], out plate2Height)) return null;
		}
		else
		{
			return null;
		}

		float plate2Indent;
		if (equipment.CustomData.ContainsKey(LIBDesignXStrings.MTM_plateend_key))
		{
			if (!Single.TryParse(equipment.CustomData[LIBDesignXStrings.MTM_plateend_key], out plate2Indent)) return null;
		}
		else
		{
			return null;
		}

		float plateOutstandingLength;
		if (equipment.CustomData.ContainsKey(LIBDesignXStrings.MTM_plate1length_key))
		{
			if (!Single.TryParse(equipment.CustomData[LIBDesignXStrings.MTM_plate1length_key], out plateOutstandingLength)) return null;
		}
		else
		{
			return null;
		}

		float plateOutstandingLength2;
		if (equipment.CustomData.ContainsKey(LIBDesignXStrings.MTM_plate2length_key))
		{
			if (!Single.TryParse(equipment.CustomData[LIBDesignXStrings.MTM_plate2length_key], out plateOutstandingLength2)) return null;
		}
		else
		{
			return null;
		}

		// The two plate orientation values are used only as text printed on the two barge plates.
		string equipmentIdent1;
		if (equipment.CustomData.ContainsKey(LIBDesignXStrings.MTM_plate1orient_key))
		{
			equipmentIdent1 = equipment.CustomData[LIBDesignXStrings.MTM_plate1orient_key];
		}
		else
		{
			return null;
		}

		string equipmentIdent2;
		if (equipment.CustomData.ContainsKey(LIBDesignXStrings.MTM_plate2orient_key))
		{
			equipmentIdent2 = equipment.CustomData[LIBDesignXStrings.MTM_plate2orient_key];
		}
		else
		{
			return null;
		}

		// Centerlines are comma-separated values in feet. Entries that fail to parse are dropped
		// without aborting, so the list can end up empty, and an empty list makes the rail pier
		// skip its rails. The key itself is still required.
		List<float> barCenterLines = new List<float>();
		if (equipment.CustomData.ContainsKey(LIBDesignXStrings.MTM_barcenterlines_key))
		{
			string[] centerlines = equipment.CustomData[LIBDesignXStrings.MTM_barcenterlines_key].Split(',');
			foreach (string barCenterLineStr in centerlines)
			{
				float barCenterLine;
				if (Single.TryParse(barCenterLineStr, out barCenterLine))
				{
					barCenterLines.Add(barCenterLine);
				}
			}
		}
		else
		{
			return null;
		}

		// For barges and fenders, the parsed blockage height is replaced by a fixed value chosen
		// by orientation. An orientation matching neither constant keeps the parsed value.
		if (equipmentObjectId == LIBDesignXStrings.MTM_designid_barge || equipmentObjectId == LIBDesignXStrings.MTM_designid_fenders)
		{
			if (structurePlateOrientation == LIBDesignXStrings.MTM_structure_plate_orient_vert)
			{
				equipmentHeight = 0.3048f; // 12"
			}
			else if (structurePlateOrientation == LIBDesignXStrings.MTM_structure_plate_orient_horiz)
			{
				equipmentHeight = 0.0762f; // 3"
			}
		}

		// The girder flag is required and uses Boolean.TryParse, which accepts only "True" or
		// "False" in any letter case, with surrounding whitespace allowed.
		bool barGirderModel;
		if (equipment.CustomData.ContainsKey(LIBDesignXStrings.MTM_griders_key))
		{
			if (!Boolean.TryParse(equipment.CustomData[LIBDesignXStrings.MTM_griders_key], out barGirderModel)) return null;
		}
		else
		{
			return null;
		}

		// The girder builder reads the lateral offset as an angle in degrees (see alfa) and also
		// uses it to scale the girder height.
		float barLateralOffset;
		if (equipment.CustomData.ContainsKey(LIBDesignXStrings.MTM_lateraloffset_key))
		{
			if (!Single.TryParse(equipment.CustomData[LIBDesignXStrings.MTM_lateraloffset_key], out barLateralOffset)) return null;
		}
		else
		{
			return null;
		}

		// Both angle settings are optional and default to no annotation and 44 inches, but a value
		// that is present and unparsable still aborts. The radius becomes pierWidth in the rail
		// pier builder.
		bool angleEnabled = false;
		if (equipment.CustomData.ContainsKey(LIBDesignXStrings.MTM_angleenabled_key))
		{
			if (!Boolean.TryParse(equipment.CustomData[LIBDesignXStrings.MTM_angleenabled_key], out angleEnabled)) return null;
		}

		float angleRadiusInches = 44.0F;
		if (equipment.CustomData.ContainsKey(LIBDesignXStrings.MTM_angleradius_key))
		{
			if (!Single.TryParse(equipment.CustomData[LIBDesignXStrings.MTM_angleradius_key], out angleRadiusInches)) return null;
		}

		float dimX;
		float hullMainRoundness;
		XcVector3 directionRight;
		XcVector3 directionDown;
		XcVector3 directionFrontFacing;
		XcVector3 directionHeight;
		// The vertical orientation lays the shape out with down along +Y and front along +Z. The
		// half size of the concrete entity's Y range sets dimX, and the deck height in inches sets
		// the front offset. For example, a Y range of 2 to 10 gives dimX 4.
		if (structurePlateOrientation == LIBDesignXStrings.MTM_structure_plate_orient_vert)
		{
			dimX = (extents.MaxY - extents.MinY) / 2.0F;
			hullMainRoundness = GeomUtils.InchesToMeters(pierDeckHeight);
			directionRight = XcVector3.UnitX;
			directionDown = XcVector3.UnitY;
			directionFrontFacing = XcVector3.UnitZ;
			directionHeight = XcVector3.UnitY;
		}
		else
		{
			// Every other orientation uses down along +Z and front along +Y, takes dimX from the Z
			// range, uses a fixed front offset and points the text axis along -Z. Right stays +X
			// in both frames, which is why the angled girder profile can extrude along
			// XcVector3.UnitX.
			dimX = (extents.MaxZ - extents.MinZ) / 2.0F;
			hullMainRoundness = 0.1778f;
			directionRight = XcVector3.UnitX;
			directionDown = XcVector3.UnitZ;
			directionFrontFacing = XcVector3.UnitY;
			directionHeight = -XcVector3.UnitZ;
		}

		// This is the anchor corner of the shape: dimX along down minus half the pier height in
		// metres, MinX minus 0.3048 along right, and hullMainRoundness behind along front. The
		// fender builder adds back both the 0.3048 and hullMainRoundness, so its face sits at zero
		// front depth, centred on MinX. The barge builder adds back the 0.3048, so its deck starts
		// at MinX.
		XcVector3 objTopLevel = (directionDown * dimX) - (directionDown * (GeomUtils.FeetToMeters(pierHeight) / 2.0F)) - (directionRight * 0.3048f) + (directionRight * extents.MinX) - (directionFrontFacing * hullMainRoundness);

		if (equipmentObjectId == LIBDesignXStrings.MTM_designid_pier)
		{
			if (barGirderModel)
			{
				// The girder height is the full pier height H unless the offset exceeds 15, in
				// which case it is H divided by offset/15. An offset of 30 gives H/2, while an
				// offset of 10 would give 1.5H and is clamped back to H by Math.Min. A zero or
				// negative offset keeps H.
				float previousGirderHeight = GeomUtils.FeetToMeters(pierHeight);
				if (barLateralOffset > 0f)
				{
					previousGirderHeight = GeomUtils.FeetToMeters(pierHeight) / (barLateralOffset / 15.0F);
				}
				previousGirderHeight = Math.Min(previousGirderHeight, GeomUtils.FeetToMeters(pierHeight));

				// alfa is the lateral offset read as degrees. girderDeckHeight is the girder
				// height plus 0.762, divided by cos(alfa), so at zero offset it is just that sum.
				float alfa = barLateralOffset * ((float)Math.PI / 180.0F);
				float girderDeckHeight = (previousGirderHeight + 0.762f) / (float)Math.Cos(alfa);
				float pierWidth = GeomUtils.FeetToMeters(equipmentLength);

				// Shifts the girder down by half the unused pier height so a shortened girder
				// stays centred in the pier. With H 2.4 and a girder of 1.2, the shift is 0.6.
				XcVector3 objTopLevelHeightCenterGirder = objTopLevel + directionDown * (GeomUtils.FeetToMeters(pierHeight) - previousGirderHeight) / 2.0F;

				// p1–p4 is a 0.1524 square hanging from the girder top, and p5–p8 is the same
				// square standing on the girder bottom. Both are extruded together along right
				// over the full equipment length to form two bars.
				XcVector3 p1 = objTopLevelHeightCenterGirder;
				XcVector3 p2 = p1 + directionDown * (1 * 0.1524f);
				XcVector3 p3 = p2 + directionFrontFacing * (1 * 0.1524f);
				XcVector3 p4 = p3 - directionDown * (1 * 0.1524f);
				XcVector3 p5 = objTopLevelHeightCenterGirder + (directionDown * previousGirderHeight);
				XcVector3 p6 = p5 + directionFrontFacing * (1 * 0.1524f);
				XcVector3 p7 = p6 - directionDown * (1 * 0.1524f);
				XcVector3 p8 = p7 - directionFrontFacing * (1 * 0.1524f);

				List<XcVector3> outlineA = new List<XcVector3> {p1, p2, p3, p4, p1};
				List<XcVector3> outlineB = new List<XcVector3> {p5, p6, p7, p8, p5};

				XcMesh meshPier = Modeller.CreateExtrudedMeshes(new List<List<XcVector3>>() {outlineA, outlineB}, directionRight, pierWidth);
				meshPier.DrawColor = new XcColor(1.0, 0.50980395078659058, 0.50980395078659058, 0.50980395078659058);
				GraphicsOptionsManager.SetGraphicsOptions(_mainVM.ActiveDoc, meshPier, _mainVM.Settings, false);
				geom.Geometry.Add(meshPier);

				//create angled girder
				float secondGirderHeight = girderDeckHeight * (float)Math.Cos(alfa);
				float mesh2yarda = girderDeckHeight * (float)Math.Sin(alfa);
				float yardaLegth = 0.3810f;

				float widthAngle = (float)Math.Tan(alfa) * yardaLegth;

				float segmentHeigth = previousGirderHeight - (2 * 0.1524f);
				float segmentWidth = (float)Math.Tan(alfa) * segmentHeigth;

				// These sine and cosine pairs rotate the fixed lengths 0.4572, 0.1524 and 0.3048
				// by alfa, so the end pieces of the angled profile follow the slant.
				float radioBrPatosSempVert = (float)Math.Sin(alfa) * 0.4572f;
				float radioBrPatosSempHoriz = (float)Math.Cos(alfa) * 0.4572f;
				float displacementBrPatosSempHoriz = (float)Math.Cos(alfa) * 0.1524f;
				float displacementBrPatosSempVert = (float)Math.Sin(alfa) * 0.1524f;

				float angleHorizMeshYarda = (float)Math.Sin(alfa) * 0.3048f;
				float angleVertMeshYarda = (float)Math.Cos(alfa) * 0.3048f;

				// p9 is the girder's mid-height point, just in front of the bars and at mid-length
				// less 0.0762. It is not part of the outline but is stored as a reference point.
				// The profile mixes points chained from p9 and p17 with the bar corners p3, p4, p6
				// and p7, each moved along right by the same amount.
				XcVector3 p9 = objTopLevelHeightCenterGirder + directionDown * previousGirderHeight / 2.0F + directionFrontFacing * 0.1524f + directionRight * ((pierWidth / 2.0F) - 0.0762f);
				XcVector3 p10 = p9 + directionDown * secondGirderHeight / 2.0F;
				XcVector3 p11 = p10 - directionFrontFacing * displacementBrPatosSempVert + directionDown * displacementBrPatosSempHoriz;
				XcVector3 p12 = p11 + directionFrontFacing * radioBrPatosSempHoriz + directionDown * radioBrPatosSempVert;
				XcVector3 p13 = p12 + directionFrontFacing * displacementBrPatosSempVert - directionDown * displacementBrPatosSempHoriz;
				XcVector3 p14 = p13 - directionDown * displacementBrPatosSempVert - directionFrontFacing * displacementBrPatosSempHoriz;
				XcVector3 p15 = p14 + directionFrontFacing * mesh2yarda - directionDown * secondGirderHeight;
				XcVector3 p16 = p15 - directionFrontFacing * angleVertMeshYarda - directionDown * angleHorizMeshYarda;
				XcVector3 p17 = p16 - directionFrontFacing * widthAngle + directionDown * yardaLegth;

				XcVector3 p18 = p4 + directionRight * ((pierWidth / 2.0F) - 0.0762f);
				XcVector3 p19 = p3 + directionRight * ((pierWidth / 2.0F) - 0.0762f);
				XcVector3 p20 = p17 + directionDown * 0.1524f - directionFrontFacing * ((float)Math.Tan(alfa) * 0.1524f);
				XcVector3 p21 = p20 - directionFrontFacing * segmentWidth + directionDown * segmentHeigth;
				XcVector3 p22 = p7 + directionRight * ((pierWidth / 2.0F) - 0.0762f);
				XcVector3 p23 = p6 + directionRight * ((pierWidth / 2.0F) - 0.0762f);
				XcVector3 p24 = p21 + directionDown * 0.1524f - directionFrontFacing * ((float)Math.Tan(alfa) * 0.1524f);

				// The angled profile is closed by repeating p10 and extruded 0.1524 along +X.
				// Starting at mid-length less 0.0762, this makes a thin plate centred on the
				// middle of the length rather than a full-length extrusion.
				XcMesh meshPier2 = Modeller.CreateExtrudedMesh(new List<XcVector3> {p10, p11, p12, p13, p14, p15, p16, p17, p18, p19, p20, p21, p22, p23, p24, p10}, XcVector3.UnitX, 0.1524f);
				meshPier2.DrawColor = new XcColor(1.0, 0.50980395078659058, 0.50980395078659058, 0.50980395078659058);
				GraphicsOptionsManager.SetGraphicsOptions(_mainVM.ActiveDoc, meshPier2, _mainVM.Settings, false);
				geom.Geometry.Add(meshPier2);

				// Reference points are replaced rather than appended, leaving the mid-height point
				// and p14 on the angled profile.
				equipment.ObjPoints.Clear();
				equipment.ObjPoints.Add(p9);
				equipment.ObjPoints.Add(p14);
			}
			else
			{
				// In the rail variant, the angle radius in inches sets the central band width. Two
				// rail heights and two safety thicknesses widen it to pierShapeWidth. What is left
				// of H is split evenly above and below the band, and each half loses 0.18 of
				// offsets to give sparBoxHeight. For H 2.4 and a band of 1.1, this gives a shape
				// of 1.2016, a safetyHeight of 0.5992 and a sparBoxHeight of 0.4192.
				float pierWidth = GeomUtils.InchesToMeters(angleRadiusInches);
				float railWidth = 0.1524f;
				float railHeight = 0.0254f;
				float safetyThickness = 0.0254f;
				float deckCurtainThickness = 0.0254f;

				float pierShapeWidth = pierWidth + (2f * railHeight) + (2f * safetyThickness);
				float pierHeight1 = 0.17f;
				float safetyOffsetFromRail = 0.04f;
				float safetyOffsetFromSparBox = 0.14f;
				float safetyHeight = (GeomUtils.FeetToMeters(pierHeight) - pierShapeWidth) / 2f;
				float totalHeight = GeomUtils.FeetToMeters(equipmentHeight) - pierHeight1;
				float sparBoxHeight = safetyHeight - (safetyOffsetFromRail + safetyOffsetFromSparBox);

				// The outline runs down the back edge from p1 to p2, then back up the front, with
				// two protrusions of depth totalHeight around the central band. Its down steps
				// from p2 add up to H - 0.04, and its front steps net to 0.17. So p12 ends 0.04
				// below p1, and the closing edge back to p1 is a short slant.
				XcVector3 p1 = objTopLevel;
				XcVector3 p2 = p1 + directionDown * GeomUtils.FeetToMeters(pierHeight);
				XcVector3 p3 = p2 + directionFrontFacing * pierHeight1 - directionDown * safetyOffsetFromRail;
				XcVector3 p4 = p3 - directionDown * sparBoxHeight;
				XcVector3 p5 = p4 + directionFrontFacing * totalHeight;
				XcVector3 p6 = p5 - directionDown * safetyOffsetFromSparBox;
				XcVector3 p7 = p6 - directionFrontFacing * totalHeight;
				XcVector3 p8 = p7 - directionDown * pierShapeWidth;
				XcVector3 p9 = p8 + directionFrontFacing * totalHeight;
				XcVector3 p10 = p9 - directionDown * safetyOffsetFromSparBox;
				XcVector3 p11 = p10 - directionFrontFacing * totalHeight;
				XcVector3 p12 = p11 - directionDown * sparBoxHeight;

				List<XcVector3> outline = new List<XcVector3> {p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p1};
				// This profile is extruded along right over the full equipment length. No graphics
				// options are applied to it, unlike the girder meshes.
				XcMesh meshPier3 = Modeller.CreateExtrudedMesh(outline, directionRight, GeomUtils.FeetToMeters(equipmentLength));
				meshPier3.DrawColor = new XcColor(1.0, 0.50980395078659058, 0.50980395078659058, 0.50980395078659058);
				geom.Geometry.Add(meshPier3);

				// The optional angle annotation is placed at the centre of the length and of the
				// pier height, reading along -front.
				if (angleEnabled)
				{
					XcAnnotation annotation = new XcAnnotation();
					GraphicsOptionsManager.SetGraphicsOptions(_mainVM.ActiveDoc, annotation, _mainVM.Settings, false);
					annotation.TopText = LIBDesignXStrings.MTM_displayangle;
					annotation.HasLeader = false;
					annotation.AnnotationOutlineType = eAnnotationOutlineType.Line;
					annotation.DirectionRight = -directionFrontFacing;
					annotation.DirectionDown = -directionRight;
					annotation.OutlineStartPoint = p1 + directionRight * (GeomUtils.FeetToMeters(equipmentLength) / 2f) + directionDown * GeomUtils.FeetToMeters(pierHeight / 2f);
					annotation.RelativeFaceDirection = -directionFrontFacing;
					annotation.Rebuild();
					geom.Geometry.Add(annotation);
				}

				// The deck curtains are two wedges, one near the top and its mirror near the
				// bottom. Each is extruded over 40% of the length, starting at 30%, so they sit
				// centred. tan(atan(x)) is x, so deckCurtainLowIndent equals deckCurtainHeight ×
				// (sparBoxHeight - 0.12) / (sparBoxHeight - 0.04). With a sparBoxHeight of 0.4192
				// and a curtain height of 0.8, that is about 0.63.
				float deckCurtainHeight = GeomUtils.FeetToMeters(equipmentHeight) * 0.8f;
				float deckCurtainShrink = safetyOffsetFromRail * 2f;
				float deckCurtainLowIndent = (float)Math.Tan((float)Math.Atan(deckCurtainHeight / (sparBoxHeight - safetyOffsetFromRail))) * (sparBoxHeight - deckCurtainShrink - safetyOffsetFromRail);

				XcVector3 p13 = p1 + directionFrontFacing * pierHeight1 + directionDown * safetyOffsetFromRail * 2f + directionRight * GeomUtils.FeetToMeters(equipmentLength) * 0.3f;
				XcVector3 p14 = p13 + directionFrontFacing * deckCurtainHeight + directionDown * (sparBoxHeight - safetyOffsetFromRail);
				XcVector3 p15 = p14 - directionFrontFacing * (deckCurtainHeight - deckCurtainLowIndent);
				XcVector3 p16 = p13 + directionDown * deckCurtainShrink;
				XcMesh meshDeckCurtain1 = Modeller.CreateExtrudedMesh(new List<XcVector3> {p13, p14, p15, p16, p13}, directionRight, GeomUtils.FeetToMeters(equipmentLength) * 0.4f);

				// The second wedge starts from p2 and negates every down step, which mirrors the
				// first wedge about the pier's mid-height.
				XcVector3 p17 = p2 + directionFrontFacing * pierHeight1 - directionDown * safetyOffsetFromRail * 2f + directionRight * GeomUtils.FeetToMeters(equipmentLength) * 0.3f;
				XcVector3 p18 = p17 + directionFrontFacing * deckCurtainHeight - directionDown * (sparBoxHeight - safetyOffsetFromRail);
				XcVector3 p19 = p18 - directionFrontFacing * (deckCurtainHeight - deckCurtainLowIndent);
				XcVector3 p20 = p17 - directionDown * deckCurtainShrink;
				XcMesh meshDeckCurtain2 = Modeller.CreateExtrudedMesh(new List<XcVector3> {p17, p18, p19, p20, p17}, directionRight, GeomUtils.FeetToMeters(equipmentLength) * 0.4f);

				// Both wedges are combined into one mesh so they share a single colour.
				XcMesh meshDeckCurtains = Modeller.CombineMeshes(new List<XcMesh>() {meshDeckCurtain1, meshDeckCurtain2});
				meshDeckCurtains.DrawColor = new XcColor(1.0, 0.55686277151107788, 0.27450981736183167, 0.015686275437474251);
				geom.Geometry.Add(meshDeckCurtains);

				// p21–p24 and p25–p28 are railWidth by railHeight rectangles. The first lies below
				// p1, and the second is mirrored above p2 by the same distance. Each is centred on
				// p1's front depth and offset so that a railWidth extrusion along right centres it
				// at mid-length.
				XcVector3 p21 = p1 + directionDown * (safetyOffsetFromRail + sparBoxHeight + safetyOffsetFromSparBox + safetyThickness) - directionFrontFacing * railWidth / 2f + directionRight * (GeomUtils.FeetToMeters(equipmentLength / 2f) - railWidth / 2f);
				XcVector3 p22 = p21 + directionFrontFacing * railWidth;
				XcVector3 p23 = p22 + directionDown * railHeight;
				XcVector3 p24 = p23 - directionFrontFacing * railWidth;
				XcVector3 p25 = p2 - directionDown * (safetyOffsetFromRail + sparBoxHeight + safetyOffsetFromSparBox + safetyThickness) - directionFrontFacing * railWidth / 2f + directionRight * (GeomUtils.FeetToMeters(equipmentLength / 2f) - railWidth / 2f);
				XcVector3 p26 = p25 + directionFrontFacing * railWidth;
				XcVector3 p27 = p26 - directionDown * railHeight;
				XcVector3 p28 = p27 - directionFrontFacing * railWidth;

				List<List<XcVector3>> vec1 = new List<List<XcVector3>>();
				List<List<XcVector3>> vec2 = new List<List<XcVector3>>();
				List<List<XcVector3>> vec3 = new List<List<XcVector3>>();

				// Each centerline in feet shifts copies of both rectangles, plus a circle on each,
				// along front. So one bar adds two rectangles to vec1, one top circle to vec2 and
				// one bottom circle to vec3. Each circle is centred on its rectangle with radius
				// deckCurtainThickness, and the two circles face opposite ways.
				foreach (float barCenterLineFloat in barCenterLines)
				{
					float barCenterLine = GeomUtils.FeetToMeters(barCenterLineFloat);

					XcVector3 smallW_A = p21 + directionFrontFacing * barCenterLine;
					XcVector3 smallW_B = p22 + directionFrontFacing * barCenterLine;
					XcVector3 smallW_C = p23 + directionFrontFacing * barCenterLine;
					XcVector3 smallW_D = p24 + directionFrontFacing * barCenterLine;

					List<XcVector3> smallWPoly = new List<XcVector3> {smallW_D, smallW_C, smallW_B, smallW_A, smallW_D};
					vec1.Add(smallWPoly);

					XcVector3 smallW_E = p25 + directionFrontFacing * barCenterLine;
					XcVector3 smallW_F = p26 + directionFrontFacing * barCenterLine;
					XcVector3 smallW_G = p27 + directionFrontFacing * barCenterLine;
					XcVector3 smallW_H = p28 + directionFrontFacing * barCenterLine;

					List<XcVector3> smallWPoly2 = new List<XcVector3> {smallW_E, smallW_F, smallW_G, smallW_H, smallW_E};
					vec1.Add(smallWPoly2);

					XcPolyLine ln1 = Modeller.CreateCircle(smallW_A + directionRight * (railWidth / 2f) + directionFrontFacing * (railWidth / 2f), -directionDown, deckCurtainThickness, 14);
					// The circle's points are copied into a plain List so they can be passed with
					// the other outlines to CreateExtrudedMeshes.
					List<XcVector3> circleDisplacement1List = new List<XcVector3>();
					foreach (XcVector3 pt in ln1.Points)
					{
						circleDisplacement1List.Add(pt);
					}

					vec2.Add(circleDisplacement1List);

					XcPolyLine ln2 = Modeller.CreateCircle(smallW_E + directionRight * (railWidth / 2f) + directionFrontFacing * (railWidth / 2f), directionDown, deckCurtainThickness, 14);
					List<XcVector3> circleDisplacement2List = new List<XcVector3>();
					foreach (XcVector3 pt in ln2.Points)
					{
						circleDisplacement2List.Add(pt);
					}

					vec3.Add(circleDisplacement2List);
				}

				// Rails and circles are built only when at least one centerline parsed. The
				// rectangles extrude railWidth along right. The bottom circles extrude
				// safetyThickness along down and the top circles along -down, so each extrudes
				// toward its own end of the pier before the two circle meshes are merged.
				if (vec1.Count > 0)
				{
					XcMesh mesh5 = Modeller.CreateExtrudedMeshes(vec1, directionRight, railWidth);
					mesh5.DrawColor = new XcColor(255, 0, 121, 121);
					geom.Geometry.Add(mesh5);

					XcMesh mesh61 = Modeller.CreateExtrudedMeshes(vec3, directionDown, safetyThickness);
					XcMesh mesh62 = Modeller.CreateExtrudedMeshes(vec2, -directionDown, safetyThickness);
					XcMesh mesh6 = Modeller.CombineMeshes(new List<XcMesh>() {mesh61, mesh62});
					mesh6.DrawColor = new XcColor(255, 0, 192, 192);
					geom.Geometry.Add(mesh6);
				}

				// A single reference point at the centre of the length and at the mid-height of
				// the back edge.
				XcVector3 structTop = p1 + directionDown * GeomUtils.FeetToMeters(pierHeight / 2f) + directionRight * GeomUtils.FeetToMeters(equipmentLength / 2f);
				equipment.ObjPoints.Clear();
				equipment.ObjPoints.Add(structTop);
			}
		}
		else if (equipmentObjectId == LIBDesignXStrings.MTM_designid_fenders)
		{
			// The fender's start corner lands at MinX minus half the beam along right. Along down
			// it lands half the pier height minus half the length past objTopLevel, which centres
			// the fender on the pier's mid-height. For example, a 10 ft beam spans 5 ft on either
			// side of MinX.
			XcVector3 fenderLeftStart = objTopLevel + directionRight * (0.3048f - GeomUtils.FeetToMeters(equipmentBeam / 2f)) + directionDown * GeomUtils.FeetToMeters(pierHeight / 2f - equipmentLength / 2f);

			// The face is the beam wide along right and hullMainRoundness deep along front, ending
			// at front depth zero. It is extruded along down over the equipment length.
			XcVector3 fenderLeftEnd = fenderLeftStart + directionFrontFacing * hullMainRoundness;
			XcVector3 fenderRightEnd = fenderLeftEnd + directionRight * GeomUtils.FeetToMeters(equipmentBeam);
			XcVector3 fenderRightStart = fenderRightEnd - directionFrontFacing * hullMainRoundness;

			XcMesh meshPier9 = Modeller.CreateExtrudedMesh(new List<XcVector3> {fenderLeftStart, fenderLeftEnd, fenderRightEnd, fenderRightStart, fenderLeftStart}, directionDown, GeomUtils.FeetToMeters(equipmentLength));
			meshPier9.DrawColor = new XcColor(0xff, 0xff, 128);
			geom.Geometry.Add(meshPier9);

			// The label starts at the beam size, and its height shrinks by 5% per pass until its
			// width fits within 90% of the length, so long names end up smaller.
			XcText3d text = new XcText3d(LIBDesignXStrings.MTM_fontarial);
			text.DirectionRight = directionHeight;
			text.DirectionDown = directionRight;
			text.Text = equipment.TreeName;
			text.TextHeightMultiplier = 1f;
			text.DrawColor = XcColor.Red;
			text.TextHeight = GeomUtils.FeetToMeters(equipmentBeam);
			while (text.GetTextWidth() > (GeomUtils.FeetToMeters(equipmentLength) * 0.9))
			{
				text.TextHeight *= 0.95f;
			}

			// The text is placed at the centre of the front face, 0.005 further along front, so it
			// lies just outside the mesh surface.
			text.Position = fenderLeftEnd + directionRight * GeomUtils.FeetToMeters(equipmentBeam / 2f) + directionDown * (GeomUtils.FeetToMeters(equipmentLength) / 2f) + directionFrontFacing * 0.005f;
			text.Center();
			text.IsLocked = true;
			geom.Geometry.Add(text);

			// Here the angle annotation depends only on orientation: every non-vertical fender
			// gets one, and the angle-enabled setting is not read.
			if (structurePlateOrientation != LIBDesignXStrings.MTM_structure_plate_orient_vert)
			{
				XcAnnotation annotation = new XcAnnotation();
				GraphicsOptionsManager.SetGraphicsOptions(_mainVM.ActiveDoc, annotation, _mainVM.Settings, false);
				annotation.TopText = LIBDesignXStrings.MTM_displayangle;
				annotation.HasLeader = false;
				annotation.AnnotationOutlineType = eAnnotationOutlineType.Line;
				annotation.DirectionRight = -directionFrontFacing;
				annotation.DirectionDown = -directionRight;
				annotation.OutlineStartPoint = fenderLeftStart + directionRight * (GeomUtils.FeetToMeters(equipmentBeam) / 2f) + directionDown * GeomUtils.FeetToMeters(equipmentLength / 2f);
				annotation.RelativeFaceDirection = -directionFrontFacing;
				annotation.Rebuild();
				geom.Geometry.Add(annotation);
			}

			// The reference points are the face centre followed by its four corners, in order
			// around the face.
			XcVector3 structTop = fenderLeftEnd + directionRight * GeomUtils.FeetToMeters(equipmentBeam / 2f) + directionDown * (GeomUtils.FeetToMeters(equipmentLength) / 2f);
			XcVector3 pl1 = fenderLeftEnd;
			XcVector3 pl2 = fenderRightEnd;
			XcVector3 pl3 = pl2 + directionDown * GeomUtils.FeetToMeters(equipmentLength);
			XcVector3 pl4 = pl3 - directionRight * GeomUtils.FeetToMeters(equipmentBeam);

			equipment.ObjPoints.Clear();
			equipment.ObjPoints.Add(structTop);
			equipment.ObjPoints.Add(pl1);
			equipment.ObjPoints.Add(pl2);
			equipment.ObjPoints.Add(pl3);
			equipment.ObjPoints.Add(pl4);
		}
		else if (equipmentObjectId == LIBDesignXStrings.MTM_designid_barge)
		{
			// Barge layer thicknesses are fixed fractions of hullMainRoundness, so they follow the
			// deck height in vertical orientation and are constant otherwise.
			float col1Height = hullMainRoundness * 0.39603f;
			float col1Height2 = hullMainRoundness * 0.47524f;
			float col2Height = hullMainRoundness * 0.12873f;

			// This is a column strip 1.14935 wide, centred at MinX plus half the beam along right
			// and on the pier's mid-height along down. polyB is the same strip inset by 0.1 on
			// every side. Both loops go to one CreateExtrudedMesh call and extrude col1Height
			// along front.
			XcVector3 structCol1 = objTopLevel + directionRight * 0.3048f + directionRight * (GeomUtils.FeetToMeters(equipmentBeam) / 2f - 0.574675f) + directionDown * GeomUtils.FeetToMeters(pierHeight / 2f - equipmentLength / 2f);
			XcVector3 structCol2 = structCol1 + directionRight * 1.14935f;
			XcVector3 structCol3 = structCol2 + directionDown * GeomUtils.FeetToMeters(equipmentLength);
			XcVector3 structCol4 = structCol3 - directionRight * 1.14935f;

			List<XcVector3> polyA = new List<XcVector3> {structCol1, structCol2, structCol3, structCol4, structCol1};

			XcVector3 structCol5 = structCol1 + directionRight * 0.1f + directionDown * 0.1f;
			XcVector3 structCol6 = structCol5 + directionRight * 0.94935f;
			XcVector3 structCol7 = structCol6 + directionDown * (GeomUtils.FeetToMeters(equipmentLength) - 0.2f);
			XcVector3 structCol8 = structCol7 - directionRight * 0.94935f;
			List<XcVector3> polyB = new List<XcVector3> {structCol5, structCol6, structCol7, structCol8, structCol5};

			XcMesh meshHull = Modeller.CreateExtrudedMesh(new List<List<XcVector3>>() {polyA, polyB}, directionFrontFacing, col1Height);
			meshHull.DrawColor = new XcColor(128, 255, 128);
			geom.Geometry.Add(meshHull);

			// The deck rectangle starts at MinX along right, is the beam by the length, and sits
			// col1Height in front of the column base. polyD insets it by 0.25 on every side, so
			// the beam and length need to exceed 0.5 metres for polyD to keep its winding.
			XcVector3 structDeck1 = objTopLevel + directionRight * 0.3048f + directionFrontFacing * col1Height + directionDown * GeomUtils.FeetToMeters(pierHeight / 2f - equipmentLength / 2f);
			XcVector3 structDeck2 = structDeck1 + directionRight * GeomUtils.FeetToMeters(equipmentBeam);
			XcVector3 structDeck3 = structDeck2 + directionDown * GeomUtils.FeetToMeters(equipmentLength);
			XcVector3 structDeck4 = structDeck3 - directionRight * GeomUtils.FeetToMeters(equipmentBeam);
			List<XcVector3> polyC = new List<XcVector3> {structDeck1, structDeck2, structDeck3, structDeck4, structDeck1};

			XcVector3 structDeck5 = structDeck1 + directionRight * 0.25f + directionDown * 0.25f;
			XcVector3 structDeck6 = structDeck5 + directionRight * (GeomUtils.FeetToMeters(equipmentBeam) - 0.5f);
			XcVector3 structDeck7 = structDeck6 + directionDown * (GeomUtils.FeetToMeters(equipmentLength) - 0.5f);
			XcVector3 structDeck8 = structDeck7 - directionRight * (GeomUtils.FeetToMeters(equipmentBeam) - 0.5f);
			List<XcVector3> polyD = new List<XcVector3> {structDeck5, structDeck6, structDeck7, structDeck8, structDeck5};

			XcMesh meshDeck = Modeller.CreateExtrudedMesh(new List<List<XcVector3>>() {polyC, polyD}, directionFrontFacing, col1Height2);
			meshDeck.DrawColor = new XcColor(128, 128, 255);
			geom.Geometry.Add(meshDeck);

			// Plate 1 starts 0.0254 plus its side offset in from the deck's first edge, and plate
			// 2 starts the same way from the opposite edge, working back. Each plate is 0.2032
			// wide, centred on the length and then shifted by its indent along down. Both sit on
			// top of the deck, at col1Height + col1Height2.
			XcVector3 p41 = structDeck1 + directionRight * 0.0254f + directionFrontFacing * col1Height2 + directionRight * GeomUtils.FeetToMeters(plate1Height) + directionDown * GeomUtils.FeetToMeters(plate1Indent) + directionDown * (GeomUtils.FeetToMeters(equipmentLength / 2f) - GeomUtils.FeetToMeters(plateOutstandingLength / 2f));
			XcVector3 p42 = p41 + directionRight * 0.2032f;
			XcVector3 p43 = p42 + directionDown * GeomUtils.FeetToMeters(plateOutstandingLength);
			XcVector3 p44 = p43 - directionRight * 0.2032f;
			List<XcVector3> outline8B = new List<XcVector3> {p41, p42, p43, p44, p41};

			XcVector3 p45 = structDeck2 - directionRight * 0.0254f + directionFrontFacing * col1Height2 - directionRight * GeomUtils.FeetToMeters(plate2Height) + directionDown * GeomUtils.FeetToMeters(plate2Indent) + directionDown * (GeomUtils.FeetToMeters(equipmentLength / 2f) - GeomUtils.FeetToMeters(plateOutstandingLength2 / 2f));
			XcVector3 p46 = p45 - directionRight * 0.2032f;
			XcVector3 p47 = p46 + directionDown * GeomUtils.FeetToMeters(plateOutstandingLength2);
			XcVector3 p48 = p47 + directionRight * 0.2032f;
			List<XcVector3> outline9B = new List<XcVector3> {p45, p46, p47, p48, p45};
			// Both plates extrude col2Height along front from the deck top.
			XcMesh meshPier7 = Modeller.CreateExtrudedMesh(outline8B, directionFrontFacing, col2Height);
			meshPier7.DrawColor = new XcColor(128, 255, 128);
			XcMesh meshPier8 = Modeller.CreateExtrudedMesh(outline9B, directionFrontFacing, col2Height);
			meshPier8.DrawColor = new XcColor(128, 255, 128);
			geom.Geometry.Add(meshPier7);
			geom.Geometry.Add(meshPier8);

			// The plate labels start at 0.6 ft and shrink 5% per pass until they fit within 90% of
			// their plate's length. Each is centred on its plate's top face, 0.005 above it.
			XcText3d text = new XcText3d(LIBDesignXStrings.MTM_fontarial);
			text.DirectionRight = directionHeight;
			text.DirectionDown = directionRight;
			text.Text = equipmentIdent1;
			text.TextHeightMultiplier = 1f;
			text.DrawColor = XcColor.Red;
			text.TextHeight = 0.18288f; // 0.6'
			while (text.GetTextWidth() > (GeomUtils.FeetToMeters(plateOutstandingLength) * 0.9F))
			{
				text.TextHeight *= 0.95f;
			}

			text.Position = p41 + directionRight * 0.2032f / 2f + directionDown * (GeomUtils.FeetToMeters(plateOutstandingLength) / 2f) + directionFrontFacing * (col2Height + 0.005f);
			text.Center();
			text.IsLocked = true;
			geom.Geometry.Add(text);

			XcText3d text2 = new XcText3d(LIBDesignXStrings.MTM_fontarial);
			text2.DirectionRight = directionHeight;
			text2.DirectionDown = directionRight;
			text2.Text = equipmentIdent2;
			text2.TextHeightMultiplier = 1f;
			text2.DrawColor = XcColor.Red;
			text2.TextHeight = 0.18288f; // 0.6'
			while (text2.GetTextWidth() > (GeomUtils.FeetToMeters(plateOutstandingLength2) * 0.9F))
			{
				text2.TextHeight *= 0.95f;
			}

			text2.Position = p45 - directionRight * 0.1016f + directionDown * (GeomUtils.FeetToMeters(plateOutstandingLength2) / 2f) + directionFrontFacing * (col2Height + 0.005f);
			text2.Center();
			text2.IsLocked = true;
			geom.Geometry.Add(text2);

			// The label text starts at 1 ft and shrinks until it fits within 80% of the equipment
			// length.
			XcText3d text3 = new XcText3d(LIBDesignXStrings.MTM_fontarial);
			text3.DirectionRight = directionHeight;
			text3.DirectionDown = directionRight;
			text3.Text = gvwrLabel;
			text3.TextHeightMultiplier = 1f;
			text3.DrawColor = XcColor.Red;
			text3.TextHeight = 0.3048f; // 1'
			while (text3.GetTextWidth() > (GeomUtils.FeetToMeters(equipmentLength) * 0.8F))
			{
				text3.TextHeight *= 0.95f;
			}

			// v19 is the midpoint of the opposite column corners structCol1 and structCol3, which
			// is the centre of the column strip, moved 0.05 along front.
			XcVector3 v19 = new XcVector3();
			v19.X = (structCol3.X + structCol1.X) / 2;
			v19.Y = (structCol3.Y + structCol1.Y) / 2;
			v19.Z = (structCol3.Z + structCol1.Z) / 2;
			v19 += directionFrontFacing * 0.05f;
			text3.Position = v19;
			text3.Center();
			text3.IsLocked = true;
			geom.Geometry.Add(text3);

			// The barge reference points, in order, are: the deck centre, the four deck corners,
			// the two plate top centres, then the five outline vertices of each plate (closing
			// vertex repeated) raised to the plate top. That is 17 points in all.
			XcVector3 structTop = structDeck1 + directionRight * GeomUtils.FeetToMeters(equipmentBeam / 2f) + directionDown * GeomUtils.FeetToMeters(equipmentLength / 2f);
			XcVector3 pl1 = p41 + directionRight * 0.1016f + directionDown * (GeomUtils.FeetToMeters(plateOutstandingLength) / 2f) + directionFrontFacing * col2Height;
			XcVector3 pl2 = p46 + directionRight * 0.1016f + directionDown * (GeomUtils.FeetToMeters(plateOutstandingLength2) / 2f) + directionFrontFacing * col2Height;
			equipment.ObjPoints.Clear();
			equipment.ObjPoints.Add(structTop);
			equipment.ObjPoints.Add(structDeck1);
			equipment.ObjPoints.Add(structDeck2);
			equipment.ObjPoints.Add(structDeck3);
			equipment.ObjPoints.Add(structDeck4);
			equipment.ObjPoints.Add(pl1);
			equipment.ObjPoints.Add(pl2);
			foreach (XcVector3 vertex in outline8B)
			{
				XcVector3 pt = vertex + directionFrontFacing * col2Height;
				equipment.ObjPoints.Add(pt);
			}

			foreach (XcVector3 vertex in outline9B)
			{
				XcVector3 pt = vertex + directionFrontFacing * col2Height;
				equipment.ObjPoints.Add(pt);
			}
		}

		// An unmatched design id reaches this line with an empty group and leaves ObjPoints
		// unchanged.
		return geom;
	}
}
