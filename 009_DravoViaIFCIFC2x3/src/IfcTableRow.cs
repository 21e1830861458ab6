/*
 * Stores one table row's cells and heading flag, parsed from indices 0 and 1. OfTable is set by
 * IfcTable.Parse rather than here, and GetAttributes does not emit it.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcTableRow : IfcSuper
	{
		public List<IfcValue> RowCells;
		public Boolean IsHeading;
		public IfcTable OfTable;

		public IfcTableRow() : base()
		{ }
		public override void Parse(Object attribute, int atbIndex)
		{
			switch (atbIndex)
			{
				case 0:
					if (attribute != null)
					{
						List<Object> l = attribute as List<Object>;
						RowCells = new List<IfcValue>();
						foreach (IfcValue item in l)
							RowCells.Add(item);
					}
					break;
				case 1:
					if (attribute != null)
					{
						IsHeading = false;
						// Text T or TRUE in any case gives true, and any other text gives false. A
						// null keeps the prior value.
						if (attribute.ToString().ToUpper() == "T" || attribute.ToString().ToUpper() == "TRUE")
						{
							IsHeading = true;
						}
					}
					break;
			}
		}
		public override List<Object> GetAttributes()
		{
			List<Object> result = base.GetAttributes();
			result.Add(RowCells);
			result.Add(IsHeading);
			return result;
		}
	}
}
