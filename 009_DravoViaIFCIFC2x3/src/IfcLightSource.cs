using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	//<summary>IfcLightSource is an abstract supertype of all different kind of light sources.</summary>
	public abstract class IfcLightSource : IfcGeometricRepresentationItem
	{
		/// <summary> An additional name for a light source, for information purposes.</summary>
		public IfcLabel Name; 
		/// <summary> The RGB light colour from the light emitting body itself.</summary>
		public IfcColourRgb LightColour; 
		/// <summary> The intensity of the ambient light (normalized) emitted by a light source into the virtual world. This ambient light forms part of the shading hints for rendering applications. If none could be attributed this property could be left undefined.</summary>
		public IfcNormalisedRatioMeasure AmbientIntensity; 
		/// <summary> The intensity of the diffuse light (normalized) emitted by a light source into the virtual world. This diffuse light forms part of the shading hints for rendering applications.</summary>
		public IfcNormalisedRatioMeasure Intensity; 

		public IfcLightSource() { }

		/// <summary>
		/// Indices 0 to 3 are shared by every light source subtype, and the subtypes forward these
		/// indices here.
		/// </summary>
		public override void Parse(object attribute, int atbIndex)
		{
			switch (atbIndex)
			{
				case 0:
					if (attribute != null)
					{
						if (attribute is IfcLabel) this.Name = attribute as IfcLabel;
						else this.Name = new IfcLabel((string)attribute);
					}

					break;

				// The colour is an entity reference and is cast directly, not wrapped like the
				// measures.
				case 1:
					if (attribute != null) this.LightColour = (IfcColourRgb)attribute;
					break;

				case 2:
					// Both intensity values are normalised ratios. Nothing here checks the range,
					// so any double is accepted.
					if (attribute != null)
					{
						if (attribute is IfcNormalisedRatioMeasure) this.AmbientIntensity = attribute as IfcNormalisedRatioMeasure;
						else this.AmbientIntensity = new IfcNormalisedRatioMeasure((double)attribute);
					}

					break;

				case 3:
					if (attribute != null)
					{
						if (attribute is IfcNormalisedRatioMeasure) this.Intensity = attribute as IfcNormalisedRatioMeasure;
						else this.Intensity = new IfcNormalisedRatioMeasure((double)attribute);
					}

					break;
			}
		}

		public override List<object> GetAttributes()
		{
			List<object> attributes = base.GetAttributes();
			attributes.Add(Name);
			attributes.Add(LightColour);
			attributes.Add(AmbientIntensity);
			attributes.Add(Intensity);
			return attributes;
		}
	} // IfcLightSource
} // DravoVia.IFC.IFC2x3
