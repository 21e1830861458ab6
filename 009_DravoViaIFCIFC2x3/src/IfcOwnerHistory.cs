/*
 * Parses the eight attributes of an ownership record, none forwarded to the base class, and lists
 * them back in index order after the base list. References to users and applications are cast
 * directly. The two state enumerations go through Enum.Parse and are cleared on null, and the two
 * timestamps accept either an IfcTimeStamp or any value that Convert.ToInt64 can turn into a
 * number.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcOwnerHistory : IfcSuper
    {
        public IfcPersonAndOrganization OwningUser;
        public IfcApplication OwningApplication;
        public IfcStateEnum? State;
        public IfcChangeActionEnum? ChangeAction;
        public IfcTimeStamp LastModifiedDate;
        public IfcPersonAndOrganization LastModifyingUser;
        public IfcApplication LastModifyingApplication;
        public IfcTimeStamp CreationDate;
        public IfcOwnerHistory() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    if (attribute != null) OwningUser = (IfcPersonAndOrganization)attribute;
                    break;
                case 1:
                    if (attribute != null) OwningApplication = (IfcApplication)attribute;
                    break;
                case 2:
                    // A null clears State. Text with surrounding dots never matches, since enum
                    // member names cannot contain dots, and Enum.Parse then throws
                    // ArgumentException.
                    if (attribute == null) State = null;
                    else State = (IfcStateEnum)Enum.Parse(typeof(IfcStateEnum), attribute.ToString());
                    break;
                case 3:
                    if (attribute == null) ChangeAction = null;
                    else ChangeAction = (IfcChangeActionEnum)Enum.Parse(typeof(IfcChangeActionEnum), attribute.ToString());
                    break;
                case 4:
                    // Convert.ToInt64 accepts strings of digits and numeric types: "1200" gives
                    // 1200, and doubles are rounded to even, so 3.5 gives 4 while 2.5 gives 2.
                    // Non-numeric text throws FormatException.
                    if (attribute != null)
                    {
                        if (attribute is IfcTimeStamp) LastModifiedDate = attribute as IfcTimeStamp;
                        else LastModifiedDate = new IfcTimeStamp(Convert.ToInt64(attribute));
                    }
                    break;
                case 5:
                    if (attribute != null) LastModifyingUser = (IfcPersonAndOrganization)attribute;
                    break;
                case 6:
                    if (attribute != null) LastModifyingApplication = (IfcApplication)attribute;
                    break;
                case 7:
                    if (attribute != null)
                    {
                        if (attribute is IfcTimeStamp) CreationDate = attribute as IfcTimeStamp;
                        else CreationDate = new IfcTimeStamp(Convert.ToInt64(attribute));
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            // User and application each appear twice, once as owning and once as last modifying.
            // The pairs must stay at indices 0, 1 and 5, 6 to match Parse.
            List<object> attributeList = base.GetAttributes();
            attributeList.Add(OwningUser);
            attributeList.Add(OwningApplication);
            attributeList.Add(State);
            attributeList.Add(ChangeAction);
            attributeList.Add(LastModifiedDate);
            attributeList.Add(LastModifyingUser);
            attributeList.Add(LastModifyingApplication);
            attributeList.Add(CreationDate);
            return attributeList;
        }
    }
}
