/*
 * Reads a half-space solid from a bounding surface at position 0 and a boolean agreement flag at
 * position 1. GetAttributes returns both after the base values.
 */
using System;
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace DravoVia.IFC.IFC2x3 {
    public class IfcHalfSpaceSolid : IfcGeometricRepresentationItem, IfcBooleanOperand {
        public IfcSurface BaseSurface;
        public bool AgreementFlag;
        public IfcHalfSpaceSolid() {
        }
        public override void Parse(object attribute, int atbIndex) {
            switch (atbIndex) {
                case 0:
                    if (attribute != null) {
                        BaseSurface = (IfcSurface)attribute;
                    }
                    break;
                case 1:
                    if (attribute != null) {
                        AgreementFlag = false;
                        // STEP files may write these as TRUE or FALSE in later schemas
                        if (attribute.ToString().ToUpper().Equals("T") || attribute.ToString().ToUpper().Equals("TRUE")) {
                            AgreementFlag = true;
                        }
                    }
                    break;
            }
        }
        public override List<object> GetAttributes() {
            List<object> atts = base.GetAttributes();
            atts.Add(BaseSurface);
            atts.Add(AgreementFlag);
            return atts;
        }
    }
}
