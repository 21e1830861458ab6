/*
 * Adds a roof shape enum to the building element. Indices 0–7 are passed to the base class, index
 * 8 sets ShapeType, and GetAttributes appends ShapeType after the base attributes.
 */
namespace DravoVia.IFC.IFC2x3 
{
    public class IfcRoof : IfcBuildingElement
    {
        public IfcRoofTypeEnum? ShapeType;

        public IfcRoof()
        {
         
        }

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
                    base.Parse(attribute, atbIndex);
                    break;
                case 3:
                    base.Parse(attribute, atbIndex);
                    break;
                case 4:
                    base.Parse(attribute, atbIndex);
                    break;
                case 5:
                    base.Parse(attribute, atbIndex);
                    break;
                case 6:
                    base.Parse(attribute, atbIndex);
                    break;
                case 7:
                    base.Parse(attribute, atbIndex);
                    break;
                case 8:
                    // Null clears ShapeType. Otherwise Enum.Parse reads the attribute's ToString()
                    // text, which must match a member name of IfcRoofTypeEnum exactly
                    // (case-sensitive) or be a number; anything else throws ArgumentException. A
                    // number such as "2" is accepted even when no member has that value.
                    if (attribute == null)
                        ShapeType = null;
                    else
                        ShapeType = (IfcRoofTypeEnum)System.Enum.Parse(typeof(IfcRoofTypeEnum), attribute.ToString());
                    break;
            }
        }

        public override System.Collections.Generic.List<object> GetAttributes()
        {
            System.Collections.Generic.List<object> atbs = base.GetAttributes();
            atbs.Add(ShapeType);
            return atbs;
        }
    }
}
