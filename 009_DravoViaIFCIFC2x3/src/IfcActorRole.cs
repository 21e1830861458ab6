using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    /// The role of a person or organization: Role, UserDefinedRole and Description at indices 0 to 2.
    /// </summary>
    public class IfcActorRole : IfcSuper
    {
        public IfcRoleEnum Role;
        public IfcLabel UserDefinedRole;
        public IfcText Description;

        public IfcActorRole() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    Role = (IfcRoleEnum)Enum.Parse(typeof(IfcRoleEnum), attribute.ToString());
                    break;
                case 1:
                    if (attribute != null)
                    {
                        if (attribute is IfcLabel) UserDefinedRole = attribute as IfcLabel;
                        else UserDefinedRole = new IfcLabel((string)attribute);
                    }
                    break;
                case 2:
                    if (attribute != null)
                    {
                        if (attribute is IfcText) Description = attribute as IfcText;
                        else Description = new IfcText((string)attribute);
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributeList = base.GetAttributes();
            attributeList.Add(Role);
            attributeList.Add(UserDefinedRole);
            attributeList.Add(Description);
            return attributeList;
        }
    }
}
