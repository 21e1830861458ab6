/*
 * Abstract base for swept surfaces that stores the profile at index 0 and its 3D placement at
 * index 1. The extrusion and revolution surfaces route those indices here. Parse skips
 * IfcSurface.Parse, and GetAttributes appends both after IfcSurface's values.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public abstract class IfcSweptSurface : IfcSurface
	{
		public IfcProfileDef SweptCurve;
		public IfcAxis2Placement3D Position;

		public IfcSweptSurface()
		{ }
		public override void Parse(Object attribute, int atbIndex)
		{
			switch (atbIndex)
			{
				case 0:
					if (attribute != null)
						SweptCurve = (IfcProfileDef)attribute;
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
			result.Add(SweptCurve);
			result.Add(Position);
			return result;
		}
	}
}
