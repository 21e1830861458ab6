/*
 * Represents a volume quantity. Positions 0 to 2 are passed to IfcPhysicalSimpleQuantity, and
 * position 3 fills VolumeValue, which GetAttributes appends after the base attributes.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcQuantityVolume : IfcPhysicalSimpleQuantity
    {
        // Attributes
        public IfcVolumeMeasure VolumeValue;

        // Constructor
        public IfcQuantityVolume()
        {
        }

        // Overridden methods
        public override void Parse(Object attribute, int atbIndex)
        {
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
                    if (attribute == null) break;
                    // An existing IfcVolumeMeasure is kept. A boxed double such as 0.75 becomes
                    // new IfcVolumeMeasure(0.75), while any other boxed type, including int,
                    // throws InvalidCastException. Null changes nothing.
                    if (attribute is IfcVolumeMeasure)
                        VolumeValue = attribute as IfcVolumeMeasure;
                    else
                        VolumeValue = new IfcVolumeMeasure((double) attribute);
                    break;
                }  
            }
        }
        public override List<Object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            // VolumeValue is appended even when null, so the list has one entry for position 3.
            attributes.Add(VolumeValue);
            return attributes;
        }
    }
}
