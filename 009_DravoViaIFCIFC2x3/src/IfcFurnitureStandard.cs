/*
 * Gives furniture standards the inherited control attributes and nothing more: Parse forwards
 * indices 0 to 4 to IfcControl and drops the rest, and GetAttributes returns the base list as is.
 */
namespace DravoVia.IFC.IFC2x3
{
    using System.Collections.Generic;

    public class IfcFurnitureStandard : IfcControl
    {
        public IfcFurnitureStandard() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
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
