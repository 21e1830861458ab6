using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{    
#region Draughting-notation-occurrence.cs                ; DraughtingCallout.cs                ; Draughting-symbol-occurrence.cs
// PartialStart------------------------------------------------
/// <summary>Definition from IAI: An IfcAnnotationSymbolOccurence is a representation map,
/// rather than just a block reference, to allow the same symbol occurrence to be placed
/// into both 3D and 2D spaces, and displayed accordingly</summary>
public class IfcAnnotationSymbolOccurrence : IfcAnnotationOccurrence,IfcDraughtingCalloutElement 
{
    /// <summary>
    /// A symbol occurrence with no attributes of its own.
    /// </summary>
    public IfcAnnotationSymbolOccurrence() {}
    
    #region --------- parser

    /// <summary>
    /// Indices 0 to 2 are forwarded to the base type. Others are dropped.
    /// </summary>
    public override void Parse(object attribute, int atbIndex)            
    {
        switch(atbIndex)
        {
        case 0: base.Parse(attribute, atbIndex); break;
        case 1: base.Parse(attribute, atbIndex); break;
        case 2: base.Parse(attribute, atbIndex); break;
        }  
    }
    #endregion --------- parser

    #region --------- output

    public override List<object> GetAttributes()
    {                               
        return base.GetAttributes();
    }
    #endregion --------- output
}
// PartialEnd------------------------------------------------
#endregion
}
