/*
 * Wraps one String as an IfcText, usable wherever IfcMetricValueSelect, IfcSimpleValue, IfcValue
 * or IfcSuperType is expected.
 */
using System;
using System.Xml.Serialization;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcText : IfcMetricValueSelect, IfcSimpleValue, IfcValue, IfcSuperType
	{
		#region Attributes
		private String _value;
		public String Value
		{
			get { return _value; }
			set { _value = value; }
		}
		#endregion
		#region Constructors
		public IfcText()
		{
		}

		public IfcText( String value )
		{
			_value = value;
		}
		#endregion
		#region Methods
		public void Parse( Object attribute )
		{
			// This is a reference cast: null is stored as is, while a non-string such as a boxed
			// Double throws InvalidCastException.
			_value = (System.String)attribute;
		}

		public override String ToString()
		{
			// Calling ToString on the stored string throws NullReferenceException when Value is
			// null, which is the state after the parameterless constructor.
			return _value.ToString();
		}
		public String Serialize()
		{
			return ("") + _value.Replace( (""), ("") ) + ("");
		}
		#endregion
		#region Operator
		public static explicit operator IfcText( String y )
		{
			return new IfcText( y );
		}
		#endregion
	}
}
