/*
 * Abstract base for spatial structure elements such as IfcSpace. Parse passes indices 0 to 6 to
 * IfcProduct, stores a label at 7 and a composition enum at 8, and returns for any higher index,
 * so subclasses must read 9 onward in their own switch, as IfcSpace does. GetAttributes appends
 * the two values after IfcProduct's list, and subclasses append theirs after these. The three
 * relationship lists start empty, and neither method here fills them.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public abstract class IfcSpatialStructureElement : IfcProduct
    {
        public IfcLabel LongName;
        public IfcElementCompositionEnum? CompositionType;

        public List<IfcRelReferencedInSpatialStructure> ReferencesElements = new List<IfcRelReferencedInSpatialStructure>();
        public List<IfcRelServicesBuildings> ServicedBySystems = new List<IfcRelServicesBuildings>();
        public List<IfcRelContainedInSpatialStructure> ContainsElements = new List<IfcRelContainedInSpatialStructure>();

        public IfcSpatialStructureElement() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    base.Parse(attribute, atbIndex);
                    return;
                case 1:
                    base.Parse(attribute, atbIndex);
                    return;
                case 2:
                    base.Parse(attribute, atbIndex);
                    return;
                case 3:
                    base.Parse(attribute, atbIndex);
                    return;
                case 4:
                    base.Parse(attribute, atbIndex);
                    return;
                case 5:
                    base.Parse(attribute, atbIndex);
                    return;
                case 6:
                    base.Parse(attribute, atbIndex);
                    return;
                case 7:
                    if (attribute != null)
                    {
                        // Raw text must be a string instance, so "Ground floor" becomes new
                        // IfcLabel("Ground floor"). Null keeps any earlier label.
                        if (!(attribute is IfcLabel))
                            LongName = new IfcLabel((string)attribute);
                        else
                            LongName = attribute as IfcLabel;
                    }
                    return;
                case 8:
                    // Unlike LongName, null here resets CompositionType. Non-null text must match
                    // a member name exactly, or Enum.Parse throws ArgumentException.
                    if (attribute == null)
                        CompositionType = null;
                    else
                        CompositionType = (IfcElementCompositionEnum)Enum.Parse(typeof(IfcElementCompositionEnum), attribute.ToString());
                    return;
                default:
                    return;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> atbs = base.GetAttributes();
            // Both values sit on one line but are still in index order, LongName before
            // CompositionType.
            atbs.Add(LongName); atbs.Add(CompositionType);
            return atbs;
        }
    }
}
