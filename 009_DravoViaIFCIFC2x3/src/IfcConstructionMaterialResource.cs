/*
 * Extends a construction resource with a supplier list and a usage ratio. Parse forwards indices 0
 * to 8 to IfcConstructionResource and handles indices 9 and 10 itself. GetAttributes appends
 * Suppliers and then UsageRatio after the base list, following the index order.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcConstructionMaterialResource : IfcConstructionResource
    {
        public List<IfcActorSelect> Suppliers;
        public IfcRatioMeasure UsageRatio;

        public IfcConstructionMaterialResource() { }

        public override void Parse(object attribute,int atbIndex)
        {
            // Indices 0 to 8 go to the base, and indices above 10 match no case and are ignored.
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
                    base.Parse(attribute,atbIndex);
                    break;
                case 6:
                    base.Parse(attribute,atbIndex);
                    break;
                case 7:
                    base.Parse(attribute,atbIndex);
                    break;
                case 8:
                    base.Parse(attribute,atbIndex);
                    break;
                case 9:
                    // A null attribute leaves Suppliers unset. Otherwise a new list is built from
                    // the List<object>, casting each element to IfcActorSelect.
                    if(attribute!=null)
                    {
                        List<object> o=attribute as List<object>;
                        Suppliers=new List<IfcActorSelect>();
                        foreach(IfcActorSelect a in o)
                        {
                            Suppliers.Add(a);
                        }
                    }
                    break;
                case 10:
                    if(attribute!=null)
                    {
                        // An existing IfcRatioMeasure is reused; otherwise the value is unboxed as
                        // a double. This works only for a boxed double: a boxed 1.0 passes, while
                        // a boxed int 1 throws InvalidCastException.
                        if(attribute is IfcRatioMeasure)
                        {
                            UsageRatio=(attribute as IfcRatioMeasure);
                        }
                        else
                        {
                            UsageRatio=new IfcRatioMeasure((double)attribute);
                        }
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> Attributes=base.GetAttributes();

            Attributes.Add(Suppliers);
            Attributes.Add(UsageRatio);

            return Attributes;
        }
    }
}
