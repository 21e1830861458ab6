using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	//<summary>A particular light source that have arbitrary variations in the dimensions of the illumination emitted from its surface, for example a compact and directable light source.
	/// IfcLightSourceGoniometric is a further development of the IfcLightSourcePositional, being defined by a location and by the light intensity distribution defined by IfcLightIntensityDistribution.
	/// The attribute Orientation replaces the attribute from IfcLightSourcePositional and is mandatory in contrast to the IfcLightSourceSpot, where the Orientation is used with a default value.
	/// If the referenced IfcLightDistributionData object has no Calibration Date the representation of photometric data shall follow the C-Gamma photometrical coordinate system. If the Calibration Date is present the representation of photometric data shall follow the CIE luminaire coordinate system.
	/// C-Gamma photometrical coordinate system:
	/// If the multiplication type is undefined, IES/ LM-63
	/// e.g. ANSI/IESNA Standard File Format for the Electronic Transfer of Photometric Data
	///  ,
	/// If the multiplication type is defined, CIBSE TM14
	/// </summary>
	public class IfcLightSourceGoniometric : IfcLightSource
	{
		/// <summary> The position and orientation of the light source, related to the global coordinate system of the shading context.</summary>
		public IfcAxis2Placement3D Position; 
		/// <summary> The colour appearance of the light source.</summary>
		public IfcColourRgb ColourAppearance; 
		/// <summary> A black body temperature describing the resulting colour produced by the light source, given in Kelvin.</summary>
		public IfcThermodynamicTemperatureMeasure ColourTemperature; 
		/// <summary> The total luminous flux emitted by the lighting fixture in lumen, i.e. the photometric calibration factor.</summary>
		public IfcLuminousFluxMeasure LuminousFlux; 
		/// <summary> A code identifying the light emission source (lamp tube or gas discharge tube) classification.</summary>
		public IfcLightEmissionSourceEnum? LightEmissionSource;
		/// <summary> A reference to the list of the measured intensities of the goniometric light source.</summary>
		public IfcLightDistributionDataSourceSelect LightDistributionDataSource; 

		public IfcLightSourceGoniometric() { }

		/// <summary>
		/// This class derives directly from IfcLightSource and not from the positional type. Its
		/// own attributes therefore start at index 4, not 9.
		/// </summary>
		public override void Parse(object attribute, int atbIndex)
		{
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

				case 4:
					if (attribute != null) this.Position = (IfcAxis2Placement3D)attribute;
					break;

				case 5:
					if (attribute != null) this.ColourAppearance = (IfcColourRgb)attribute;
					break;

				case 6:
					if (attribute != null)
					{
						if (attribute is IfcThermodynamicTemperatureMeasure) this.ColourTemperature = attribute as IfcThermodynamicTemperatureMeasure;
						else this.ColourTemperature = new IfcThermodynamicTemperatureMeasure((double)attribute);
					}

					break;

				case 7:
					if (attribute != null)
					{
						if (attribute is IfcLuminousFluxMeasure) this.LuminousFlux = attribute as IfcLuminousFluxMeasure;
						else this.LuminousFlux = new IfcLuminousFluxMeasure((double)attribute);
					}

					break;

				// An absent emission source is stored as null. A present one must be an exact
				// IfcLightEmissionSourceEnum name or the parse throws.
				case 8:
					if (attribute == null) LightEmissionSource = null; else LightEmissionSource = (IfcLightEmissionSourceEnum)System.Enum.Parse(typeof(IfcLightEmissionSourceEnum), attribute.ToString()); 
					break;

				case 9:
					// This is a select type, so the cast succeeds for any object that implements
					// the interface. IfcLightIntensityDistribution is one such type.
					if (attribute != null) this.LightDistributionDataSource = (IfcLightDistributionDataSourceSelect)attribute;
					break;
			}
		}

		/// <summary>
		/// The written order, from Position at 4 to the data source at 9, must follow the Parse
		/// indices.
		/// </summary>
		public override List<object> GetAttributes()
		{
			List<object> attributes = base.GetAttributes();
			attributes.Add(Position);
			attributes.Add(ColourAppearance);
			attributes.Add(ColourTemperature);
			attributes.Add(LuminousFlux);
			attributes.Add(LightEmissionSource);
			attributes.Add(LightDistributionDataSource);
			return attributes;
		}
	} // IfcLightSourceGoniometric
} // DravoVia.IFC.IFC2x3
