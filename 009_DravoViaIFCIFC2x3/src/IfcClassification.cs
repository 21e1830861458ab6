/*
 * Holds a classification system's source, edition, edition date and name, read from attribute
 * indices 0 to 3. GetAttributes returns them in that order after the base list. Items that point
 * to this classification add themselves to Contains while they are parsed.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcClassification : IfcSuper
	{
		public IfcLabel Source = null;
		public IfcLabel Edition = null;
		public IfcCalendarDate EditionDate = null;
		public IfcLabel Name = null;
		/// <summary>
		/// IfcClassificationItem.Parse fills this list under IfcDocument.ConcListLock, so
		/// GetAttributes leaves it out.
		/// </summary>
		public List<IfcClassificationItem> Contains = new List<IfcClassificationItem>();
		public IfcClassification() { }
	
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
			{
				case 0: { 	
					// A null attribute leaves the field at its current value. A string is wrapped
					// in a new IfcLabel.
					if (attribute != null)
					{
						if (attribute is IfcLabel) { Source = attribute as IfcLabel; break; }
						else { Source = new IfcLabel((string)attribute); break; }
					}
					break; }
				case 1: { 	
					if (attribute != null)
					{
						if (attribute is IfcLabel) { Edition = attribute as IfcLabel; break; }
						else { Edition = new IfcLabel((string)attribute); break; }
					}
					break; }
				case 2: { 	
					if (attribute != null)
					{
						// The cast throws InvalidCastException for any value that is not an
						// IfcCalendarDate.
						EditionDate = (IfcCalendarDate)attribute; break;
					}
					break; }
				case 3: { 	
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
			atbs.Add(Source);
			atbs.Add(Edition);
			atbs.Add(EditionDate);
			atbs.Add(Name);
			return atbs;
		}
	}
}
