using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	//<summary>A light source which is given by a 3D location, for instance the light bulb within a lamp.
	/// The rendering representation of an IfcLightSourcePositional is a sphere of the given radius around the installation point of the lightsource, modelled by IfcProduct.Representation (or an attribute overridden by subtypes). The centre point of the sphere is located at the Position.Location.
	/// The position of the light source is given as an Axis2Placement3D. For certain rendering applications this representation provides relative orientation to the world coordinate system,  if the illumination source is not omni-directional as for spotlights or for goniometric light sources defined in subtypes.
	/// The illumination source's size is given by its Radius. This radius is primarily a service attribute to the renderer for setting up an appropriate photon distribution inside the sphere. For instance, the photons may be launched from the surface of the sphere in its barycentre direction.
	/// For attenuation purpose the direction dependent intensity dimensions of the light source is modelled through the bulb's radius and is based on the 1/(distance x distance) law.
	/// An attenuation model, which modifies the spatial light is provided by the attributes ConstantAttenuation, DistanceAttenuation and QuadricAttenuation. For omnidirectional the attenuation factor is computed as 1 / ConstantAttenuation + DistanceAttenuation x distance + QuadraticAttenuation x distance x distance.From this formula -depending on the attenuation of the distance- in the spatial light up to three effects may be composed:
	/// By assigning ConstantAttenuation is performed a general strength reduction independent of the distance (this parameters should be 1.0 by default).
	///  By assigning DistanceAttenuation a linearly reduction by distance is applied in the spatial light similar to the accumulation of dust particles in the air.
	///  By assigning QuadraticAttenuation a parabolically decreasing of the light is applied with distance from the light source similar to the reduction of the intensity of a photon radiation with increasing distance from it.
	/// The formula above for the attenuation factor therefore may be understood as: attenuation of the spatial light by a constant factor, reduced by the influence of the particles in the air, which reduce the strength of the light by a linear factor, reduced by the internal attenuation of the model or the external attenuation due influences of the luminaries surrounding surfaces.</summary>
	public class IfcLightSourcePositional : IfcLightSource
	{
		/// <summary> The position of the light source, a point in the coordinate system of the shading context.</summary>
		public IfcCartesianPoint Position; 
		/// <summary> The radius of the sphere that defines the extent of the illumination source for rendering purposes.</summary>
		public IfcPositiveLengthMeasure Radius; 
		/// <summary> The constant factor of the linear attenuation of the light in the spatial light of the light source.
		/// The default value is 1.0.</summary>
		public IfcReal ConstantAttenuation; 
		/// <summary> The first order attenuation factor for the attenuation of the light in the spatial light.</summary>
		public IfcReal DistanceAttenuation; 
		/// <summary> The second order attenuation factor for the attenuation of the light in the spatial light.</summary>
		public IfcReal QuadricAttenuation; 

		public IfcLightSourcePositional() { }

		/// <summary>
		/// Indices 0 to 3 go to IfcLightSource, and this type's five attributes occupy indices 4 to
		/// 8. IfcLightSourceSpot relies on that range.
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
					if (attribute != null) this.Position = (IfcCartesianPoint)attribute;
					break;

				case 5:
					if (attribute != null)
					{
						if (attribute is IfcPositiveLengthMeasure) this.Radius = attribute as IfcPositiveLengthMeasure;
						else this.Radius = new IfcPositiveLengthMeasure((double)attribute);
					}

					break;

				// ConstantAttenuation stays null when it is absent, because the documented default
				// of 1.0 is not applied here.
				case 6:
					if (attribute != null)
					{
						if (attribute is IfcReal) this.ConstantAttenuation = attribute as IfcReal;
						else this.ConstantAttenuation = new IfcReal((double)attribute);
					}

					break;

				// The attenuation factor uses this value linearly with distance. For example,
				// constant 1, distance 0.5 and quadric 0.25 at a distance of 2 give 1 + 1 + 1 = 3,
				// so the light is divided by 3.
				case 7:
					if (attribute != null)
					{
						if (attribute is IfcReal) this.DistanceAttenuation = attribute as IfcReal;
						else this.DistanceAttenuation = new IfcReal((double)attribute);
					}

					break;

				case 8:
					if (attribute != null)
					{
						if (attribute is IfcReal) this.QuadricAttenuation = attribute as IfcReal;
						else this.QuadricAttenuation = new IfcReal((double)attribute);
					}

					break;
			}
		}

		/// <summary>
		/// The written order has to stay aligned with indices 4 to 8, because the spot subtype
		/// appends its own attributes after them.
		/// </summary>
		public override List<object> GetAttributes()
		{
			List<object> attributes = base.GetAttributes();
			attributes.Add(Position);
			attributes.Add(Radius);
			attributes.Add(ConstantAttenuation);
			attributes.Add(DistanceAttenuation);
			attributes.Add(QuadricAttenuation);
			return attributes;
		}
	} // IfcLightSourcePositional
} // DravoVia.IFC.IFC2x3
