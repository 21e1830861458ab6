/*
 * Adds no attributes of its own: Parse hands indices 0 to 8 to IfcReinforcingElement, and
 * GetAttributes returns the base list unchanged, so reading and writing match the parent entity
 * exactly.
 */
#pragma warning disable CS1591
#pragma warning disable CS1573

using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	/// <summary>
	/// An IfcTendonAnchor is a reinforcing element which is positioned at each end of an IfcTendon.
	/// </summary>
	public class IfcTendonAnchor : IfcReinforcingElement
	{
		public IfcTendonAnchor()
		{
		}

		public override void Parse(object attribute, int atbIndex)
		{
			// Indices past 8 fall through the switch with no effect.
			switch (atbIndex)
			{
				case 0: base.Parse(attribute, atbIndex); break;
				case 1: base.Parse(attribute, atbIndex); break;
				case 2: base.Parse(attribute, atbIndex); break;
				case 3: base.Parse(attribute, atbIndex); break;
				case 4: base.Parse(attribute, atbIndex); break;
				case 5: base.Parse(attribute, atbIndex); break;
				case 6: base.Parse(attribute, atbIndex); break;
				case 7: base.Parse(attribute, atbIndex); break;
				case 8: base.Parse(attribute, atbIndex); break;
			}
		}

		public override List<object> GetAttributes()
		{
			return base.GetAttributes();
		}
	}
}
