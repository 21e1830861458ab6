using System.Collections.Generic;
using System.Linq;
using DravoVia.IFC.IFC2x3;

namespace DravoVia.IFC
{
    /// <summary>
    /// Lookups on a read IFC model: the authoring application, an object's parent in the spatial
    /// tree and its single-value properties.
    /// </summary>
    public static class IfcUtils
    {
        /// <summary>
        /// Hidden-string lookup of the original build (called as j.iz). It hands on to
        /// StringDecryptor; no key or resource ships, and every call passes an empty value, which comes back empty.
        /// </summary>
        public static string iz(string value, int index)
        {
            return StringDecryptor.Decrypt(value, index);
        }

        /// <summary>
        /// The identifier of the application that wrote the file, or null if it names none.
        /// </summary>
        public static string GetIfcApplicationName(IfcDocument doc)
        {
            return doc.IfcApplication;
        }

        public static IfcApplication GetIfcApplication(IfcDocument doc)
        {
            return doc.InstancesOfType(typeof(IfcApplication)).FirstOrDefault() as IfcApplication;
        }

        /// <summary>
        /// The object this one is part of (IfcRelDecomposes), else the spatial structure that
        /// contains it (IfcRelContainedInSpatialStructure); null at the top of the tree.
        /// </summary>
        public static IfcObject GetIfcParent(IfcObject obj)
        {
            if (obj == null)
            {
                return null;
            }
            foreach (var rel in obj.Decomposes)
            {
                if (rel.RelatingObject is IfcObject parent)
                {
                    return parent;
                }
            }
            if (obj is IfcElement element)
            {
                foreach (var rel in element.ContainedInStructure)
                {
                    if (rel.RelatingStructure != null)
                    {
                        return rel.RelatingStructure;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The single-value properties of the object's property sets, those of its type included.
        /// </summary>
        public static List<IfcPropertyItem> GetIfcProperties(IfcObject obj)
        {
            var props = new List<IfcPropertyItem>();
            if (obj == null)
            {
                return props;
            }
            var sets = new List<IfcPropertySet>();
            foreach (var rel in obj.IsDefinedBy)
            {
                if (rel is IfcRelDefinesByProperties relDefBy)
                {
                    if (relDefBy.RelatingPropertyDefinition is IfcPropertySet propSet)
                    {
                        sets.Add(propSet);
                    }
                }
                else if (rel is IfcRelDefinesByType relType && relType.RelatingType?.HasPropertySets != null)
                {
                    sets.AddRange(relType.RelatingType.HasPropertySets.OfType<IfcPropertySet>());
                }
            }
            foreach (var propSet in sets)
            {
                if (propSet.HasProperties == null)
                {
                    continue;
                }
                foreach (var prop in propSet.HasProperties.OfType<IfcPropertySingleValue>())
                {
                    props.Add(new IfcPropertyItem
                    {
                        PropertySetName = propSet.Name?.Value,
                        Name = prop.Name?.Value,
                        Value = prop.NominalValue != null ? prop.NominalValue.ToString() : ""
                    });
                }
            }
            return props;
        }
    }
}
