/*
 * Holds the four attributes shared by rooted entities at Parse indices 0–3: global id, owner
 * history, name and description. GetAttributes appends them in that order after the base
 * attributes. IfcRelationship passes these same indices down to this class.
 */
using System.Collections.Generic;
namespace DravoVia.IFC.IFC2x3
{
    public abstract class IfcRoot : IfcSuper
    {
        public IfcGloballyUniqueId GlobalId;
        public IfcOwnerHistory OwnerHistory;
        public IfcLabel Name;
        public IfcText Description;

        public IfcRoot()
        {

        }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    if (attribute != null)
                    {
                        // Only a string is accepted here, and it reaches IfcGloballyUniqueId
                        // through a user-defined conversion, since string is sealed. A non-string
                        // attribute throws InvalidCastException.
                        string id = (string)attribute;
                        GlobalId = (IfcGloballyUniqueId)id;
                    }
                    break;
                case 1:
                    if (attribute != null)
                        OwnerHistory = (IfcOwnerHistory)attribute;
                    break;
                case 2:
                    if (attribute != null)
                    {
                        if (attribute is IfcLabel)
                            Name = attribute as IfcLabel;
                        else
                            Name = new IfcLabel((string)attribute);
                    }
                    break;
                case 3:
                    if (attribute != null)
                    {
                        // Description takes either an IfcText or a string to wrap, whereas Name
                        // uses IfcLabel.
                        if (attribute is IfcText)
                            Description = attribute as IfcText;
                        else
                            Description = new IfcText((string)attribute);
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> atbs = base.GetAttributes();
            atbs.Add(GlobalId);
            atbs.Add(OwnerHistory);
            atbs.Add(Name);
            atbs.Add(Description);
            return atbs;
        }
    }
}
