using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	//<summary>A light source of a lambertian casting source, such as a fixture.
	/// The orientation replaces the redundant use of the placement's Axis.
	///The direction is given by a normalized direction vector. The direction is assumed to run from the light source to the origin.
	/// The position of the light source is given by the location of IfcLightSourcePositional.
	/// The SpotLightParameters (and therefore indirectly ShadowEmit and ShadowReceive) is optional to more general numeric representation supporting radiosity and general illumination viewers. If no specific direction is given the default direction is down the negative z-axis.
	/// The direction is given by a normalized direction vector. It provides the reference direction for a conical light context. The axis of this code runs from the location of the spotlight to the principle ray.</summary>
	public class IfcLightSourceSpot : IfcLightSourcePositional
	{
		/// <summary> The direction of the spot light, given by a normalized direction vector.</summary>
		public IfcDirection Orientation; 
		/// <summary> The strengthening of intensity of the maximum intensity at centre of light field through light beam sprouting. Higher values give a sharper light cone with a small and intense central radiating zone.</summary>
		public IfcReal ConcentrationExponent; 
		/// <summary> Angular distance from spot direction to outside cone.</summary>
		public IfcPositivePlaneAngleMeasure SpreadAngle; 
		/// <summary> Angular distance from spot direction to inside cone.</summary>
		public IfcPositivePlaneAngleMeasure BeamWidthAngle; 

		public IfcLightSourceSpot() { }

		/// <summary>
		/// Indices 0 to 8 pass through the positional and light source supertypes, and the spot's
		/// own attributes take indices 9 to 12.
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
					base.Parse(attribute, atbIndex);
					break;

				case 5:
					base.Parse(attribute, atbIndex);
					break;

				case 6:
					base.Parse(attribute, atbIndex);
					break;

				case 7:
					base.Parse(attribute, atbIndex);
					break;

				case 8:
					base.Parse(attribute, atbIndex);
					break;

				// A null orientation leaves the field unset. The documented default of the
				// negative Z direction is not supplied.
				case 9:
					if (attribute != null) this.Orientation = (IfcDirection)attribute;
					break;

				case 10:
					if (attribute != null)
					{
						if (attribute is IfcReal) this.ConcentrationExponent = attribute as IfcReal;
						else this.ConcentrationExponent = new IfcReal((double)attribute);
					}

					break;

				// Both cone angles must be positive angle measures. The code does not check that
				// BeamWidthAngle is no larger than SpreadAngle.
				case 11:
					if (attribute != null)
					{
						if (attribute is IfcPositivePlaneAngleMeasure) this.SpreadAngle = attribute as IfcPositivePlaneAngleMeasure;
						else this.SpreadAngle = new IfcPositivePlaneAngleMeasure((double)attribute);
					}

					break;

				case 12:
					if (attribute != null)
					{
						if (attribute is IfcPositivePlaneAngleMeasure) this.BeamWidthAngle = attribute as IfcPositivePlaneAngleMeasure;
						else this.BeamWidthAngle = new IfcPositivePlaneAngleMeasure((double)attribute);
					}

					break;
			}
		}

		public override List<object> GetAttributes()
		{
			List<object> attributes = base.GetAttributes();
			attributes.Add(Orientation);
			attributes.Add(ConcentrationExponent);
			attributes.Add(SpreadAngle);
			attributes.Add(BeamWidthAngle);
			return attributes;
		}
	} // IfcLightSourceSpot
} // DravoVia.IFC.IFC2x3
