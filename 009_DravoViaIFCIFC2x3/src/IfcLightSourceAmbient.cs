/*
 * An ambient light source with no attributes of its own: it parses indices 0 to 3 and writes
 * attributes only through IfcLightSource.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	//<summary>A light source modelling environmental conditions, for visualization purposes and background calculations.</summary>
	public class IfcLightSourceAmbient : IfcLightSource
	{
		public IfcLightSourceAmbient() { }

		public override void Parse(object attribute, int atbIndex)
		{
			// Any index above 3 matches no case and is ignored, so nothing is stored for it.
			switch (atbIndex)
			{
				case 0:
					base.Parse(attribute, atbIndex);
					break;

				case 1:
					base.Parse(attribute, atbIndex);
					break;

				case 2:
					base.Parse(attribute, atbIndex);
					break;

				case 3:
					base.Parse(attribute, atbIndex);
					break;
			}
		}

		public override List<object> GetAttributes()
		{
			// Returns the base list unchanged, so the attribute order is exactly that of
			// IfcLightSource.
			return base.GetAttributes();
		}
	} // IfcLightSourceAmbient
} // DravoVia.IFC.IFC2x3
