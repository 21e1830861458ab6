/*
 * Abstract base for named values with a unit basis and two dates, filled from attribute indexes 0
 * to 5 and written back in that order. Two of its lists are filled from the other side:
 * IfcAppliedValueRelationship.Parse adds itself to ValueOfComponents and IsComponentIn of the
 * values it names, holding IfcDocument.ConcListLock while it does.
 */
using System.Collections.Generic;
using DravoVia.Geometry;
 
namespace DravoVia.IFC.IFC2x3
{    
#region Applied-value-resource.cs                ; AppliedValue.cs
// PartialStart------------------------------------------------
public abstract class IfcAppliedValue : IfcSuper,IfcObjectReferenceSelect
{         
    public IfcLabel Name;                                  
    public IfcText Description;                                  
    /// <summary>
    /// AppliedValue, ApplicableDate and FixedUntilDate are select types, so Parse stores them by a
    /// direct cast of the parsed object.
    /// </summary>
    public IfcAppliedValueSelect AppliedValue;                                  
    public IfcMeasureWithUnit UnitBasis;                
    public IfcDateTimeSelect ApplicableDate;                                  
    public IfcDateTimeSelect FixedUntilDate;                    
    /// <summary>
    /// These three lists start empty and are left out of GetAttributes; the writers shown for
    /// ValueOfComponents and IsComponentIn add to them inside IfcDocument.ConcListLock.
    /// </summary>
    public List<IfcReferencesValueDocument> ValuesReferenced = new List<IfcReferencesValueDocument>();                                          
    public List<IfcAppliedValueRelationship> ValueOfComponents = new List<IfcAppliedValueRelationship>();                                          
    public List<IfcAppliedValueRelationship> IsComponentIn = new List<IfcAppliedValueRelationship>();                                  
    public IfcAppliedValue() {}
    
    #region --------- parser

    /// <summary>
    /// Every case ignores a null attribute, so parsing null never clears an earlier value, and no
    /// index is forwarded to the base class.
    /// </summary>
    public override void Parse(object attribute, int atbIndex)            
    {
        switch(atbIndex)
        {
            
        case 0:  if (attribute != null) {if (attribute is IfcLabel){Name = attribute as IfcLabel;} else {Name = new IfcLabel((string) attribute);} break;} break;
        case 1:  if (attribute != null) {if (attribute is IfcText){Description = attribute as IfcText;} else {Description = new IfcText((string) attribute);} break;} break;
        case 2:  if (attribute != null) {AppliedValue = (IfcAppliedValueSelect) attribute; break;} break;
        case 3:  if (attribute != null) {UnitBasis = (IfcMeasureWithUnit) attribute; break;} break;
        case 4:  if (attribute != null) {ApplicableDate = (IfcDateTimeSelect) attribute; break;} break;
        case 5:  if (attribute != null) {FixedUntilDate = (IfcDateTimeSelect) attribute; break;} break;
        }  
    }
    #endregion --------- parser

    #region --------- output

    public override List<object> GetAttributes()
    {                               
        // Starts from the base list so the six values follow the inherited ones in index order.
        List<object> attributes = base.GetAttributes();
        attributes.Add(Name);
        attributes.Add(Description);
        attributes.Add(AppliedValue);
        attributes.Add(UnitBasis);
        attributes.Add(ApplicableDate);
        attributes.Add(FixedUntilDate);
        return attributes;
    }
    #endregion --------- output
}
// PartialEnd------------------------------------------------
#endregion
}
