/*
 * Holds no fields of its own and forwards attribute indices 0 to 7 to IfcRelAssignsToActor.
 * GetAttributes returns the base list untouched.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcRelOccupiesSpaces : IfcRelAssignsToActor
    {

        public IfcRelOccupiesSpaces(){}

        public override void Parse(object attribute, int atbIndex)
        {
            // The switch has no default, so any index other than 0 to 7 is ignored here and never
            // reaches the base class.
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
                        base.Parse(attribute, atbIndex);
                        break;
                    }
                case 6:
                    {
                        base.Parse(attribute, atbIndex);
                        break;
                    }
                case 7:
                    {
                        base.Parse(attribute, atbIndex);
                        break;
                    }
            }
        }

        public override List<object> GetAttributes()
        {
            // Returns the inherited attributes as they are, in the order the base class builds
            // them.
            return base.GetAttributes();
        }
    }
}
