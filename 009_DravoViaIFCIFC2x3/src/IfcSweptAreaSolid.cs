/*
 * Abstract base for swept solids that stores the profile at index 0 and its 3D placement at index
 * 1. Parse handles both without calling IfcSolidModel.Parse, and GetAttributes appends them after
 * IfcSolidModel's values.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public abstract class IfcSweptAreaSolid : IfcSolidModel
	{
		public IfcProfileDef SweptArea;
		public IfcAxis2Placement3D Position;

		public IfcSweptAreaSolid() : base()
		{ }
		public override void Parse(Object attribute, int atbIndex)
		{
			switch (atbIndex)
			{
				case 0:
					if (attribute != null)
						SweptArea = (IfcProfileDef)attribute;
					break;
				case 1:
					if (attribute != null)
						Position = (IfcAxis2Placement3D)attribute;
					break;
			}
		}
		public override List<Object> GetAttributes()
		{
			List<Object> result = base.GetAttributes();
			result.Add(SweptArea);
			result.Add(Position);
			return result;
		}
	}
}
