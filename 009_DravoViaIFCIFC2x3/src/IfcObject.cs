/*
 * Abstract base adding an object type label to IfcObjectDefinition: indices 0 to 3 go to the base
 * parser and index 4 sets ObjectType, wrapping a plain string as an IfcLabel.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public abstract class IfcObject : IfcObjectDefinition
    {
        public IfcLabel ObjectType;
        /// <summary>
        /// Created empty at construction so entries can be appended without a null check; Parse
        /// never fills it and GetAttributes leaves it out.
        /// </summary>
        public List<IfcRelDefines> IsDefinedBy = new List<IfcRelDefines>();

        public IfcObject() {}

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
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
                    // A null keeps any existing ObjectType; a non-null value must be an IfcLabel
                    // or a string, or the cast throws InvalidCastException.
                    if (attribute != null)
                    {
                        if (attribute is IfcLabel)
                        {
                            ObjectType = attribute as IfcLabel;
                        }
                        else
                        {
                            ObjectType = new IfcLabel((string)attribute);
                        }
                    }
                break;
            }
        }

        public override List<object> GetAttributes()
        {
            var baseAttributes = base.GetAttributes();
            baseAttributes.Add(ObjectType);
            return baseAttributes;
        }

    }
}
