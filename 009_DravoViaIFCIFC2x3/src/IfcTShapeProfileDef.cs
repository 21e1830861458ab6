/*
 * Stores the dimensions of a T-shaped profile. Indices 0 to 2 go to IfcParameterizedProfileDef,
 * and indices 3 to 12 fill the ten dimension fields in declaration order. Each value is taken as
 * an already typed measure or wrapped from a raw Double. GetAttributes appends the ten fields in
 * the same order they are parsed, after the base values.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcTShapeProfileDef : IfcParameterizedProfileDef
	{
		public IfcPositiveLengthMeasure Depth;
		public IfcPositiveLengthMeasure FlangeWidth;
		public IfcPositiveLengthMeasure WebThickness;
		public IfcPositiveLengthMeasure FlangeThickness;
		public IfcPositiveLengthMeasure FilletRadius;
		public IfcPositiveLengthMeasure FlangeEdgeRadius;
		public IfcPositiveLengthMeasure WebEdgeRadius;
		/// <summary>
		/// Angles are kept as IfcPlaneAngleMeasure with no unit conversion here, so they stay in
		/// whatever unit the source used.
		/// </summary>
		public IfcPlaneAngleMeasure WebSlope;
		public IfcPlaneAngleMeasure FlangeSlope;
		/// <summary>
		/// Read from index 12, the last index handled here.
		/// </summary>
		public IfcPositiveLengthMeasure CentreOfGravityInY;

		public IfcTShapeProfileDef() : base()
		{ }
		public override void Parse(Object attribute, int atbIndex)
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
					if (attribute != null)
					{
						// An already typed measure is reused as is. A boxed Double such as 120.0
						// becomes new IfcPositiveLengthMeasure(120.0), while a boxed Int32 such as
						// 120 fails the unboxing cast.
						if (attribute is IfcPositiveLengthMeasure)
							Depth = attribute as IfcPositiveLengthMeasure;
						else
							Depth = new IfcPositiveLengthMeasure((Double)attribute);
					}
					break;
				case 4:
					if (attribute != null)
					{
						if (attribute is IfcPositiveLengthMeasure)
							FlangeWidth = attribute as IfcPositiveLengthMeasure;
						else
							FlangeWidth = new IfcPositiveLengthMeasure((Double)attribute);
					}
					break;
				case 5:
					if (attribute != null)
					{
						if (attribute is IfcPositiveLengthMeasure)
							WebThickness = attribute as IfcPositiveLengthMeasure;
						else
							WebThickness = new IfcPositiveLengthMeasure((Double)attribute);
					}
					break;
				case 6:
					if (attribute != null)
					{
						if (attribute is IfcPositiveLengthMeasure)
							FlangeThickness = attribute as IfcPositiveLengthMeasure;
						else
							FlangeThickness = new IfcPositiveLengthMeasure((Double)attribute);
					}
					break;
				case 7:
					// A null at indices 7 to 9 leaves the radius field null, not zero, so readers
					// must test for null before using it.
					if (attribute != null)
					{
						if (attribute is IfcPositiveLengthMeasure)
							FilletRadius = attribute as IfcPositiveLengthMeasure;
						else
							FilletRadius = new IfcPositiveLengthMeasure((Double)attribute);
					}
					break;
				case 8:
					if (attribute != null)
					{
						if (attribute is IfcPositiveLengthMeasure)
							FlangeEdgeRadius = attribute as IfcPositiveLengthMeasure;
						else
							FlangeEdgeRadius = new IfcPositiveLengthMeasure((Double)attribute);
					}
					break;
				case 9:
					if (attribute != null)
					{
						if (attribute is IfcPositiveLengthMeasure)
							WebEdgeRadius = attribute as IfcPositiveLengthMeasure;
						else
							WebEdgeRadius = new IfcPositiveLengthMeasure((Double)attribute);
					}
					break;
				case 10:
					// The slopes follow the same rule but wrap into IfcPlaneAngleMeasure, so a
					// boxed 0.1 becomes new IfcPlaneAngleMeasure(0.1).
					if (attribute != null)
					{
						if (attribute is IfcPlaneAngleMeasure)
							WebSlope = attribute as IfcPlaneAngleMeasure;
						else
							WebSlope = new IfcPlaneAngleMeasure((Double)attribute);
					}
					break;
				case 11:
					if (attribute != null)
					{
						if (attribute is IfcPlaneAngleMeasure)
							FlangeSlope = attribute as IfcPlaneAngleMeasure;
						else
							FlangeSlope = new IfcPlaneAngleMeasure((Double)attribute);
					}
					break;
				case 12:
					if (attribute != null)
					{
						if (attribute is IfcPositiveLengthMeasure)
							CentreOfGravityInY = attribute as IfcPositiveLengthMeasure;
						else
							CentreOfGravityInY = new IfcPositiveLengthMeasure((Double)attribute);
					}
					break;
			}
		}
		/// <summary>
		/// Any dimension never parsed is emitted as null, which keeps every slot in its position.
		/// </summary>
		public override List<Object> GetAttributes()
		{
			List<Object> result = base.GetAttributes();
			result.Add(Depth);
			result.Add(FlangeWidth);
			result.Add(WebThickness);
			result.Add(FlangeThickness);
			result.Add(FilletRadius);
			result.Add(FlangeEdgeRadius);
			result.Add(WebEdgeRadius);
			result.Add(WebSlope);
			result.Add(FlangeSlope);
			result.Add(CentreOfGravityInY);
			return result;
		}
	}
}
