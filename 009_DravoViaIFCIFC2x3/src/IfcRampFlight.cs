/*
 * Represents a ramp flight with no attributes of its own. Parse forwards positions 0 to 7 to
 * IfcBuildingElement, and GetAttributes returns the base list unchanged.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcRampFlight : IfcBuildingElement
    {
        // Constructor
        public IfcRampFlight()
        {
        }

        // Overridden methods
        public override void Parse(Object attribute, int atbIndex)
        {
            // Unlike IfcRamp, which reads a shape enum at position 8, this class has no case for
            // position 8, so a value arriving there is dropped without error.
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
        public override List<Object> GetAttributes()
        {
            // Nothing is appended, so the attribute list holds exactly what IfcBuildingElement
            // returns.
            return base.GetAttributes();
        }
    }
}
