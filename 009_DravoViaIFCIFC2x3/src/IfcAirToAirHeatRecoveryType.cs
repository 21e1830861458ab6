/*
 * Fills an air-to-air heat recovery type from positional attributes: indexes 0 to 8 go to
 * IfcEnergyConversionDeviceType and index 9 becomes PredefinedType, which GetAttributes appends
 * last.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{    
public class IfcAirToAirHeatRecoveryType : IfcEnergyConversionDeviceType 
{
    public IfcAirToAirHeatRecoveryTypeEnum? PredefinedType;                 
    public IfcAirToAirHeatRecoveryType() {}
    
    #region --------- parser

    /// <summary>
    /// Indexes above 9 are dropped silently.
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
        // Null gives a null PredefinedType; otherwise the ToString() text is looked up by name in
        // IfcAirToAirHeatRecoveryTypeEnum, and an unknown name makes Enum.Parse throw
        // ArgumentException.
        case 9:  if (attribute == null) {PredefinedType = null; break;} PredefinedType = (IfcAirToAirHeatRecoveryTypeEnum)System.Enum.Parse(typeof(IfcAirToAirHeatRecoveryTypeEnum), attribute.ToString()); break;
        }  
    }
    #endregion --------- parser

    #region --------- output

    public override List<object> GetAttributes()
    {                               
        List<object> attributes = base.GetAttributes();
        // Added even when null, so the list length does not depend on whether a type was given.
        attributes.Add(PredefinedType);
        return attributes;
    }
    #endregion --------- output
}
}
