/*
 * Zone that adds nothing to its group base: Parse forwards indices 0 to 4, and GetAttributes
 * returns the base list unchanged.
 */
using System;
using System.Collections.Generic;

using DravoVia.Geometry;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcZone : IfcGroup
    {
        public IfcZone()
        {
        }

        /// <summary>
        /// Indices above 4 or below 0 match no case, so they are ignored rather than passed to the
        /// base.
        /// </summary>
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
            }
        }

        public override List<Object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }
}
