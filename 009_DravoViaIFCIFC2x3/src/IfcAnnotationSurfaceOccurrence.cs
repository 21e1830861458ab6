using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{    
#region AnnotationOccurrence.cs                ; AnnotationSurfaceOccurrence.cs
// PartialStart------------------------------------------------
/// <summary>Definition from ISO/CD 10303-46:1992: This entity represents
/// a concatenation of an annotation surface representation (the surface and its styling) with its placement 
/// within the drawing.</summary>
/// <remarks> Definition from IAI: This AnnotationOccurrence class is used for a surface representation.</remarks>
public class IfcAnnotationSurfaceOccurrence : IfcAnnotationOccurrence
{          
    /// <summary>
    /// Adds no attributes to the three it inherits.
    /// </summary>
    public IfcAnnotationSurfaceOccurrence() {}
    
    #region --------- parser

    /// <summary>
    /// Indices 0 to 2 go to the base type. Higher indices are ignored.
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
