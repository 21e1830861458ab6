/*
 * Wraps one Double as an IfcModulusOfSubgradeReactionMeasure, usable wherever
 * IfcDerivedMeasureValue, IfcValue or IfcSuperType is expected.
 */
using System;
using System.Xml.Serialization;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcModulusOfSubgradeReactionMeasure : IfcDerivedMeasureValue, IfcValue, IfcSuperType
	{
		#region Attributes
		private Double _value;
		public Double Value
		{
			get { return _value; }
			set { _value = value; }
		}
		#endregion
		#region Constructors
		public IfcModulusOfSubgradeReactionMeasure()
		{
		}

		public IfcModulusOfSubgradeReactionMeasure( Double value )
		{
			_value = value;
		}
		#endregion
		#region Methods
		public void Parse( Object attribute )
		{
			// Unboxing only succeeds for a boxed Double; null throws NullReferenceException and
			// other numeric types throw InvalidCastException.
			_value = (System.Double)attribute;
		}

		public override String ToString()
		{
			return _value.ToString();
		}
		public String Serialize()
		{
			return _value.ToString("");
		}
		#endregion
		#region Operator
		/// <summary>
		/// The conversion is explicit, so callers write (IfcModulusOfSubgradeReactionMeasure)x, and
		/// each such cast returns a fresh object.
		/// </summary>
		public static explicit operator IfcModulusOfSubgradeReactionMeasure( Double y )
		{
			return new IfcModulusOfSubgradeReactionMeasure( y );
		}
		#endregion
	}
}
