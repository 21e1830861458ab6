/*
 * Extends an external reference with the classification it refers to. The base class parses
 * indices 0 to 2, index 3 sets ReferencedSource, and GetAttributes appends it last.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcClassificationReference : IfcExternalReference, IfcClassificationNotationSelect
	{
		public IfcClassification ReferencedSource = null;
		public IfcClassificationReference() { }
	
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
			{
				case 0: { base.Parse(attribute, atbIndex); break; }
				case 1: { base.Parse(attribute, atbIndex); break; }
				case 2: { base.Parse(attribute, atbIndex); break; }
				case 3: { 	
					if (attribute != null)
					{
						// Only the field is set here; the classification's Contains list is not
						// touched.
						ReferencedSource = (IfcClassification)attribute; break;
					}
					break; }
			}
		}
		public override List<object> GetAttributes()
		{
			List<object> atbs = base.GetAttributes();
			atbs.Add(ReferencedSource);
			return atbs;
		}
	}
}
