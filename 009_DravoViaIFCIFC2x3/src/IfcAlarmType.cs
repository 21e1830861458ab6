/*
 * Fills an alarm type from positional attributes, sending indexes 0 to 8 to
 * IfcDistributionControlElementType and index 9 to PredefinedType, and returns them in that order
 * from GetAttributes.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{    
#region AlarmType.cs                
// PartialStart------------------------------------------------
public class IfcAlarmType : IfcDistributionControlElementType 
{
    /// <summary>
    /// Null means no predefined type was given.
    /// </summary>
    public IfcAlarmTypeEnum? PredefinedType;                 
    public IfcAlarmType() {}
    
    #region --------- parser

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
        // The attribute's ToString() text must exactly match an IfcAlarmTypeEnum member name, or
        // Enum.Parse throws; null clears the field instead.
        case 9:  if (attribute == null) {PredefinedType = null; break;} PredefinedType = (IfcAlarmTypeEnum)System.Enum.Parse(typeof(IfcAlarmTypeEnum), attribute.ToString()); break;
        }  
    }
    #endregion --------- parser

    #region --------- output

    public override List<object> GetAttributes()
    {                               
        List<object> attributes = base.GetAttributes();
        // Always appended, even when null, so the list has the same length whether or not a type
        // was parsed.
        attributes.Add(PredefinedType);
        return attributes;
    }
    #endregion --------- output
}
// PartialEnd------------------------------------------------
#endregion
}
