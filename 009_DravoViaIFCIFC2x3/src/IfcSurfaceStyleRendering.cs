/*
 * Extends IfcSurfaceStyleShading with rendering properties. Index 0 goes to the base class, which
 * stores the surface colour, and indices 1 to 8 land here. GetAttributes therefore lists
 * IfcSuper's values, then SurfaceColour, then these eight in parse order. Raw scalars are wrapped,
 * colour and highlight selects are cast as given, and the reflectance method is parsed from its
 * enum name.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcSurfaceStyleRendering : IfcSurfaceStyleShading
	{
		public IfcNormalisedRatioMeasure Transparency;
		public IfcColourOrFactor DiffuseColour;
		public IfcColourOrFactor TransmissionColour;
		public IfcColourOrFactor DiffuseTransmissionColour;
		public IfcColourOrFactor ReflectionColour;
		public IfcColourOrFactor SpecularColour;
		public IfcSpecularHighlightSelect SpecularHighlight;
		public IfcReflectanceMethodEnum? ReflectanceMethod;

		public IfcSurfaceStyleRendering()
		{ }
		public override void Parse(Object attribute, int atbIndex)
		{
			switch (atbIndex)
			{
				case 0:
					base.Parse(attribute, atbIndex);
					break;
				case 1:
					if (attribute != null)
					{
						// A raw Double such as 0.25 becomes new IfcNormalisedRatioMeasure(0.25).
						// No range check against 0 to 1 is made here.
						if (attribute is IfcNormalisedRatioMeasure)
							Transparency = attribute as IfcNormalisedRatioMeasure;
						else
							Transparency = new IfcNormalisedRatioMeasure((Double)attribute);
					}
					break;
				case 2:
					if (attribute != null)
						DiffuseColour = (IfcColourOrFactor)attribute;
					break;
				case 3:
					if (attribute != null)
						TransmissionColour = (IfcColourOrFactor)attribute;
					break;
				case 4:
					if (attribute != null)
						DiffuseTransmissionColour = (IfcColourOrFactor)attribute;
					break;
				case 5:
					if (attribute != null)
						ReflectionColour = (IfcColourOrFactor)attribute;
					break;
				case 6:
					if (attribute != null)
						SpecularColour = (IfcColourOrFactor)attribute;
					break;
				case 7:
					if (attribute != null)
						SpecularHighlight = (IfcSpecularHighlightSelect)attribute;
					break;
				case 8:
					// Unlike the reference fields, a null here explicitly clears
					// ReflectanceMethod. Non-null text must match an enum member name exactly, or
					// Enum.Parse throws.
					if (attribute == null)
						ReflectanceMethod = null;
					else
					{
						ReflectanceMethod = (IfcReflectanceMethodEnum)Enum.Parse(typeof(IfcReflectanceMethodEnum), attribute.ToString());
					}
					break;
			}
		}
		public override List<Object> GetAttributes()
		{
			List<Object> result = base.GetAttributes();
			result.Add(Transparency);
			result.Add(DiffuseColour);
			result.Add(TransmissionColour);
			result.Add(DiffuseTransmissionColour);
			result.Add(ReflectionColour);
			result.Add(SpecularColour);
			result.Add(SpecularHighlight);
			result.Add(ReflectanceMethod);
			return result;
		}
	}
}
