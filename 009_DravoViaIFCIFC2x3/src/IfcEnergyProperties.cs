/*
 * Energy property set with an optional sequence enum at index 4 and an optional user-defined label
 * at index 5, after IfcPropertySetDefinition's indices 0 to 3. GetAttributes appends
 * EnergySequence, then UserDefinedEnergySequence, after the base list. IfcElectricalBaseProperties
 * continues the numbering from index 6.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    // ENTITY IfcEnergyProperties
    //   SUBTYPE OF (IfcPropertySetDefinition);
    //      EnergySequence : OPTIONAL IfcEnergySequenceEnum;
    //      UserDefinedEnergySequence : OPTIONAL IfcLabel;
    // END_ENTITY;

    public class IfcEnergyProperties : IfcPropertySetDefinition
    {
        public IfcEnergySequenceEnum? EnergySequence; // optional
        public IfcLabel UserDefinedEnergySequence; // optional

        public IfcEnergyProperties() : base() { }

        public override void Parse(Object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                // A null clears the enum. Text is matched against member names by Enum.Parse,
                // which throws ArgumentException when no member matches.
                case 4:
                    if (attribute == null) EnergySequence = null;
                    else EnergySequence = (IfcEnergySequenceEnum)Enum.Parse(typeof(IfcEnergySequenceEnum), attribute.ToString());
                    break;
                case 5:
                    // Null leaves the label as it was, and a raw string is wrapped in IfcLabel.
                    if (attribute != null)
                    {
                        if (attribute is IfcLabel) UserDefinedEnergySequence = attribute as IfcLabel;
                        else UserDefinedEnergySequence = new IfcLabel((string)attribute);
                    }
                    break;
                case 0:
                case 1:
                case 2:
                case 3:
                    base.Parse(attribute, atbIndex);
                    break;
            }
        }

        public override List<Object> GetAttributes()
        {
            var atbs = base.GetAttributes();
            atbs.Add(EnergySequence);
            atbs.Add(UserDefinedEnergySequence);
            return atbs;
        }
    }
}
