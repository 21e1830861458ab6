/*
 * Reads a geometric sub-context that passes positions 0 to 5 to the parent context type and fills
 * positions 6 to 9 itself. Setting ParentContext also adds this object to the parent's
 * HasSubContexts, so the link can be followed in both directions after parsing. GetAttributes
 * returns the six base values and then these four, in position order 0 to 9.
 */
using System;
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace DravoVia.IFC.IFC2x3 {
    public class IfcGeometricRepresentationSubContext : IfcGeometricRepresentationContext {
        public IfcGeometricRepresentationContext ParentContext;
        public IfcPositiveRatioMeasure TargetScale;
        public IfcGeometricProjectionEnum? TargetView;
        public IfcLabel UserDefinedTargetView;
        public IfcGeometricRepresentationSubContext() {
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
                    base.Parse(attribute, atbIndex);
                    break;
                case 3:
                    base.Parse(attribute, atbIndex);
                    break;
                case 4:
                    base.Parse(attribute, atbIndex);
                    break;
                case 5:
                    base.Parse(attribute, atbIndex);
                    break;
                case 6:
                    if (attribute != null) {
                        ParentContext = (IfcGeometricRepresentationContext)attribute;
                        // The append happens under the document-wide IfcDocument.ConcListLock, the
                        // same lock other entities take for their back-reference lists. Each call
                        // appends again, so parsing position 6 twice adds this sub-context twice.
                        lock (IfcDocument.ConcListLock) {
                            var context = attribute as IfcGeometricRepresentationContext;
                            if (context != null) (context).HasSubContexts.Add(this);
                        }
                    }
                    break;
                case 7:
                    if (attribute != null) {
                        // Accepts a ready IfcPositiveRatioMeasure or a boxed double, so a boxed
                        // 0.01 becomes new IfcPositiveRatioMeasure(0.01).
                        if (attribute is IfcPositiveRatioMeasure) {
                            TargetScale = attribute as IfcPositiveRatioMeasure;
                        }
                        else {
                            TargetScale = new IfcPositiveRatioMeasure((double)attribute);
                        }
                    }
                    break;
                case 8:
                    // An omitted value resets TargetView to null. Otherwise Enum.Parse reads the
                    // name from the attribute's text, matching case exactly, and throws
                    // ArgumentException for a name the enum does not have.
                    if (attribute == null) {
                        TargetView = null;
                        break;
                    }
                    TargetView = (IfcGeometricProjectionEnum)(Enum.Parse(typeof(IfcGeometricProjectionEnum), attribute.ToString()));
                    break;
                case 9:
                    if (attribute != null) {
                        // A ready IfcLabel is kept, and a string is wrapped in a new IfcLabel.
                        if (attribute is IfcLabel) {
                            UserDefinedTargetView = attribute as IfcLabel;
                        }
                        else {
                            UserDefinedTargetView = new IfcLabel((string)attribute);
                        }
                    }
                    break;
            }
        }
        public override List<object> GetAttributes() {
            List<object> atts = base.GetAttributes();
            atts.Add(ParentContext);
            atts.Add(TargetScale);
            atts.Add(TargetView);
            atts.Add(UserDefinedTargetView);
            return atts;
        }
    }
}
