/*
 * Holds one long under IfcSuperType, parsed with Convert.ToInt64 and serialized as plain integer
 * digits.
 */
using DravoVia.IFC;
namespace DravoVia.IFC.IFC2x3
{
	public class IfcYearNumber : IfcSuperType
	{
		private long value;
		public long Value { get => value; set => this.value = value; }
		
		public IfcYearNumber() { }
		
		public IfcYearNumber(long value) { this.value = value; }
		
		/// <summary>
		/// Convert accepts numeric strings and other numeric types, so an attribute "2010" or
		/// 2010.0 both give 2010.
		/// </summary>
		public void Parse(object attribute) { value =  System.Convert.ToInt64(attribute); }
		public override string ToString() { return  value.ToString(); }
		public string Serialize()
		{
			return value.ToString();
		}
		
		public static explicit operator IfcYearNumber(long y) { return new IfcYearNumber(y); }
	}
}
