/*
 * Holds one geometric representation context read from a STEP entity: Parse receives one attribute
 * at a time with its position, and GetAttributes gives the values back in that same position
 * order. Positions 0 and 1 go to the base context, and positions 2 to 5 fill the fields here.
 * Sub-contexts add themselves to HasSubContexts while they are being parsed.
 */
using System;
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace DravoVia.IFC.IFC2x3 {
    public class IfcGeometricRepresentationContext : IfcRepresentationContext {
        public IfcDimensionCount CoordinateSpaceDimension;
        public double Precision;
        public IfcAxis2Placement WorldCoordinateSystem;
        public IfcDirection TrueNorth;
        /// <summary>
        /// Only IfcGeometricRepresentationSubContext.Parse fills this list, appending each
        /// sub-context that names this object as its parent. GetAttributes leaves it out.
        /// </summary>
        public List<IfcGeometricRepresentationSubContext> HasSubContexts = new List<IfcGeometricRepresentationSubContext>();
        public IfcGeometricRepresentationContext() {
        }
        public override void Parse(object attribute, int atbIndex) {
            switch (atbIndex) {
                default:
                    break;
                case 0:
                    base.Parse(attribute, atbIndex);
                    break;
                case 1:
                    base.Parse(attribute, atbIndex);
                    break;
                case 2:
                    if (attribute != null) {
                        // Convert.ToInt64 accepts any convertible value before the cast, for
                        // example a boxed int 3 or the string "3". A null attribute leaves the
                        // field unchanged.
                        long result = Convert.ToInt64(attribute);
                        CoordinateSpaceDimension = (IfcDimensionCount)result;
                    }
                    break;
                case 3:
                    if (attribute != null) {
                        // The unboxing cast needs exactly a boxed double, so a boxed int throws
                        // InvalidCastException.
                        Precision = (double)attribute;
                    }
                    break;
                case 4:
                    if (attribute != null) {
                        WorldCoordinateSystem = (IfcAxis2Placement)attribute;
                    }
                    break;
                case 5:
                    if (attribute != null) {
                        TrueNorth = (IfcDirection)attribute;
                    }
                    break;
            }
        }
        public override List<object> GetAttributes() {
            List<object> atts = base.GetAttributes();
            atts.Add(CoordinateSpaceDimension);
            atts.Add(Precision);
            atts.Add(WorldCoordinateSystem);
            atts.Add(TrueNorth);
            return atts;
        }
    }
}
