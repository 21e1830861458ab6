/*
 * Adds a predefined tank kind to IfcFlowStorageDeviceType. Indices 0 to 8 pass to the base chain
 * and index 9 is parsed here, so GetAttributes lists PredefinedType after all base values.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcTankType : IfcFlowStorageDeviceType
	{
		public IfcTankTypeEnum? PredefinedType;

		public IfcTankType()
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
					// A null clears PredefinedType. Other text must exactly match an
					// IfcTankTypeEnum member name, or Enum.Parse throws ArgumentException.
					if (attribute == null)
						PredefinedType = null;
					else
					{
						PredefinedType = (IfcTankTypeEnum)Enum.Parse(typeof(IfcTankTypeEnum), attribute.ToString());
					}
					break;
			}
		}
		public override List<Object> GetAttributes()
		{
			List<Object> result = base.GetAttributes();
			result.Add(PredefinedType);
			return result;
		}
	}
}
