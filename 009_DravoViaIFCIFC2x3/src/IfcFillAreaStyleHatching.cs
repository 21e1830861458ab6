/*
 * Holds a hatch pattern: the line style, the spacing to the next line, two optional reference
 * points and the line angle. Parse reads these from positions 0 to 4 without delegating to the
 * base class. GetAttributes appends them in the same order after the base values. The file also
 * declares the marker interface for tile shapes that IfcFillAreaStyleTiles collects.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    //TYPE IfcFillAreaStyleHatching = ENTITY
    //  IfcGeometricRepresentationItem;
    //    HatchLineAppearance               : IfcCurveStyle;
    //  StartOfNextHatchLine              : IfcHatchLineDistanceSelect;
    //  PointOfReferenceHatchLine         : OPTIONAL IfcCartesianPoint;
    //  PatternStart                      : OPTIONAL IfcCartesianPoint;
    //  HatchLineAngle                    : IfcPlaneAngleMeasure;
    //  WHERE
    //    WR41 : EXISTS(HatchLineAppearance.CurveFont) ? ((HatchLineAppearance.CurveFont.PatternList[HIINDEX]. 
    //      SegmentLength = 0.) OR  (NOT EXISTS(SELF.\IfcGeometricRepresentationItem. 
    //      Dim)) OR   (SELF\IfcGeometricRepresentationItem.Dim = 2) OR  (HatchLineAppearance.CurveFont. 
    //      CurveFontScaling IN [1.,2.])) : TRUE;
    //    WR42 : (SIZEOF(StartOfNextHatchLine) = 0) OR  ('IFC2X3.IFCPOSITIVELENGTHMEASURE' IN  
    //      TYPEOF(StartOfNextHatchLine)) OR  ((NOT (EXISTS(SELF. 
    //      \IfcGeometricRepresentationItem.Dim))) AND (NOT (EXISTS(PointOfReferenceHatchLine. 
    //      Dim)))) OR  ((NOT (EXISTS(SELF.\IfcGeometricRepresentationItem. 
    //      Dim))) AND (PointOfReferenceHatchLine.Dim = 2)) OR  ((PointOfReferenceHatchLine. 
    //      Dim = 2) AND (PointOfReferenceHatchLine.Dim = SELF\IfcGeometricRepresentationItem. 
    //      Dim));
    //    END_ENTITY;
    public class IfcFillAreaStyleHatching : IfcGeometricRepresentationItem, IfcFillStyleSelect
    {
        #region Attributes
        public IfcCurveStyle HatchLineAppearance;
        public IfcHatchLineDistanceSelect StartOfNextHatchLine;
        public IfcCartesianPoint PointOfReferenceHatchLine;
        public IfcCartesianPoint PatternStart;
        public IfcPlaneAngleMeasure HatchLineAngle;
        #endregion




        #region Constructor

        public IfcFillAreaStyleHatching() : base() { }

        #endregion

        #region Methods
        /// <summary>
        /// Positions 0 to 3 must already be objects of the field's type. A null value leaves the
        /// field unset, which is how the two optional points are omitted.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch (System.Convert.ToInt32(atbIndex))
            {
                case 0: if (attribute != null) HatchLineAppearance = (IfcCurveStyle)attribute; break;
                // The cast is to the interface IfcHatchLineDistanceSelect, so any object
                // implementing it is accepted.
                case 1: if (attribute != null) StartOfNextHatchLine = (IfcHatchLineDistanceSelect)attribute; break;
                case 2:if (attribute != null) PointOfReferenceHatchLine = (IfcCartesianPoint)attribute; break;
                case 3: if (attribute != null) PatternStart = (IfcCartesianPoint)attribute; break;
                case 4:if (attribute != null)
                    {
                        // The angle takes an IfcPlaneAngleMeasure as is, or a boxed double, which
                        // is wrapped. A boxed 45.0 becomes a new measure, while a boxed int 45
                        // throws InvalidCastException.
                        if (attribute is IfcPlaneAngleMeasure)
                            HatchLineAngle = attribute as IfcPlaneAngleMeasure;
                        else
                            HatchLineAngle = new IfcPlaneAngleMeasure((double)attribute);
                    }
                    break;

                default: break;
            }
        }

        /// <summary>
        /// All five slots are added even when null, so the optional points keep their positions.
        /// </summary>
        public override System.Collections.Generic.List<object> GetAttributes()
        {
            System.Collections.Generic.List<object> objs = base.GetAttributes();
            objs.Add(HatchLineAppearance);
            objs.Add(StartOfNextHatchLine);
            objs.Add(PointOfReferenceHatchLine);
            objs.Add(PatternStart);
            objs.Add(HatchLineAngle);

            return objs;
        }

        #endregion
    }

    /// <summary>
    /// Empty marker for tile shape choices. IfcFillAreaStyleTileSymbolWithStyle implements it, so
    /// it can be placed in IfcFillAreaStyleTiles.Tiles.
    /// </summary>
    public interface IfcFillAreaStyleTileShapeSelect { }

}
