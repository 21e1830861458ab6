/*
 * Stores a symbol style. Index 0 goes to IfcPresentationStyle, index 1 is cast to
 * IfcSymbolStyleSelect and kept, and GetAttributes appends it after the base values. A null at
 * index 1 leaves the field unchanged.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcSymbolStyle : IfcPresentationStyle, IfcPresentationStyleSelect
	{
		public IfcSymbolStyleSelect StyleOfSymbol;

		public IfcSymbolStyle() : base()
		{ }
		public override void Parse(Object attribute, int atbIndex)
		{
			switch (atbIndex)
			{
				case 0:
					base.Parse(attribute, atbIndex);
					break;
				case 1:
					if (attribute != null)
						StyleOfSymbol = (IfcSymbolStyleSelect)attribute;
					break;
			}
		}
		public override List<Object> GetAttributes()
		{
			List<Object> result = base.GetAttributes();
			result.Add(StyleOfSymbol);
			return result;
		}
	}
}
