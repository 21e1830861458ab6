/*
 * Adds no fields: attribute indexes 0 to 2 go straight to IfcAnnotationOccurrence, and
 * GetAttributes returns the base list as is.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{    
#region Draughting-notation-occurrence.cs                ; DraughtingCallout.cs                ; AnnotationCurveOccurrence.cs
// PartialStart------------------------------------------------
public class IfcAnnotationCurveOccurrence : IfcAnnotationOccurrence,IfcDraughtingCalloutElement 
{
    public IfcAnnotationCurveOccurrence() {}
    
    #region --------- parser

    /// <summary>
    /// Any index above 2 matches no case, so extra attributes are dropped without error.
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
        // Nothing is appended, so the output holds only what the base class reports.
        return base.GetAttributes();
    }
    #endregion --------- output
}
// PartialEnd------------------------------------------------
#endregion
}
