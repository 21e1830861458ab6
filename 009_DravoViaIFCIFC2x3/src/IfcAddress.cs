/*
 * Holds the purpose and descriptive text shared by address kinds, filling them from positional
 * attributes 0 to 2 and returning them in that order after the base attributes. Text values arrive
 * either already wrapped or as plain strings, and plain strings are wrapped on the way in.
 */
using System;
using System.Collections.Generic;
using DravoVia.Geometry;
 
namespace DravoVia.IFC.IFC2x3
{    
#region Address.cs                
// PartialStart------------------------------------------------
/// <summary>Definition from IAI: The object IfcAddress is specifically
/// defined using the type IfcAddressTypeEnum.</summary>
public abstract class IfcAddress : IfcSuper, IfcObjectReferenceSelect
{       
    public IfcAddressTypeEnum? Purpose;                         
    public IfcText Description;                         
    public IfcLabel UserDefinedPurpose;                 
    /// <summary>
    /// OfPerson and OfOrganization start empty so they can be appended to without a null check;
    /// neither Parse nor GetAttributes touches them.
    /// </summary>
    public List<IfcPerson> OfPerson = new List<IfcPerson>();                                  
    public List<IfcOrganization> OfOrganization = new List<IfcOrganization>();                                  
    public IfcAddress() {}
    
    #region --------- parser

    public override void Parse(object attribute, int atbIndex)            
    {
        switch(atbIndex)
        {
            
        // Unlike the two text fields, a null here resets Purpose to null rather than keeping an
        // earlier value.
        case 0:  if (attribute == null) {Purpose = null; break;} Purpose = (IfcAddressTypeEnum)System.Enum.Parse(typeof(IfcAddressTypeEnum), attribute.ToString()); break;
        // A plain value is cast to string, so anything other than IfcText or string throws
        // InvalidCastException; null leaves Description unchanged.
        case 1:  if (attribute != null) {if (attribute is IfcText){Description = attribute as IfcText;} else {Description = new IfcText((string) attribute);} break;} break;
        case 2:  if (attribute != null) {if (attribute is IfcLabel){UserDefinedPurpose = attribute as IfcLabel;} else {UserDefinedPurpose = new IfcLabel((string) attribute);} break;} break;
        }  
    }
    #endregion --------- parser

    #region --------- output

    public override List<object> GetAttributes()
    {                               
        List<object> attributes = base.GetAttributes();
        attributes.Add(Purpose);
        attributes.Add(Description);
        attributes.Add(UserDefinedPurpose);
        return attributes;
    }
    #endregion --------- output
}
// PartialEnd------------------------------------------------
#endregion
}
