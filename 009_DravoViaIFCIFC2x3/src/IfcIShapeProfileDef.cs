/*
 * Reads an I-shaped profile definition: positions 0 to 2 go to IfcParameterizedProfileDef.Parse,
 * and positions 3 to 7 fill five length measures. Each length is either an
 * IfcPositiveLengthMeasure kept as given or a boxed double wrapped in a new one, and a null
 * attribute leaves the field unchanged. GetAttributes returns the base values and then the five
 * lengths in position order.
 */
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace DravoVia.IFC.IFC2x3 {
    public class IfcIShapeProfileDef : IfcParameterizedProfileDef {
        public IfcPositiveLengthMeasure OverallWidth;
        public IfcPositiveLengthMeasure OverallDepth;
        public IfcPositiveLengthMeasure WebThickness;
        public IfcPositiveLengthMeasure FlangeThickness;
        /// <summary>
        /// Stays null unless position 7 is parsed with a value, and in that case GetAttributes adds
        /// null for it.
        /// </summary>
        public IfcPositiveLengthMeasure FilletRadius;
        public IfcIShapeProfileDef() {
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
                    if (attribute != null) {
                        // A ready measure object is stored as the same instance, not copied.
                        if (attribute is IfcPositiveLengthMeasure) {
                            OverallWidth = attribute as IfcPositiveLengthMeasure;
                        }
                        else {
                            // For example, a boxed 200.0 becomes new
                            // IfcPositiveLengthMeasure(200.0). The cast needs a boxed double, so a
                            // boxed int throws InvalidCastException.
                            OverallWidth = new IfcPositiveLengthMeasure((double)attribute);
                        }
                    }
                    break;
                case 4:
                    if (attribute != null) {
                        if (attribute is IfcPositiveLengthMeasure) {
                            OverallDepth = attribute as IfcPositiveLengthMeasure;
                        }
                        else {
                            OverallDepth = new IfcPositiveLengthMeasure((double)attribute);
                        }
                    }
                    break;
                case 5:
                    if (attribute != null) {
                        if (attribute is IfcPositiveLengthMeasure) {
                            WebThickness = attribute as IfcPositiveLengthMeasure;
                        }
                        else {
                            // Web thickness and flange thickness follow the same wrapping as
                            // OverallWidth.
                            WebThickness = new IfcPositiveLengthMeasure((double)attribute);
                        }
                    }
                    break;
                case 6:
                    if (attribute != null) {
                        if (attribute is IfcPositiveLengthMeasure) {
                            FlangeThickness = attribute as IfcPositiveLengthMeasure;
                        }
                        else {
                            FlangeThickness = new IfcPositiveLengthMeasure((double)attribute);
                        }
                    }
                    break;
                case 7:
                    if (attribute != null) {
                        if (attribute is IfcPositiveLengthMeasure) {
                            FilletRadius = attribute as IfcPositiveLengthMeasure;
                        }
                        else {
                            // Wrapped the same way, and any position above 7 goes to the default
                            // case and is ignored.
                            FilletRadius = new IfcPositiveLengthMeasure((double)attribute);
                        }
                    }
                    break;
            }
        }
        public override List<object> GetAttributes() {
            // Base values first, then the five lengths in the order of positions 3 to 7.
            List<object> atts = base.GetAttributes();
            atts.Add(OverallWidth);
            atts.Add(OverallDepth);
            atts.Add(WebThickness);
            atts.Add(FlangeThickness);
            atts.Add(FilletRadius);
            return atts;
        }
    }
}
