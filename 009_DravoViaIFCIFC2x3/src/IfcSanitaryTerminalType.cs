/*
 * Adds a predefined sanitary terminal kind to the flow terminal type. Indices 0–8 go to the base
 * class, index 9 sets PredefinedType, and GetAttributes appends it after the base attributes.
 */
namespace DravoVia.IFC.IFC2x3 
{
    public class IfcSanitaryTerminalType : IfcFlowTerminalType
    {
        /// <summary>
        /// Nullable, so a null attribute stays distinct from any member of the enum.
        /// </summary>
        public IfcSanitaryTerminalTypeEnum? PredefinedType;

        public IfcSanitaryTerminalType()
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
                    // Null clears PredefinedType. Otherwise the attribute's ToString() text is
                    // parsed, so an enum value passed in round-trips by its name. Text that is
                    // neither a member name nor a number throws ArgumentException, and numeric
                    // text yields that raw value.
                    if (attribute == null)
                        PredefinedType = null;
                    else
                        PredefinedType = (IfcSanitaryTerminalTypeEnum)System.Enum.Parse(typeof(IfcSanitaryTerminalTypeEnum), attribute.ToString());
                    break;

            }
        }

        public override System.Collections.Generic.List<object> GetAttributes()
        {
            System.Collections.Generic.List<object> atbs = base.GetAttributes();
            atbs.Add(PredefinedType);
            return atbs;
        }
    }
}
