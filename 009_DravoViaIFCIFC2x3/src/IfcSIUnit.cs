/*
 * Adds an optional prefix and a unit name to the named unit. Indices 0 and 1 go to the base class,
 * and indices 2 and 3 set Prefix and Name from enum text. GetAttributes appends the two values in
 * that order.
 */
namespace DravoVia.IFC.IFC2x3 
{
    public class IfcSIUnit : IfcNamedUnit
    {
        public IfcSIPrefix? Prefix;
        public IfcSIUnitName? Name;

        public IfcSIUnit()
        {
        }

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
                    // Null clears Prefix. Otherwise the attribute text must name an IfcSIPrefix
                    // member exactly or be numeric, or Enum.Parse throws ArgumentException.
                    if (attribute == null)
                        Prefix = null;
                    else
                        Prefix = (IfcSIPrefix)System.Enum.Parse(typeof(IfcSIPrefix), attribute.ToString());
                    break;
                case 3:
                    if (attribute == null)
                        Name = null;
                    else
                        Name = (IfcSIUnitName)System.Enum.Parse(typeof(IfcSIUnitName), attribute.ToString());
                    break;
            }
        }

        public override System.Collections.Generic.List<object> GetAttributes()
        {
            System.Collections.Generic.List<object> atbs = base.GetAttributes();
            atbs.Add(Prefix);
            atbs.Add(Name);
            return atbs;
        }
    }
}
