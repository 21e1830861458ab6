using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcUnitAssignment : IfcSuper 
    {
        // This entity specifies the default units assignment for use by its referencing entities. 

        // ATTRIBUTE Units : SET [1:?] OF IfcUnit;
        public List<IfcUnit> Units;

        public IfcUnitAssignment() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            // ENTITY IfcUnitAssignment
            switch (atbIndex)
            {
                case 0:
                    if (attribute != null)
                    {
                        // SET [1:?] OF 
                        List<object> att = attribute as List<object>;
                        Units = new List<IfcUnit>();
                        foreach (IfcUnit unit in att)
                        {
                            Units.Add(unit);
                        }
                    }
                    break;
            }
        }

        override public List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(this.Units);
            return attributes;
        }
    }
}
