/*
 * Classifies loaded IFC documents and their entities by the application that produced them, and
 * pulls display values such as code, mark, description and part name from entity properties.
 * GetApplicationType reads the file header and the first few instances to pick an application. The
 * entity getters branch on the entity's DocApplication. StructureWorks, Solidworks and DravoVia
 * entities are read from fixed property names. Revit and Tekla entities go through the shared
 * PropertyTranslators list. The static PropertyTranslators, ConversionRules and display-mark flag
 * are process-wide state that must be set before the getters can return translated values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DravoVia;
using DravoVia.IFC;
using DravoVia.IFC.IFC2x3;
using System.ComponentModel;
using DravoVia.Geometry;
using DravoVia.Core;
using System.Collections.ObjectModel;
using System.Reflection;

namespace DravoVia.Core
{
    /// <summary>
    /// Stateless apart from its static fields, so every caller shares the same translator list,
    /// rule list and mark-number setting.
    /// </summary>
    public static class DocTranslator
    {
        /// <summary>
        /// Only the first translator of each ePropertyType is used by GetPropertyFromTranslator.
        /// When this list is null, translated Revit and Tekla values come back as "???", or as the
        /// tree name for entities without an IFC object.
        /// </summary>
        static public ObservableCollection<PropertyTranslator> PropertyTranslators;

        /// <summary>
        /// Scanned in order by GetImageFromConversionRule; a null list makes that method return
        /// null.
        /// </summary>
        static public ObservableCollection<XcConversionRule> ConversionRules;

        static bool _useDisplayMarkNumbers;
        /// <summary>
        /// Switches GetSTWEntityMark between the "Display Mark Number" property and the
        /// "DocID"/"Reference" property. The switch applies to all later calls in the process.
        /// </summary>
        static public bool UseDisplayMarkNumbers
        {
            get
            {
                return _useDisplayMarkNumbers;
            }

            set
            {
                _useDisplayMarkNumbers = value;
            }
        }

        /// <summary>
        /// Returns Structure or Piece from product contents for StructureWorks, Solidworks,
        /// DravoVia, Tekla and Revit documents. When no rule matches, it returns Unknown.
        /// </summary>
        static public eDocType GetDocType(XcDoc doc)
        {
            // Check application - this is the easiest way to know type
            // Then if unknown try products
            eDocApplication docApp = doc.GetApplcationType();

            if (docApp == eDocApplication.StructureWorks || docApp == eDocApplication.Solidworks || docApp == eDocApplication.DravoVia)
            {
                IfcBuilding building = null;

                // A building whose ObjectType contains "piece" or "part" (compared in lower case)
                // marks the whole document as a Structure, before any assembly is looked at.
                building = doc.IfcDoc.Products.OfType<IfcBuilding>().FirstOrDefault();

                if (building != null && building.ObjectType != null && building.ObjectType != null)
                {
                    if (building.ObjectType.Value.ToString().ToLower().Contains("piece") ||
                        building.ObjectType.Value.ToString().ToLower().Contains("part"))
                    {
                        return eDocType.Structure;
                    }
                }

                // Orders by id so that the lowest-numbered assembly decides the type, rather than
                // whichever one the collection yields first.
                IfcElementAssembly ifcAssembly = doc.IfcDoc.Products.OfType<IfcElementAssembly>().OrderBy(o=>o.id).FirstOrDefault();

                // Only the exact lower-cased values "entity", "assembly", "item" and "primary
                // group" decide here. Any other ObjectType falls out of this branch to Unknown.
                if (ifcAssembly != null && ifcAssembly.ObjectType != null && !string.IsNullOrEmpty(ifcAssembly.ObjectType.Value))
                {
                    if (ifcAssembly.ObjectType.Value.ToString().ToLower() == "entity")
                    {
                        return eDocType.Piece;
                    }
                    else if (ifcAssembly.ObjectType.Value.ToString().ToLower() == "assembly")
                    {
                        return eDocType.Piece;
                    }
                    else if (ifcAssembly.ObjectType.Value.ToString().ToLower() == "item")
                    {
                        return eDocType.Piece;
                    }
                    else if (ifcAssembly.ObjectType.Value.ToString().ToLower() == "primary group")
                    {
                        return eDocType.Structure;
                    }
                }
            }
            
            else if (docApp == eDocApplication.Tekla)
            {
                // The Tekla branch counts concrete entities in the first Full-style tree. More
                // than 20 means Structure; for example 21 gives Structure and 20 gives Piece. A
                // missing tree leaves items null and also gives Piece.
                XcTree tree = doc.Trees.FirstOrDefault(p => p.Style == eTreeStyle.Full);

                List<XcEntity> items = tree?.GetFlatTreeItems(true).Where(XcUtils.IsConcreteEntity).ToList();

                if (items != null && items.Count > 20)
                {
                    return eDocType.Structure;
                }
                else
                {
                    return eDocType.Piece;
                }
            }
            else if (docApp == eDocApplication.Revit)
            {
                // Unlike the Tekla branch, a Revit document with no Full tree is reported as
                // Unknown rather than Piece.
                XcTree tree = doc.GetTree(eTreeStyle.Full);

                if (tree == null)
                {
                    return eDocType.Unknown;
                }

                List<XcEntity> items = tree.GetFlatTreeItems(true).Where(XcUtils.IsConcreteEntity).ToList();

                if (items != null && items.Count > 20)
                {
                    return eDocType.Structure;
                }
                else
                {
                    return eDocType.Piece;
                }
            }

            // something should be returned if not in previous conditions.
            return eDocType.Unknown;
        }
       
        /// <summary>
        /// Groups the three applications whose entities are read by fixed property names in the STW
        /// getters below.
        /// </summary>
        static public bool IsStructureWorksDoc(eDocApplication docApp)
        {
            if (docApp == eDocApplication.Solidworks || docApp == eDocApplication.StructureWorks || docApp == eDocApplication.DravoVia) 
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Decides the application mainly from the header's originating-system text, compared in
        /// lower case. Solidworks and DravoVia also require the fixed instance layout checked by
        /// IsSTPFormat.
        /// </summary>
        static public eDocApplication GetApplicationType(XcDoc doc)
        {
            if (doc.IfcDoc == null)
            {
                return eDocApplication.Unknown;
            }
            bool isSTPFormat = IsSTPFormat(doc);

            string originatingSystem = doc.IfcDoc.FileName.OriginatingSystem;

            // Branches are tested in order, so the first matching substring wins. A "solidworks"
            // header that fails IsSTPFormat goes on to the later checks.
            if (originatingSystem.ToLower().Contains("solidworks") && isSTPFormat)
            {
                return eDocApplication.Solidworks;
            }
            else if (originatingSystem.ToLower().Contains("dravovia") && isSTPFormat)
            {
                return eDocApplication.DravoVia;
            }
            else if (originatingSystem.ToLower().Contains("dravovia") && isSTPFormat)
            {
                return eDocApplication.StructureWorks;
            }
            else if (originatingSystem.ToLower().Contains("stl"))
            {
                return eDocApplication.AutoCAD;
            }
            else if (originatingSystem.ToLower().StartsWith("tekla"))
            {
                return eDocApplication.Tekla;
            }
            else
            {
                // The Revit fallback looks only at the instance with id 1. It must be an
                // IfcOrganization whose Name begins with "Revit", and the prefix match is
                // case-sensitive.
                IfcOrganization org = doc.IfcDoc.InstancesOfType(typeof(IfcOrganization)).Where(p => p.id == 1).FirstOrDefault() as IfcOrganization;

                if (org != null && org.Name != null && org.Name.Value.StartsWith("Revit"))
                {
                    return eDocApplication.Revit;
                }
            }

            return eDocApplication.Unknown;
        }

        /// <summary>
        /// Starts from the IFC ObjectType, or an empty string when there is no IFC object. For
        /// Revit and Tekla it swaps in a property value when that text is not an eStWpcEEntityType
        /// name.
        /// </summary>
        static public string GetObjectType(XcEntity ent)
        {
            string objectType = "";
            if (ent.IfcObj != null && ent.IfcObj.ObjectType != null)
            {
                objectType = ent.IfcObj.ObjectType.Value;
            }

            // Revit
            if (ent.DocApplication == eDocApplication.Revit)
            {
                // Enum.IsDefined on a string matches member names exactly, including case. For
                // example, "Beam" is kept only if it is spelled that way in the enum, and "Basic
                // Wall" falls through to the property lookup.
                if (!Enum.IsDefined(typeof(eStWpcEEntityType), objectType ))
                {
                    if (ent.Properties.Count > 0)
                    {
                        // Takes whichever of "message tag" or "family" comes first in the property
                        // list, matching names case-insensitively. If neither exists, the
                        // ObjectType text is kept.
                        PropertyItem prop = ent.Properties.Where(p => p.Name.ToLower() == "message tag" || p.Name.ToLower() == "family").FirstOrDefault();
                        
                        if (prop != null) objectType = prop.Value;
                    }
                }
            }
            else if (ent.DocApplication == eDocApplication.Tekla)
            {
                if (!Enum.IsDefined(typeof(eStWpcEEntityType), objectType ))
                {
                    if (ent.Properties.Count > 0)
                    {
                        // Tekla entities use the "tekla_name" property, matched
                        // case-insensitively, as the object type when ObjectType is not an enum
                        // name.
                        PropertyItem prop = ent.Properties.Where(p => p.Name.ToLower() == "tekla_name").FirstOrDefault();

                        if (prop != null) objectType = prop.Value;
                    }
                }
            }
            return objectType;
        }
        
        /// <summary>
        /// Maps an entity to eStWpcEEntityType from its ObjectType text and, for Tekla only, from
        /// its IFC class. Applications not handled here, including Solidworks, keep None.
        /// </summary>
        static public eStWpcEEntityType GetEntityType(XcEntity ent, XcDoc doc)
        {
            eStWpcEEntityType entityType = eStWpcEEntityType.None;
            if (ent.DocApplication == eDocApplication.StructureWorks || ent.DocApplication == eDocApplication.DravoVia)
            {
                // This parse is case-sensitive, unlike the Tekla and Revit branches. Enum.TryParse
                // also accepts numeric strings, so "3" parses to the member with value 3.
                if ( !Enum.TryParse(ent.ObjectType, out entityType))
                {
                    return eStWpcEEntityType.None;
                }
            }
            else if (ent.DocApplication == eDocApplication.Tekla)
            {
                if (Enum.TryParse(ent.ObjectType, true, out eStWpcEEntityType entType))
                {
                    entityType = entType;
                }
                else
                {
                    // Reached only when Tekla's ObjectType is not an enum name; the IFC class of
                    // the underlying object decides instead.
                    switch (ent.IfcObj)
                    {
                        case IfcReinforcingBar _:
                            // A rebar keeps None when it has no "Profile" property. An empty
                            // profile value is read as a mesh surface, and a non-empty one as a
                            // single bar.
                            var profileInfo = ent.Properties.Where(p => p.Name == "Profile").FirstOrDefault();

                            if (profileInfo != null)
                            {
                                if (string.IsNullOrEmpty(profileInfo.Value))
                                {
                                    entityType = eStWpcEEntityType.MeshSurface;
                                }
                                else
                                {
                                    entityType = eStWpcEEntityType.SingleRebar;
                                }
                            }

                            break;

                        case IfcWall _:
                            entityType = eStWpcEEntityType.Wall;
                            break;

                        case IfcBeam _:
                            entityType = eStWpcEEntityType.Beam;
                            break;

                        case IfcPlate _:
                            entityType = eStWpcEEntityType.Plate;
                            break;

                        case IfcSlab _:
                            entityType = eStWpcEEntityType.FlatSlab;
                            break;

                        case IfcColumn _:
                            entityType = eStWpcEEntityType.Column;
                            break;

                        case IfcFooting _:
                            entityType = eStWpcEEntityType.Foundation;
                            break;

                        case IfcProject _:
                            entityType = eStWpcEEntityType.Job;
                            break;

                        case IfcSite _:
                            entityType = eStWpcEEntityType.None;
                            break;

                        case IfcBuildingStorey _:
                            entityType = eStWpcEEntityType.SubStructure;
                            break;

                        case IfcBuilding _:
                            entityType = eStWpcEEntityType.Structure;
                            break;

                        case IfcMember _:
                            entityType = eStWpcEEntityType.Product;
                            break;

                        case IfcMechanicalFastener _:
                            entityType = eStWpcEEntityType.Connection;
                            break;

                        case IfcGrid _:
                            entityType = eStWpcEEntityType.Grid;
                            break;

                        // Tekla assemblies are always treated as embed assemblies here, whatever
                        // their ObjectType says.
                        case IfcElementAssembly _:
                            entityType = eStWpcEEntityType.EmbedAssembly;
                            break;

                        case IfcDiscreteAccessory _:
                            entityType = eStWpcEEntityType.Plate;
                            break;

                        case IfcCovering _:
                            entityType = eStWpcEEntityType.Plate;
                            break;

                        case IfcBuildingElementProxy _:
                            entityType = eStWpcEEntityType.Product;
                            break;
                        default:
                            entityType = eStWpcEEntityType.None;
                            break;
                    }

                }
            }
            else if (ent.DocApplication == eDocApplication.Revit)
            {
                // Revit has no class-based fallback, so an unparsable ObjectType leaves None.
                if (Enum.TryParse(ent.ObjectType, true, out eStWpcEEntityType entType))
                {
                    entityType = entType;
                }
            }

            return entityType;
        }

        /// <summary>
        /// Returns the ConversionType of the last rule whose property name matches and whose value
        /// matches by XcUtils.TextMatches. An empty or whitespace PropertySet on a rule matches
        /// properties from any set.
        /// </summary>
        static public string GetImageFromConversionRule(XcEntity ent, XcDoc doc)
        {
            string ret = null;
            if (ConversionRules == null)
            {
                return ret;
            }
            foreach (var rule in ConversionRules)
            {
                foreach (var prop in ent.Properties)
                {
                    // Rule and property names are compared case-sensitively.
                    if (!string.IsNullOrWhiteSpace(rule.PropertySet) && prop.PropertySetName != rule.PropertySet) continue;
                    if (prop.Name != rule.Property) continue;

                    if (XcUtils.TextMatches(prop.Value, rule.PropertyValue, true))
                    {
                        // No break here, so later rules and properties overwrite earlier matches.
                        // The final match across all rules is what is returned.
                        ret = rule.ConversionType;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// True only when instance ids 1 through 6 hold one of two fixed type sequences. Any
        /// missing id or different type gives false.
        /// </summary>
        static private bool IsSTPFormat(XcDoc doc)
        {
            if (doc.IfcDoc == null)
            {
                return false;
            }
           
            bool ret = false;
            IfcSuper test;
            // TryGetValue leaves the out value null when the id is absent, and the null checks
            // below rely on that.
            doc.IfcDoc.Instances.TryGetValue(1, out test);

            IfcSuper person;
            doc.IfcDoc.Instances.TryGetValue(2, out person);

            IfcSuper org;
            doc.IfcDoc.Instances.TryGetValue(3, out org);

            IfcSuper thePerson;
            doc.IfcDoc.Instances.TryGetValue(4, out thePerson);

            IfcSuper app;
            doc.IfcDoc.Instances.TryGetValue(5, out app);

            IfcSuper project;
            doc.IfcDoc.Instances.TryGetValue(6, out project);

            // First accepted order: owner history, person-and-organization, organization, person,
            // application, project.
            if (test != null && test is IfcOwnerHistory && person != null && person is IfcPersonAndOrganization &&
                org != null && org is IfcOrganization && thePerson != null && thePerson is IfcPerson && 
                app != null && app is IfcApplication && project != null && project is IfcProject)
            {
                ret = true;
            }
            else if (test != null && test is IfcProject && person != null && person is IfcOwnerHistory &&
                org != null && org is IfcPersonAndOrganization && thePerson != null && thePerson is IfcPerson &&
                app != null && app is IfcOrganization && project != null && project is IfcApplication)
            {
                ret = true;
            }


            return ret;
        }

        /// <summary>
        /// Revit and Tekla share the translator path. Any application not listed, including Unknown
        /// and AutoCAD, falls back to the tree name.
        /// </summary>
        static public string GetEntityCode(XcEntity ent)
        {
            switch (ent.DocApplication)
            {
                case eDocApplication.StructureWorks:
                case eDocApplication.Solidworks:
                case eDocApplication.DravoVia:
                    return GetSTWEntityCode(ent);
                case eDocApplication.Revit:
                case eDocApplication.Tekla:
                    return GetRevitEntityCode(ent);
                default:
                    return ent.TreeName;
            }
        }

        /// <summary>
        /// Tries four property sources in priority order and returns the first one present, even if
        /// its value is empty. It returns an empty string when none exist.
        /// </summary>
        static public string GetSTWEntityCode(XcEntity ent)
        {
            // Only this first lookup is limited to a property set; the later ones match the
            // property name in any set.
            var ifcProp = ent.Properties.Where(p => p.PropertySetName == "PrimaryGroupAssemblyNumber" && p.Name == "Block").FirstOrDefault();
            if (ifcProp != null)
            {
                return XcUtils.RemoveSingleQuotes(ifcProp.Value);
            }
            ifcProp = ent.Properties.Where(p => p.Name == "PRIMARYASSEMBLYMARKQUANTITY").FirstOrDefault();
            if (ifcProp != null)
            {
                return XcUtils.RemoveSingleQuotes(ifcProp.Value);
            }

            ifcProp = ent.Properties.Where(p => p.Name == "PRIMARY_PIECE_MARK").FirstOrDefault();
            if (ifcProp != null)
            {
                return XcUtils.RemoveSingleQuotes(ifcProp.Value);
            }

            ifcProp = ent.Properties.Where(p => p.Name == "Assembly Mark").FirstOrDefault();
            if (ifcProp != null)
            {
                // Only the "Assembly Mark" source has its bracketed part stripped. For example,
                // "B12(3)" becomes "B12".
                return RemoveBracketsContents(XcUtils.RemoveSingleQuotes(ifcProp.Value));
            }

            return string.Empty;
        }
        /// <summary>
        /// Removes the first '(' through the first ')' inclusive, when the '(' comes earlier. For
        /// "B12(3)", index1=3 and index2=5, so 3 characters go and "B12" is left. In "a)b(c" the
        /// ')' comes first, so the text is returned unchanged.
        /// </summary>
        static private string RemoveBracketsContents(string name)
        {
            if (name.Contains('(') && name.Contains(')'))
            {
                int index1 = name.IndexOf('(');
                int index2 = name.IndexOf(')');

                if (index1 < index2)
                {
                    int resultingIndex = index2 - index1 + 1;

                    name = name.Remove(index1, resultingIndex);
                }
            }
            return name;
        }
        static private string GetRevitEntityCode(XcEntity ent)
        {
            return GetPropertyFromTranslator(ent, ePropertyType.Code);
        }


        /// <summary>
        /// Same application routing as GetEntityCode, but resolving the mark instead.
        /// </summary>
        static public string GetEntityMark(XcEntity ent)
        {
            switch (ent.DocApplication)
            {
                case eDocApplication.StructureWorks:
                case eDocApplication.Solidworks:
                case eDocApplication.DravoVia:
                    {
                        return GetSTWEntityMark(ent);
                    }
                case eDocApplication.Revit:
                case eDocApplication.Tekla:
                    {
                        return GetRevitEntityMark(ent);
                    }
                default:
                    return ent.TreeName;
            }
        }

        /// <summary>
        /// Returns an empty string when the selected property is absent. The property set searched
        /// depends on the shared UseDisplayMarkNumbers flag.
        /// </summary>
        static private string GetSTWEntityMark(XcEntity ent)
        {
            PropertyItem prop = null;

            if (_useDisplayMarkNumbers)
            {
                prop = ent.Properties.Where(p => p.PropertySetName == "WPc_Application_Data" && p.Name == "Display Mark Number").FirstOrDefault();
            }
            else
            {
                prop = ent.Properties.Where(p => p.PropertySetName == "DocID" && p.Name == "Reference").FirstOrDefault();
            }

            if (prop != null)
            {
                // Removes every '@' in the value, not just a leading one. For example, "@A@1"
                // becomes "A1".
                return prop.Value.Replace("@", string.Empty);
            }

            return string.Empty;
        }
        static private string GetRevitEntityMark(XcEntity ent)
        {
            return GetPropertyFromTranslator(ent, ePropertyType.Mark);
        }
        static public string GetEntityDescription(XcEntity ent)
        {
            switch (ent.DocApplication)
            {
                case eDocApplication.StructureWorks:
                case eDocApplication.Solidworks:
                case eDocApplication.DravoVia:
                    {
                        return GetSTWEntityDescription(ent);
                    }
                case eDocApplication.Revit:
                case eDocApplication.Tekla:
                    {
                        return GetRevitEntityDescription(ent);
                    }
                default:
                    return ent.TreeName;
            }
        }
        /// <summary>
        /// Priority order is the "TYPEMARK" set's "TYPE MARK", then "PRIMARYASSEMBLYMARKQUANTITY",
        /// then "PRIMARY_PIECE_MARK" with its first segment dropped.
        /// </summary>
        static private string GetSTWEntityDescription(XcEntity ent)
        {
            var ifcProp = ent.Properties.Where(p => p.PropertySetName == "TYPEMARK" && p.Name == "TYPE MARK").FirstOrDefault();
            if (ifcProp != null)
            {
                return XcUtils.RemoveSingleQuotes(ifcProp.Value);
            }
            ifcProp = ent.Properties.Where(p => p.Name == "PRIMARYASSEMBLYMARKQUANTITY").FirstOrDefault();
            if (ifcProp != null)
            {
                return XcUtils.RemoveSingleQuotes(ifcProp.Value);
            }
            ifcProp = ent.Properties.Where(p => p.Name == "PRIMARY_PIECE_MARK").FirstOrDefault();
            if (ifcProp != null)
            {
                return DropFirstSegment(XcUtils.RemoveSingleQuotes(ifcProp.Value));
            }

            return string.Empty;
        }
        /// <summary>
        /// Cuts through the first '-' only. "P-101-A" has the '-' at index 1, so 2 characters are
        /// removed, giving "101-A". Text with no '-' is returned as is.
        /// </summary>
        static private string DropFirstSegment(string name)
        {
            // remove first segment. (where segment is seperated by -)
            var index = name.IndexOf('-');
            if (index >= 0)
            {
                name = name.Remove(0, index + 1);
            }

            return name;
        }
        static private string GetRevitEntityDescription(XcEntity ent)
        {
            return GetPropertyFromTranslator(ent, ePropertyType.Description);
        }

        /// <summary>
        /// Resolves a value through the first translator registered for propType. "???" marks "no
        /// value found" and is returned as is when translators are missing or none match.
        /// </summary>
        static private string GetPropertyFromTranslator(XcEntity ent, ePropertyType propType)
        {
            string propValue = "???";
            if (PropertyTranslators == null)
            {
                return propValue;
            }

            PropertyTranslator trans = PropertyTranslators.Where(p => p.PropertyType == propType).FirstOrDefault();

            if (trans == null)
            {
                return propValue;
            }

            // TranslatedFrom is compared case-sensitively. A value other than the four handled
            // names leaves "???".
            switch (trans.TranslatedFrom)
            {
                case "Property":
                    {
                        PropertyItem prop = null;

                        // If the translator names a property set, filter it using property set name.
                        if (!string.IsNullOrEmpty(trans.MetadataSet))
                        {
                            // Properties with empty values are skipped, so a later non-empty
                            // property with the same name can still be used.
                            prop = ent.Properties.Where(p => p.PropertySetName == trans.MetadataSet && p.Name == trans.MetadataProperty)
                                                                          .Where(p => !string.IsNullOrEmpty(p.Value)).FirstOrDefault();
                        }
                        else
                        {
                            // If no property set for it, use property name.
                            prop = ent.Properties.Where(p => p.Name == trans.MetadataProperty).
                                                  Where(p => !string.IsNullOrEmpty(p.Value)).FirstOrDefault();
                        }

                        if (prop != null)
                        {
                            propValue = prop.Value;
                        }
                    }
                    break;
                case "Name":
                    // The Name, Description and ObjectType sources return the entity's value
                    // directly, even when it is null or empty.
                    propValue = ent.Name;
                    break;
                case "Description":
                    propValue = ent.Description;
                    break;
                case "ObjectType":
                    propValue = ent.ObjectType;
                    break;
            }

            // The tree name replaces "???" only for entities without an IFC object. Entities that
            // do have one keep the "???" marker.
            if (ent.IfcObj == null && propValue == "???")
            {
                propValue = ent.TreeName;
            }

            return propValue;
        }


		/// <summary>
		/// Routes like the other entity getters. Revit and Tekla use the PartName translator, and
		/// other unlisted applications get the tree name.
		/// </summary>
		static public string GetEntityPartName(XcEntity ent)
		{
			switch (ent.DocApplication)
			{
				case eDocApplication.StructureWorks:
				case eDocApplication.Solidworks:
				case eDocApplication.DravoVia:
					{
						return GetSTWPartName(ent);
					}
				case eDocApplication.Revit:
				case eDocApplication.Tekla:
					{
						return GetRevitPartName(ent);
					}
				default:
                    return ent.TreeName;
            }
		}

        static private string GetRevitPartName(XcEntity ent)
        {
            return GetPropertyFromTranslator(ent, ePropertyType.PartName);
        }

		/// <summary>
		/// Tries the "AssemblyNumber" set's "Product Code", then "Assembly Mark" from any set.
		/// Unlike the other STW getters, it returns null rather than an empty string when neither
		/// exists.
		/// </summary>
		static private string GetSTWPartName(XcEntity ent)
		{
            PropertyItem ifcProp = ent.Properties.Where(p => p.PropertySetName == "AssemblyNumber" && p.Name == "Product Code").FirstOrDefault();
			if (ifcProp != null)
			{
				return XcUtils.RemoveSingleQuotes(ifcProp.Value);
			}

            ifcProp = ent.Properties.Where(p => p.Name == "Assembly Mark").FirstOrDefault();
            if (ifcProp != null)
            {
                // The brackets are kept here, unlike in GetSTWEntityCode, so "B12(3)" is returned
                // in full.
                return XcUtils.RemoveSingleQuotes(ifcProp.Value);
            }

            return null;
		}

	}



}
