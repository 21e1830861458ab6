/*
 * Describes a port connection with a placement on each element at indices 0 and 1 and an optional
 * port profile at index 2. All three are stored by direct cast, and GetAttributes returns them in
 * that order.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcConnectionPortGeometry : IfcConnectionGeometry
	{
		public IfcAxis2Placement LocationAtRelatingElement = null;
		public IfcAxis2Placement LocationAtRelatedElement = null;
		public IfcProfileDef ProfileOfPort = null;
		public IfcConnectionPortGeometry() { }
	
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
			{
				case 0: { 	
					if (attribute != null)
					{
						LocationAtRelatingElement = (IfcAxis2Placement)attribute; break;
					}
					break; }
				case 1: { 	
					if (attribute != null)
					{
						LocationAtRelatedElement = (IfcAxis2Placement)attribute; break;
					}
					break; }
				case 2: { 	
					if (attribute != null)
					{
						// A value that is not an IfcProfileDef throws InvalidCastException. A null
						// attribute leaves ProfileOfPort null.
						ProfileOfPort = (IfcProfileDef)attribute; break;
					}
					break; }
			}
		}
		public override List<object> GetAttributes()
		{
			List<object> atbs = base.GetAttributes();
			atbs.Add(LocationAtRelatingElement);
			atbs.Add(LocationAtRelatedElement);
			atbs.Add(ProfileOfPort);
			return atbs;
		}
	}
}
