/*
 * Extends the half-space solid with an enclosing bounding box. Slots 0 and 1 go to the base class
 * and slot 2 sets Enclosure. GetAttributes appends Enclosure after the base list to keep that
 * order.
 */
using System.Collections.Generic;
namespace DravoVia.IFC.IFC2x3
{
    public class IfcBoxedHalfSpace : IfcHalfSpaceSolid
    {
        public IfcBoxedHalfSpace() { }
        public IfcBoundingBox Enclosure;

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
                    // A non-null value that is not an IfcBoundingBox makes the cast throw
                    // InvalidCastException, while null keeps the previous Enclosure.
                    if (attribute != null)
                        Enclosure = (IfcBoundingBox)attribute;
                    break;
                default:
                    break;
            }
        }

        public override List<object> GetAttributes()
        {

            List<object> val = base.GetAttributes();
            val.Add(Enclosure);

            return val;
        }
    }
}
