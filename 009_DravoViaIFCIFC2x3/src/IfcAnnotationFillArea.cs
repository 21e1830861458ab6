/*
 * Describes a filled area by one outer boundary curve and an optional list of inner boundary
 * curves, read from attribute indexes 0 and 1 and written back in that order after the base
 * attributes.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{    
#region AnnotationCurveOccurrence.cs                ; AnnotationFillArea.cs
// PartialStart------------------------------------------------
/// <summary>Definition from IAI: The IfcAnnotationFillArea 
/// is used to define an area by its outer boundary, 
/// and, if used, its inner boundaries.</summary>
/// HISTORY New class in IFC Release 2.0.
public class IfcAnnotationFillArea : IfcGeometricRepresentationItem
{             
    public IfcCurve OuterBoundary;                              
    /// <summary>
    /// Stays null until index 1 is parsed with a non-null value, and GetAttributes then reports
    /// null.
    /// </summary>
    public List<IfcCurve> InnerBoundaries;                                      
    public IfcAnnotationFillArea() {}
    
    #region --------- parser

    public override void Parse(object attribute, int atbIndex)            
    {
        switch(atbIndex)
        {
            
        case 0:  if (attribute == null) {break;} OuterBoundary = (IfcCurve) attribute; break;
        // The value must be a List<object> whose items are all IfcCurve, since each item is cast
        // in the foreach; every call builds a fresh list, replacing any earlier one.
        case 1:  if (attribute == null) {break;} List<object> InnerBoundaries_ls = attribute as List<object>; InnerBoundaries = new List<IfcCurve>(); foreach(IfcCurve a in InnerBoundaries_ls){InnerBoundaries.Add(a);} break;
        }  
    }
    #endregion --------- parser

    #region --------- output

    public override List<object> GetAttributes()
    {                               
        List<object> attributes = base.GetAttributes();
        attributes.Add(OuterBoundary);
        attributes.Add(InnerBoundaries);
        return attributes;
    }
    #endregion --------- output
}
// PartialEnd------------------------------------------------
#endregion
}
