using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	//<summary>The type of lamp used.</summary>
	public class IfcLampType : IfcFlowTerminalType
	{
		
		/// <summary> Identifies the function of the lamp with respect to a particular predefined type. new in IFC2x2. Is now of ENUM type IfcLampTypeEnum.</summary>
		public IfcLampTypeEnum? PredefinedType; 
		

		public IfcLampType() { }

		/// <summary>
		/// Indices 0 to 8 are handled by the flow terminal type supertype, and the predefined type
		/// is read at index 9.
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
					// The enumeration value is parsed by name from the attribute's text. An
					// unknown name throws, and a null clears the field to null rather than leaving
					// it unchanged.
					if (attribute == null) PredefinedType = null; else PredefinedType = (IfcLampTypeEnum)System.Enum.Parse(typeof(IfcLampTypeEnum), attribute.ToString()); 
					break;

			}
		}

		public override List<object> GetAttributes()
		{
			List<object> attributes = base.GetAttributes();
			attributes.Add(PredefinedType);
			return attributes;
		}
	} // IfcLampType
} // DravoVia.IFC.IFC2x3
