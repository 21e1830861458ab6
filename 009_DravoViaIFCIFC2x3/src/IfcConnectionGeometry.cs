/*
 * Abstract base whose Parse ignores every attribute and whose GetAttributes returns the base list.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public abstract class IfcConnectionGeometry : IfcSuper
	{
		public IfcConnectionGeometry() { }

		public override void Parse(object attribute, int atbIndex)
		{
		}
		public override List<object> GetAttributes()
		{
			return base.GetAttributes();
		}
	}
}
