using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	//<summary>IfcLightIntensityDistribution specifies a photometric light distribution of a light source or luminaire. IfcLightIntensityDistribution is typically referenced from luminaire lighting fixture as defined in IFC or defined within building system simulation and analysis applications. The intensity distribution is described by a vertical C curve perpendicular to a 180° symmetry axis of the luminaire, a horizontal C curve along the 180° symmetry axis of the luminaire (apex of the C curves) and the luminous intensity. See the Photometric Guide for more detailed description.</summary>
	public class IfcLightIntensityDistribution : IfcSuper, IfcLightDistributionDataSourceSelect
	{
		/// <summary> A code identifying the luminaire classification according to the IES lighting handbook.</summary>
		public IfcLightDistributionCurveEnum? LightDistributionCurve; 
		/// <summary> A collection of Light distribution data.</summary>
		public List<IfcLightDistributionData> DistributionData;

		public IfcLightIntensityDistribution() { }

		/// <summary>
		/// Index 0 is an optional enumeration and index 1 is the list of distribution data. There
		/// are no supertype attributes to delegate.
		/// </summary>
		public override void Parse(object attribute, int atbIndex)
		{
			switch (atbIndex)
			{
				case 0:
					// A missing curve code sets the field to null. Otherwise the name must match
					// an IfcLightDistributionCurveEnum member exactly or the parse throws.
					if (attribute == null) LightDistributionCurve = null; else LightDistributionCurve = (IfcLightDistributionCurveEnum)System.Enum.Parse(typeof(IfcLightDistributionCurveEnum), attribute.ToString()); 
					break;

				case 1:
					if (attribute != null)
					{
						var attributes = attribute as List<object>; 
						this.DistributionData = new List<IfcLightDistributionData>();
						// Items are cast one by one, so a null entry is kept in the list and an
						// entry of another type throws.
						foreach (var attr in attributes)
						{
							this.DistributionData.Add((IfcLightDistributionData)attr);
						}
					}

					break;
			}
		}

		public override List<object> GetAttributes()
		{
			List<object> attributes = base.GetAttributes();
			attributes.Add(LightDistributionCurve);
			attributes.Add(DistributionData);
			return attributes;
		}
	} // IfcLightIntensityDistribution
} // DravoVia.IFC.IFC2x3
