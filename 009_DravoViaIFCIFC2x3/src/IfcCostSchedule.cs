/*
 * Holds the details of a cost schedule control: submitter, preparer, dates, status, target users,
 * identifier and predefined type. Parse sends indices 0 to 4 to IfcControl and maps indices 5 to
 * 12 onto these fields. It wraps strings into the label and identifier types, copies the user list
 * element by element and parses the type enum by name. GetAttributes appends the eight fields
 * after the base list in index order, so index 5 lands right after the last base attribute.
 */
using System;
using System.Collections.Generic;
using DravoVia.Geometry;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcCostSchedule : IfcControl
    {
        public IfcActorSelect SubmittedBy;
        public IfcActorSelect PreparedBy;
        public IfcDateTimeSelect SubmittedOn;
        public IfcLabel Status;
        public List<IfcActorSelect> TargetUsers;
        public IfcDateTimeSelect UpdateDate;
        public IfcIdentifier ID;
        public IfcCostScheduleTypeEnum? PredefinedType;

        public IfcCostSchedule() { }

        public override void Parse(object attribute,int atbIndex)
        {
            switch(atbIndex)
            {
                case 0:
                    base.Parse(attribute,atbIndex);
                    break;
                case 1:
                    base.Parse(attribute,atbIndex);
                    break;
                case 2:
                    base.Parse(attribute,atbIndex);
                    break;
                case 3:
                    base.Parse(attribute,atbIndex);
                    break;
                case 4:
                    base.Parse(attribute,atbIndex);
                    break;
                case 5:
                    // Select-typed fields are cast and stored as given. A null attribute leaves
                    // the field unchanged, and an object that is not an IfcActorSelect throws
                    // InvalidCastException.
                    if(attribute!=null)
                    {
                        SubmittedBy=(IfcActorSelect)attribute;
                    }
                    break;
                case 6:
                    if(attribute!=null)
                    {
                        PreparedBy=(IfcActorSelect)attribute;
                    }
                    break;
                case 7:
                    if(attribute!=null)
                    {
                        SubmittedOn=(IfcDateTimeSelect)attribute;
                    }
                    break;
                case 8:
                    if(attribute!=null)
                    {
                        // A status that is already an IfcLabel is reused, and a string is wrapped
                        // in a new label.
                        if(attribute is IfcLabel)
                        {
                            Status=(attribute as IfcLabel);
                        }
                        else
                        {
                            Status=new IfcLabel((string)attribute);
                        }
                    }
                    break;
                case 9:
                    if(attribute!=null)
                    {
                        // The list is rebuilt on every call. Each element is cast to
                        // IfcActorSelect, so a null element is kept and an element of another type
                        // throws InvalidCastException.
                        List<object> o=attribute as List<object>;
                        TargetUsers=new List<IfcActorSelect>();
                        foreach(IfcActorSelect a in o)
                        {
                            TargetUsers.Add(a);
                        }
                    }
                    break;
                case 10:
                    if(attribute!=null)
                    {
                        UpdateDate=(IfcDateTimeSelect)attribute;
                    }
                    break;
                case 11:
                    if(attribute!=null)
                    {
                        if(attribute is IfcIdentifier)
                        {
                            ID=(attribute as IfcIdentifier);
                        }
                        else
                        {
                            ID=new IfcIdentifier((string)attribute);
                        }
                    }
                    break;
                case 12:
                    // Null clears the type. Otherwise the attribute's text must name a member of
                    // IfcCostScheduleTypeEnum with matching case, or Enum.Parse throws
                    // ArgumentException.
                    if(attribute==null)
                    {
                        PredefinedType=null;
                    }
                    else
                    {
                        PredefinedType=(IfcCostScheduleTypeEnum)System.Enum.Parse(typeof(IfcCostScheduleTypeEnum),attribute.ToString());
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> Attributes=base.GetAttributes();

            // These are added in the order of indices 5 to 12; reordering them would break the
            // match between list positions and Parse indices.
            Attributes.Add(SubmittedBy);
            Attributes.Add(PreparedBy);
            Attributes.Add(SubmittedOn);
            Attributes.Add(Status);
            Attributes.Add(TargetUsers);
            Attributes.Add(UpdateDate);
            Attributes.Add(ID);
            Attributes.Add(PredefinedType);

            return Attributes;
        }
    }
}
