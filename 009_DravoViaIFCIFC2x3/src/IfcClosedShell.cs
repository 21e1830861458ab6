/*
 * A connected face set with no attributes of its own. Index 0, the face list, goes to the base
 * class, and other indices are ignored.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcClosedShell : IfcConnectedFaceSet, IfcShell
	{
		public IfcClosedShell() { }
	
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
			{
				case 0: { base.Parse(attribute, atbIndex); break; }
			}
		}
		public override List<object> GetAttributes()
		{
			return base.GetAttributes();
		}
	}
}
