/*
 * Stores a surface style: the side it applies to and its list of style elements. Both are parsed
 * by index and emitted in that order after IfcPresentationStyle's values.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcSurfaceStyle : IfcPresentationStyle, IfcPresentationStyleSelect
	{
		public IfcSurfaceSide? Side;
		public List<IfcSurfaceStyleElementSelect> Styles;

		public IfcSurfaceStyle() : base()
		{ }
		public override void Parse(Object attribute, int atbIndex)
		{
			switch (atbIndex)
			{
				case 0:
					base.Parse(attribute, atbIndex);
					break;
				case 1:
					if (attribute == null)
						Side = null;
					else
					{
						// Enum.Parse matches member names case-sensitively and throws on text that
						// names none. A null clears Side instead.
						Side = (IfcSurfaceSide)Enum.Parse(typeof(IfcSurfaceSide), attribute.ToString());
					}
					break;
				case 2:
					if (attribute != null)
					{
						// Each call builds a fresh list. A non-list argument makes l null, and the
						// loop then throws.
						List<Object> l = attribute as List<Object>;
						Styles = new List<IfcSurfaceStyleElementSelect>();
						foreach (IfcSurfaceStyleElementSelect item in l)
							Styles.Add(item);
					}
					break;
			}
		}
		public override List<Object> GetAttributes()
		{
			List<Object> result = base.GetAttributes();
			result.Add(Side);
			result.Add(Styles);
			return result;
		}
	}
}
