using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	//<summary>Linear dimensions are a measurement of distance usually reported in length units. Syntactically they are defined by being dimension curve directed callouts.</summary>
	public class IfcLinearDimension : IfcDimensionCurveDirectedCallout
	{

		public IfcLinearDimension() { }

		/// <summary>
		/// Only index 0 reaches the callout supertype. Any other index is dropped without a
		/// message, and this type adds no attributes.
		/// </summary>
		public override void Parse(object attribute, int atbIndex)
		{
			if (atbIndex == 0) base.Parse(attribute, atbIndex);
		}

		public override List<object> GetAttributes()
		{
			return base.GetAttributes();
		}
	} // IfcLinearDimension
} // DravoVia.IFC.IFC2x3
