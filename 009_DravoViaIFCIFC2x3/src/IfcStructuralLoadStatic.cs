/*
 * Abstract layer between IfcStructuralLoad and the concrete static loads. It passes only index 0,
 * the Name, to the base and adds nothing to GetAttributes.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public abstract class IfcStructuralLoadStatic : IfcStructuralLoad
    {
        public IfcStructuralLoadStatic() : base()
        {
        }

        public override void Parse(object attribute, int atbIndex)
        {
            // Every other index is dropped here, so subclasses must handle indices 1 and up
            // themselves.
            if (atbIndex == 0)
            {
                base.Parse(attribute, atbIndex);
            }
        }
        public override List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }
}
