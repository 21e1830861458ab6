/*
 * Treats a system as an IfcGroup with no parsed attributes of its own. Indices 0 to 4 go straight
 * to the base class, and GetAttributes returns the base list unchanged.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcSystem : IfcGroup
	{
		/// <summary>
		/// It starts empty, and neither Parse nor GetAttributes fills or emits it.
		/// </summary>
		public List<IfcRelServicesBuildings> ServicesBuildings = new List<IfcRelServicesBuildings>();

		public IfcSystem() : base()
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
			}
		}
		public override List<Object> GetAttributes()
		{
			return base.GetAttributes();
		}
	}
}
