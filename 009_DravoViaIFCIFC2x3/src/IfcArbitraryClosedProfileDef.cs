using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{    
#region Profile-resource.cs                ; ProfileDef.cs                ; ArbitraryClosedProfileDef.cs
// PartialStart------------------------------------------------
/// <summary>Definition from IAI: The class IfcArbitraryClosedProfileDef is 
/// defined as a type of IfcProfileDef, and primarily used to describe the cross
/// section of closed sweeps and also 2D closed shapes.</summary>
public class IfcArbitraryClosedProfileDef : IfcProfileDef
{             
    /// <summary>
    /// Stays null when index 2 is null.
    /// </summary>
    public IfcCurve OuterCurve;                    
    public IfcArbitraryClosedProfileDef() {}
    
    #region --------- parser

    /// <summary>
    /// Indices 0 and 1 go to the base profile, and index 2 is the outer curve. Others are ignored.
    /// </summary>
    public override void Parse(object attribute, int atbIndex)            
    {
        switch(atbIndex)
        {
        case 0: base.Parse(attribute, atbIndex); break;
        case 1: base.Parse(attribute, atbIndex); break;
        // The cast throws if the attribute is not an IfcCurve.
        case 2:  if (attribute != null) {OuterCurve = (IfcCurve) attribute; break;} break;
        }  
    }
    #endregion --------- parser

    #region --------- output

    public override List<object> GetAttributes()
    {                               
        List<object> attributes = base.GetAttributes();
        // Appended after the two base attributes to keep position 2.
        attributes.Add(OuterCurve);
        return attributes;
    }
    #endregion --------- output
}
// PartialEnd------------------------------------------------
#endregion
}
