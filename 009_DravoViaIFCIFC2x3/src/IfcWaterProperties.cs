/*
 * Holds water material properties parsed one attribute at a time. Index 0 goes to the
 * material-properties base, index 1 becomes a boolean, and indices 2 to 7 become measure wrappers.
 * GetAttributes returns the base list followed by the seven fields in parse-index order. A null
 * attribute leaves the matching field untouched, so parsing an index again with null keeps the
 * earlier value.
 */
using System;
using System.Collections.Generic;

using DravoVia.Geometry;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcWaterProperties : IfcMaterialProperties
    {
        /// <summary>
        /// Plain bool, so it reads false until index 1 sets it, and it is never null in
        /// GetAttributes.
        /// </summary>
        public bool IsPotable;
        public IfcIonConcentrationMeasure Hardness;
        public IfcIonConcentrationMeasure AlkalinityConcentration;
        public IfcIonConcentrationMeasure AcidityConcentration;
        public IfcNormalisedRatioMeasure ImpuritiesContent;
        public IfcPHMeasure PHLevel;
        public IfcNormalisedRatioMeasure DissolvedSolidsContent;

        public IfcWaterProperties()
        {
        }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    base.Parse(attribute, atbIndex);
                    break;
                case 1:
                    // Non-null input first clears the flag, so only ".T." or "TRUE" in any case
                    // sets it. A boxed bool true gives "True", which upper-cases to "TRUE" and
                    // counts, while ".F.", "1" or "yes" give false.
                    if (attribute != null)
                    {
                        this.IsPotable = false;
                        if (attribute.ToString().ToUpper() == ".T." || attribute.ToString().ToUpper() == "TRUE")
                        {
                            this.IsPotable = true;
                        }
                    }
                    break;
                case 2:
                    if (attribute != null)
                    {
                        // An existing IfcIonConcentrationMeasure is stored by reference and shared
                        // with the caller. Anything else must be a boxed double: for example,
                        // 120.0 becomes a new wrapper holding 120, and any other type throws on
                        // unboxing.
                        if (attribute is IfcIonConcentrationMeasure)
                        {
                            this.Hardness = attribute as IfcIonConcentrationMeasure;
                        }
                        else
                        {
                            this.Hardness = new IfcIonConcentrationMeasure((double)attribute);
                        }
                    }
                    break;
                case 3:
                    if (attribute != null)
                    {
                        if (attribute is IfcIonConcentrationMeasure)
                        {
                            this.AlkalinityConcentration = attribute as IfcIonConcentrationMeasure;
                        }
                        else
                        {
                            this.AlkalinityConcentration = new IfcIonConcentrationMeasure((double)attribute);
                        }
                    }
                    break;
                case 4:
                    if (attribute != null)
                    {
                        if (attribute is IfcIonConcentrationMeasure)
                        {
                            this.AcidityConcentration = attribute as IfcIonConcentrationMeasure;
                        }
                        else
                        {
                            this.AcidityConcentration = new IfcIonConcentrationMeasure((double)attribute);
                        }
                    }
                    break;
                case 5:
                    if (attribute != null)
                    {
                        // Uses the same rule with IfcNormalisedRatioMeasure: a wrapper passes
                        // through as it is, and a boxed double such as 0.02 is wrapped in a new
                        // instance.
                        if (attribute is IfcNormalisedRatioMeasure)
                        {
                            this.ImpuritiesContent = attribute as IfcNormalisedRatioMeasure;
                        }
                        else
                        {
                            this.ImpuritiesContent = new IfcNormalisedRatioMeasure((double)attribute);
                        }
                    }
                    break;
                case 6:
                    if (attribute != null)
                    {
                        // pH follows the same pattern, taking either an IfcPHMeasure instance or a
                        // boxed double to wrap.
                        if (attribute is IfcPHMeasure)
                        {
                            this.PHLevel = attribute as IfcPHMeasure;
                        }
                        else
                        {
                            this.PHLevel = new IfcPHMeasure((double)attribute);
                        }
                    }
                    break;
                case 7:
                    if (attribute != null)
                    {
                        if (attribute is IfcNormalisedRatioMeasure)
                        {
                            this.DissolvedSolidsContent = attribute as IfcNormalisedRatioMeasure;
                        }
                        else
                        {
                            this.DissolvedSolidsContent = new IfcNormalisedRatioMeasure((double)attribute);
                        }
                    }
                    break;
            }
        }

        public override List<Object> GetAttributes()
        {
            // Appended after the base entries in index order 1 to 7; unset measure fields appear
            // as null entries, which keeps every position fixed.
            List<Object> list = base.GetAttributes();
            list.Add(this.IsPotable);
            list.Add(this.Hardness);
            list.Add(this.AlkalinityConcentration);
            list.Add(this.AcidityConcentration);
            list.Add(this.ImpuritiesContent);
            list.Add(this.PHLevel);
            list.Add(this.DissolvedSolidsContent);
            return list;
        }
    }
}
