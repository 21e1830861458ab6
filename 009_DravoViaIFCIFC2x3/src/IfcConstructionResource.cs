/*
 * Adds an identifier, a group, a consumption kind and a base quantity to a resource. Parse sends
 * indices 0 to 4 to IfcResource and stores indices 5 to 8 here. GetAttributes appends these four
 * values after the base list. The derived resource types forward 0 to 8 here and number their own
 * attributes from 9.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public abstract class IfcConstructionResource : IfcResource
    {
        public IfcIdentifier ResourceIdentifier;
        public IfcLabel ResourceGroup;
        public IfcResourceConsumptionEnum? ResourceConsumption;
        public IfcMeasureWithUnit BaseQuantity;

        public IfcConstructionResource() { }

        public override void Parse(object attribute,int atbIndex)
        {
            switch(atbIndex)
            {
                case 0:
                    base.Parse(attribute,atbIndex);
                    break;
                case 1:
                    base.Parse(attribute,atbIndex);
                    break;
                case 2:
                    base.Parse(attribute,atbIndex);
                    break;
                case 3:
                    base.Parse(attribute,atbIndex);
                    break;
                case 4:
                    base.Parse(attribute,atbIndex);
                    break;
                case 5:
                    // A null identifier leaves the field unchanged. A string is wrapped in a new
                    // IfcIdentifier, and any other type that is not an IfcIdentifier throws
                    // InvalidCastException.
                    if(attribute!=null)
                    {
                        if(attribute is IfcIdentifier)
                        {
                            ResourceIdentifier=(attribute as IfcIdentifier);
                        }
                        else
                        {
                            ResourceIdentifier=new IfcIdentifier((string)attribute);
                        }
                    }
                    break;
                case 6:
                    if(attribute!=null)
                    {
                        if(attribute is IfcLabel)
                        {
                            ResourceGroup=(attribute as IfcLabel);
                        }
                        else
                        {
                            ResourceGroup=new IfcLabel((string)attribute);
                        }
                    }
                    break;
                case 7:
                    // Null clears the consumption. Any other value is converted with ToString and
                    // Enum.Parse, so a boxed enum value and its name string give the same member.
                    if(attribute==null)
                    {
                        ResourceConsumption=null;
                    }
                    else
                    {
                        ResourceConsumption=(IfcResourceConsumptionEnum)System.Enum.Parse(typeof(IfcResourceConsumptionEnum),attribute.ToString());
                    }
                    break;
                case 8:
                    // The quantity is stored as given, and a value of another type throws
                    // InvalidCastException.
                    if(attribute!=null)
                    {
                        BaseQuantity=(IfcMeasureWithUnit)attribute;
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> Attributes=base.GetAttributes();

            // These are appended after the IfcResource attributes in the order of indices 5 to 8;
            // derived classes add theirs after them.
            Attributes.Add(ResourceIdentifier);
            Attributes.Add(ResourceGroup);
            Attributes.Add(ResourceConsumption);
            Attributes.Add(BaseQuantity);

            return Attributes;
        }
    }
}
