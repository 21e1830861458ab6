/*
 * Groups properties under a usage name. Indices 0 and 1 go to IfcProperty, index 2 sets UsageName,
 * and index 3 copies the member properties while adding this object to each member's PartOfComplex
 * list.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcComplexProperty : IfcProperty
	{
		public IfcIdentifier UsageName = null;
		public List<IfcProperty> HasProperties = null;
		public IfcComplexProperty() { }
	
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
			{
				case 0: { base.Parse(attribute, atbIndex); break; }
				case 1: { base.Parse(attribute, atbIndex); break; }
				case 2: { 	
					if (attribute != null)
					{
						if (attribute is IfcIdentifier) { UsageName = attribute as IfcIdentifier; break; }
						else { UsageName = new IfcIdentifier((string)attribute); break; }
					}
					break; }
				case 3: { 	
					if (attribute != null)
					{
						List<object> list = attribute as List<object>;
						HasProperties = new List<IfcProperty>();
						// Each element is cast to IfcProperty, so an element of another type
						// throws. A null element is stored but gets no back-link, and the Add on
						// PartOfComplex runs under the shared IfcDocument.ConcListLock.
						foreach(IfcProperty itm in list)
						{
							HasProperties.Add(itm);
							lock(IfcDocument.ConcListLock)
							{
								if (itm != null) { itm.PartOfComplex.Add(this); }
							}
						}
					 break; }
					break; }
			}
		}
		public override List<object> GetAttributes()
		{
			List<object> atbs = base.GetAttributes();
			atbs.Add(UsageName);
			atbs.Add(HasProperties);
			return atbs;
		}
	}
}
