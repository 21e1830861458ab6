/*
 * Abstract layer for spatial structure element types that adds no attributes of its own. Parse
 * forwards indices 0 to 8 to IfcElementType and ignores the others, and GetAttributes returns the
 * base list unchanged.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public abstract class IfcSpatialStructureElementType : IfcElementType
    {
        public IfcSpatialStructureElementType() : base() { }

        /// <summary>
        /// Index 9 and above stop here without effect, so subclasses such as IfcSpaceType read
        /// index 9 in their own switch before anything reaches this method.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    base.Parse(attribute, atbIndex);
                    return;
                case 1:
                    base.Parse(attribute, atbIndex);
                    return;
                case 2:
                    base.Parse(attribute, atbIndex);
                    return;
                case 3:
                    base.Parse(attribute, atbIndex);
                    return;
                case 4:
                    base.Parse(attribute, atbIndex);
                    return;
                case 5:
                    base.Parse(attribute, atbIndex);
                    return;
                case 6:
                    base.Parse(attribute, atbIndex);
                    return;
                case 7:
                    base.Parse(attribute, atbIndex);
                    return;
                case 8:
                    base.Parse(attribute, atbIndex);
                    return;
                default:
                    return;
            }
        }

        public override List<object> GetAttributes()
        {
            // Returning the base list as it is makes subclass entries start directly after
            // IfcElementType's entries.
            return base.GetAttributes();
        }
    }
}
