/*
 * Abstract base for the property set classes. It only forwards positions 0 to 3 to
 * IfcPropertyDefinition and adds no attributes of its own to GetAttributes.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public abstract class IfcPropertySetDefinition : IfcPropertyDefinition
    {
        // Attributes
        public List<IfcRelDefinesByProperties> PropertyDefinitionOf = new List<IfcRelDefinesByProperties>();
        public List<IfcTypeObject> DefinesType = new List<IfcTypeObject>();

        // Constructor
        public IfcPropertySetDefinition()
        {
        }

        // Overridden methods
        public override void Parse(Object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                {
                    base.Parse(attribute, atbIndex); 
                    break;
                }
                case 1:
                {
                    base.Parse(attribute, atbIndex); 
                    break;
                }
                case 2:
                {
                    base.Parse(attribute, atbIndex); 
                    break;
                }
                case 3:
                {
                    base.Parse(attribute, atbIndex); 
                    break;
                }
            }
        }
        public override List<Object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }
}
