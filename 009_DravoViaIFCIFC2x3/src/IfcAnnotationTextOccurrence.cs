using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{    
#region Draughting-notation-occurrence.cs                ; DraughtingCallout.cs                ; Draughting-text-occurrence.cs
// PartialStart------------------------------------------------
/// <remarks>Definition from ISO/CD 10303-46:1995: An instance of draughting_annotation_text in which its
/// associated text_literal is used to place text in a drawing. </remarks>
public class IfcAnnotationTextOccurrence : IfcAnnotationOccurrence,IfcDraughtingCalloutElement 
{
    /// <summary>
    /// A text occurrence with no attributes of its own.
    /// </summary>
    public IfcAnnotationTextOccurrence() {}
    
    #region --------- parser

    /// <summary>
    /// Indices 0 to 2 are forwarded to the base type. Any other index is ignored.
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
