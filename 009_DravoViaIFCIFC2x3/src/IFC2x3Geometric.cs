/*
 * Holds IFC2x3 entity classes, from IfcArbitraryOpenProfileDef to IfcBoundedSurface, that are
 * filled one attribute at a time and read back as an ordered list. A reader calls Parse with a raw
 * value and its zero-based position. Most classes store the positions they declare and pass lower
 * positions up to their base class, so an inheritance chain fills its fields from the root type
 * outward. GetAttributes mirrors this: it takes the base list and appends the class's own fields
 * in Parse order, so unset reference fields appear as null. Raw values arrive either as the target
 * type already or as a plain string, double, bool, list or enum name, and each case converts them
 * to match.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	/// <summary>
	/// Positions 0 and 1 go to IfcProfileDef, and position 2 is the bounding curve.
	/// </summary>
	public class IfcArbitraryOpenProfileDef : IfcProfileDef
	{
		/// <summary>
		/// Stays null until Parse receives a non-null value at position 2; a later null at that
		/// position leaves an earlier curve in place.
		/// </summary>
		public IfcBoundedCurve Curve;
		public IfcArbitraryOpenProfileDef() { }
		public override void Parse(object attribute, int atbIndex)
		{
			// Positions outside 0 to 2 match no case and are ignored without error.
			switch(atbIndex)
			{
				case 0:
				base.Parse(attribute, atbIndex);
				break;
				case 1:
				base.Parse(attribute, atbIndex);
				break;
				case 2:
				// The value must already be an IfcBoundedCurve object; the direct cast throws
				// InvalidCastException for any other type instead of converting it.
				if (attribute != null)
					Curve = (IfcBoundedCurve)attribute;
				break;
			}
		}

		/// <summary>
		/// Curve lands at list position 2 only if IfcProfileDef contributes exactly two entries,
		/// matching the two positions forwarded in Parse.
		/// </summary>
		public override List<object> GetAttributes()
{
List<object> r = base.GetAttributes();
r.Add(Curve);
return r;
}

	}

	/// <summary>
	/// Positions 0 to 2 go to IfcArbitraryClosedProfileDef, and position 3 is the list of inner
	/// boundary curves.
	/// </summary>
	public class IfcArbitraryProfileDefWithVoids : IfcArbitraryClosedProfileDef
	{
		public List<IfcCurve> InnerCurves;
		public IfcArbitraryProfileDefWithVoids() { }
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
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
					// The raw value must be a List<object>; for any other type the as-cast yields
					// null and the foreach below throws NullReferenceException.
					List<object> val1 = attribute as List<object>;
					// A fresh list replaces any previous one, so parsing position 3 twice keeps
					// only the second set of curves.
					InnerCurves = new List<IfcCurve>();
					// Each element is cast to IfcCurve, so an element of another type throws
					// partway through, and InnerCurves then holds only the elements before it.
					foreach (IfcCurve data in val1)
					{
						InnerCurves.Add(data);
					}
				}
				break;
			}
		}

		public override List<object> GetAttributes()
{
List<object> r = base.GetAttributes();
// The whole list is added as one entry, so the result grows by exactly one item however many
// curves there are, or by a null if position 3 never arrived.
r.Add(InnerCurves);
return r;
}

	}

	/// <summary>
	/// Positions 0 to 4 go to IfcGroup, and positions 5 to 13 fill the asset's own fields.
	/// </summary>
	public class IfcAsset : IfcGroup
	{
		public IfcIdentifier AssetID;
		public IfcCostValue OriginalValue;
		public IfcCostValue CurrentValue;
		public IfcCostValue TotalReplacementCost;
		public IfcActorSelect Owner;
		public IfcActorSelect User;
		public IfcPerson ResponsiblePerson;
		public IfcCalendarDate IncorporationDate;
		public IfcCostValue DepreciatedValue;
		public IfcAsset() { }
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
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
				// AssetID is accepted either as an IfcIdentifier or as a raw string; for any other
				// type the (string) cast throws.
				if (attribute != null )
				{
					// A raw "A-17" becomes new IfcIdentifier("A-17"), while an incoming
					// IfcIdentifier is reused as is rather than wrapped again.
					if (attribute is IfcIdentifier)
						AssetID = attribute as IfcIdentifier;
					else
						AssetID = new IfcIdentifier((string)attribute);
				}
				break;
				case 6:
				// Cost values, actors, person and date must arrive as already-built objects;
				// unlike AssetID, they get no conversion from raw values.
				if (attribute != null )
					OriginalValue = (IfcCostValue)attribute;
				break;
				case 7:
				if (attribute != null )
					CurrentValue = (IfcCostValue)attribute;
				break;
				case 8:
				if (attribute != null )
					TotalReplacementCost = (IfcCostValue)attribute;
				break;
				case 9:
				// Owner and User share the IfcActorSelect type, so only their positions, 9 and 10,
				// tell them apart.
				if (attribute != null )
					Owner = (IfcActorSelect)attribute;
				break;
				case 10:
				if (attribute != null )
					User = (IfcActorSelect)attribute;
				break;
				case 11:
				if (attribute != null )
					ResponsiblePerson = (IfcPerson)attribute;
				break;
				case 12:
				if (attribute != null )
					IncorporationDate = (IfcCalendarDate)attribute;
				break;
				case 13:
				if (attribute != null )
					DepreciatedValue = (IfcCostValue)attribute;
				break;
			}
		}

		/// <summary>
		/// The Add order must follow Parse positions 5 to 13; reordering these lines would break
		/// the match between a field's Parse position and its list position.
		/// </summary>
		public override List<object> GetAttributes()
{
List<object> r = base.GetAttributes();
r.Add(AssetID);
r.Add(OriginalValue);
r.Add(CurrentValue);
r.Add(TotalReplacementCost);
r.Add(Owner);
r.Add(User);
r.Add(ResponsiblePerson);
r.Add(IncorporationDate);
r.Add(DepreciatedValue);
return r;
}

	}

	/// <summary>
	/// Positions 0 to 7 go to IfcIShapeProfileDef, and positions 8 to 11 hold the top flange sizes
	/// and the centre of gravity.
	/// </summary>
	public class IfcAsymmetricIShapeProfileDef : IfcIShapeProfileDef
	{
		public IfcPositiveLengthMeasure TopFlangeWidth;
		public IfcPositiveLengthMeasure TopFlangeThickness;
		public IfcPositiveLengthMeasure TopFlangeFilletRadius;
		public IfcPositiveLengthMeasure CentreOfGravityInY;
		public IfcAsymmetricIShapeProfileDef() { }
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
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
				// A raw value is unboxed with (double), which works only for a boxed double; a
				// boxed int or a string throws InvalidCastException, so the caller must pass 150.0
				// rather than 150.
				if (attribute != null )
				{
					if (attribute is IfcPositiveLengthMeasure)
						TopFlangeWidth = attribute as IfcPositiveLengthMeasure;
					else
						TopFlangeWidth = new IfcPositiveLengthMeasure((double)attribute);
				}
				break;
				case 9:
				if (attribute != null )
				{
					if (attribute is IfcPositiveLengthMeasure)
						TopFlangeThickness = attribute as IfcPositiveLengthMeasure;
					else
						TopFlangeThickness = new IfcPositiveLengthMeasure((double)attribute);
				}
				break;
				case 10:
				if (attribute != null )
				{
					if (attribute is IfcPositiveLengthMeasure)
						TopFlangeFilletRadius = attribute as IfcPositiveLengthMeasure;
					else
						TopFlangeFilletRadius = new IfcPositiveLengthMeasure((double)attribute);
				}
				break;
				case 11:
				if (attribute != null )
				{
					if (attribute is IfcPositiveLengthMeasure)
						CentreOfGravityInY = attribute as IfcPositiveLengthMeasure;
					else
						CentreOfGravityInY = new IfcPositiveLengthMeasure((double)attribute);
				}
				break;
			}
		}

		/// <summary>
		/// The four fields follow the base entries in Parse order 8 to 11.
		/// </summary>
		public override List<object> GetAttributes()
{
List<object> r = base.GetAttributes();
r.Add(TopFlangeWidth);
r.Add(TopFlangeThickness);
r.Add(TopFlangeFilletRadius);
r.Add(CentreOfGravityInY);
return r;
}

	}

	/// <summary>
	/// Position 0 goes to IfcPlacement, and position 1 is the optional axis direction.
	/// </summary>
	public class IfcAxis1Placement : IfcPlacement
	{
		public IfcDirection Axis;
		public IfcAxis1Placement() { }
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
			{
				case 0:
				base.Parse(attribute, atbIndex);
				break;
				case 1:
				// A null leaves Axis unchanged, so a placement without an axis keeps null, and
				// GetAttributes reports null in that slot.
				if (attribute != null )
					Axis = (IfcDirection)attribute;
				break;
			}
		}

    public override List<object> GetAttributes()
{
List<object> r = base.GetAttributes();
r.Add(Axis);
return r;
}

	}

	/// <summary>
	/// Also implements IfcAxis2Placement, so it can fill fields typed as that interface; position 0
	/// goes to IfcPlacement and position 1 is RefDirection.
	/// </summary>
	public class IfcAxis2Placement2D : IfcPlacement, IfcAxis2Placement
	{
		public IfcDirection RefDirection;
		public IfcAxis2Placement2D() { }
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
			{
				case 0:
				base.Parse(attribute, atbIndex);
				break;
				case 1:
				if (attribute != null )
					RefDirection = (IfcDirection)attribute;
				break;
			}
		}

		public override List<object> GetAttributes()
{
List<object> r = base.GetAttributes();
r.Add(RefDirection);
return r;
}

	}

	/// <summary>
	/// Also implements IfcAxis2Placement; position 0 goes to IfcPlacement, then Axis is position 1
	/// and RefDirection position 2, each left null when absent.
	/// </summary>
	public class IfcAxis2Placement3D : IfcPlacement, IfcAxis2Placement
	{
		public IfcDirection Axis;
		public IfcDirection RefDirection;
		public IfcAxis2Placement3D() { }
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
			{
				case 0:
				base.Parse(attribute, atbIndex);
				break;
				case 1:
				if (attribute != null )
					Axis = (IfcDirection)attribute;
				break;
				case 2:
				if (attribute != null )
					RefDirection = (IfcDirection)attribute;
				break;
			}
		}

		/// <summary>
		/// Axis comes before RefDirection, matching Parse positions 1 and 2.
		/// </summary>
		public override List<object> GetAttributes()
{
List<object> r = base.GetAttributes();
r.Add(Axis);
r.Add(RefDirection);
return r;
}

	}

	/// <summary>
	/// Handles positions 0 to 4 itself and forwards none to IfcBoundedCurve, whose Parse stores
	/// nothing anyway.
	/// </summary>
	public abstract class IfcBSplineCurve : IfcBoundedCurve
	{
		/// <summary>
		/// Degree is a value type, so if position 0 never arrives it stays 0, and GetAttributes
		/// reports 0 rather than null.
		/// </summary>
		public Int64 Degree;
		public List<IfcCartesianPoint> ControlPointsList;
		public IfcBSplineCurveForm? CurveForm;
		public bool? ClosedCurve;
		public bool? SelfIntersect;
		public IfcBSplineCurve() { }
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
			{
				case 0:
				if (attribute != null )
					Degree = Convert.ToInt64(attribute);
				break;
				case 1:
				if (attribute != null )
				{
					List<object> val2 = attribute as List<object>;
					ControlPointsList = new List<IfcCartesianPoint>();
					// Each element is cast to IfcCartesianPoint, and the list replaces, rather
					// than extends, any earlier one.
					foreach (IfcCartesianPoint data in val2)
					{
						ControlPointsList.Add(data);
					}
				}
				break;
				case 2:
				// Unlike most fields, a null here clears CurveForm back to null; otherwise
				// Enum.Parse must find an IfcBSplineCurveForm member named by the text, and throws
				// ArgumentException if none matches.
				if (attribute == null)
					CurveForm = null;
				else
					CurveForm = (IfcBSplineCurveForm)Enum.Parse(typeof(IfcBSplineCurveForm),attribute.ToString());
				break;
				case 3:
				// The (bool?) cast needs a boxed bool; text such as "T" throws here, unlike
				// RasterCode in IfcBlobTexture, which parses text.
				if (attribute != null )
					ClosedCurve = (bool?)attribute;
				break;
				case 4:
				if (attribute != null )
					SelfIntersect = (bool?)attribute;
				break;
			}
		}

		/// <summary>
		/// Degree is added as a boxed long, and an unset CurveForm, ClosedCurve or SelfIntersect is
		/// added as null.
		/// </summary>
		public override List<object> GetAttributes()
{
List<object> r = base.GetAttributes();
r.Add(Degree);
r.Add(ControlPointsList);
r.Add(CurveForm);
r.Add(ClosedCurve);
r.Add(SelfIntersect);
return r;
}

	}

	/// <summary>
	/// Adds no fields; all eight positions go to IfcBuildingElement, and positions 8 and up are
	/// dropped.
	/// </summary>
	public class IfcBeam : IfcBuildingElement
	{
		public IfcBeam() { }
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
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
			}
		}

		/// <summary>
		/// Returns the base list unchanged, since the beam adds no attributes.
		/// </summary>
		public override List<object> GetAttributes()
{
return base.GetAttributes();
}

	}

	/// <summary>
	/// Positions 0 to 8 go to IfcBuildingElementType, and position 9 is the predefined type.
	/// </summary>
	public class IfcBeamType : IfcBuildingElementType
	{
		public IfcBeamTypeEnum? PredefinedType;
		public IfcBeamType() { }
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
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
				case 9:
				// A null clears PredefinedType, and any other value must spell an IfcBeamTypeEnum
				// member name, or Enum.Parse throws.
				if (attribute == null)
					PredefinedType = null;
				else
					PredefinedType = (IfcBeamTypeEnum)Enum.Parse(typeof(IfcBeamTypeEnum),attribute.ToString());
				break;
			}
		}

		public override List<object> GetAttributes()
{
List<object> r = base.GetAttributes();
r.Add(PredefinedType);
return r;
}

	}

	/// <summary>
	/// Adds no fields; all five positions go to IfcBSplineCurve, and the attribute list is the
	/// B-spline list unchanged.
	/// </summary>
	public class IfcBezierCurve : IfcBSplineCurve
	{
		public IfcBezierCurve() { }
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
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
			}
		}

		public override List<object> GetAttributes()
{
return base.GetAttributes();
}

	}

	/// <summary>
	/// Positions 0 to 3 go to IfcSurfaceTexture, then position 4 is the raster format and position
	/// 5 the raster code flag.
	/// </summary>
	public class IfcBlobTexture : IfcSurfaceTexture
	{
		public IfcIdentifier RasterFormat;
		/// <summary>
		/// A plain bool, so it reads false until position 5 sets it and is never null in
		/// GetAttributes.
		/// </summary>
		public bool RasterCode;
		public IfcBlobTexture() { }
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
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
				if (attribute != null )
				{
					if (attribute is IfcIdentifier)
						RasterFormat = attribute as IfcIdentifier;
					else
						RasterFormat = new IfcIdentifier((string)attribute);
				}
				break;
				case 5:
				if (attribute != null )
				{
					// Reset to false first, then set true only for "T" or "TRUE" in any case:
					// "true", and a boxed bool true (whose text is "True"), give true, while "F",
					// "1" or "yes" give false.
					RasterCode = false;
					if (attribute.ToString().ToUpper() == "T" || attribute.ToString().ToUpper() == "TRUE")
						RasterCode = true;
				}
				break;
			}
		}

		public override List<object> GetAttributes()
{
List<object> r = base.GetAttributes();
r.Add(RasterFormat);
r.Add(RasterCode);
return r;
}

	}

	/// <summary>
	/// Position 0 goes to IfcCsgPrimitive3D, and positions 1 to 3 are the three edge lengths.
	/// </summary>
	public class IfcBlock : IfcCsgPrimitive3D
	{
		public IfcPositiveLengthMeasure XLength;
		public IfcPositiveLengthMeasure YLength;
		public IfcPositiveLengthMeasure ZLength;
		public IfcBlock() { }
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
			{
				case 0:
				base.Parse(attribute, atbIndex);
				break;
				case 1:
				// Each length is either an IfcPositiveLengthMeasure or a boxed double such as 2.0
				// to wrap; other types throw on the unboxing cast.
				if (attribute != null )
				{
					if (attribute is IfcPositiveLengthMeasure)
						XLength = attribute as IfcPositiveLengthMeasure;
					else
						XLength = new IfcPositiveLengthMeasure((double)attribute);
				}
				break;
				case 2:
				if (attribute != null )
				{
					if (attribute is IfcPositiveLengthMeasure)
						YLength = attribute as IfcPositiveLengthMeasure;
					else
						YLength = new IfcPositiveLengthMeasure((double)attribute);
				}
				break;
				case 3:
				if (attribute != null )
				{
					if (attribute is IfcPositiveLengthMeasure)
						ZLength = attribute as IfcPositiveLengthMeasure;
					else
						ZLength = new IfcPositiveLengthMeasure((double)attribute);
				}
				break;
			}
		}

		/// <summary>
		/// The lengths are appended in X, Y, Z order, matching positions 1 to 3.
		/// </summary>
		public override List<object> GetAttributes()
{
List<object> r = base.GetAttributes();
r.Add(XLength);
r.Add(YLength);
r.Add(ZLength);
return r;
}

	}

	/// <summary>
	/// Positions 0 to 8 go to IfcEnergyConversionDeviceType, and position 9 is the predefined type.
	/// </summary>
	public class IfcBoilerType : IfcEnergyConversionDeviceType
	{
		public IfcBoilerTypeEnum? PredefinedType;
		public IfcBoilerType() { }
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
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
				case 9:
				// A null clears PredefinedType, and any other value's text must name an
				// IfcBoilerTypeEnum member.
				if (attribute == null)
					PredefinedType = null;
				else
					PredefinedType = (IfcBoilerTypeEnum)Enum.Parse(typeof(IfcBoilerTypeEnum),attribute.ToString());
				break;
			}
		}

		public override List<object> GetAttributes()
{
List<object> r = base.GetAttributes();
r.Add(PredefinedType);
return r;
}

	}

	/// <summary>
	/// Adds no fields; all three positions go to IfcBooleanResult.
	/// </summary>
	public class IfcBooleanClippingResult : IfcBooleanResult
	{
		public IfcBooleanClippingResult() { }
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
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
			}
		}

		public override List<object> GetAttributes()
{
return base.GetAttributes();
}

	}

	/// <summary>
	/// Implements IfcBooleanOperand, so one result can be the operand of another, and one Boolean
	/// operation can nest inside the next.
	/// </summary>
	public class IfcBooleanResult : IfcGeometricRepresentationItem, IfcBooleanOperand, IfcCsgSelect
	{
		public IfcBooleanOperator? Operator;
		public IfcBooleanOperand FirstOperand;
		public IfcBooleanOperand SecondOperand;
		public IfcBooleanResult() { }
		/// <summary>
		/// Does not forward any position to IfcGeometricRepresentationItem; positions 0 to 2 are
		/// all stored here.
		/// </summary>
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
			{
				case 0:
				// A null clears Operator; otherwise the text must name an IfcBooleanOperator
				// member, or Enum.Parse throws.
				if (attribute == null)
					Operator = null;
				else
					Operator = (IfcBooleanOperator)Enum.Parse(typeof(IfcBooleanOperator),attribute.ToString());
				break;
				case 1:
				// Both operands must arrive as built objects implementing IfcBooleanOperand, which
				// includes another IfcBooleanResult.
				if (attribute != null )
					FirstOperand = (IfcBooleanOperand)attribute;
				break;
				case 2:
				if (attribute != null )
					SecondOperand = (IfcBooleanOperand)attribute;
				break;
			}
		}

		/// <summary>
		/// Operator comes first, then FirstOperand and SecondOperand, in Parse order.
		/// </summary>
		public override List<object> GetAttributes()
{
List<object> r = base.GetAttributes();
r.Add(Operator);
r.Add(FirstOperand);
r.Add(SecondOperand);
return r;
}

	}

	/// <summary>
	/// Position 0 is the Name, and every subclass here forwards position 0 to this class.
	/// </summary>
	public abstract class IfcBoundaryCondition : IfcSuper
	{
		public IfcLabel Name;
		public IfcBoundaryCondition() { }
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
			{
				case 0:
				// The name is accepted as an IfcLabel or as a raw string, which gets wrapped; any
				// other type throws on the (string) cast.
				if (attribute != null )
				{
					if (attribute is IfcLabel)
						Name = attribute as IfcLabel;
					else
						Name = new IfcLabel((string)attribute);
				}
				break;
			}
		}

		public override List<object> GetAttributes()
{
List<object> r = base.GetAttributes();
r.Add(Name);
return r;
}

	}

	/// <summary>
	/// After Name at position 0, positions 1 to 3 are linear stiffness per length along X, Y and Z,
	/// and 4 to 6 rotational stiffness along the same axes.
	/// </summary>
	public class IfcBoundaryEdgeCondition : IfcBoundaryCondition
	{
		public IfcModulusOfLinearSubgradeReactionMeasure LinearStiffnessByLengthX;
		public IfcModulusOfLinearSubgradeReactionMeasure LinearStiffnessByLengthY;
		public IfcModulusOfLinearSubgradeReactionMeasure LinearStiffnessByLengthZ;
		public IfcModulusOfRotationalSubgradeReactionMeasure RotationalStiffnessByLengthX;
		public IfcModulusOfRotationalSubgradeReactionMeasure RotationalStiffnessByLengthY;
		public IfcModulusOfRotationalSubgradeReactionMeasure RotationalStiffnessByLengthZ;
		public IfcBoundaryEdgeCondition() { }
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
			{
				case 0:
				base.Parse(attribute, atbIndex);
				break;
				case 1:
				// Each stiffness is the measure object itself or a boxed double to wrap; an absent
				// value leaves the field null.
				if (attribute != null )
				{
					if (attribute is IfcModulusOfLinearSubgradeReactionMeasure)
						LinearStiffnessByLengthX = attribute as IfcModulusOfLinearSubgradeReactionMeasure;
					else
						LinearStiffnessByLengthX = new IfcModulusOfLinearSubgradeReactionMeasure((double)attribute);
				}
				break;
				case 2:
				if (attribute != null )
				{
					if (attribute is IfcModulusOfLinearSubgradeReactionMeasure)
						LinearStiffnessByLengthY = attribute as IfcModulusOfLinearSubgradeReactionMeasure;
					else
						LinearStiffnessByLengthY = new IfcModulusOfLinearSubgradeReactionMeasure((double)attribute);
				}
				break;
				case 3:
				if (attribute != null )
				{
					if (attribute is IfcModulusOfLinearSubgradeReactionMeasure)
						LinearStiffnessByLengthZ = attribute as IfcModulusOfLinearSubgradeReactionMeasure;
					else
						LinearStiffnessByLengthZ = new IfcModulusOfLinearSubgradeReactionMeasure((double)attribute);
				}
				break;
				case 4:
				if (attribute != null )
				{
					if (attribute is IfcModulusOfRotationalSubgradeReactionMeasure)
						RotationalStiffnessByLengthX = attribute as IfcModulusOfRotationalSubgradeReactionMeasure;
					else
						RotationalStiffnessByLengthX = new IfcModulusOfRotationalSubgradeReactionMeasure((double)attribute);
				}
				break;
				case 5:
				if (attribute != null )
				{
					if (attribute is IfcModulusOfRotationalSubgradeReactionMeasure)
						RotationalStiffnessByLengthY = attribute as IfcModulusOfRotationalSubgradeReactionMeasure;
					else
						RotationalStiffnessByLengthY = new IfcModulusOfRotationalSubgradeReactionMeasure((double)attribute);
				}
				break;
				case 6:
				if (attribute != null )
				{
					if (attribute is IfcModulusOfRotationalSubgradeReactionMeasure)
						RotationalStiffnessByLengthZ = attribute as IfcModulusOfRotationalSubgradeReactionMeasure;
					else
						RotationalStiffnessByLengthZ = new IfcModulusOfRotationalSubgradeReactionMeasure((double)attribute);
				}
				break;
			}
		}

		/// <summary>
		/// The six values follow Name in Parse order, linear values before rotational.
		/// </summary>
		public override List<object> GetAttributes()
{
List<object> r = base.GetAttributes();
r.Add(LinearStiffnessByLengthX);
r.Add(LinearStiffnessByLengthY);
r.Add(LinearStiffnessByLengthZ);
r.Add(RotationalStiffnessByLengthX);
r.Add(RotationalStiffnessByLengthY);
r.Add(RotationalStiffnessByLengthZ);
return r;
}

	}

	/// <summary>
	/// After Name at position 0, positions 1 to 3 are linear stiffness per area along X, Y and Z.
	/// </summary>
	public class IfcBoundaryFaceCondition : IfcBoundaryCondition
	{
		public IfcModulusOfSubgradeReactionMeasure LinearStiffnessByAreaX;
		public IfcModulusOfSubgradeReactionMeasure LinearStiffnessByAreaY;
		public IfcModulusOfSubgradeReactionMeasure LinearStiffnessByAreaZ;
		public IfcBoundaryFaceCondition() { }
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
			{
				case 0:
				base.Parse(attribute, atbIndex);
				break;
				case 1:
				// The measure object is reused as is, and a boxed double is wrapped; a null leaves
				// the field unset.
				if (attribute != null )
				{
					if (attribute is IfcModulusOfSubgradeReactionMeasure)
						LinearStiffnessByAreaX = attribute as IfcModulusOfSubgradeReactionMeasure;
					else
						LinearStiffnessByAreaX = new IfcModulusOfSubgradeReactionMeasure((double)attribute);
				}
				break;
				case 2:
				if (attribute != null )
				{
					if (attribute is IfcModulusOfSubgradeReactionMeasure)
						LinearStiffnessByAreaY = attribute as IfcModulusOfSubgradeReactionMeasure;
					else
						LinearStiffnessByAreaY = new IfcModulusOfSubgradeReactionMeasure((double)attribute);
				}
				break;
				case 3:
				if (attribute != null )
				{
					if (attribute is IfcModulusOfSubgradeReactionMeasure)
						LinearStiffnessByAreaZ = attribute as IfcModulusOfSubgradeReactionMeasure;
					else
						LinearStiffnessByAreaZ = new IfcModulusOfSubgradeReactionMeasure((double)attribute);
				}
				break;
			}
		}

		public override List<object> GetAttributes()
{
List<object> r = base.GetAttributes();
r.Add(LinearStiffnessByAreaX);
r.Add(LinearStiffnessByAreaY);
r.Add(LinearStiffnessByAreaZ);
return r;
}

	}

	/// <summary>
	/// After Name at position 0, positions 1 to 3 are linear stiffness and 4 to 6 rotational
	/// stiffness, each along X, Y and Z.
	/// </summary>
	public class IfcBoundaryNodeCondition : IfcBoundaryCondition
	{
		public IfcLinearStiffnessMeasure LinearStiffnessX;
		public IfcLinearStiffnessMeasure LinearStiffnessY;
		public IfcLinearStiffnessMeasure LinearStiffnessZ;
		public IfcRotationalStiffnessMeasure RotationalStiffnessX;
		public IfcRotationalStiffnessMeasure RotationalStiffnessY;
		public IfcRotationalStiffnessMeasure RotationalStiffnessZ;
		public IfcBoundaryNodeCondition() { }
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
			{
				case 0:
				base.Parse(attribute, atbIndex);
				break;
				case 1:
				// Same rule as for the other measures: an existing IfcLinearStiffnessMeasure is
				// kept, and a boxed double is wrapped.
				if (attribute != null )
				{
					if (attribute is IfcLinearStiffnessMeasure)
						LinearStiffnessX = attribute as IfcLinearStiffnessMeasure;
					else
						LinearStiffnessX = new IfcLinearStiffnessMeasure((double)attribute);
				}
				break;
				case 2:
				if (attribute != null )
				{
					if (attribute is IfcLinearStiffnessMeasure)
						LinearStiffnessY = attribute as IfcLinearStiffnessMeasure;
					else
						LinearStiffnessY = new IfcLinearStiffnessMeasure((double)attribute);
				}
				break;
				case 3:
				if (attribute != null )
				{
					if (attribute is IfcLinearStiffnessMeasure)
						LinearStiffnessZ = attribute as IfcLinearStiffnessMeasure;
					else
						LinearStiffnessZ = new IfcLinearStiffnessMeasure((double)attribute);
				}
				break;
				case 4:
				if (attribute != null )
				{
					if (attribute is IfcRotationalStiffnessMeasure)
						RotationalStiffnessX = attribute as IfcRotationalStiffnessMeasure;
					else
						RotationalStiffnessX = new IfcRotationalStiffnessMeasure((double)attribute);
				}
				break;
				case 5:
				if (attribute != null )
				{
					if (attribute is IfcRotationalStiffnessMeasure)
						RotationalStiffnessY = attribute as IfcRotationalStiffnessMeasure;
					else
						RotationalStiffnessY = new IfcRotationalStiffnessMeasure((double)attribute);
				}
				break;
				case 6:
				if (attribute != null )
				{
					if (attribute is IfcRotationalStiffnessMeasure)
						RotationalStiffnessZ = attribute as IfcRotationalStiffnessMeasure;
					else
						RotationalStiffnessZ = new IfcRotationalStiffnessMeasure((double)attribute);
				}
				break;
			}
		}

		/// <summary>
		/// Linear X, Y, Z come before rotational X, Y, Z, matching positions 1 to 6.
		/// </summary>
		public override List<object> GetAttributes()
{
List<object> r = base.GetAttributes();
r.Add(LinearStiffnessX);
r.Add(LinearStiffnessY);
r.Add(LinearStiffnessZ);
r.Add(RotationalStiffnessX);
r.Add(RotationalStiffnessY);
r.Add(RotationalStiffnessZ);
return r;
}

	}

	/// <summary>
	/// Positions 0 to 6 go to IfcBoundaryNodeCondition, which passes position 0 on to
	/// IfcBoundaryCondition, and position 7 is the warping stiffness.
	/// </summary>
	public class IfcBoundaryNodeConditionWarping : IfcBoundaryNodeCondition
	{
		public IfcWarpingMomentMeasure WarpingStiffness;
		public IfcBoundaryNodeConditionWarping() { }
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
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
				// The value is either an IfcWarpingMomentMeasure or a boxed double that gets
				// wrapped.
				if (attribute != null )
				{
					if (attribute is IfcWarpingMomentMeasure)
						WarpingStiffness = attribute as IfcWarpingMomentMeasure;
					else
						WarpingStiffness = new IfcWarpingMomentMeasure((double)attribute);
				}
				break;
			}
		}

		/// <summary>
		/// The warping value is appended after the six node stiffness entries, matching position 7.
		/// </summary>
		public override List<object> GetAttributes()
{
List<object> r = base.GetAttributes();
r.Add(WarpingStiffness);
return r;
}

	}

	/// <summary>
	/// Parse has an empty body, so it ignores every position and does not call IfcCurve.Parse.
	/// </summary>
	public abstract class IfcBoundedCurve : IfcCurve, IfcCurveOrEdgeCurve
	{
		public IfcBoundedCurve() { }
		public override void Parse(object attribute, int atbIndex)
		{
		}

		/// <summary>
		/// Still defers to IfcCurve.GetAttributes, so the list holds whatever the base classes
		/// supply.
		/// </summary>
		public override List<object> GetAttributes()
{
return base.GetAttributes();
}

	}

	/// <summary>
	/// Unlike IfcBoundedCurve, this class is not abstract, but it also has an empty Parse that
	/// stores nothing and does not call IfcSurface.Parse.
	/// </summary>
	public class IfcBoundedSurface : IfcSurface
	{
		public IfcBoundedSurface() { }
		public override void Parse(object attribute, int atbIndex)
		{
		}

		public override List<object> GetAttributes()
{
return base.GetAttributes();
}

	}


}
