/*
 * Returns the text of an enum value's DescriptionAttribute, or its plain name when it has none.
 * The member is looked up by ToString(), so a value that matches no member returns its numeric or
 * combined text.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace DravoVia.API.Common.Models
{
    public static class EnumExtensionMethods
    {
        public static string GetDescription(this Enum GenericEnum)
        {
            var memberInfo = GenericEnum.GetType().GetMember(GenericEnum.ToString());
            if (memberInfo != null && memberInfo.Length > 0)
            {
                var _Attribs = memberInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (_Attribs != null && _Attribs.Count() > 0)
                {
                    return ((DescriptionAttribute)_Attribs.ElementAt(0)).Description;
                }
            }
            // For example, eTicketStatus.Investigating gives "being Investigated", while ANSWERED
            // has no attribute and gives "ANSWERED".
            return GenericEnum.ToString();
        }
    }

}
