/*
 * Reads an inventory group: positions 0 to 4 go to IfcGroup.Parse, which passes them on to
 * IfcObject.Parse, and positions 5 to 10 fill the inventory fields. References to other entities
 * are stored by cast, so each attribute must already be an object of the field's type, or the cast
 * throws InvalidCastException. GetAttributes returns the group's values and then these six, in
 * position order.
 */
using System;
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace DravoVia.IFC.IFC2x3 {
    public class IfcInventory : IfcGroup {
        public IfcInventoryTypeEnum? InventoryType;
        public IfcActorSelect Jurisdiction;
        public List<IfcPerson> ResponsiblePersons;
        public IfcCalendarDate LastUpdateDate;
        public IfcCostValue CurrentValue;
        public IfcCostValue OriginalValue;
        public IfcInventory() {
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
                    // A null attribute clears InventoryType. Otherwise Enum.Parse takes the exact,
                    // case-sensitive member name from the attribute's text and throws
                    // ArgumentException if no member matches.
                    if (attribute == null) {
                        InventoryType = null;
                        break;
                    }
                    InventoryType = (IfcInventoryTypeEnum)(Enum.Parse(typeof(IfcInventoryTypeEnum), attribute.ToString()));
                    break;
                case 6:
                    if (attribute != null) {
                        Jurisdiction = (IfcActorSelect)attribute;
                    }
                    break;
                case 7:
                    if (attribute != null) {
                        // Expects a List<object> of IfcPerson items. A new list replaces any
                        // earlier one, and an item of another type throws InvalidCastException.
                        List<Object> StepResponsiblePersons = attribute as List<Object>;
                        ResponsiblePersons = new List<IfcPerson>();
                        foreach (var item in StepResponsiblePersons) {
                            ResponsiblePersons.Add((IfcPerson)item);
                        }
                    }
                    break;
                case 8:
                    if (attribute != null) {
                        LastUpdateDate = (IfcCalendarDate)attribute;
                    }
                    break;
                case 9:
                    if (attribute != null) {
                        // CurrentValue and OriginalValue are read the same way from positions 9
                        // and 10, and a null leaves the field unset.
                        CurrentValue = (IfcCostValue)attribute;
                    }
                    break;
                case 10:
                    if (attribute != null) {
                        OriginalValue = (IfcCostValue)attribute;
                    }
                    break;
            }
        }
        public override List<object> GetAttributes() {
            List<object> atts = base.GetAttributes();
            // InventoryType is added as a nullable value, so an unset type shows up as null in the
            // list.
            atts.Add(InventoryType);
            atts.Add(Jurisdiction);
            atts.Add(ResponsiblePersons);
            atts.Add(LastUpdateDate);
            atts.Add(CurrentValue);
            atts.Add(OriginalValue);
            return atts;
        }
    }
}
