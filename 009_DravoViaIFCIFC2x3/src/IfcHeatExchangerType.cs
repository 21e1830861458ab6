/*
 * Reads a heat exchanger type: positions 0 to 8 go to IfcEnergyConversionDeviceType.Parse,
 * position 9 sets PredefinedType, and other positions are ignored. GetAttributes appends
 * PredefinedType after the base values, so the list keeps position order.
 */
using System;
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace DravoVia.IFC.IFC2x3 {
    public class IfcHeatExchangerType : IfcEnergyConversionDeviceType {
        public IfcHeatExchangerTypeEnum? PredefinedType;
        public IfcHeatExchangerType() {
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
                    base.Parse(attribute, atbIndex);
                    break;
                case 7:
                    base.Parse(attribute, atbIndex);
                    break;
                case 8:
                    base.Parse(attribute, atbIndex);
                    break;
                case 9:
                    // An omitted value resets PredefinedType to null, and GetAttributes then adds
                    // null for position 9.
                    if (attribute == null) {
                        PredefinedType = null;
                        break;
                    }
                    // Enum.Parse finds the member named by the attribute's text, matching case
                    // exactly. It also accepts a number written as text, and it throws
                    // ArgumentException for a name the enum does not define.
                    PredefinedType = (IfcHeatExchangerTypeEnum)(Enum.Parse(typeof(IfcHeatExchangerTypeEnum), attribute.ToString()));
                    break;
            }
        }
        public override List<object> GetAttributes() {
            List<object> atts = base.GetAttributes();
            atts.Add(PredefinedType);
            return atts;
        }
    }
}
