/*
 * Keeps one double measure that Parse reads from a boxed attribute and Serialize writes in
 * scientific notation.
 */
using DravoVia.IFC;
namespace DravoVia.IFC.IFC2x3
{
	public class IfcThermalResistanceMeasure : IfcDerivedMeasureValue , IfcValue
	{
		private double value;
		public double Value { get => value; set => this.value = value; }
		
		/// <summary>
		/// The parameterless constructor leaves Value at 0 until Parse, the setter or another
		/// constructor assigns it.
		/// </summary>
		public IfcThermalResistanceMeasure() { }
		
		public IfcThermalResistanceMeasure(double value) { this.value = value; }
		
		public void Parse(object attribute) { value =  (double)attribute; }
		public override string ToString() { return  value.ToString(); }
		public string Serialize()
		{
			return value.ToString("E17");
		}
		
		public static explicit operator IfcThermalResistanceMeasure(double y) { return new IfcThermalResistanceMeasure(y); }
		
	}
}
