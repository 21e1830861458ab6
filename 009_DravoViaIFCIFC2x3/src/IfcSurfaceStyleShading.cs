/*
 * Stores one surface colour. Parse keeps index 0 and ignores every other index, and GetAttributes
 * appends the colour after IfcSuper's values. IfcSurfaceStyleRendering reuses both through base
 * calls.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcSurfaceStyleShading : IfcSuper, IfcSurfaceStyleElementSelect
	{
		public IfcColourRgb SurfaceColour;

		public IfcSurfaceStyleShading()
		{ }
		public override void Parse(Object attribute, int atbIndex)
		{
			switch (atbIndex)
			{
				case 0:
					if (attribute != null)
						SurfaceColour = (IfcColourRgb)attribute;
					break;
			}
		}
		public override List<Object> GetAttributes()
		{
			List<Object> result = base.GetAttributes();
			result.Add(SurfaceColour);
			return result;
		}
	}
}
