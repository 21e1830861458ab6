/*
 * Two classes that add no attributes of their own. The element forwards indices 0 to 7 to
 * IfcElement and the element type forwards indices 0 to 8 to IfcElementType. Each ignores larger
 * indices and returns the base attribute list unchanged.
 */
namespace DravoVia.IFC.IFC2x3
{
    using System.Collections.Generic;

    public class IfcFurnishingElement : IfcElement
    {
        public IfcFurnishingElement() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                    base.Parse(attribute, atbIndex);
                    break;
                default:
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }

    /// <summary>
    /// Not abstract, so it can be created directly as well as through IfcFurnitureType, which
    /// extends it with index 9.
    /// </summary>
    public class IfcFurnishingElementType : IfcElementType
    {
        public IfcFurnishingElementType() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                    base.Parse(attribute, atbIndex);
                    break;
                default:
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }
}
