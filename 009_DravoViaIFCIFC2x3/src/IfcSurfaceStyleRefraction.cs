/*
 * Stores a refraction index and a dispersion factor. Each is taken as an existing IfcReal or
 * wrapped from a raw Double, and both are emitted in that order after IfcSuper's values.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcSurfaceStyleRefraction : IfcSuper, IfcSurfaceStyleElementSelect
	{
		public IfcReal RefractionIndex;
		public IfcReal DispersionFactor;

		public IfcSurfaceStyleRefraction() : base()
		{ }
		public override void Parse(Object attribute, int atbIndex)
		{
			switch (atbIndex)
			{
				case 0:
					if (attribute != null)
					{
						// The cast is an unboxing, so a boxed 1.5 becomes new IfcReal(1.5), while
						// a boxed integer such as 1 throws InvalidCastException.
						if (attribute is IfcReal)
							RefractionIndex = attribute as IfcReal;
						else
							RefractionIndex = new IfcReal((Double)attribute);
					}
					break;
				case 1:
					if (attribute != null)
					{
						if (attribute is IfcReal)
							DispersionFactor = attribute as IfcReal;
						else
							DispersionFactor = new IfcReal((Double)attribute);
					}
					break;
			}
		}
		public override List<Object> GetAttributes()
		{
			List<Object> result = base.GetAttributes();
			result.Add(RefractionIndex);
			result.Add(DispersionFactor);
			return result;
		}
	}
}
