/*
 * Holds one long value, parsed with Convert.ToInt64 and serialized as plain integer digits.
 */
using DravoVia.IFC;
namespace DravoVia.IFC.IFC2x3
{
	public class IfcTimeStamp : IfcDerivedMeasureValue , IfcValue
	{
		private long value;
		public long Value { get => value; set => this.value = value; }
		
		public IfcTimeStamp() { }
		
		public IfcTimeStamp(long value) { this.value = value; }
		
		/// <summary>
		/// Convert accepts strings and other numeric types; a double rounds to nearest even, so 2.5
		/// becomes 2, and out-of-range input throws OverflowException.
		/// </summary>
		public void Parse(object attribute) { value =  System.Convert.ToInt64(attribute); }
		public override string ToString() { return  value.ToString(); }
		public string Serialize()
		{
			return value.ToString();
		}
		
		public static explicit operator IfcTimeStamp(long y) { return new IfcTimeStamp(y); }
		
	}
}
