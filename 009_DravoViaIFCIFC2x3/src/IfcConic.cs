/*
 * Abstract base for conic curves that stores the axis placement from index 0 by direct cast and
 * returns it after the base attributes. Its Parse does not call base.Parse.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public abstract class IfcConic : IfcCurve
	{
		public IfcAxis2Placement Position = null;
		public IfcConic() { }

		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
			{
				case 0: { 	
					if (attribute != null)
					{
						Position = (IfcAxis2Placement)attribute; break;
					}
					break; }
			}
		}
		public override List<object> GetAttributes()
		{
			List<object> atbs = base.GetAttributes();
			atbs.Add(Position);
			return atbs;
		}
	}
}
