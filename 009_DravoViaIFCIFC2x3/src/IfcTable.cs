/*
 * Stores a named table and its rows. When the rows are parsed, each row's OfTable is pointed back
 * at this table.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcTable : IfcSuper, IfcMetricValueSelect
	{
		public String Name;
		public List<IfcTableRow> Rows;

		public IfcTable() : base()
		{ }
		public override void Parse(Object attribute, int atbIndex)
		{
			switch (atbIndex)
			{
				case 0:
					if (attribute != null)
						Name = (String)attribute;
					break;
				case 1:
					if (attribute != null)
					{
						List<Object> l = attribute as List<Object>;
						Rows = new List<IfcTableRow>();
						foreach (IfcTableRow item in l)
						{
							Rows.Add(item);
							// The back-reference is written under IfcDocument.ConcListLock, which
							// serializes it with any other code holding that lock. Null rows are
							// still added but get no back-reference.
							lock (IfcDocument.ConcListLock)
							{
								if (item != null)
									item.OfTable = this;
							}
						}
					}
					break;
			}
		}
		public override List<Object> GetAttributes()
		{
			List<Object> result = base.GetAttributes();
			result.Add(Name);
			result.Add(Rows);
			return result;
		}
	}
}
