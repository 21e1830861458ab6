/*
 * Holds red, green and blue components as normalised ratio measures at indices 1 to 3. The name at
 * index 0 is handled by IfcColourSpecification. GetAttributes returns name, red, green and blue in
 * that order.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcColourRgb : IfcColourSpecification, IfcColourOrFactor
	{
		/// <summary>
		/// Each component stays at its current value, null at first, when its attribute is null.
		/// </summary>
		public IfcNormalisedRatioMeasure Red = null;
		public IfcNormalisedRatioMeasure Green = null;
		public IfcNormalisedRatioMeasure Blue = null;
		public IfcColourRgb() { }
	
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
			{
				case 0: { base.Parse(attribute, atbIndex); break; }
				case 1: { 	
					if (attribute != null)
					{
						// An IfcNormalisedRatioMeasure is kept as it is. Otherwise the value must
						// be a boxed double, so 0.5 becomes new IfcNormalisedRatioMeasure(0.5),
						// and any other boxed type throws InvalidCastException.
						if (attribute is IfcNormalisedRatioMeasure) { Red = attribute as IfcNormalisedRatioMeasure; break; }
						else { Red = new IfcNormalisedRatioMeasure((double)attribute); break; }
					}
					break; }
				case 2: { 	
					if (attribute != null)
					{
						if (attribute is IfcNormalisedRatioMeasure) { Green = attribute as IfcNormalisedRatioMeasure; break; }
						else { Green = new IfcNormalisedRatioMeasure((double)attribute); break; }
					}
					break; }
				case 3: { 	
					if (attribute != null)
					{
						if (attribute is IfcNormalisedRatioMeasure) { Blue = attribute as IfcNormalisedRatioMeasure; break; }
						else { Blue = new IfcNormalisedRatioMeasure((double)attribute); break; }
					}
					break; }
			}
		}
		public override List<object> GetAttributes()
		{
			List<object> atbs = base.GetAttributes();
			atbs.Add(Red);
			atbs.Add(Green);
			atbs.Add(Blue);
			return atbs;
		}
	}
}
