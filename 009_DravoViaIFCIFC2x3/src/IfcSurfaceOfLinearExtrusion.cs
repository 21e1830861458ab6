/*
 * Stores a linearly extruded surface that Parse fills one attribute at a time and GetAttributes
 * reads back, appending direction and depth after IfcSweptSurface's profile and placement. Indices
 * 0 and 1 go to that base class.
 */
using System;
using System.Collections.Generic;
using DravoVia.Geometry;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcSurfaceOfLinearExtrusion : IfcSweptSurface
	{
		public IfcDirection ExtrudedDirection;
		public IfcLengthMeasure Depth;

		public IfcSurfaceOfLinearExtrusion()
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
						ExtrudedDirection = (IfcDirection)attribute;
					break;
				case 3:
					if (attribute != null)
					{
						// A raw boxed Double such as 2.5 becomes new IfcLengthMeasure(2.5).
						if (attribute is IfcLengthMeasure)
							Depth = attribute as IfcLengthMeasure;
						else
							Depth = new IfcLengthMeasure((Double)attribute);
					}
					break;
			}
		}
		public override List<Object> GetAttributes()
		{
			List<Object> result = base.GetAttributes();
			result.Add(ExtrudedDirection);
			result.Add(Depth);
			return result;
		}
	}
}
