/*
 * Stores the faces of a connected set from attribute index 0 in a new List<IfcFace>. Each element
 * is cast to IfcFace and null elements are kept. IfcClosedShell reuses this parsing.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcConnectedFaceSet : IfcTopologicalRepresentationItem
	{
		public List<IfcFace> CfsFaces = null;
		public IfcConnectedFaceSet() { }
	
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
			{
				case 0: { 	
					if (attribute != null)
					{
						List<object> list = attribute as List<object>;
						CfsFaces = new List<IfcFace>();
						foreach(IfcFace itm in list)
						{
							CfsFaces.Add(itm);
						}
					 break; }
					break; }
			}
		}
		public override List<object> GetAttributes()
		{
			List<object> atbs = base.GetAttributes();
			atbs.Add(CfsFaces);
			return atbs;
		}
	}
}
