/*
 * Attaches presentation styles to a representation item. Its own attributes start at index 0, so
 * Parse never calls the base parser. Setting Item also adds this object to the item's StyledByItem
 * list under a shared lock. GetAttributes appends Item, Styles and Name after the inherited
 * values.
 */
using System.Collections.Generic;
using System.Diagnostics.Contracts;

#pragma warning disable 1591

namespace DravoVia.IFC.IFC2x3
{
	public class IfcStyledItem : IfcRepresentationItem
	{
		public IfcStyledItem() :base() { }
		
		public IfcRepresentationItem Item;
		public List<IfcPresentationStyleAssignment > Styles;
		public IfcLabel Name;
		public override void Parse(object attribute, int atbIndex)
		{
			switch ( atbIndex ) {
				case 0:
					// The cast throws for a value that is not an IfcRepresentationItem. Repeating
					// index 0 adds this object to StyledByItem again.
					if ( attribute != null ) {this.Item = (IfcRepresentationItem)attribute;{ lock(IfcDocument.ConcListLock) { if(attribute is IfcRepresentationItem) { (attribute as IfcRepresentationItem).StyledByItem.Add(this);}}}}
					break;
				case 1:
					// The attribute must be a List<object>, and every element must be an
					// IfcPresentationStyleAssignment.
					if ( attribute != null ) {var coll = attribute as List<object>;this.Styles = new List<IfcPresentationStyleAssignment>();foreach(var v in coll){ this.Styles.Add((IfcPresentationStyleAssignment)v);}}
					break;
				case 2:
					// Keeps an IfcLabel as it is, or wraps a string. Any other type throws on the
					// string cast.
					if ( attribute != null ) { if(attribute is IfcLabel) { this.Name = attribute as IfcLabel;}  else { this.Name = new IfcLabel((string)attribute);} }
					break;
			
			}
			
		}
		public override List<object> GetAttributes(){ 
			List<object> baseAttributes = base.GetAttributes();
			baseAttributes.Add(Item);
			baseAttributes.Add(Styles);
			baseAttributes.Add(Name);
			return baseAttributes;
		}
	}
}
