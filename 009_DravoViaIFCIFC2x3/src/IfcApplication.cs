/*
 * Records which software application produced the data: developer organization, version, full name
 * and identifier, read from attribute indexes 0 to 3 and written back in that order after the base
 * attributes.
 */
using System;
using System.Collections.Generic;
using DravoVia.Geometry;
 
namespace DravoVia.IFC.IFC2x3
{    
#region Application.cs                
// PartialStart------------------------------------------------
/// <summary>Definition from IAI: Identification of an 
/// software application (implementation) used for the creation 
/// of IFC compliant data.</summary>
public class IfcApplication : IfcSuper
{         
    public IfcOrganization ApplicationDeveloper;                                  
    public IfcLabel Version;                                  
    public IfcLabel ApplicationFullName;                                  
    public IfcIdentifier ApplicationIdentifier;                    
    public IfcApplication() {}
    
    #region --------- parser

    /// <summary>
    /// None of the four indexes is forwarded to the base class, and a null value leaves the
    /// matching field as it was.
    /// </summary>
    public override void Parse(object attribute, int atbIndex)            
    {
        switch(atbIndex)
        {
            
        case 0:  if (attribute != null) {ApplicationDeveloper = (IfcOrganization) attribute; break;} break;
        // Version accepts either an existing IfcLabel, used as is, or a string wrapped in a new
        // IfcLabel; any other type fails the string cast.
        case 1:  if (attribute != null) {if (attribute is IfcLabel){Version = attribute as IfcLabel;} else {Version = new IfcLabel((string) attribute);} break;} break;
        case 2:  if (attribute != null) {if (attribute is IfcLabel){ApplicationFullName = attribute as IfcLabel;} else {ApplicationFullName = new IfcLabel((string) attribute);} break;} break;
        // The identifier is wrapped in IfcIdentifier rather than IfcLabel, unlike the two fields
        // before it.
        case 3:  if (attribute != null) {if (attribute is IfcIdentifier){ApplicationIdentifier = attribute as IfcIdentifier;} else {ApplicationIdentifier = new IfcIdentifier((string) attribute);} break;} break;
        }  
    }
    #endregion --------- parser

    #region --------- output

    public override List<object> GetAttributes()
    {                               
        List<object> attributes = base.GetAttributes();
        attributes.Add(ApplicationDeveloper);
        attributes.Add(Version);
        attributes.Add(ApplicationFullName);
        attributes.Add(ApplicationIdentifier);
        return attributes;
    }
    #endregion --------- output
}
// PartialEnd------------------------------------------------
#endregion
}
