/*
 * Solid swept along a curve lying on a surface. Indices 0 and 1 go to IfcSweptAreaSolid, and 2 to
 * 5 set the directrix, the start and end parameters and the reference surface. GetAttributes
 * appends them in that order.
 */
using System.Collections.Generic;
using System.Diagnostics.Contracts;

#pragma warning disable 1591

namespace DravoVia.IFC.IFC2x3
{
	public class IfcSurfaceCurveSweptAreaSolid : IfcSweptAreaSolid
	{
		public IfcSurfaceCurveSweptAreaSolid() :base() { }
		
		public IfcCurve Directrix;
		public IfcParameterValue StartParam;
		public IfcParameterValue EndParam;
		public IfcSurface ReferenceSurface;
		public override void Parse(object attribute, int atbIndex)
		{
			switch ( atbIndex ) {
				case 0:
					base.Parse(attribute, atbIndex);
					break;
				case 1:
					base.Parse(attribute, atbIndex);
					break;
				case 2:
					// Null leaves the field unchanged. A value that is not an IfcCurve throws on
					// the cast.
					if ( attribute != null ) {this.Directrix = (IfcCurve)attribute;}
					break;
				case 3:
					// Keeps an IfcParameterValue as it is, or wraps a boxed double; index 4 does
					// the same for EndParam. For example, 0.0 and 1.0 become two parameter values.
					if ( attribute != null ) { if(attribute is IfcParameterValue) { this.StartParam = attribute as IfcParameterValue;}  else { this.StartParam = new IfcParameterValue((double)attribute);} }
					break;
				case 4:
					if ( attribute != null ) { if(attribute is IfcParameterValue) { this.EndParam = attribute as IfcParameterValue;}  else { this.EndParam = new IfcParameterValue((double)attribute);} }
					break;
				case 5:
					if ( attribute != null ) {this.ReferenceSurface = (IfcSurface)attribute;}
					break;
			
			}
			
		}
		/// <summary>
		/// The four fields are appended in the order of indices 2 to 5, with null for any that were
		/// never set.
		/// </summary>
		public override List<object> GetAttributes(){ 
			List<object> baseAttributes = base.GetAttributes();
			baseAttributes.Add(Directrix);
			baseAttributes.Add(StartParam);
			baseAttributes.Add(EndParam);
			baseAttributes.Add(ReferenceSurface);
			return baseAttributes;
		}
	}
}
