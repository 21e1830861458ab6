using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{    
public class IfcActuatorType : IfcDistributionControlElementType 
{
    public IfcActuatorTypeEnum? PredefinedType;                 
    public IfcActuatorType() {}
    
    #region --------- parser

    /// <summary>
    /// An index outside 0 to 9 matches no case and is ignored without error.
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
        // Null clears the value; otherwise the attribute's ToString() text must exactly match an
        // IfcActuatorTypeEnum member name, or Enum.Parse throws.
        case 9:  if (attribute == null) {PredefinedType = null; break;} PredefinedType = (IfcActuatorTypeEnum)System.Enum.Parse(typeof(IfcActuatorTypeEnum), attribute.ToString()); break;
        }  
    }
    #endregion --------- parser

    #region --------- output

    public override List<object> GetAttributes()
    {                               
        List<object> attributes = base.GetAttributes();
        // Added even when null, so the list has the same length whether or not a type was parsed.
        attributes.Add(PredefinedType);
        return attributes;
    }
    #endregion --------- output
}
}
