/*
 * Wraps one double; callers set it through the constructor, Value, Parse or an explicit cast, and
 * read it back through Value, ToString or Serialize.
 */
using System;

using DravoVia.Geometry;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcAreaMeasure : IfcMeasureValue, IfcValue, IfcSuperType
    {
        private double value;

        public double Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        public IfcAreaMeasure()
        {
        }

        public IfcAreaMeasure(double value)
        {
            this.value = value;
        }

        /// <summary>
        /// Only a boxed double unboxes here; any other boxed type, or null, throws before the field
        /// changes.
        /// </summary>
        public void Parse(object attribute)
        {
            this.value = (double)attribute;
        }

        public override String ToString()
        {
            return this.value.ToString();
        }

        public String Serialize()
        {
            return this.value.ToString("G");
        }

        public static explicit operator IfcAreaMeasure(double y)
        {
            return new IfcAreaMeasure(y);
        }
    }
}
