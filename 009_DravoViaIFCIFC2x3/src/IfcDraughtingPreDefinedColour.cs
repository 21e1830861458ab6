/*
 * Draughting predefined colour that adds no attributes of its own. Only position 0 is passed to
 * IfcPreDefinedColour, any other position is ignored, and GetAttributes returns the base list
 * unchanged.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    ///Name is the only parameter and inherited from a PreDefinedColor
    /// </summary>
    public class IfcDraughtingPreDefinedColour : IfcPreDefinedColour
    {
        public IfcDraughtingPreDefinedColour() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    base.Parse(attribute, atbIndex);
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }

}
