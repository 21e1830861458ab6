/*
 * Abstract base holding one Name label at attribute index 0. Parse fills it, and GetAttributes
 * appends it after the IfcSuper values.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public abstract class IfcStructuralConnectionCondition : IfcSuper
    {
        public IfcLabel Name;

        public IfcStructuralConnectionCondition() : base()
        {
        }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    // Accepts a ready IfcLabel or a raw string, which is wrapped in a new
                    // IfcLabel. Any other type fails the string cast with InvalidCastException.
                    // Null leaves Name unset, and every index other than 0 is ignored.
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
