/*
 * Holds one string, set by a constructor, Parse or the explicit cast from string, and serialized
 * between single quotes.
 */
using DravoVia.IFC;
namespace DravoVia.IFC.IFC2x3
{
	public class IfcTextFontName : IfcSuperType
	{
		private string value;
		public string Value { get => value; set => this.value = value; }
		
		public IfcTextFontName() { }
		
		public IfcTextFontName(string value) { this.value = value; }
		
		public void Parse(object attribute) { value =  (string)attribute; }
		public override string ToString() { return  value.ToString(); }
		public string Serialize()
		{
			// Doubling embedded quotes means the literal closes only at its end, so a'b comes out
			// as 'a''b'.
			return "'" + value.Replace("'","''") + "'";
		}
		
		public static explicit operator IfcTextFontName(string y) { return new IfcTextFontName(y); }
	}
}
