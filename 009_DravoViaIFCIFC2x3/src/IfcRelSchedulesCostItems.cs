/*
 * Adds no fields of its own and forwards attribute indices 0 to 6 to IfcRelAssignsToControl.
 * GetAttributes returns the base list untouched.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcRelSchedulesCostItems : IfcRelAssignsToControl
    {

        public IfcRelSchedulesCostItems(){}

        public override void Parse(object attribute, int atbIndex)
        {
            // Indices other than 0 to 6 match no case and are ignored without reaching the base
            // class.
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
            }
        }

        public override List<object> GetAttributes()
        {
            // Returns the inherited list as is, since this class stores no additional attributes.
            return base.GetAttributes();
        }
    }
}
