/*
 * Relates two approvals, with an optional name and description, from attribute indexes 0 to 3.
 * Parsing each approval reference also records the link on that approval, so both ends can reach
 * it.
 */
using System.Collections.Generic;
using DravoVia.Geometry;
 
namespace DravoVia.IFC.IFC2x3
{    
#region Actor-assignment.cs                ; ApprovalRelationship.cs
// PartialStart------------------------------------------------
/// <summary>Definition from IAI: The relationship between a set of approvals according
/// to a project, or construction workflow.</summary>
public class IfcApprovalRelationship : IfcSuper
{             
    public IfcApproval RelatedApproval;                                  
    public IfcApproval RelatingApproval;                                  
    public IfcText Description;                                  
    public IfcLabel Name;                    
    public IfcApprovalRelationship() {}
    
    #region --------- parser

    public override void Parse(object attribute, int atbIndex)            
    {
        switch(atbIndex)
        {
            
        // The related approval gets this object in IsRelatedWith, added under
        // IfcDocument.ConcListLock because the list can be written by other parses; a null
        // attribute adds nothing.
        case 0:  if (attribute != null) {RelatedApproval = (IfcApproval) attribute; { lock (IfcDocument.ConcListLock) {if (attribute is IfcApproval){(attribute as IfcApproval).IsRelatedWith.Add(this);} }} break;} break;
        // The relating side goes into Relates instead; if one approval is both related and
        // relating, it ends up in both of its own lists.
        case 1:  if (attribute != null) {RelatingApproval = (IfcApproval) attribute; { lock (IfcDocument.ConcListLock) {if (attribute is IfcApproval){(attribute as IfcApproval).Relates.Add(this);} }} break;} break;
        case 2:  if (attribute != null) {if (attribute is IfcText){Description = attribute as IfcText;} else {Description = new IfcText((string) attribute);} break;} break;
        case 3:  if (attribute != null) {if (attribute is IfcLabel){Name = attribute as IfcLabel;} else {Name = new IfcLabel((string) attribute);} break;} break;
        }  
    }
    #endregion --------- parser

    #region --------- output

    public override List<object> GetAttributes()
    {                               
        // The order here matches the parse indexes, with the related approval first.
        List<object> attributes = base.GetAttributes();
        attributes.Add(RelatedApproval);
        attributes.Add(RelatingApproval);
        attributes.Add(Description);
        attributes.Add(Name);
        return attributes;
    }
    #endregion --------- output
}
// PartialEnd------------------------------------------------
#endregion
}
