/*
 * Abstract base for colours that stores an optional name at attribute index 0. Subclasses pass
 * index 0 here and append their own values after Name in GetAttributes.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public abstract class IfcColourSpecification : IfcSuper, IfcColour, IfcFillStyleSelect, IfcSymbolStyleSelect
	{
		public IfcLabel Name = null;
		public IfcColourSpecification() { }

		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
			{
				case 0: { 	
					if (attribute != null)
					{
						if (attribute is IfcLabel) { Name = attribute as IfcLabel; break; }
						else { Name = new IfcLabel((string)attribute); break; }
					}
					break; }
			}
		}
		public override List<object> GetAttributes()
		{
			List<object> atbs = base.GetAttributes();
			atbs.Add(Name);
			return atbs;
		}
	}
}
