/*
 * Holds the point on the relating element at index 0 and the point on the related element at index
 * 1, each cast to IfcPointOrVertexPoint. IfcConnectionPointEccentricity passes these indices here
 * before it adds its own.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcConnectionPointGeometry : IfcConnectionGeometry
	{
		public IfcPointOrVertexPoint PointOnRelatingElement = null;
		public IfcPointOrVertexPoint PointOnRelatedElement = null;
		public IfcConnectionPointGeometry() { }
	
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
			{
				case 0: { 	
					if (attribute != null)
					{
						PointOnRelatingElement = (IfcPointOrVertexPoint)attribute; break;
					}
					break; }
				case 1: { 	
					if (attribute != null)
					{
						PointOnRelatedElement = (IfcPointOrVertexPoint)attribute; break;
					}
					break; }
			}
		}
		public override List<object> GetAttributes()
		{
			List<object> atbs = base.GetAttributes();
			atbs.Add(PointOnRelatingElement);
			atbs.Add(PointOnRelatedElement);
			return atbs;
		}
	}
}
