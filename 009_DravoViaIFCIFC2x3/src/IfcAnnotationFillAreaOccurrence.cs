/*
 * Extends an annotation occurrence with a fill target point and a global-or-local flag: indexes 0
 * to 2 go to the base, 3 and 4 set these fields, and GetAttributes appends them in that order.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{    
#region AnnotationFillArea.cs                ; AnnotationFillAreaOccurrence.cs
// PartialStart------------------------------------------------
public class IfcAnnotationFillAreaOccurrence : IfcAnnotationOccurrence
{       
    public IfcPoint FillStyleTarget;                    
    public IfcGlobalOrLocalEnum? GlobalOrLocal;                 
    public IfcAnnotationFillAreaOccurrence() {}
    
    #region --------- parser

    public override void Parse(object attribute, int atbIndex)            
    {
        switch(atbIndex)
        {
        case 0: base.Parse(attribute, atbIndex); break;
        case 1: base.Parse(attribute, atbIndex); break;
        case 2: base.Parse(attribute, atbIndex); break;
        // A null value keeps whatever FillStyleTarget held; a value that is not an IfcPoint throws
        // InvalidCastException.
        case 3:  if (attribute != null) {FillStyleTarget = (IfcPoint) attribute; break;} break;
        // Null resets GlobalOrLocal; any other value is matched by its ToString() text against
        // IfcGlobalOrLocalEnum names, and Enum.Parse throws if none matches.
        case 4:  if (attribute == null) {GlobalOrLocal = null; break;} GlobalOrLocal = (IfcGlobalOrLocalEnum)System.Enum.Parse(typeof(IfcGlobalOrLocalEnum), attribute.ToString()); break;
        }  
    }
    #endregion --------- parser

    #region --------- output

    public override List<object> GetAttributes()
    {                               
        List<object> attributes = base.GetAttributes();
        attributes.Add(FillStyleTarget);
        attributes.Add(GlobalOrLocal);
        return attributes;
    }
    #endregion --------- output
}
// PartialEnd------------------------------------------------
#endregion
}
