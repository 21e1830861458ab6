#pragma warning disable CS1591
#pragma warning disable CS1573

using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	/// <summary>
	/// Abstract base for representation items that describe topology, such as vertices, edges and faces.
	/// </summary>
	public abstract class IfcTopologicalRepresentationItem : IfcRepresentationItem
	{
		public IfcTopologicalRepresentationItem()
		{
		}

		/// <summary>
		/// This level has no attributes of its own, so every index is ignored.
		/// </summary>
		public override void Parse(object attribute, int atbIndex)
		{
		}

		public override List<object> GetAttributes()
		{
			return base.GetAttributes();
		}

	}
}
