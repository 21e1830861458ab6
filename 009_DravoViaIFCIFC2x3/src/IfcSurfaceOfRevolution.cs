/*
 * Stores a surface revolved about an axis. Parse sends indices 0 and 1 to IfcSweptSurface for
 * profile and placement and keeps index 2 as the axis, which GetAttributes appends after the base
 * values.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcSurfaceOfRevolution : IfcSweptSurface
	{
		public IfcAxis1Placement AxisPosition;

		public IfcSurfaceOfRevolution()
		{ }
		public override void Parse(Object attribute, int atbIndex)
		{
			switch (atbIndex)
			{
				case 0:
					base.Parse(attribute, atbIndex);
					break;
				case 1:
					base.Parse(attribute, atbIndex);
					break;
				case 2:
					if (attribute != null)
						AxisPosition = (IfcAxis1Placement)attribute;
					break;
			}
		}
		public override List<Object> GetAttributes()
		{
			List<Object> result = base.GetAttributes();
			result.Add(AxisPosition);
			return result;
		}
	}
}
