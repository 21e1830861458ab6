/*
 * Holds an approval's description, date, status, level, qualifier, name and identifier, read from
 * attribute indexes 0 to 6 and returned in that order after the base attributes. The Actors,
 * IsRelatedWith and Relates lists are filled by relationship objects as they parse:
 * IfcApprovalActorRelationship adds to Actors, and IfcApprovalRelationship adds to IsRelatedWith
 * when this approval is its related side and to Relates when it is the relating side.
 */
using System.Collections.Generic;
using DravoVia.Geometry;
 
namespace DravoVia.IFC.IFC2x3
{    
#region Actor-assignment.cs                ; Approval.cs
// PartialStart------------------------------------------------
/// <summary>Definition from IAI: The IfcApproval can be used to define approvals
/// of project information in general, and of other properties referenced
/// by an approval.</summary>
public class IfcApproval : IfcSuper
{         
    public IfcText Description;                                  
    /// <summary>
    /// A select type, so Parse stores whatever object arrives by a direct cast rather than wrapping
    /// a string.
    /// </summary>
    public IfcDateTimeSelect ApprovalDateTime;                                  
    public IfcLabel ApprovalStatus;                                  
    public IfcLabel ApprovalLevel;                                  
    public IfcText ApprovalQualifier;                                  
    public IfcLabel Name;                                  
    public IfcIdentifier Identifier;                    
    /// <summary>
    /// Created empty so relationship parsers can add to them at once; none of these lists appears
    /// in GetAttributes.
    /// </summary>
    public List<IfcApprovalActorRelationship> Actors = new List<IfcApprovalActorRelationship>();                                          
    public List<IfcApprovalRelationship> IsRelatedWith = new List<IfcApprovalRelationship>();                                          
    public List<IfcApprovalRelationship> Relates = new List<IfcApprovalRelationship>();                                  
    public IfcApproval() {}
    
    #region --------- parser

    /// <summary>
    /// No index is forwarded to the base class, and every case ignores null, so a field keeps its
    /// earlier value when the attribute is absent.
    /// </summary>
    public override void Parse(object attribute, int atbIndex)            
    {
        switch(atbIndex)
        {
            
        case 0:  if (attribute != null) {if (attribute is IfcText){Description = attribute as IfcText;} else {Description = new IfcText((string) attribute);} break;} break;
        case 1:  if (attribute != null) {ApprovalDateTime = (IfcDateTimeSelect) attribute; break;} break;
        // Status and level are wrapped as IfcLabel, while description and qualifier use IfcText; a
        // value that is neither the wrapper nor a string throws InvalidCastException.
        case 2:  if (attribute != null) {if (attribute is IfcLabel){ApprovalStatus = attribute as IfcLabel;} else {ApprovalStatus = new IfcLabel((string) attribute);} break;} break;
        case 3:  if (attribute != null) {if (attribute is IfcLabel){ApprovalLevel = attribute as IfcLabel;} else {ApprovalLevel = new IfcLabel((string) attribute);} break;} break;
        case 4:  if (attribute != null) {if (attribute is IfcText){ApprovalQualifier = attribute as IfcText;} else {ApprovalQualifier = new IfcText((string) attribute);} break;} break;
        case 5:  if (attribute != null) {if (attribute is IfcLabel){Name = attribute as IfcLabel;} else {Name = new IfcLabel((string) attribute);} break;} break;
        case 6:  if (attribute != null) {if (attribute is IfcIdentifier){Identifier = attribute as IfcIdentifier;} else {Identifier = new IfcIdentifier((string) attribute);} break;} break;
        }  
    }
    #endregion --------- parser

    #region --------- output

    public override List<object> GetAttributes()
    {                               
        List<object> attributes = base.GetAttributes();
        attributes.Add(Description);
        attributes.Add(ApprovalDateTime);
        attributes.Add(ApprovalStatus);
        attributes.Add(ApprovalLevel);
        attributes.Add(ApprovalQualifier);
        attributes.Add(Name);
        attributes.Add(Identifier);
        return attributes;
    }
    #endregion --------- output
}
// PartialEnd------------------------------------------------
#endregion
}
