/*
 * Holds one double that a parser fills through Parse or an explicit cast from double, and that
 * Serialize writes back as general-format text.
 */
using DravoVia.Geometry;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcAbsorbedDoseMeasure : IfcDerivedMeasureValue, IfcValue, IfcSuperType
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

        public IfcAbsorbedDoseMeasure()
        {
        }

        public IfcAbsorbedDoseMeasure(double value)
        {
            this.value = value;
        }

        /// <summary>
        /// The attribute must be a boxed double; a boxed int, a string or null makes the unboxing
        /// cast throw.
        /// </summary>
        public void Parse(object attribute)
        {
            this.value = (double)attribute;
        }

        public override string ToString()
        {
            return this.value.ToString();
        }

        public string Serialize()
        {
            return this.value.ToString("G");
        }

        public static explicit operator IfcAbsorbedDoseMeasure(double y)
        {
            return new IfcAbsorbedDoseMeasure(y);
        }
    }
}
