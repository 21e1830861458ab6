/*
 * Stores one double, set by construction, explicit cast or Parse, and renders it back as text; the
 * Value property reads and writes the same field.
 */
using DravoVia.Geometry;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcAngularVelocityMeasure : IfcDerivedMeasureValue, IfcValue, IfcSuperType
    {
        private double value;

        public double Value
        {
            get => this.value;

            set
            {
                this.value = value;
            }
        }

        public IfcAngularVelocityMeasure()
        {
        }

        public IfcAngularVelocityMeasure(double value)
        {
            this.value = value;
        }

        public void Parse(object attribute)
        {
            this.value = (double)attribute;
        }

        public override string ToString()
        {
            return this.value.ToString();
        }

        /// <summary>
        /// Uses the general format in the current culture: 2.5 is written as 2.5, or as 2,5 where
        /// the culture's decimal separator is a comma.
        /// </summary>
        public string Serialize()
        {
            return this.value.ToString("G");
        }

        public static explicit operator IfcAngularVelocityMeasure(double y)
        {
            return new IfcAngularVelocityMeasure(y);
        }
    }
}
