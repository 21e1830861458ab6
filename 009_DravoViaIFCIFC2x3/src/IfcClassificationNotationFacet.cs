/*
 * Holds one notation value as an IfcLabel, taken from attribute index 0 and returned after the
 * base attributes.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcClassificationNotationFacet : IfcSuper
	{
		public IfcLabel NotationValue = null;
		public IfcClassificationNotationFacet() { }
	
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
			{
				case 0: { 	
					if (attribute != null)
					{
						// Any value that is not null and not an IfcLabel is cast to string and
						// wrapped, so a value that is not a string throws InvalidCastException.
						if (attribute is IfcLabel) { NotationValue = attribute as IfcLabel; break; }
						else { NotationValue = new IfcLabel((string)attribute); break; }
					}
					break; }
			}
		}
		public override List<object> GetAttributes()
		{
			List<object> atbs = base.GetAttributes();
			atbs.Add(NotationValue);
			return atbs;
		}
	}
}
