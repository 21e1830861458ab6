/*
 * Fills an air terminal type from positional attributes, delegating indexes 0 to 8 to
 * IfcFlowTerminalType and reading index 9 into PredefinedType; GetAttributes appends that value
 * after the base list.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{    
#region AirTerminalType.cs                
// PartialStart------------------------------------------------
public class IfcAirTerminalType : IfcFlowTerminalType 
{
    public IfcAirTerminalTypeEnum? PredefinedType;                 
    public IfcAirTerminalType() {}
    
    #region --------- parser

    /// <summary>
    /// An index outside 0 to 9 matches no case and is ignored.
    /// </summary>
    public override void Parse(object attribute, int atbIndex)            
    {
        switch(atbIndex)
        {
            
        case 0: base.Parse(attribute, atbIndex); break;
        case 1: base.Parse(attribute, atbIndex); break;
        case 2: base.Parse(attribute, atbIndex); break;
        case 3: base.Parse(attribute, atbIndex); break;
        case 4: base.Parse(attribute, atbIndex); break;
        case 5: base.Parse(attribute, atbIndex); break;
        case 6: base.Parse(attribute, atbIndex); break;
        case 7: base.Parse(attribute, atbIndex); break;
        case 8: base.Parse(attribute, atbIndex); break;
        // A null attribute clears PredefinedType; any other value's text must equal an
        // IfcAirTerminalTypeEnum name or Enum.Parse throws.
        case 9:  if (attribute == null) {PredefinedType = null; break;} PredefinedType = (IfcAirTerminalTypeEnum)System.Enum.Parse(typeof(IfcAirTerminalTypeEnum), attribute.ToString()); break;
        }  
    }
    #endregion --------- parser

    #region --------- output

    public override List<object> GetAttributes()
    {                               
        // Building on the base list keeps the output order equal to the parse indexes.
        List<object> attributes = base.GetAttributes();
        attributes.Add(PredefinedType);
        return attributes;
    }
    #endregion --------- output
}
// PartialEnd------------------------------------------------
#endregion
}
