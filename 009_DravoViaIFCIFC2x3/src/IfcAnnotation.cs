using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{    
#region DraughtingSubfigure.cs                ; Annotation.cs
// PartialStart------------------------------------------------
/// <summary>
/// NOTE  The annotation is typically included in the product representation (IfcProductRepresentation) 
/// assigned to the spatial structure element (IfcSpatialStructureElement), as part of the 'Plan' representation or products.
/// </summary>
/// HISTORY  New entity in IFC Release 2.0.
public class IfcAnnotation : IfcProduct
{         
    /// <summary>
    /// Back-link list that the shown parser never fills. Its entries are not written out.
    /// </summary>
    public List<IfcRelContainedInSpatialStructure> ContainedInStructure = new List<IfcRelContainedInSpatialStructure>();                          
    public IfcAnnotation() {}
    
    #region --------- parser

    /// <summary>
    /// Indices 0 to 6 are forwarded to the base type. Any other index is ignored.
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
        }  
    }
    #endregion --------- parser

    #region --------- output

    /// <summary>
    /// Returns the base attributes unchanged because this type adds none.
    /// </summary>
    public override List<object> GetAttributes()
    {                               
        return base.GetAttributes();
    }
    #endregion --------- output
}
// PartialEnd------------------------------------------------
#endregion
}
