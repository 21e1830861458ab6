/*
 * Abstract base for load values: it stores a Name label from attribute index 0 and appends it
 * after the IfcSuper values in GetAttributes.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public abstract class IfcStructuralLoad : IfcSuper
    {
        public IfcLabel Name;

        public IfcStructuralLoad() : base()
        {
        }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    // A string is wrapped in a new IfcLabel and an IfcLabel is kept as is. Any
                    // other type throws InvalidCastException, null leaves Name unset, and other
                    // indices are ignored.
                    if (attribute != null)
                    {
                        if (attribute is IfcLabel)
                            Name = attribute as IfcLabel;
                        else
                            Name = new IfcLabel((string)attribute);
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> res = base.GetAttributes();
            res.Add(Name);
            return res;
        }
    }
}
