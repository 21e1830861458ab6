#pragma warning disable CS1591
#pragma warning disable CS1573

using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	/// <summary>
	/// Tendon is a reinforcing element which is typically formed as a bundle of high-tensile strand, wire or bar that is looped or anchored at each end,
	/// and used to compress concrete.
	/// </summary>
	public class IfcTendon : IfcReinforcingElement
	{
		/// <summary>
		/// Identifies the predefined types of a tendon element from which the type required may be set. The set of pre-defined types may be extended by a user defined type.
		/// </summary>
		public IfcTendonTypeEnum? PredefinedType;

		/// <summary>
		/// The nominal diameter defining the cross-section size of the tendon.
		/// </summary>
		public IfcPositiveLengthMeasure NominalDiameter;

		/// <summary>
		/// The effective cross-section area of the tendon.
		/// </summary>
		public IfcAreaMeasure CrossSectionArea;

		/// <summary>
		/// The overall force applied in tension to all of the tendons.
		/// </summary>
		public IfcForceMeasure TensionForce;

		/// <summary>
		/// The initial, unrelaxed pre-stress applied to the concrete at the time the anchors are set.
		/// </summary>
		public IfcPressureMeasure PreStress;

		/// <summary>
		/// The friction created between the tendons and the inside surface of the tendon encasing duct.
		/// </summary>
		public IfcNormalisedRatioMeasure FrictionCoefficient;

		/// <summary>
		/// The amount of tendon anchorage slip immediately after locking of the anchorage devices.
		/// </summary>
		public IfcPositiveLengthMeasure AnchorageSlip;

		/// <summary>
		/// The tightest bend radius that can be given to the tendons in the tendon duct.
		/// </summary>
		public IfcPositiveLengthMeasure MinCurvatureRadius;

		public IfcTendon()
		{
		}

		/// <summary>
		/// Indices 0 to 8 go to the reinforcing element base, 9 to 16 are the tendon's own
		/// attributes. Other indices are ignored.
		/// </summary>
		public override void Parse(object attribute, int atbIndex)
		{
			switch (atbIndex)
			{
				case 0: base.Parse(attribute, atbIndex); break;
				case 1: base.Parse(attribute, atbIndex); break;
				case 2: base.Parse(attribute, atbIndex); break;
				case 3: base.Parse(attribute, atbIndex); break;
				case 4: base.Parse(attribute, atbIndex); break;
				case 5: base.Parse(attribute, atbIndex); break;
				case 6: base.Parse(attribute, atbIndex); break;
				case 7: base.Parse(attribute, atbIndex); break;
				case 8: base.Parse(attribute, atbIndex); break;
				case 9:
					if (attribute != null)
					{
						// The enum is matched by its name as text; a name that is not a member
						// makes Enum.Parse throw.
						PredefinedType = (IfcTendonTypeEnum)System.Enum.Parse(typeof(IfcTendonTypeEnum), attribute.ToString());
					}
					else
					{
						// Here null is stored explicitly, unlike the measure fields, which keep
						// their previous value when the attribute is null.
						PredefinedType = null;
					}
					break;
				case 10:
					if (attribute != null)
					{
						if (attribute is IfcPositiveLengthMeasure)
						{
							NominalDiameter = attribute as IfcPositiveLengthMeasure;
						}
						else
						{
							// The unboxing cast needs a boxed double, so a boxed int or float from
							// the parser throws InvalidCastException.
							NominalDiameter = new IfcPositiveLengthMeasure((double)attribute);
						}
					}
					break;

				case 11:
					if (attribute != null)
					{
						if (attribute is IfcAreaMeasure)
						{
							CrossSectionArea = attribute as IfcAreaMeasure;
						}
						else
						{
							CrossSectionArea = new IfcAreaMeasure((double)attribute);
						}
					}
					break;
				case 12:
					if (attribute != null)
					{
						if (attribute is IfcForceMeasure)
						{
							TensionForce = attribute as IfcForceMeasure;
						}
						else
						{
							TensionForce = new IfcForceMeasure((double)attribute);
						}
					}
					break;
				case 13:
					if (attribute != null)
					{
						if (attribute is IfcPressureMeasure)
						{
							PreStress = attribute as IfcPressureMeasure;
						}
						else
						{
							PreStress = new IfcPressureMeasure((double)attribute);
						}
					}
					break;
				case 14:
					if (attribute != null)
					{
						if (attribute is IfcNormalisedRatioMeasure)
						{
							FrictionCoefficient = attribute as IfcNormalisedRatioMeasure;
						}
						else
						{
							FrictionCoefficient = new IfcNormalisedRatioMeasure((double)attribute);
						}
					}
					break;
				case 15:
					if (attribute != null)
					{
						if (attribute is IfcPositiveLengthMeasure)
						{
							AnchorageSlip = attribute as IfcPositiveLengthMeasure;
						}
						else
						{
							AnchorageSlip = new IfcPositiveLengthMeasure((double)attribute);
						}
					}
					break;
				case 16:
					if (attribute != null)
					{
						if (attribute is IfcPositiveLengthMeasure)
						{
							MinCurvatureRadius = attribute as IfcPositiveLengthMeasure;
						}
						else
						{
							MinCurvatureRadius = new IfcPositiveLengthMeasure((double)attribute);
						}
					}
					break;
			}
		}

		/// <summary>
		/// Appends the eight tendon values after the base values, keeping the Parse order of
		/// indices 9 to 16.
		/// </summary>
		public override List<object> GetAttributes()
		{
			List<object> attributes = base.GetAttributes();
			attributes.Add(PredefinedType);
			attributes.Add(NominalDiameter);
			attributes.Add(CrossSectionArea);
			attributes.Add(TensionForce);
			attributes.Add(PreStress);
			attributes.Add(FrictionCoefficient);
			attributes.Add(AnchorageSlip);
			attributes.Add(MinCurvatureRadius);

			return attributes;
		}

	}
}
