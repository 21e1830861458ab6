using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcVector : IfcGeometricRepresentationItem, IfcVectorOrDirection 
    {
        // This entity defines a length and a direction. This entity can be used to describe a local direction relative to another direction (IfcDirection). 
        // A vector and a direction can not be assigned to the corresponding select data type and therefore, SELECT IfcVectorOrDirection has been introduced.

        // ATTRIBUTE Orientation : IfcDirection;
        // ATTRIBUTE Magnitude : IfcLengthMeasure;
        // WHERE
        //  WR1 : SELF\IfcGeometricRepresentationItem.Dim = CASE WHEN 'BOOLEAN' IN TYPEOF(SELF\IfcVector.Position(1)) THEN 2 ELSE 3 END;

        #region ATTRIBUTE

        public IfcDirection Orientation;
        public IfcLengthMeasure Magnitude;

        #endregion

        public IfcVector() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                // ENTITY IfcVector
                // ATTRIBUTE Orientation : IfcDirection;	
                case 0:
                    if (attribute != null)
                    {
                        this.Orientation = (IfcDirection)attribute;
                    }
                    break;
                // ATTRIBUTE Magnitude : IfcLengthMeasure;
                case 1:
                    if (attribute != null)
                    {
                        if (attribute is IfcLengthMeasure)
                        {
                            this.Magnitude = attribute as IfcLengthMeasure;
                        }
                        else
                        {
                            this.Magnitude = new IfcLengthMeasure((double)attribute);
                        }
                    }
                    break;
            }
        }

        override public List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(this.Orientation);
            attributes.Add(this.Magnitude);
            return attributes;
        }

    }
}
