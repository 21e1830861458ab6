/*
 * Holds electrical ratings as eight optional attributes at indices 6 to 13, each parsed by its own
 * Parse call after IfcEnergyProperties takes indices 0 to 5. Measure values arrive either already
 * wrapped or as boxed doubles, which are wrapped on demand. The current type is an enum parsed by
 * name, and the phase count is a long. GetAttributes appends the eight fields in index order, so
 * the result is the base entries followed by indices 6 to 13.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    // ENTITY IfcElectricalBaseProperties
    //   SUBTYPE OF (IfcEnergyProperties);
    //      ElectricCurrentType : OPTIONAL IfcElectricCurrentEnum;
    //      InputVoltage        : OPTIONAL IfcElectricVoltageMeasure;
    //      InputFrequency      : OPTIONAL IfcFrequencyMeasure;
    //      FullLoadCurrent     : OPTIONAL IfcElectricCurrentMeasure;
    //      MinimumCircuitCurrent   : OPTIONAL IfcElectricCurrentMeasure;
    //      MaximumPowerInput   : OPTIONAL IfcPowerMeasure;
    //      RatedPowerInput     : OPTIONAL IfcPowerMeasure;
    //      InputPhase          : OPTIONAL INTEGER;
    // END_ENTITY;

    public class IfcElectricalBaseProperties : IfcEnergyProperties
    {
        public IfcElectricCurrentEnum? ElectricCurrentType; // optional
        public IfcElectricVoltageMeasure InputVoltage; // optional
        public IfcFrequencyMeasure InputFrequency; // optional
        public IfcElectricCurrentMeasure FullLoadCurrent; // optional
        public IfcElectricCurrentMeasure MinimumCircuitCurrent; // optional
        public IfcPowerMeasure MaximumPowerInput; // optional
        public IfcPowerMeasure RatedPowerInput; // optional
        /// <summary>
        /// A plain long, not nullable: when index 13 is null or never parsed it stays 0, and
        /// GetAttributes returns 0 for it rather than null.
        /// </summary>
        public long InputPhase; // optional

        public IfcElectricalBaseProperties() : base() { }

        public override void Parse(Object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                // Unlike the measure cases below, a null here actively clears the field, so
                // parsing null again resets a value set earlier.
                case 6:
                    if (attribute == null) ElectricCurrentType = null;
                    else ElectricCurrentType = (IfcElectricCurrentEnum)Enum.Parse(typeof(IfcElectricCurrentEnum), attribute.ToString());
                    break;
                // For each measure index, null leaves the field as it was, which is null unless
                // set before. An existing IfcElectricVoltageMeasure is stored as is. Anything else
                // is unboxed with (double), which needs a boxed double and throws
                // InvalidCastException for, say, a boxed int.
                case 7:
                    if (attribute != null)
                    {
                        if (attribute is IfcElectricVoltageMeasure) InputVoltage = attribute as IfcElectricVoltageMeasure;
                        else InputVoltage = new IfcElectricVoltageMeasure((double)attribute);
                    }
                    break;
                // Follows the same pattern as index 7: a boxed 50.0 becomes new
                // IfcFrequencyMeasure(50.0).
                case 8:
                    if (attribute != null)
                    {
                        if (attribute is IfcFrequencyMeasure) InputFrequency = attribute as IfcFrequencyMeasure;
                        else InputFrequency = new IfcFrequencyMeasure((double)attribute);
                    }
                    break;
                case 9:
                    if (attribute != null)
                    {
                        if (attribute is IfcElectricCurrentMeasure) FullLoadCurrent = attribute as IfcElectricCurrentMeasure;
                        else FullLoadCurrent = new IfcElectricCurrentMeasure((double)attribute);
                    }
                    break;
                // Indices 9 and 10 both produce IfcElectricCurrentMeasure, so only the index
                // passed in separates full-load current from minimum circuit current.
                case 10:
                    if (attribute != null)
                    {
                        if (attribute is IfcElectricCurrentMeasure) MinimumCircuitCurrent = attribute as IfcElectricCurrentMeasure;
                        else MinimumCircuitCurrent = new IfcElectricCurrentMeasure((double)attribute);
                    }
                    break;
                case 11:
                    if (attribute != null)
                    {
                        if (attribute is IfcPowerMeasure) MaximumPowerInput = attribute as IfcPowerMeasure;
                        else MaximumPowerInput = new IfcPowerMeasure((double)attribute);
                    }
                    break;
                case 12:
                    if (attribute != null)
                    {
                        if (attribute is IfcPowerMeasure) RatedPowerInput = attribute as IfcPowerMeasure;
                        else RatedPowerInput = new IfcPowerMeasure((double)attribute);
                    }
                    break;
                // Convert.ToInt64 accepts any convertible number or numeric string, so a boxed 3.0
                // gives 3. A fractional double is rounded to the nearest integer, with halves
                // going to the even one, so 2.5 gives 2.
                case 13:
                    if (attribute != null) InputPhase = Convert.ToInt64(attribute);
                    break;
                // Indices 0 to 5 belong to IfcEnergyProperties, which handles 4 and 5 itself and
                // passes 0 to 3 further up.
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                    base.Parse(attribute, atbIndex);
                    break;
            }
        }

        /// <summary>
        /// The base list comes first, so each value added here lands after the base entries, in the
        /// order of indices 6 to 13.
        /// </summary>
        public override List<Object> GetAttributes()
        {
            var atbs = base.GetAttributes();
            atbs.Add(ElectricCurrentType);
            atbs.Add(InputVoltage);
            atbs.Add(InputFrequency);
            atbs.Add(FullLoadCurrent);
            atbs.Add(MinimumCircuitCurrent);
            atbs.Add(MaximumPowerInput);
            atbs.Add(RatedPowerInput);
            atbs.Add(InputPhase);
            return atbs;
        }
    }
}
