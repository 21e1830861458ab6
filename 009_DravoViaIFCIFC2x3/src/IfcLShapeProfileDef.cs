using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	//<summary>A derived profile definition with the outline of an L-shape.
	/// 	
	/// ATTRIBUTES	
	/// Depth : an overall length of the profile in local Y direction.	
	/// Width : an overall width of the profile in local X direction; optional, only if the width differs from the depth (that means, for non-equal legged angles).	
	/// Thickness : a leg thickness of the profile equal in X and Y direction.	
	/// FilletRadius : a fillet radius of the junction between two legs; optional, in case a fillet radius is applied.	
	/// EdgeRadius : an edge radius of the outer edges of the legs; optional, in case edge radii are applied.	
	/// LegSlope : an angle of slope of the outer edge of the leg to the local Cartesian system, defaults to 0.	
	/// CentreOfGravityInX : a distance of the centre of gravity along the local X axis from the reference point (origin), given by the Position attribute; optional, if given at all this attribute has to be consistent with the XDim and YDim of the radii of gyration given in property sets.	
	/// CentreOfGravityInY : a distance of the centre of gravity along the local Y axis from the reference point (origin), given by the Position attribute; optional, if given at all this attribute has to be consistent with the XDim and YDim of the radii of gyration given in property sets.	
	/// 	
	/// HISTORY	
	/// New entity in IFC Release 2.0	
	/// 	
	/// IFC BASELINE DEFINITION	
	///  :	An L-shape may be parameterized by its depth, width, thickness, specific fillet radii and leg profile.</summary>
	public class IfcLShapeProfileDef : IfcParameterizedProfileDef
	{
		/// <summary> an overall length of the profile in local Y direction.</summary>
		public IfcPositiveLengthMeasure Depth;
		/// <summary> an overall width of the profile in local X direction; optional, only if the width differs from the depth (that means, for non-equal legged angles).</summary>
		public IfcPositiveLengthMeasure Width; 
		/// <summary> a leg thickness of the profile equal in X and Y direction.</summary>
		public IfcPositiveLengthMeasure Thickness; 
		/// <summary> a fillet radius of the junction between two legs; optional, in case a fillet radius is applied.</summary>
		public IfcPositiveLengthMeasure FilletRadius; 
		/// <summary> an edge radius of the outer edges of the legs; optional, in case edge radii are applied.</summary>
		public IfcPositiveLengthMeasure EdgeRadius; 
		/// <summary> an angle of slope of the outer edge of the leg to the local Cartesian system, defaults to 0.</summary>
		public IfcPlaneAngleMeasure LegSlope; 
		/// <summary> a distance of the centre of gravity along the local X axis from the reference point (origin), given by the Position attribute; optional, if given at all this attribute has to be consistent with the XDim and YDim of the radii of gyration given in property sets.</summary>
		public IfcPositiveLengthMeasure CentreOfGravityInX; 
		/// <summary> a distance of the centre of gravity along the local Y axis from the reference point (origin), given by the Position attribute; optional, if given at all this attribute has to be consistent with the XDim and YDim of the radii of gyration given in property sets.</summary>
		public IfcPositiveLengthMeasure CentreOfGravityInY; 

		public IfcLShapeProfileDef() { }

		/// <summary>
		/// Attribute indices 0 to 2 belong to the profile supertype and are passed on unchanged, so
		/// the L-shape's own attributes start at index 3.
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

				// Each measure slot takes either an already typed measure or a raw double. Any
				// other boxed type throws an invalid cast exception, and a null leaves the field
				// as it was.
				case 3:
					if (attribute != null)
					{
						if (attribute is IfcPositiveLengthMeasure) this.Depth = attribute as IfcPositiveLengthMeasure;
						else this.Depth = new IfcPositiveLengthMeasure((double)attribute);
					}

					break;

				case 4:
					if (attribute != null)
					{
						if (attribute is IfcPositiveLengthMeasure) this.Width = attribute as IfcPositiveLengthMeasure;
						else this.Width = new IfcPositiveLengthMeasure((double)attribute);
					}

					break;

				case 5:
					if (attribute != null)
					{
						if (attribute is IfcPositiveLengthMeasure) this.Thickness = attribute as IfcPositiveLengthMeasure;
						else this.Thickness = new IfcPositiveLengthMeasure((double)attribute);
					}

					break;

				case 6:
					if (attribute != null)
					{
						if (attribute is IfcPositiveLengthMeasure) this.FilletRadius = attribute as IfcPositiveLengthMeasure;
						else this.FilletRadius = new IfcPositiveLengthMeasure((double)attribute);
					}

					break;

				case 7:
					if (attribute != null)
					{
						if (attribute is IfcPositiveLengthMeasure) this.EdgeRadius = attribute as IfcPositiveLengthMeasure;
						else this.EdgeRadius = new IfcPositiveLengthMeasure((double)attribute);
					}

					break;

				// LegSlope is stored only when it is present. When it is absent the field stays
				// null rather than taking the documented default of 0.
				case 8:
					if (attribute != null)
					{
						if (attribute is IfcPlaneAngleMeasure) this.LegSlope = attribute as IfcPlaneAngleMeasure;
						else this.LegSlope = new IfcPlaneAngleMeasure((double)attribute);
					}

					break;

				case 9:
					if (attribute != null)
					{
						if (attribute is IfcPositiveLengthMeasure) this.CentreOfGravityInX = attribute as IfcPositiveLengthMeasure;
						else this.CentreOfGravityInX = new IfcPositiveLengthMeasure((double)attribute);
					}

					break;

				case 10:
					if (attribute != null)
					{
						if (attribute is IfcPositiveLengthMeasure) this.CentreOfGravityInY = attribute as IfcPositiveLengthMeasure;
						else this.CentreOfGravityInY = new IfcPositiveLengthMeasure((double)attribute);
					}

					break;
			}
		}

		/// <summary>
		/// The order in which attributes are appended must match the indices used in Parse, which
		/// is Depth at 3 through CentreOfGravityInY at 10. Otherwise a written record would read
		/// back with its values shifted.
		/// </summary>
		public override List<object> GetAttributes()
		{
			List<object> attributes = base.GetAttributes();
			attributes.Add(Depth);
			attributes.Add(Width);
			attributes.Add(Thickness);
			attributes.Add(FilletRadius);
			attributes.Add(EdgeRadius);
			attributes.Add(LegSlope);
			attributes.Add(CentreOfGravityInX);
			attributes.Add(CentreOfGravityInY);
			return attributes;
		}
	} // IfcLShapeProfileDef
} // DravoVia.IFC.IFC2x3
