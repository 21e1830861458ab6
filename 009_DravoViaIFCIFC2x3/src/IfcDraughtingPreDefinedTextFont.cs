/*
 * Draughting predefined text font with no fields of its own. Position 0 is passed to
 * IfcPreDefinedTextFont, other positions are dropped, and GetAttributes returns the base list
 * untouched.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    ///Only parameter is Name and is inherited
    /// </summary>
    public class IfcDraughtingPreDefinedTextFont : IfcPreDefinedTextFont
    {
        public IfcDraughtingPreDefinedTextFont() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch(atbIndex)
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
