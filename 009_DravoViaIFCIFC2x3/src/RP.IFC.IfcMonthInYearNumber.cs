/*
 * Wraps one Int64 as an IfcMonthInYearNumber, usable wherever IfcSuperType is expected.
 */
using System;
using System.Xml.Serialization;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcMonthInYearNumber : IfcSuperType
	{
		#region Attributes
		private Int64 _value;
		public Int64 Value
		{
			get { return _value; }
			set { _value = value; }
		}
		#endregion
		#region Constructors
		public IfcMonthInYearNumber()
		{
		}

		public IfcMonthInYearNumber( Int64 value )
		{
			_value = value;
		}
		#endregion
		#region Methods
		public void Parse( Object attribute )
		{
			// Convert.ToInt64 takes any convertible input, and a boxed Int32 12 or the string "12"
			// both give 12. A boxed 6.5 rounds to even and gives 6, while null gives 0.
			_value = Convert.ToInt64(attribute);
		}

		public override String ToString()
		{
			return _value.ToString();
		}
		public String Serialize()
		{
			return _value.ToString();
		}
		#endregion
		#region Operator
		public static explicit operator IfcMonthInYearNumber( Int64 y )
		{
			return new IfcMonthInYearNumber( y );
		}
		#endregion
	}
}
