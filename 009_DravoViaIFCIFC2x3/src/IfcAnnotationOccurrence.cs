using System.Collections.Generic;
using DravoVia.Geometry;
 
namespace DravoVia.IFC.IFC2x3
{    
#region Draughting-notation-occurrence.cs                ; AnnotationOccurrence.cs
// PartialStart------------------------------------------------
/// <summary>Definition from ISO/CD 10303-46:1991: This entity represents a concatenation of an
/// annotation symbol representation (the shape of the symbol and its styling) with its placement 
/// within the drawings of which it is used.</summary>
/// <remarks>Definition from IAI: The IfcAnnotationOccurrence is an abstract supertype of all annotation elements, and is place holder for any type of Symbol, Curve, Surface, Fill Area or Text representation
/// that is to be used as an annotation occurrence. As an abstract type, IfcAnnotationOccurrence is not
/// directly instantiated, but rather instances occur as subtypes of IfcAnnotationOccurrence, such as
/// IfcAnnotationCurveOccurrence.</remarks>
public abstract class IfcAnnotationOccurrence : IfcStyledItem
{         
    /// <summary>
    /// Abstract base for occurrences that add nothing to the three styled-item attributes.
    /// </summary>
    public IfcAnnotationOccurrence() {}
    
    #region --------- parser

    /// <summary>
    /// Forwards indices 0 to 2 to the base type. Others are ignored.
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
