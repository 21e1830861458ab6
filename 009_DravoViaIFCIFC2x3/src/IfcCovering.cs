/*
 * A building element with an optional predefined covering type and two relationship lists. Parse
 * passes indices 0 to 7 to IfcBuildingElement and parses index 8 as the enum. GetAttributes
 * appends only PredefinedType after the base list.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcCovering : IfcBuildingElement
	{
		public IfcCoveringTypeEnum? PredefinedType;
        /// <summary>
        /// Both lists start empty so callers can add to or enumerate them without a null check.
        /// Neither is written by Parse or GetAttributes here.
        /// </summary>
        public List<IfcRelCoversSpaces> CoversSpaces=new List<IfcRelCoversSpaces>();
        public List<IfcRelCoversBldgElements> Covers=new List<IfcRelCoversBldgElements>();

        public IfcCovering() { }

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
            	case 5:
					base.Parse(attribute,atbIndex);
					break;
            	case 6:
					base.Parse(attribute,atbIndex);
					break;
            	case 7:
					base.Parse(attribute,atbIndex);
					break;
				case 8:
					// Null clears the type; other values are parsed by member name through their
					// ToString text.
					if(attribute==null)
					{
						PredefinedType=null;
					}
					else
					{
						PredefinedType=(IfcCoveringTypeEnum)System.Enum.Parse(typeof(IfcCoveringTypeEnum),attribute.ToString());
					}
					break;
            }
        }

		public override List<object> GetAttributes()
		{
			List<object> Attributes=base.GetAttributes();

            Attributes.Add(PredefinedType);

            return Attributes;
        }
	}
}
