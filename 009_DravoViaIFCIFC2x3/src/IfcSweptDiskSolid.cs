/*
 * Stores a disk swept along a curve: the curve, outer and inner radius, and start and end
 * parameters. Parse takes indices 0 to 4 directly without calling IfcSolidModel.Parse, wrapping
 * raw Doubles into measure types. GetAttributes appends all five after the base values.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcSweptDiskSolid : IfcSolidModel
	{
		public IfcCurve Directrix;
		public IfcPositiveLengthMeasure Radius;
		public IfcPositiveLengthMeasure InnerRadius;
		public IfcParameterValue StartParam;
		public IfcParameterValue EndParam;

		public IfcSweptDiskSolid()
		{ }
		public override void Parse(Object attribute, int atbIndex)
		{
			switch (atbIndex)
			{
				case 0:
					if (attribute != null)
						Directrix = (IfcCurve)attribute;
					break;
				case 1:
					if (attribute != null)
					{
						// A boxed 0.05 becomes new IfcPositiveLengthMeasure(0.05). Nothing here
						// rejects zero or negative values, and a boxed integer fails the unboxing
						// cast.
						if (attribute is IfcPositiveLengthMeasure)
							Radius = attribute as IfcPositiveLengthMeasure;
						else
							Radius = new IfcPositiveLengthMeasure((Double)attribute);
					}
					break;
				case 2:
					if (attribute != null)
					{
						// InnerRadius stays null when the attribute is omitted.
						if (attribute is IfcPositiveLengthMeasure)
							InnerRadius = attribute as IfcPositiveLengthMeasure;
						else
							InnerRadius = new IfcPositiveLengthMeasure((Double)attribute);
					}
					break;
				case 3:
					if (attribute != null)
					{
						if (attribute is IfcParameterValue)
							StartParam = attribute as IfcParameterValue;
						else
							StartParam = new IfcParameterValue((Double)attribute);
					}
					break;
				case 4:
					if (attribute != null)
					{
						if (attribute is IfcParameterValue)
							EndParam = attribute as IfcParameterValue;
						else
							EndParam = new IfcParameterValue((Double)attribute);
					}
					break;
			}
		}
		public override List<Object> GetAttributes()
		{
			List<Object> result = base.GetAttributes();
			result.Add(Directrix);
			result.Add(Radius);
			result.Add(InnerRadius);
			result.Add(StartParam);
			result.Add(EndParam);
			return result;
		}
	}
}
