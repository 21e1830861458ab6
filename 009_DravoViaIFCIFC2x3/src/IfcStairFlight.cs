/*
 * Holds a stair flight. Parse forwards indices 0 to 7 to IfcBuildingElement, reads two counts at 8
 * and 9 as 64-bit integers and two length measures at 10 and 11. GetAttributes appends these four
 * values after the base list in the same order.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {
    public class IfcStairFlight : IfcBuildingElement
    {
        /// <summary>
        /// These are plain longs with no unset state. A count that is never parsed stays 0, and
        /// GetAttributes reports it as 0 rather than null.
        /// </summary>
        public long NumberOfRiser;
        public long NumberOfTreads;
        public IfcPositiveLengthMeasure RiserHeight;
        public IfcPositiveLengthMeasure TreadLength;

        public IfcStairFlight() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    base.Parse(attribute, atbIndex);
                    return;
                case 1:
                    base.Parse(attribute, atbIndex);
                    return;
                case 2:
                    base.Parse(attribute, atbIndex);
                    return;
                case 3:
                    base.Parse(attribute, atbIndex);
                    return;
                case 4:
                    base.Parse(attribute, atbIndex);
                    return;
                case 5:
                    base.Parse(attribute, atbIndex);
                    return;
                case 6:
                    base.Parse(attribute, atbIndex);
                    return;
                case 7:
                    base.Parse(attribute, atbIndex);
                    return;
                case 8:
                    if (attribute != null)
                        NumberOfRiser = Convert.ToInt64(attribute);
                    return;
                case 9:
                    if (attribute != null)
                        NumberOfTreads = Convert.ToInt64(attribute);
                    return;
                case 10:
                    if (attribute != null)
                    {
                        // Raw values must be boxed doubles, unlike the counts above, which also
                        // accept integers or strings. For example, 0.175 becomes new
                        // IfcPositiveLengthMeasure(0.175).
                        if (!(attribute is IfcPositiveLengthMeasure))
                            RiserHeight = new IfcPositiveLengthMeasure((double)attribute);
                        else
                            RiserHeight = attribute as IfcPositiveLengthMeasure;
                    }
                    return;
                case 11:
                    if (attribute != null)
                    {
                        if (!(attribute is IfcPositiveLengthMeasure))
                            TreadLength = new IfcPositiveLengthMeasure((double)attribute);
                        else
                            TreadLength = attribute as IfcPositiveLengthMeasure;
                    }
                    return;
                default:
                    return;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> atb = base.GetAttributes();
            // The counts are boxed as long, so callers reading this list see Int64 values at these
            // positions.
            atb.Add(NumberOfRiser);
            atb.Add(NumberOfTreads);
            atb.Add(RiserHeight);
            atb.Add(TreadLength);
            return atb;
        }
    }
}
