/*
 * Another concrete work control with no fields of its own: attribute indices 0 to 14 are handed to
 * IfcWorkControl's Parse, and GetAttributes returns the list that class builds.
 */
using System;
using System.Collections.Generic;

using DravoVia.Geometry;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcWorkSchedule : IfcWorkControl
    {
        /// <summary>
        /// Leaves all inherited fields at their defaults until Parse runs.
        /// </summary>
        public IfcWorkSchedule()
        {
        }

        /// <summary>
        /// All fifteen cases forward unchanged, so parsing behaves exactly as in the base for
        /// indices 0 to 14; an index of 15 or more, or a negative one, matches no case and changes
        /// nothing.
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
                    base.Parse(attribute, atbIndex);
                    break;
                case 9:
                    base.Parse(attribute, atbIndex);
                    break;
                case 10:
                    base.Parse(attribute, atbIndex);
                    break;
                case 11:
                    base.Parse(attribute, atbIndex);
                    break;
                case 12:
                    base.Parse(attribute, atbIndex);
                    break;
                case 13:
                    base.Parse(attribute, atbIndex);
                    break;
                case 14:
                    base.Parse(attribute, atbIndex);
                    break;
            }
        }

        /// <summary>
        /// Returns the base list as it is, so its entries are the inherited control attributes
        /// followed by the ten work control fields.
        /// </summary>
        public override List<Object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }
}
