#pragma warning disable CS1591
#pragma warning disable CS1573

using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	/// <summary>
	/// This subtype of IfcMaterialProperties is used to define thermal properties of solid, liquid, gaseous materials or a mixtures of these materials.
	/// </summary>
	public class IfcThermalMaterialProperties : IfcMaterialProperties
	{
		/// <summary>
		/// The specific heat capacity of the material based on unit mass. It is generally a function of temperature.
		/// </summary>
		public IfcSpecificHeatCapacityMeasure SpecificHeatCapacity;

		/// <summary>
		/// The temperature at which the liquid form of the material changes to gaseous phase.
		/// </summary>
		public IfcThermodynamicTemperatureMeasure BoilingPoint;

		/// <summary>
		/// The temperature at which the liquid form of the material becomes solid.
		/// </summary>
		public IfcThermodynamicTemperatureMeasure FreezingPoint;

		/// <summary>
		/// A factor for the rate of heat flow per unit area under the condition of unit temperature gradient.
		/// </summary>
		public IfcThermalConductivityMeasure ThermalConductivity;

		public IfcThermalMaterialProperties()
		{
		}

		/// <summary>
		/// Index 0 goes to the material properties base and indices 1 to 4 are thermal values. A
		/// null attribute leaves the field unchanged.
		/// </summary>
		public override void Parse(object attribute, int atbIndex)
		{
			switch (atbIndex)
			{
				case 0: base.Parse(attribute, atbIndex); break;
				case 1:
					if (attribute != null)
					{
						if (attribute is IfcSpecificHeatCapacityMeasure)
						{
							SpecificHeatCapacity = attribute as IfcSpecificHeatCapacityMeasure;
						}
						else
						{
							// A raw value must be a boxed double, or the unboxing cast throws.
							SpecificHeatCapacity = new IfcSpecificHeatCapacityMeasure((double)attribute);
						}
					}
					break;
				case 2:
					if (attribute != null)
					{
						if (attribute is IfcThermodynamicTemperatureMeasure)
						{
							BoilingPoint = attribute as IfcThermodynamicTemperatureMeasure;
						}
						else
						{
							// The boiling and freezing points are both read as temperature
							// measures in the same way.
							BoilingPoint = new IfcThermodynamicTemperatureMeasure((double)attribute);
						}
					}
					break;
				case 3:
					if (attribute != null)
					{
						if (attribute is IfcThermodynamicTemperatureMeasure)
						{
							FreezingPoint = attribute as IfcThermodynamicTemperatureMeasure;
						}
						else
						{
							FreezingPoint = new IfcThermodynamicTemperatureMeasure((double)attribute);
						}
					}
					break;
				case 4:
					if (attribute != null)
					{
						if (attribute is IfcThermalConductivityMeasure)
						{
							ThermalConductivity = attribute as IfcThermalConductivityMeasure;
						}
						else
						{
							ThermalConductivity = new IfcThermalConductivityMeasure((double)attribute);
						}
					}
					break;
			}
		}

		/// <summary>
		/// Values follow the base list in the same 1 to 4 order that Parse uses.
		/// </summary>
		public override List<object> GetAttributes()
		{
			List<object> attributes = base.GetAttributes();

			attributes.Add(SpecificHeatCapacity);
			attributes.Add(BoilingPoint);
			attributes.Add(FreezingPoint);
			attributes.Add(ThermalConductivity);

			return attributes;
		}

	}
}
