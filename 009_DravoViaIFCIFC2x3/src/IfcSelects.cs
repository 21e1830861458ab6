namespace DravoVia.IFC.IFC2x3
{
    // The IFC2x3 SELECT types that the entity and defined-type classes implement. A select that
    // is itself a member of another select derives from it, so a value read for the inner one
    // passes the casts made for the outer one.

    //TYPE IfcValue = SELECT
    //  (IfcMeasureValue, IfcSimpleValue, IfcDerivedMeasureValue);
    //END_TYPE;
    public interface IfcValue : IfcSuperType { }

    //TYPE IfcMeasureValue = SELECT
    //  (IfcVolumeMeasure, IfcTimeMeasure, IfcThermodynamicTemperatureMeasure, IfcSolidAngleMeasure, ...);
    //END_TYPE;
    public interface IfcMeasureValue : IfcValue { }

    //TYPE IfcSimpleValue = SELECT
    //  (IfcInteger, IfcReal, IfcBoolean, IfcIdentifier, IfcText, IfcLabel, IfcLogical);
    //END_TYPE;
    public interface IfcSimpleValue : IfcValue { }

    //TYPE IfcDerivedMeasureValue = SELECT
    //  (IfcVolumetricFlowRateMeasure, IfcTimeStamp, IfcThermalTransmittanceMeasure, ...);
    //END_TYPE;
    public interface IfcDerivedMeasureValue : IfcValue { }

    //TYPE IfcMetricValueSelect = SELECT
    //  (IfcDateTimeSelect, IfcMeasureWithUnit, IfcTable, IfcText, IfcTimeSeries, IfcCostValue);
    //END_TYPE;
    public interface IfcMetricValueSelect { }

    //TYPE IfcDateTimeSelect = SELECT
    //  (IfcCalendarDate, IfcLocalTime, IfcDateAndTime);
    //END_TYPE;
    public interface IfcDateTimeSelect : IfcMetricValueSelect { }

    //TYPE IfcActorSelect = SELECT
    //  (IfcOrganization, IfcPerson, IfcPersonAndOrganization);
    //END_TYPE;
    public interface IfcActorSelect { }

    //TYPE IfcSizeSelect = SELECT
    //  (IfcRatioMeasure, IfcLengthMeasure, IfcDescriptiveMeasure, IfcPositiveLengthMeasure,
    //   IfcNormalisedRatioMeasure, IfcPositiveRatioMeasure);
    //END_TYPE;
    public interface IfcSizeSelect { }

    //TYPE IfcUnit = SELECT
    //  (IfcDerivedUnit, IfcNamedUnit, IfcMonetaryUnit);
    //END_TYPE;
    public interface IfcUnit { }

    //TYPE IfcAxis2Placement = SELECT
    //  (IfcAxis2Placement2D, IfcAxis2Placement3D);
    //END_TYPE;
    public interface IfcAxis2Placement { }

    //TYPE IfcPresentationStyleSelect = SELECT
    //  (IfcNullStyle, IfcCurveStyle, IfcSymbolStyle, IfcFillAreaStyle, IfcTextStyle, IfcSurfaceStyle);
    //END_TYPE;
    public interface IfcPresentationStyleSelect { }

    //TYPE IfcColourOrFactor = SELECT
    //  (IfcColourRgb, IfcNormalisedRatioMeasure);
    //END_TYPE;
    public interface IfcColourOrFactor { }

    //TYPE IfcMaterialSelect = SELECT
    //  (IfcMaterial, IfcMaterialList, IfcMaterialLayerSetUsage, IfcMaterialLayerSet, IfcMaterialLayer);
    //END_TYPE;
    public interface IfcMaterialSelect { }

    //TYPE IfcBooleanOperand = SELECT
    //  (IfcSolidModel, IfcHalfSpaceSolid, IfcBooleanResult, IfcCsgPrimitive3D);
    //END_TYPE;
    public interface IfcBooleanOperand { }

    //TYPE IfcSurfaceOrFaceSurface = SELECT
    //  (IfcSurface, IfcFaceSurface, IfcFaceBasedSurfaceModel);
    //END_TYPE;
    public interface IfcSurfaceOrFaceSurface { }

    //TYPE IfcDocumentSelect = SELECT
    //  (IfcDocumentReference, IfcDocumentInformation);
    //END_TYPE;
    public interface IfcDocumentSelect { }

    //TYPE IfcSymbolStyleSelect = SELECT
    //  (IfcColour);
    //END_TYPE;
    public interface IfcSymbolStyleSelect { }

    //TYPE IfcColour = SELECT
    //  (IfcColourSpecification, IfcPreDefinedColour);
    //END_TYPE;
    public interface IfcColour : IfcSymbolStyleSelect, IfcFillStyleSelect { }

    //TYPE IfcClassificationNotationSelect = SELECT
    //  (IfcClassificationNotation, IfcClassificationReference);
    //END_TYPE;
    public interface IfcClassificationNotationSelect { }

    //TYPE IfcTrimmingSelect = SELECT
    //  (IfcCartesianPoint, IfcParameterValue);
    //END_TYPE;
    public interface IfcTrimmingSelect { }

    //TYPE IfcPointOrVertexPoint = SELECT
    //  (IfcPoint, IfcVertexPoint);
    //END_TYPE;
    public interface IfcPointOrVertexPoint { }

    //TYPE IfcGeometricSetSelect = SELECT
    //  (IfcPoint, IfcCurve, IfcSurface);
    //END_TYPE;
    public interface IfcGeometricSetSelect { }

    //TYPE IfcDraughtingCalloutElement = SELECT
    //  (IfcAnnotationCurveOccurrence, IfcAnnotationTextOccurrence, IfcAnnotationSymbolOccurrence);
    //END_TYPE;
    public interface IfcDraughtingCalloutElement { }

    //TYPE IfcCurveOrEdgeCurve = SELECT
    //  (IfcBoundedCurve, IfcEdgeCurve);
    //END_TYPE;
    public interface IfcCurveOrEdgeCurve { }

    //TYPE IfcCurveFontOrScaledCurveFontSelect = SELECT
    //  (IfcCurveStyleFontSelect, IfcCurveStyleFontAndScaling);
    //END_TYPE;
    public interface IfcCurveFontOrScaledCurveFontSelect { }

    //TYPE IfcCurveStyleFontSelect = SELECT
    //  (IfcPreDefinedCurveFont, IfcCurveStyleFont);
    //END_TYPE;
    public interface IfcCurveStyleFontSelect : IfcCurveFontOrScaledCurveFontSelect { }

    //TYPE IfcAppliedValueSelect = SELECT
    //  (IfcRatioMeasure, IfcMeasureWithUnit, IfcMonetaryMeasure);
    //END_TYPE;
    public interface IfcAppliedValueSelect { }

    //TYPE IfcTextStyleSelect = SELECT
    //  (IfcTextStyleWithBoxCharacteristics, IfcTextStyleTextModel);
    //END_TYPE;
    public interface IfcTextStyleSelect { }

    //TYPE IfcTextFontSelect = SELECT
    //  (IfcPreDefinedTextFont, IfcExternallyDefinedTextFont);
    //END_TYPE;
    public interface IfcTextFontSelect { }

    //TYPE IfcCharacterStyleSelect = SELECT
    //  (IfcTextStyleForDefinedFont);
    //END_TYPE;
    public interface IfcCharacterStyleSelect { }

    //TYPE IfcStructuralActivityAssignmentSelect = SELECT
    //  (IfcStructuralItem, IfcElement);
    //END_TYPE;
    public interface IfcStructuralActivityAssignmentSelect { }

    //TYPE IfcSpecularHighlightSelect = SELECT
    //  (IfcSpecularExponent, IfcSpecularRoughness);
    //END_TYPE;
    public interface IfcSpecularHighlightSelect { }

    //TYPE IfcShell = SELECT
    //  (IfcClosedShell, IfcOpenShell);
    //END_TYPE;
    public interface IfcShell { }

    //TYPE IfcOrientationSelect = SELECT
    //  (IfcPlaneAngleMeasure, IfcDirection);
    //END_TYPE;
    public interface IfcOrientationSelect { }

    //TYPE IfcLibrarySelect = SELECT
    //  (IfcLibraryReference, IfcLibraryInformation);
    //END_TYPE;
    public interface IfcLibrarySelect { }

    //TYPE IfcLayeredItem = SELECT
    //  (IfcRepresentationItem, IfcRepresentation);
    //END_TYPE;
    public interface IfcLayeredItem { }

    //TYPE IfcHatchLineDistanceSelect = SELECT
    //  (IfcOneDirectionRepeatFactor, IfcPositiveLengthMeasure);
    //END_TYPE;
    public interface IfcHatchLineDistanceSelect { }

    //TYPE IfcCsgSelect = SELECT
    //  (IfcBooleanResult, IfcCsgPrimitive3D);
    //END_TYPE;
    public interface IfcCsgSelect { }

    //TYPE IfcConditionCriterionSelect = SELECT
    //  (IfcLabel, IfcMeasureWithUnit);
    //END_TYPE;
    public interface IfcConditionCriterionSelect { }

    //TYPE IfcVectorOrDirection = SELECT
    //  (IfcDirection, IfcVector);
    //END_TYPE;
    public interface IfcVectorOrDirection { }
}
