/*
 * Links one relating item to a list of related items. While parsing, it registers itself in each
 * item's inverse list: IsClassifyingItemIn on the relating item, and IsClassifiedItemIn on every
 * related item that is not null.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcClassificationItemRelationship : IfcSuper
	{
		public IfcClassificationItem RelatingItem = null;
		public List<IfcClassificationItem> RelatedItems = null;
		public IfcClassificationItemRelationship() { }
	
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
			{
				case 0: { 	
					if (attribute != null)
					{
						RelatingItem = (IfcClassificationItem)attribute;
						lock(IfcDocument.ConcListLock)
						{
							if (attribute is IfcClassificationItem) { (attribute as IfcClassificationItem).IsClassifyingItemIn.Add(this); }
						}
					 break; }
					break; }
				case 1: { 	
					if (attribute != null)
					{
						// Expects a List<object>. The foreach casts each element to
						// IfcClassificationItem, so an element of any other type throws. A null
						// element is kept in RelatedItems but gets no back-link.
						List<object> list = attribute as List<object>;
						// A new list replaces any earlier one each time index 1 is parsed.
						RelatedItems = new List<IfcClassificationItem>();
						foreach(IfcClassificationItem itm in list)
						{
							RelatedItems.Add(itm);
							lock(IfcDocument.ConcListLock)
							{
								if (itm != null) { itm.IsClassifiedItemIn.Add(this); }
							}
						}
					 break; }
					break; }
			}
		}
		public override List<object> GetAttributes()
		{
			List<object> atbs = base.GetAttributes();
			atbs.Add(RelatingItem);
			atbs.Add(RelatedItems);
			return atbs;
		}
	}
}
