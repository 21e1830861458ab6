/*
 * Temperature load with three IfcThermodynamicTemperatureMeasure values at indices 1 to 3, after
 * Name at index 0 from IfcStructuralLoad. GetAttributes appends DeltaT_Constant, DeltaT_Y and
 * DeltaT_Z in that order, matching the parse indices.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    /// Temperatures and gradients
    /// </summary>
    public class IfcStructuralLoadTemperature : IfcStructuralLoadStatic
    {
        /// <summary>
        /// Each of the three values is null until Parse sets it from a non-null attribute.
        /// </summary>
        public IfcThermodynamicTemperatureMeasure DeltaT_Constant;

        public IfcThermodynamicTemperatureMeasure DeltaT_Y;

        public IfcThermodynamicTemperatureMeasure DeltaT_Z;

        public IfcStructuralLoadTemperature() : base() { }
        /// <summary>
        /// Index 0 goes to the base, indices 1 to 3 are stored here, and any other index is
        /// ignored.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    base.Parse(attribute, atbIndex);
                    break;
                case 1:
                    // A ready measure is kept as is. A raw value must be a boxed double, so a
                    // boxed 20.0 becomes a new measure of 20.0, and a boxed int throws
                    // InvalidCastException. Null keeps the previous value. Indices 2 and 3 follow
                    // the same rule.
                    if (attribute != null)
                    {
                        if (attribute is IfcThermodynamicTemperatureMeasure)
                            DeltaT_Constant = attribute as IfcThermodynamicTemperatureMeasure;
                        else
                            DeltaT_Constant = new IfcThermodynamicTemperatureMeasure((double)attribute);
                    }
                    break;
                case 2:
                    if (attribute != null)
                    {
                        if (attribute is IfcThermodynamicTemperatureMeasure)
                            DeltaT_Y = attribute as IfcThermodynamicTemperatureMeasure;
                        else
                            DeltaT_Y = new IfcThermodynamicTemperatureMeasure((double)attribute);
                    }
                    break;
                case 3:
                    if (attribute != null)
                    {
                        if (attribute is IfcThermodynamicTemperatureMeasure)
                            DeltaT_Z = attribute as IfcThermodynamicTemperatureMeasure;
                        else
                            DeltaT_Z = new IfcThermodynamicTemperatureMeasure((double)attribute);
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> res = base.GetAttributes();
            // All three are added even when null, keeping the list length fixed.
            res.Add(DeltaT_Constant);
            res.Add(DeltaT_Y);
            res.Add(DeltaT_Z);
            return res;
        }
    }
}
