/*
 * Defines the named base for presentation styles and the assignment entity that collects a list of
 * style selections. Each Parse reads only position 0 and ignores any other index. GetAttributes
 * appends the single field after the base output.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    //Type = ABSTRACT
    //Super = IfcSuper
    public abstract class IfcPresentationStyle : IfcSuper
    {
        public IfcLabel Name;
        public IfcPresentationStyle() : base()
        {
        }
        public override void Parse(object attribute, int atbIndex)
        {
            if (atbIndex == 0)
            {
                if (attribute != null)
                {
                    // A raw string is wrapped in a new IfcLabel; a null attribute keeps the
                    // previous Name.
                    if (attribute is IfcLabel) Name = attribute as IfcLabel;
                    else Name = new IfcLabel((string)attribute);
                }
            }
            return;
        }
        public override List<object> GetAttributes()
        {
            List<object> retList = base.GetAttributes();
            retList.Add(Name);
            return retList;
        }
    }
    //Type = ENTITY
    //Super = IfcSuper
    public class IfcPresentationStyleAssignment : IfcSuper
    {
        public List<IfcPresentationStyleSelect> Styles;
        public IfcPresentationStyleAssignment() : base() { }
        public override void Parse(object attribute, int atbIndex)
        {
            if (atbIndex == 0)
            {
                if (attribute != null)
                {
                    // Expects a List<object> of style-select values, and the loop throws if an
                    // element is of another type. Unlike the layer assignment, no back-link is
                    // recorded on the styles.
                    var list = attribute as List<object>;
                    Styles = new List<IfcPresentationStyleSelect>();
                    foreach (IfcPresentationStyleSelect item in list)
                    {
                        Styles.Add(item);
                    }
                }
            }
            return;
        }
        public override List<object> GetAttributes()
        {
            List<object> retList = base.GetAttributes();
            retList.Add(Styles);
            return retList;
        }
    }
}
