using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	//<summary>IfcLightFixtureType defines the type of light fixture used for type information within IfcLightFixture.
	///
	///IfcLightFixtureType corresponds to a manufacturer's catalogue item such as a Lithonia 2 x 4 F32T8 LO CBIR.
	///
	///Each occurrence (instance) of a light fixture of that type (IfcLightFixture) shall be one of this category, using the type definition to constrain the type.</summary>
	public class IfcLightFixtureType : IfcFlowTerminalType
	{
		
		/// <summary> Identifies the function of the lamp with respect to a particular predefined type. new in IFC2x2. Is now of ENUM type IfcLightFixtureTypeEnum.</summary>
		public IfcLightFixtureTypeEnum? PredefinedType; 
		

		public IfcLightFixtureType() { }

		/// <summary>
		/// Indices 0 to 8 belong to the flow terminal type supertype, and only index 9 holds the
		/// fixture's predefined type.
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

				case 9:
					// The text is parsed as an enumeration name, so a value that does not match
					// throws. A null attribute resets the field to null.
					if (attribute == null) PredefinedType = null; else PredefinedType = (IfcLightFixtureTypeEnum)System.Enum.Parse(typeof(IfcLightFixtureTypeEnum), attribute.ToString()); 
					break;

			}
		}

		public override List<object> GetAttributes()
		{
			List<object> attributes = base.GetAttributes();
			attributes.Add(PredefinedType);
			return attributes;
		}
	} // IfcLightFixtureType
} // DravoVia.IFC.IFC2x3
