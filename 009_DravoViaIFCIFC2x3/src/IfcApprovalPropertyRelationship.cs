using System.Collections.Generic;
using DravoVia.Geometry;
 
namespace DravoVia.IFC.IFC2x3
{    
#region Actor-assignment.cs                ; ApprovalPropertyRelationship.cs
// PartialStart------------------------------------------------
/// <summary>Definition from IAI: The approval property relationship allows to assign
/// reference single IfcProperties or property sets (IfcPropertySet)
/// to an approval. The approved properties may included
/// resources, such as external URLs (Uniform Resource Locators)
/// documents, cost of a resource, or results from evaluation results
/// (such as cost analysis, or approval for use of a particular
/// component).</summary>
public class IfcApprovalPropertyRelationship : IfcSuper
{             
    /// <summary>
    /// Stays null when index 0 is absent, not empty.
    /// </summary>
    public List<IfcProperty> ApprovedProperties;                                  
    public IfcApproval Approval;                    
    public IfcApprovalPropertyRelationship() {}
    
    #region --------- parser

    /// <summary>
    /// Both indices are local. No back link is created on the approval.
    /// </summary>
    public override void Parse(object attribute, int atbIndex)            
    {
        switch(atbIndex)
        {
            
        // Copies the parsed list. The foreach cast throws on any element that is not an
        // IfcProperty.
        case 0:  if (attribute != null) {List<object> ApprovedProperties_ls = attribute as List<object>; ApprovedProperties = new List<IfcProperty>(); foreach(IfcProperty a in ApprovedProperties_ls){ApprovedProperties.Add(a);} break;} break;
        case 1:  if (attribute != null) {Approval = (IfcApproval) attribute; break;} break;
        }  
    }
    #endregion --------- parser

    #region --------- output

    public override List<object> GetAttributes()
    {                               
        List<object> attributes = base.GetAttributes();
        // Written as a single list attribute, or null.
        attributes.Add(ApprovedProperties);
        attributes.Add(Approval);
        return attributes;
    }
    #endregion --------- output
}
// PartialEnd------------------------------------------------
#endregion
}
