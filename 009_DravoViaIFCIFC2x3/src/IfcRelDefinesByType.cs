/*
 * Ties a list of objects to one type object. Indices 0 to 4 go to IfcRelDefines, which builds
 * RelatedObjects and their IsDefinedBy back-links. Index 5 sets RelatingType and adds this
 * relation to the type's ObjectTypeOf list under IfcDocument.ConcListLock. GetAttributes mirrors
 * that order.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcRelDefinesByType : IfcRelDefines
    {
        public IfcTypeObject RelatingType;

        public IfcRelDefinesByType(){}

        public override void Parse(object attribute, int atbIndex)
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
                case 4:
                    {
                        base.Parse(attribute, atbIndex);
                        break;
                    }
                case 5:
                    {
                        if (attribute != null)
                        {
                            // A reference that is not an IfcTypeObject throws
                            // InvalidCastException. A null attribute leaves RelatingType unset and
                            // adds no ObjectTypeOf entry.
                            RelatingType = (IfcTypeObject)attribute;
                            lock (IfcDocument.ConcListLock) { if (attribute is IfcTypeObject)(attribute as IfcTypeObject).ObjectTypeOf.Add(this); }
                        }
                        break;
                    }
            }
        }

        public override List<object> GetAttributes()
        {
            // RelatingType follows the inherited RelatedObjects entry, the same position it takes
            // as index 5 in Parse.
            List<object> attributes = base.GetAttributes();
            attributes.Add(this.RelatingType);

            return attributes;
        }
    }
}
