/*
 * Links one total value to its component values, with an arithmetic operator, name and
 * description, from attribute indexes 0 to 4. Parsing the two value references also records the
 * link on the referenced IfcAppliedValue objects, filling their ValueOfComponents and
 * IsComponentIn lists inside IfcDocument.ConcListLock.
 */
using System.Collections.Generic;
using DravoVia.Geometry;
 
namespace DravoVia.IFC.IFC2x3
{    
#region Applied-value-resource.cs                ; AppliedValue.cs                ; AppliedValueRelationship.cs
// PartialStart------------------------------------------------
/// <summary>Definition from IAI:
/// This class is used to associate individual IfcAppliedValues with respect to their component comparision.</summary>
public class IfcAppliedValueRelationship : IfcSuper
{             
    public IfcAppliedValue ComponentOfTotal;                                  
    public List<IfcAppliedValue> Components;                                  
    public IfcArithmeticOperatorEnum? ArithmeticOperator;                                  
    public IfcLabel Name;                                  
    public IfcText Description;                    
    public IfcAppliedValueRelationship() {}
    
    #region --------- parser

    public override void Parse(object attribute, int atbIndex)            
    {
        switch(atbIndex)
        {
            
        // The back-link is added under the shared lock because List<T> is not safe for concurrent
        // writes; parsing this index twice adds this relationship twice to ValueOfComponents.
        case 0:  if (attribute != null) {ComponentOfTotal = (IfcAppliedValue) attribute; { lock (IfcDocument.ConcListLock) {if (attribute is IfcAppliedValue){(attribute as IfcAppliedValue).ValueOfComponents.Add(this);} }} break;} break;
        // Each element is cast to IfcAppliedValue; for example a list of values A and B yields
        // Components [A, B] and adds this relationship to both A.IsComponentIn and
        // B.IsComponentIn, while a null element is kept in Components but gets no back-link.
        case 1:  if (attribute != null) {List<object> Components_ls = attribute as List<object>; Components = new List<IfcAppliedValue>(); foreach(IfcAppliedValue a in Components_ls){Components.Add(a); { lock (IfcDocument.ConcListLock) {if (a != null){a.IsComponentIn.Add(this);} }}} break;} break;
        // Null clears the operator; otherwise the attribute's text must match an
        // IfcArithmeticOperatorEnum name or Enum.Parse throws.
        case 2:  if (attribute == null) {ArithmeticOperator = null; break;} ArithmeticOperator = (IfcArithmeticOperatorEnum)System.Enum.Parse(typeof(IfcArithmeticOperatorEnum), attribute.ToString()); break;
        case 3:  if (attribute != null) {if (attribute is IfcLabel){Name = attribute as IfcLabel;} else {Name = new IfcLabel((string) attribute);} break;} break;
        case 4:  if (attribute != null) {if (attribute is IfcText){Description = attribute as IfcText;} else {Description = new IfcText((string) attribute);} break;} break;
        }  
    }
    #endregion --------- parser

    #region --------- output

    public override List<object> GetAttributes()
    {                               
        List<object> attributes = base.GetAttributes();
        attributes.Add(ComponentOfTotal);
        attributes.Add(Components);
        attributes.Add(ArithmeticOperator);
        attributes.Add(Name);
        attributes.Add(Description);
        return attributes;
    }
    #endregion --------- output
}
// PartialEnd------------------------------------------------
#endregion
}
