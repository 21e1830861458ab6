/*
 * Ties an actor and a role to an approval from attribute indexes 0 to 2, and registers itself in
 * that approval's Actors list so the approval can reach its actors.
 */
using System.Collections.Generic;
using DravoVia.Geometry;
 
namespace DravoVia.IFC.IFC2x3
{    
#region Actor-assignment.cs                ; ApprovalActorRelationship.cs
// PartialStart------------------------------------------------
/// <summary>Definition from IAI: The Uses relationship between an approval and the entity
/// that has issued or performed the approval process.</summary>
public class IfcApprovalActorRelationship : IfcSuper
{             
    public IfcActorSelect Actor;                                  
    public IfcApproval Approval;                                  
    public IfcActorRole Role;                    
    public IfcApprovalActorRelationship() {}
    
    #region --------- parser

    public override void Parse(object attribute, int atbIndex)            
    {
        switch(atbIndex)
        {
            
        // Actor is a select type and is stored by a direct cast.
        case 0:  if (attribute != null) {Actor = (IfcActorSelect) attribute; break;} break;
        // The Add runs inside IfcDocument.ConcListLock, the same lock the other relationship
        // parsers here use for their back-links; parsing this index again appends this object a
        // second time.
        case 1:  if (attribute != null) {Approval = (IfcApproval) attribute; { lock (IfcDocument.ConcListLock) {if (attribute is IfcApproval){(attribute as IfcApproval).Actors.Add(this);} }} break;} break;
        case 2:  if (attribute != null) {Role = (IfcActorRole) attribute; break;} break;
        }  
    }
    #endregion --------- parser

    #region --------- output

    public override List<object> GetAttributes()
    {                               
        // The output order Actor, Approval, Role matches parse indexes 0 to 2.
        List<object> attributes = base.GetAttributes();
        attributes.Add(Actor);
        attributes.Add(Approval);
        attributes.Add(Role);
        return attributes;
    }
    #endregion --------- output
}
// PartialEnd------------------------------------------------
#endregion
}
