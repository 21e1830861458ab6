using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	//<summary>IfcLightDistributionData defines a specific photometric light distribution data set. The IfcLightDistributionData is often used for luminaire catalogue data, for exchange of standard luminous intensity distribution data of light sources such as IES and CIBSE. It has to used with the IfcLightIntensityDistribution that describes the distribution pattern.</summary>
	public class IfcLightDistributionData : IfcSuper
	{
		/// <summary> The main vertical plane angles of the measured luminous intensities.</summary>
		public IfcPlaneAngleMeasure MainPlaneAngle; 
		/// <summary> The secondary horizontal plane angles of the measured luminous intensities.</summary>
		public List<IfcPlaneAngleMeasure> SecondaryPlaneAngle;
		/// <summary> The luminous intensities associated to the tuple of plane angles.</summary>
		public List<IfcLuminousIntensityDistributionMeasure> LuminousIntensity;

		public IfcLightDistributionData() { }

		/// <summary>
		/// Both list attributes must arrive as a List of object whose items are boxed doubles.
		/// Parsing the list replaces any earlier list completely.
		/// </summary>
		public override void Parse(object attribute, int atbIndex)
		{
			switch (atbIndex)
			{
				case 0:
					if (attribute != null)
					{
						if (attribute is IfcPlaneAngleMeasure) this.MainPlaneAngle = attribute as IfcPlaneAngleMeasure;
						else this.MainPlaneAngle = new IfcPlaneAngleMeasure((double)attribute);
					}

					break;

				case 1:
					if (attribute != null)
					{
						var attributes = attribute as List<object>; 
						this.SecondaryPlaneAngle = new List<IfcPlaneAngleMeasure>();
						foreach (var attr in attributes)
						{
							// The double is unboxed first and then converted to the measure type,
							// so a boxed integer or an already typed measure in the list throws.
							this.SecondaryPlaneAngle.Add((IfcPlaneAngleMeasure)(double)attr);
						}
					}

					break;

				case 2:
					if (attribute != null)
					{
						var attributes = attribute as List<object>; 
						this.LuminousIntensity = new List<IfcLuminousIntensityDistributionMeasure>();
						foreach (var attr in attributes)
						{
							// This uses the same conversion as the plane angles, so each intensity
							// must be a boxed double.
							this.LuminousIntensity.Add((IfcLuminousIntensityDistributionMeasure)(double)attr);
						}
					}

					break;
			}
		}

		public override List<object> GetAttributes()
		{
			List<object> attributes = base.GetAttributes();
			attributes.Add(MainPlaneAngle);
			attributes.Add(SecondaryPlaneAngle);
			attributes.Add(LuminousIntensity);
			return attributes;
		}
	} // IfcLightDistributionData
} // DravoVia.IFC.IFC2x3
