/*
 * Combines several profiles into one. The base class handles indices 0 and 1, index 2 copies the
 * profile list, and index 3 sets an optional label. GetAttributes appends Profiles and then Label.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcCompositeProfileDef : IfcProfileDef
	{
		public List<IfcProfileDef> Profiles = null;
		public IfcLabel Label = null;
		public IfcCompositeProfileDef() { }
	
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
			{
				case 0: { base.Parse(attribute, atbIndex); break; }
				case 1: { base.Parse(attribute, atbIndex); break; }
				case 2: { 	
					if (attribute != null)
					{
						List<object> list = attribute as List<object>;
						Profiles = new List<IfcProfileDef>();
						// Each element must be an IfcProfileDef or null, or the foreach cast
						// throws. No back-link is set on the member profiles.
						foreach(IfcProfileDef itm in list)
						{
							Profiles.Add(itm);
						}
					 break; }
					break; }
				case 3: { 	
					if (attribute != null)
					{
						if (attribute is IfcLabel) { Label = attribute as IfcLabel; break; }
						else { Label = new IfcLabel((string)attribute); break; }
					}
					break; }
			}
		}
		public override List<object> GetAttributes()
		{
			List<object> atbs = base.GetAttributes();
			atbs.Add(Profiles);
			atbs.Add(Label);
			return atbs;
		}
	}
}
