/*
 * Stores the ordered facets of a classification notation from attribute index 0, copying them out
 * of the parsed List<object>. GetAttributes returns the base list plus NotationFacets.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcClassificationNotation : IfcSuper, IfcClassificationNotationSelect
	{
		public List<IfcClassificationNotationFacet> NotationFacets = null;
		public IfcClassificationNotation() { }
	
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
			{
				case 0: { 	
					if (attribute != null)
					{
						List<object> list = attribute as List<object>;
						NotationFacets = new List<IfcClassificationNotationFacet>();
						// Each element is cast to IfcClassificationNotationFacet, and no back-link
						// is recorded on the facets.
						foreach(IfcClassificationNotationFacet itm in list)
						{
							NotationFacets.Add(itm);
						}
					 break; }
					break; }
			}
		}
		public override List<object> GetAttributes()
		{
			List<object> atbs = base.GetAttributes();
			atbs.Add(NotationFacets);
			return atbs;
		}
	}
}
