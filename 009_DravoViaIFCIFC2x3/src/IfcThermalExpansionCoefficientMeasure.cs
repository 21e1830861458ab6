/*
 * Wraps one double, which Parse takes by unboxing the attribute object and Serialize prints in
 * exponent notation with seventeen decimals.
 */
using DravoVia.IFC;
namespace DravoVia.IFC.IFC2x3
{
	public class IfcThermalExpansionCoefficientMeasure : IfcDerivedMeasureValue , IfcValue
	{
		private double value;
		public double Value { get => value; set => this.value = value; }
		
		public IfcThermalExpansionCoefficientMeasure() { }
		
		public IfcThermalExpansionCoefficientMeasure(double value) { this.value = value; }
		
		public void Parse(object attribute) { value =  (double)attribute; }
		public override string ToString() { return  value.ToString(); }
		public string Serialize()
		{
			return value.ToString("E17");
		}
		
		/// <summary>
		/// The explicit operator turns a plain double into this type by calling the one-argument
		/// constructor, so (IfcThermalExpansionCoefficientMeasure)2.0 holds 2.
		/// </summary>
		public static explicit operator IfcThermalExpansionCoefficientMeasure(double y) { return new IfcThermalExpansionCoefficientMeasure(y); }
		
	}
}
