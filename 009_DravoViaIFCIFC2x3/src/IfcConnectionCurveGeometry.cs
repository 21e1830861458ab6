/*
 * Holds the curve on each of two connected elements: the relating element at index 0 and the
 * related element at index 1. Each value is cast to IfcCurveOrEdgeCurve, which throws for other
 * types, and GetAttributes keeps the same order.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcConnectionCurveGeometry : IfcConnectionGeometry
	{
		public IfcCurveOrEdgeCurve CurveOnRelatingElement = null;
		public IfcCurveOrEdgeCurve CurveOnRelatedElement = null;
		public IfcConnectionCurveGeometry() { }
	
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
			{
				case 0: { 	
					if (attribute != null)
					{
						CurveOnRelatingElement = (IfcCurveOrEdgeCurve)attribute; break;
					}
					break; }
				case 1: { 	
					if (attribute != null)
					{
						CurveOnRelatedElement = (IfcCurveOrEdgeCurve)attribute; break;
					}
					break; }
			}
		}
		public override List<object> GetAttributes()
		{
			List<object> atbs = base.GetAttributes();
			atbs.Add(CurveOnRelatingElement);
			atbs.Add(CurveOnRelatedElement);
			return atbs;
		}
	}
}
