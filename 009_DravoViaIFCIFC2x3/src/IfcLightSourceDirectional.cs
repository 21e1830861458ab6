using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	//<summary>A light source modelling directional light. This could be for instance light from the sun or the moon.
	/// IfcLightSourceDirectional is a function of the shading context. It is not dependent on the existence of a representation of Location property of IfcProduct. The IfcLightSourceDirectional may directly be located within a 3D global coordinate system as provided by the shading context. If no specific direction is given the default direction is down the negative Z-axis. The direction is assumed to run from the light source to the origin.
	/// The direction is given by a normalized direction vector. It provides the direction for parallel light from one light source to be applied for all objects in the spatial structure of the building. </summary>
	public class IfcLightSourceDirectional : IfcLightSource
	{
		/// <summary> The orientation of the directional light in the world coordinate system of the shading context.
		/// If not given otherwise the default direction shall be the negative Z direction: (0.,0.,-1.0).</summary>
		public IfcDirection Orientation; 

		public IfcLightSourceDirectional() { }

		/// <summary>
		/// Indices 0 to 3 belong to the light source supertype, and index 4 holds the orientation.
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
					// A missing orientation leaves the field null. The documented default
					// direction of 0, 0, -1 is not filled in here.
					if (attribute != null) this.Orientation = (IfcDirection)attribute;
					break;
			}
		}

		public override List<object> GetAttributes()
		{
			List<object> attributes = base.GetAttributes();
			attributes.Add(Orientation);
			return attributes;
		}
	} // IfcLightSourceDirectional
} // DravoVia.IFC.IFC2x3
