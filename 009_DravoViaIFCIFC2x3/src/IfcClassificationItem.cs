/*
 * Holds a classification item's notation, owning classification and title from indices 0 to 2.
 * Parsing index 1 also adds this item to the owner's Contains list.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcClassificationItem : IfcSuper
	{
		public IfcClassificationNotationFacet Notation = null;
		public IfcClassification ItemOf = null;
		public IfcLabel Title = null;
		/// <summary>
		/// These two inverse lists start empty and are filled by
		/// IfcClassificationItemRelationship.Parse. GetAttributes does not return them.
		/// </summary>
		public List<IfcClassificationItemRelationship> IsClassifiedItemIn = new List<IfcClassificationItemRelationship>();
		public List<IfcClassificationItemRelationship> IsClassifyingItemIn = new List<IfcClassificationItemRelationship>();
		public IfcClassificationItem() { }
	
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
			{
				case 0: { 	
					if (attribute != null)
					{
						Notation = (IfcClassificationNotationFacet)attribute; break;
					}
					break; }
				case 1: { 	
					if (attribute != null)
					{
						ItemOf = (IfcClassification)attribute;
						// The shared lock serialises the Add on the owner's List<T>, so Parse
						// calls for different items that run at the same time cannot interleave
						// writes to it.
						lock(IfcDocument.ConcListLock)
						{
							if (attribute is IfcClassification) { (attribute as IfcClassification).Contains.Add(this); }
						}
					}
					break; }
				case 2: { 	
					if (attribute != null)
					{
						if (attribute is IfcLabel) { Title = attribute as IfcLabel; break; }
						else { Title = new IfcLabel((string)attribute); break; }
					}
					break; }
			}
		}
		public override List<object> GetAttributes()
		{
			List<object> atbs = base.GetAttributes();
			atbs.Add(Notation);
			atbs.Add(ItemOf);
			atbs.Add(Title);
			return atbs;
		}
	}
}
