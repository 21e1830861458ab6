/*
 * Gives a named unit a label of its own. Indices 0 and 1 go to IfcNamedUnit, index 2 sets Name,
 * and GetAttributes appends Name after the base list.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcContextDependentUnit : IfcNamedUnit
    {
        public IfcLabel Name;

        public IfcContextDependentUnit() { }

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
                    if(attribute!=null)
                    {
                        // A ready IfcLabel is kept, a raw string is wrapped, and a null attribute
                        // leaves Name as it was.
                        if(attribute is IfcLabel)
                        {
                            Name=(attribute as IfcLabel);
                        }
                        else
                        {
                            Name=new IfcLabel((string)attribute);
                        }
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> Attributes=base.GetAttributes();

            Attributes.Add(Name);

            return Attributes;
        }
    }
}
