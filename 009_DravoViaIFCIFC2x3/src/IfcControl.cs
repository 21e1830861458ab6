/*
 * Base for control objects. Parse forwards indices 0 to 4 to IfcObject, and GetAttributes returns
 * the base list unchanged.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public abstract class IfcControl : IfcObject
	{
		/// <summary>
		/// Starts as an empty list so entries can be added without a null check. It is not written
		/// by GetAttributes.
		/// </summary>
		public List<IfcRelAssignsToControl> Controls=new List<IfcRelAssignsToControl>();

		public IfcControl() { }

		public override void Parse(object attribute,int atbIndex)
		{
			switch(atbIndex)
			{
                case 0:
					base.Parse(attribute,atbIndex);
					break;
                case 1:
					base.Parse(attribute,atbIndex);
					break;
                case 2:
					base.Parse(attribute,atbIndex);
					break;
                case 3:
					base.Parse(attribute,atbIndex);
					break;
                case 4:
					base.Parse(attribute,atbIndex);
					break;
			}
		}

		public override List<object> GetAttributes()
		{
			return base.GetAttributes();
		}
	}
}
