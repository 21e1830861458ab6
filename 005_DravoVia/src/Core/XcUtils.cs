using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using DravoVia.Geometry;
using DravoVia.IFC;
using DravoVia.IFC.IFC2x3;

namespace DravoVia.Core
{
    /// <summary>
    /// A collection of utility functions that don't belong in other businesses in the program.
    /// </summary>
    public static class XcUtils
    {
        /// <summary>
        /// The object type (DocTranslator.GetObjectType) of an element assembly, as the mark numbering reads it.
        /// </summary>
        public const string ElementAssemblyType = "Assembly";

        /// <summary>
        /// Takes a string with characters of any code page and returns a compressed string made of characters in the ASCII code page.
        /// </summary>
        /// <param name="toCompress">The string to compress.</param>
        /// <returns>A string ready for serialization of chars in the ASCII code page.</returns>
        public static string CompressString(string toCompress) 
        {
            using (var inputStream = new MemoryStream(Encoding.UTF8.GetBytes(toCompress))) // Put our uncompressed data here
            using (var outputStream = new MemoryStream()) // Get our compressed data from here
            {
                using (var compressor = new GZipStream(outputStream, CompressionMode.Compress))
                {
                    inputStream.CopyTo(compressor);
                    compressor.Flush();
                }

                // Put the byte[] into a string EASILY :D
                return Convert.ToBase64String(outputStream.ToArray());
            }
        }

        /// <summary>
        ///  Decompresses a string made of chars in the ASCII code page into a string of chars in any code page.
        /// </summary>
        /// <param name="toDecompress">String made of chars in the ASCII code page.</param>
        /// <returns>A string made of chars in any code page.</returns>
        public static string DecompressString(string toDecompress)
        {

            using (var inputStream = new MemoryStream(Convert.FromBase64String(toDecompress))) // Put our compressed data in here
            using (var outputStream = new MemoryStream()) // Get our uncompressed data from here
            {
                using (var decompressor = new GZipStream(inputStream, CompressionMode.Decompress))
                {
                    decompressor.CopyTo(outputStream);
                }

                return Encoding.UTF8.GetString(outputStream.ToArray());
            }
        }

        /// <summary>
        /// Takes a camelcase string ("VariableName") and returns the word string ("Variable Name").
        /// </summary>
        /// <param name="camelCase">The camelcase string ("VariableName").</param>
        /// <returns>The words string ("Variable Name").</returns>
        public static string CamelCaseToWords(string camelCase)
        {
            StringBuilder builder = new StringBuilder();
            bool firstUpper = true;
            int upperLen = 0;
            for (int n = 0; n < camelCase.Length; n++)
            {
                char c = camelCase[n];
                if (char.IsUpper(c))
                {
                    if (firstUpper == false)
                    {
                        builder.Append(" ");
                    }
                    firstUpper = true;
                    builder.Append(c);
                    upperLen++;
                    continue;
                }
                firstUpper = false;
                builder.Append(c);
                if (upperLen > 1)
                {
                    builder.Insert(builder.Length - 2, " ");
                }

                upperLen = 0;
            }
            return builder.ToString();
        }

        /// <summary>
        /// Gets the bounding box of the IFC children of a step.
        /// </summary>
        /// <param name="step">Step to find extents of</param>
        public static XcExtents GetStepIfcExtents(XcEntity step)
        {
            XcExtents extents = new XcExtents();
            foreach (XcEntity child in step.Children)
            {
                if ((child.IfcObj != null) && (child.Geometry != null))
                {
                    XcExtents childExtents = child.Geometry.GetExtents(true);
                    if (childExtents != null && childExtents.MaxLength != 0 && !float.IsPositiveInfinity(childExtents.MaxLength) && !float.IsNegativeInfinity(childExtents.MaxLength))
                    {
                        extents.AddExtents(childExtents);
                    }
                }
            }

            if ((extents.MaxLength == 0) || float.IsPositiveInfinity(extents.MaxLength) || float.IsNegativeInfinity(extents.MaxLength))
            {
                return null;
            }

            return extents;
        }

        /// <summary>
        /// Given a list of entities, return the lowest concrete entity of this list.
        /// </summary>
        /// <param name="ents">The list of entities</param>
        /// <returns>The lowest concrete entity.</returns>
        public static XcEntity GetPAConcreteEntity(this IEnumerable<XcEntity> ents)
        {
            List<XcEntity> concreteEnts = GetConcreteEntities(ents);
            if (concreteEnts.Count < 2)
            {
                return concreteEnts.FirstOrDefault();
            }

            // Find lowest concrete thing...
            XcEntity bottomEnt = concreteEnts[0];
            for (int n = 1; n < concreteEnts.Count; n++)
            {
                XcEntity currEnt = concreteEnts[n];

                if (currEnt.Geometry is XcModel currMod && bottomEnt.Geometry is XcModel botMod)
                {
                    XcVector3 currCent = currMod.GetExtents(true).GetCenterPoint();
                    XcVector3 botCent = botMod.GetExtents(true).GetCenterPoint();

                    if (currCent.Z < botCent.Z)
                    {
                        bottomEnt = currEnt;
                    }
                }
            }

            return bottomEnt;
        }

        /// <summary>
        /// Transforms the meshes of a bunch of models by the given transform, including their origins.
        /// </summary>
        /// <param name="geometry">The geometry to transform.</param>
        /// <param name="transform">The transform to apply.</param>
        public static void TransformAll(IEnumerable<XcModel> geometry, XcMatrix transform)
        {
            foreach (XcModel model in geometry)
            {
                foreach (XcMesh mesh in model.Meshes)
                {
                    mesh.Transform = mesh.Transform * transform;
                    mesh.Origin = XcVector3.TransformPosition(mesh.Origin, transform);
                }
            }
        }

        /// <summary>
        /// Returns the bounding box of a list of entities.
        /// </summary>
        /// <param name="entities">The list of entities.</param>
        /// <returns>The bounding box of all of the entities.</returns>
        public static XcExtents GetIfcObjExtents(List<XcEntity> entities)
        {
            XcExtents partExtents = new XcExtents();
            foreach (XcEntity child in entities)
            {
                if (child?.Geometry != null && child.IfcObj != null)
                {
                    partExtents.AddExtents(child.Geometry.GetExtents(true));
                }
            }
            return partExtents;
        }

        /// <summary>
        /// Returns true if the given entity is a mark end.
        /// </summary>
        /// <param name="ent">The entity in question.</param>
        /// <returns>True if it's a mark end.</returns>
        public static bool IsMarkEnd(XcEntity ent)
        {
            if (ent.ImgSource == "MarkEnd" && IsMarkEnd(ent.TreeName))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns true if the given node-entity's type is SP-I or SP-O.
        /// </summary>
        /// <param name="type">The entity type string in question.</param>
        /// <returns>True if it's a mark end.</returns>
        public static bool IsMarkEnd(string type)
        {
            if (type.ToUpper() == "SP-I" || type.ToUpper() == "SP-O")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns a flat list of entities that represents a list of entity children.
        /// </summary>
        /// <param name="ents">A list of entities whose children we want the descendants of.</param>
        /// <returns>A flat list of descendant entities.</returns>
        public static List<XcEntity> GetFlattenedEntities(this IEnumerable<XcEntity> ents)
        {
            List<XcEntity> list = new List<XcEntity>();
            foreach (var ent in ents)
            {
                list.Add(ent);
                foreach (var child in ent.Children)
                {
                    list.Add(child);
                    if (child.Children.Count > 0)
                    {
                        list.AddRange(GetFlattenedEntities(child.Children));
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Sets the transform of a geometry, a geometry group containing that geometry, and all sub-geometries.
        /// </summary>
        /// <param name="geometry">The geometry whose transform to edit.</param>
        /// <param name="transform">The transform to apply.</param>
        public static void SetTransformRecursive(XcGeometry geometry, XcMatrix transform) 
        {
            SetTransformRecursive(new List<XcGeometry>() { geometry }, transform);
        }
        /// <summary>
        /// Sets the transform of a group of geometries, geometry groups containing that geometry, and all sub-geometries.
        /// </summary>
        /// <param name="geometry">The geometries whose transform to edit.</param>
        /// <param name="transform">The transform to apply.</param>
        public static void SetTransformRecursive(IEnumerable<XcGeometry> geometry, XcMatrix transform)
        {
            foreach (XcGeometry geom in geometry)
            {
                if (geom != null)
                {
                    geom.Transform = transform;

                    if (geom is XcGeometryGroup group)
                    {
                        SetTransformRecursive(group.Geometry, transform);
                    }
                    else if (geom is XcModel model)
                    {
                        SetTransformRecursive(model.Meshes, transform);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the geometric extents of an entity's children.
        /// </summary>
        /// <param name="ent">The entity.</param>
        /// <returns>The XcExtents of the entity's children.</returns>
        public static XcExtents GetRecursiveExtents(XcEntity ent) 
        {
            XcExtents extents = new();
            if (ent.Geometry != null)
            {
                extents.AddExtents(ent.Geometry.GetExtents(true));
            }

            foreach (var child in ent.Children)
            {
                extents.AddExtents(GetRecursiveExtents(child));
            }

            return extents;
        }

        /// <summary>
        /// Gets the topmost concrete parent in an entity's family tree.
        /// </summary>
        /// <param name="entity">The entity whose family tree to search in.</param>
        /// <returns>The topmost concrete parent in the tree.</returns>
        public static XcEntity GetTopLevelConcreteParent(XcEntity entity)
        {
            XcEntity parent = null;
            while (entity != null)
            {
                if (IsConcreteEntity(entity))
                {
                    parent = entity;
                }
                entity = entity.Parent;
            }
            return parent;
        }

        /// <summary>
        /// Returns true if the ruleText can be found in the stated area of the text and false if not.
        /// when specifying stated area of text, can use *text* to search for it anywhere in the text string.
        /// *text can be used to specify the end of the text and text* can be used to specify the beginning of the text string.
        /// </summary>
        /// <param name="text">Text to be searched for rule text in.</param>
        /// <param name="ruleText">Text searched for in the given text.</param>
        /// <param name="allowWildcard">If it allows the search text's builtin wildcards to search.</param>
        public static bool TextMatches(string text, string ruleText, bool allowWildcard = true)
        {
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }

            if (ruleText.StartsWith("*") && ruleText.EndsWith("*") && allowWildcard)
            {
                string subStr = ruleText.Substring(1, ruleText.Length - 2);
                if (text.Contains(subStr))
                {
                    return true;
                }
            }
            else if (ruleText.StartsWith("*") && allowWildcard)
            {
                string subStr = ruleText.Remove(0, 1);
                if (text.EndsWith(subStr))
                {
                    return true;
                }
            }
            else if (ruleText.EndsWith("*") && allowWildcard)
            {
                string subStr = ruleText.Remove(ruleText.Length - 1);
                if (text.StartsWith(subStr))
                {
                    return true;
                }
            }
            else
            {
                if (text == ruleText)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns all the concrete entities within a list of entities by DFS.
        /// </summary>
        /// <param name="ents">The list of entities to search in.</param>
        /// <returns>The concrete entities found.</returns>
        public static List<XcEntity> GetConcreteEntities(IEnumerable<XcEntity> ents) 
        {
            List<XcEntity> concreteEnts = new List<XcEntity>();
            foreach (var child in ents)
            {
                GetConcreteEntities(child, concreteEnts);
            }
            return concreteEnts;
        }
        /// <summary>
        /// Adds the given entity and all of its concrete descendants to the list of concrete entities by DFS.
        /// </summary>
        /// <param name="ent">The entity to search in.</param>
        /// <param name="concreteEnts">The list the concrete entities found are added to.</param>
        public static void GetConcreteEntities(XcEntity ent, List<XcEntity> concreteEnts) 
        {
            if (IsConcreteEntity(ent))
            {
                concreteEnts.Add(ent);
            }

            foreach (var child in ent.Children)
            {
                GetConcreteEntities(child, concreteEnts);
            }
        }

        public static bool IsStWConcreteEntity(XcEntity ent)
        {
            if (ent.IfcObj != null)
            {
                return IsStWConcreteProduct(ent.IfcObj);
            }
            return IsStWConcreteObjectType(ent.ImgSource);
        }
        /// <summary>
        /// Returns true if the given entity is a concrete element.
        /// </summary>
        /// <param name="ent">The entity in question.</param>
        /// <returns>True if it's a concrete structure.</returns>
        public static bool IsConcreteEntity(this XcEntity ent)
        {
            if (ent.IfcObj != null)
            { 
                if (IsStWConcreteProduct(ent.IfcObj))
                {
                    return true;
                }
                else if (ent.DocApplication == eDocApplication.Tekla)
                {
                    if (IsTeklaConcreteEntity(ent))
                    {
                        return true;
                    }
                }
                else if (ent.DocApplication == eDocApplication.Revit)
                {
                    if (IsRevitConcreteEntity(ent))
                    {
                        return true;
                    }
                }
            }
            else if (IsStWConcreteObjectType(ent.ImgSource))
            { 
                return true; 
            }
            return false;
        }

        /// <summary>
        /// Returns true if the given IfcObject is a Concrete.
        /// </summary>
        /// <param name="ifcObj">The IfcObject in question.</param>
        /// <returns>True if it's a concrete structure.</returns>
        public static bool IsStWConcreteProduct(IfcObject ifcObj)
        {
            string objType = null;
            if (ifcObj.ObjectType != null)
                objType = ifcObj.ObjectType.Value;

            return IsStWConcreteObjectType(objType);
        }

        /// <summary>
        /// Returns true if the given objType is a concrete type.
        /// </summary>
        /// <param name="objType">The type string in question.</param>
        /// <returns>True if it's a concrete structure.</returns>
        public static bool IsStWConcreteObjectType(string objType)
        {
            if (string.IsNullOrEmpty(objType))
            {
                return false;
            }
            if (objType == "Wall Panel" ||
                objType == "Precast Concrete Pile" ||
                objType == "Precast Concrete Beam" ||
                objType == "Precast Concrete Slab" ||
                objType == "Precast Concrete Tilt-up Wall Panel" ||
                objType == "Precast Concrete Column" ||
                objType == "Precast Concrete Double Tee" ||
                objType == "Precast Concrete Hollowplank" ||
                objType == "Prestressed Slab" ||
                objType == "Precast Concrete Single Tee" ||
                objType == "Precast Concrete Triple Tee" ||
                objType == "Precast Concrete Wall Panel" ||
                objType == "Precast Concrete Window Panel" ||
                objType == "Precast Concrete Solid Slab")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Given a child XcEntity, searches up the parent tree of the child entity until it finds one with a ifcObj, and returns it.
        /// </summary>
        /// <param name="child">The child entitiy that must be based on an ifc entity.</param>
        public static XcEntity FindIfcParent(XcEntity child)
        {
            if (child.Parent == null)
            {
                return null;
            }

            if (child.Parent.IfcObj != null)
            {
                return child.Parent;
            }

            return FindIfcParent(child.Parent);
        }

        /// <summary>
        /// Given an ifcObject gets the full concat of its tree name, and the parent tree name(s)
        /// </summary>
        public static string GetFullHierarchy(this IfcObject rootObj)
        {
            string tname = GetTreeName(rootObj);
            IfcObject parent = IfcUtils.GetIfcParent(rootObj);
            while (parent != null)
            {
                tname = GetTreeName(parent) + ">" + tname;
                parent = IfcUtils.GetIfcParent(parent);
            }
            return tname;
        }

        /// <summary>
        /// Given a list of IfcObjects should find the full hierarchy and assign to a dictionary for quick lookup
        /// </summary>
        public static Dictionary<int, string> GetFullHierarchies(List<IfcObject> ifcDocProducts)
        {
            var objIdHierarchyDict = new Dictionary<int, string>();
            foreach (var ifcObj in ifcDocProducts)
            {
                if (!objIdHierarchyDict.ContainsKey(ifcObj.id))
                {
                    string tname = GetFullHierarchy(ifcObj);
                    objIdHierarchyDict.Add(ifcObj.id, tname);
                }
            }
            return objIdHierarchyDict;
        }

        /// <summary>
        /// The name of the tree node based off an ifc object.
        /// </summary>
        public static string GetTreeName(IfcObject obj)
        {
            string name = null;
            if (obj.ObjectType != null)
            {
                name = obj.ObjectType.Value;
            }
            if (obj.Description != null)
            {
                name = obj.Description.Value;
            }
            if (obj.Name != null)
            {
                name = obj.Name.Value;
            }
            if (string.IsNullOrEmpty(name))
            {
                name = obj.GetType().Name;
            }
            return name;
        }

        /// <summary>
        /// Given an entities image source determines if the entity is ifc related(and should actually have ifc data) or not (and should not have ifc data)
        /// </summary>
        /// <param name="imgSource"> the image source of an entity </param>
        public static bool IsIfcEntity(string imgSource)
        {
            if (imgSource == "Hardware" ||
                imgSource == "OuterWall" ||
                imgSource == "Button" ||
                imgSource == "Plywood" ||
                imgSource == "Plum" ||
                imgSource == "Row" ||
                imgSource == "Radiator" ||
                imgSource == "Tube" ||
                imgSource == "NewHole" ||
                imgSource == "ALUTUBE" ||
                imgSource == "Modeling" ||
                imgSource == "StairPitch" ||
                imgSource == "PostOccupancy" ||
                imgSource == "StringerSupport" ||
                imgSource == "Aluminium" ||
                imgSource == "Email" ||
                imgSource == "Robin" ||
                imgSource == "Upc" ||
                imgSource == "RebarCloseUp" ||
                imgSource == "Crane" ||
                imgSource == "StiffenerPlate" ||
                imgSource == "FrontConnectionWall" ||
                imgSource == "ClosureWall" ||
                imgSource == "Connection" ||
                imgSource == "Edit" ||
                imgSource == "Services" ||
                imgSource == "Edit" ||
                imgSource == "FullHole" ||
                imgSource == "IfcWallStandardCase" ||
                imgSource == "Buckle" ||
                imgSource == "HeadingChange" ||
                imgSource == "Choice" ||
                imgSource == "IfcWall" ||
                imgSource == "IfcCoordinationModel" ||
                imgSource == "LuccaTile" ||
                imgSource == "CutoutWall" ||
                imgSource == "IfcBuilding" ||
                imgSource == "CoordinationModel" ||
                imgSource == "Manufacturing")
            {
                return false;
            }
            return true;
        }

        public static bool IsTeklaConcreteEntity(XcEntity ent)
        {
            return IsStWConcreteObjectType(ent.ObjectType);
        }


        public static bool IsRevitConcreteEntity(XcEntity ent)
        {
            string revitType = ent.ObjectType;
            if (string.IsNullOrEmpty(revitType))
            {
                return false;
            }

            if (revitType == "Precast Concrete Structure" ||
                revitType == "Precast Concrete Pile" ||
                revitType == "Precast Structure Beam" ||
                revitType == "Precast Structure Column" ||
                revitType == "Precast Concrete Structure Panel" ||
                revitType == "Precast Super Slab Structure" ||
                revitType == "Precast Hollow Core Structure Slab" ||
                revitType == "Precast Concrete Structure Column" ||
                revitType == "Precast Solid Structure Slab" ||
                revitType == "Precast Double Tee Structure" ||
                revitType == "Precast Structure Double Tee" ||
                revitType == "Precast Wall Structure Panel")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Given a document should return true if the given document is a structure
        /// </summary>
        public static bool IsStructure(this XcDoc doc)
        {
            if (doc == null) return false;
            if (doc.GetDocType() == eDocType.Structure)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Given a document should return true if the given document is a production assembly
        /// </summary>
        public static bool IsProductionAssembly(this XcDoc doc)
        {
            if (doc == null) return false;
            if (doc.GetDocType() == eDocType.Piece)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Determine if a dual deck truss.
        /// </summary>
        /// <param name="ent">The entity in question.</param>
        /// <returns>Bool</returns>
        public static bool IsDualDeckTruss(XcEntity ent)
        {
            if (ent.Properties.Where(i => i.PropertySetName == "Pset_BuildingElementProxyCommon" && i.Name == "Reference").FirstOrDefault() is PropertyItem property)
            {
                if (property.Value.Contains("(TRUSS)"))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Given a product should return true if the given product is a cage rebar
        /// </summary>
        public static bool IsCageRebar(IfcProduct prod)
        {
            if (prod is IfcReinforcingBar && prod.ObjectType != null && prod.ObjectType.Value == "Rebar")
            {
                IEnumerable<PropertyItem> properties = GetIfcProperties(prod);
                if (properties.Any(x => x.Name == "CageWeight"))
                {
                    if (!properties.Any(x => x.Name == "ArrangementNumber"))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Given a document should return true if the given document is a dual deck assembly
        /// </summary>
        public static bool IsDualDeck(XcDoc doc)
        {
            if (doc.GetDocType() == eDocType.Piece)
            {
                XcTree tree = doc.Trees.Where(i => i.Style == eTreeStyle.Full).FirstOrDefault();
                if (tree != null)
                {
                    List<XcEntity> concreteEnts = GetConcreteEntities(tree.Items);
                    if (concreteEnts.Count > 0)
                    {
                        if (IsDualDeck(concreteEnts[0]))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Given an entity returns true if the given entity is a dual deck assembly
        /// </summary>
        public static bool IsDualDeck(this XcEntity ent)
        {
            if (ent.Name == null)
            {
                return false;
            }

            string objType = DocTranslator.GetObjectType(ent);

            if (objType != "Piece" && objType != "precast" )
            {
                return false;
            }

            return ent.Name.ToLower().Contains("ww");
        }

        /// <summary>
        /// Gets the first concrete child of a dualdeck assembly.
        /// </summary>
        /// <param name="dualdeck">The dual deck assembly.</param>
        /// <returns>The first concrete child of a dualdeck assembly.</returns>
        public static XcEntity GetDualDeckPour1(XcEntity dualdeck)
        {
            foreach (XcEntity child in dualdeck.Children)
            {
                if (IsConcreteEntity(child))
                {
                    return child;
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the thickness of a piece.
        /// </summary>
        /// <param name="top1">Outline of the top of the piece into a single face.</param>
        /// <param name="top2">Outline of the bottom of the piece into a single face.</param>
        /// <param name="thicknessDirection">Direction the thickness is in.</param>
        /// <returns>The rounded thickness of the piece.</returns>
        public static float GetPieceThicknessInches(List<XcFace> top1, List<XcFace> top2, XcVector3 thicknessDirection)
        {
            List<XcVector3> points = new List<XcVector3>();

            List<XcVector3> points2 = new List<XcVector3>();
            foreach (XcFace face in top1)
            {
                foreach (XcLines lines in face.Polygons)
                {
                    points.AddRange(lines.Points);
                }
                foreach (XcFace face2 in top2)
                {
                    foreach (XcLines lines in face2.Polygons)
                    {
                        points2.AddRange(lines.Points);
                    }
                }
            }

            XcVector3 thickVec = GetShortestVectorBetweenPoints(points, points2);

            return (float)Math.Round(Math.Abs(GeomUtils.MetersToInches((float)(Math.Cos(XcVector3.CalculateAngle(thicknessDirection, thickVec)) * thickVec.Length))), 3);
        }

        /// <summary>
        /// Gets the longest vector between a list of points.
        /// </summary>
        /// <param name="points1">List of points 1.</param>
        /// <param name="points2">List of points 2.</param>
        /// <returns>The longest vector found between all points.</returns>
        public static XcVector3 GetLongestVectorBetweenPoints(List<XcVector3> points1, List<XcVector3> points2)
        {
            float distanceApart = 0;
            XcVector3 p1 = new XcVector3();
            XcVector3 p2 = new XcVector3();
            foreach (XcVector3 p in points1)
            {
                foreach (XcVector3 p44 in points2)
                {
                    float distance = GeomUtils.Distance(p, p44);
                    if (distance > distanceApart)
                    {
                        distanceApart = distance;
                        p1 = p;
                        p2 = p44;
                    }
                }
            }
            return p1 - p2;
        }
        /// <summary>
        /// Gets the shortest vector between a list of points.
        /// </summary>
        /// <param name="points1">List of points 1.</param>
        /// <param name="points2">List of points 2.</param>
        /// <returns>The shortest vector found between all points.</returns>
        public static XcVector3 GetShortestVectorBetweenPoints(List<XcVector3> points1, List<XcVector3> points2)
        {
            float distanceApart = float.PositiveInfinity;
            XcVector3 p1 = new XcVector3();
            XcVector3 p2 = new XcVector3();
            foreach (XcVector3 p in points1)
            {
                foreach (XcVector3 p44 in points2)
                {
                    float distance = GeomUtils.Distance(p, p44);
                    if (distance < distanceApart)
                    {
                        distanceApart = distance;
                        p1 = p;
                        p2 = p44;
                    }
                }
            }
            return p1 - p2;
        }

        /// <summary>
        /// Given an ifcProduct will return the propertyItem properties of the ifcProduct as a collection
        /// </summary>
        public static IEnumerable<PropertyItem> GetIfcProperties(IfcObject prod)
        {
            var props = new List<PropertyItem>();
            if (prod == null)
            {
                return props;
            }

            List<IfcPropertySet> sets = new List<IfcPropertySet>();
            foreach (var rel in prod.IsDefinedBy)
            {
                sets.Clear();
                if (rel is IfcRelDefinesByProperties relDefBy)
                {
                    if (relDefBy.RelatingPropertyDefinition is IfcPropertySet propSet)
                    {
                        sets.Add(propSet);
                    }
                }
                else if (rel is IfcRelDefinesByType relType)
                {
                    if (relType.RelatingType?.HasPropertySets != null)
                    {
                        sets.AddRange(from x in relType.RelatingType.HasPropertySets
                                      where x is IfcPropertySet
                                      select (IfcPropertySet)x);
                    }
                }

                foreach (var propSet in sets)
                {
                    if (propSet.HasProperties != null)
                    {
                        foreach (var prop in propSet.HasProperties.OfType<IfcPropertySingleValue>())
                        {
                            try
                            {
                                string val = "";
                                if (prop.NominalValue != null)
                                {
                                    val = prop.NominalValue.ToString();
                                }
                                PropertyItem item = new PropertyItem();
                                item.PropertySetName = propSet.Name.Value;
                                item.Name = prop.Name.Value;
                                item.Value = val;
                                props.Add(item);

                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            return props;
        }

        /// <summary>
        /// Given string will return the inner content of the string without the single quotes from the given string if they exist
        /// </summary>
        public static string RemoveSingleQuotes(string str)
        {
            if (str.Length > 1 && str.StartsWith("\'") && str.EndsWith("\'"))
            {
                return str.Substring(1, str.Length - 2);
            }
            return str;
        }

        /// <summary>
        /// Given a mark end (of an IFC) should return the values of a pieces Length, Width, and Height as a list of doubles, largest first
        /// </summary>
        public static List<double> GetStWPieceDimensions(XcEntity ent)
        {
            string strPropSet = "Prz_PieceMarkCommon";

            PropertyItem lengthProp = ent.Properties.Where(y => y.PropertySetName == strPropSet && y.Name == "Length").FirstOrDefault();
            PropertyItem widthProp = ent.Properties.Where(y => y.PropertySetName == strPropSet && y.Name == "Width").FirstOrDefault();
            PropertyItem heightProp = ent.Properties.Where(y => y.PropertySetName == strPropSet && y.Name == "Height").FirstOrDefault();

            if (lengthProp == null || widthProp == null || heightProp == null)
            {
                return null;
            }
            
            double length = 0;
            double.TryParse(lengthProp.Value, out length);

            double width = 0;
            double.TryParse(widthProp.Value, out width);

            double height = 0;
            double.TryParse(heightProp.Value, out height);

            List<double> catLengths = new List<double>() { length, width, height };
            catLengths.Sort();
            catLengths.Reverse();
            return catLengths;
        }

        /// <summary>
        /// Given an entity will determine and return the weight as given by its piece mark properties
        /// </summary>
        public static double GetStWWeight(XcEntity ent)
        {
            string strPropSet = "Prz_PieceMarkCommon";

            PropertyItem weightProp = ent.Properties.Where(y => y.PropertySetName == strPropSet && y.Name == "Weight").FirstOrDefault();

            if (weightProp == null)
            {
                return double.NaN;
            }

            double weight = 0;
            double.TryParse(weightProp.Value, out weight);
            return weight;
        }

        /// <summary>
        /// Given a ifcProduct that is a rebar, will determine if its a plate rebar (a rebar plate of any form) or not
        /// </summary>
        public static bool IsStWPlateRebar(IfcObject ifcObj)
        {
            string strObjType = ifcObj.ObjectType.Value;

            if (strObjType == "External Rebar")
            {
                PropertyItem eppItemPrePar = GetIfcProperties(ifcObj).Where(x => x.PropertySetName == "Prz_ExternalRebarCommon" && x.Name == "ExternalARPADistributionBarType").FirstOrDefault();

                if (eppItemPrePar != null)
                {
                    if (eppItemPrePar.Value.StartsWith("ARP"))
                    {
                        return true;
                    }
                    else if (eppItemPrePar.Value.StartsWith("EPP"))
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// Given a ifcObject that is actually a plate returned as a string in the form of a ImgSource for Entity Tree Node Creation
        /// </summary>
        public static string GetPlateImageSource(IfcObject ifcObj)
        {
            if (ifcObj.ObjectType != null)
            {
                string objType = ifcObj.ObjectType.Value;
                if (objType == "External Plate")
                {
                    IEnumerable<PropertyItem> eppItems = GetIfcProperties(ifcObj);
                    PropertyItem eppItemPrePar = eppItems.Where(x => x.PropertySetName == "Prz_ExternalPlateCommon" && x.Name == "ExternalPlateType").FirstOrDefault();
                }
            }
            return "ExternalPlate";
        }

        /// <summary>
        /// Returns the PieceMark of a step.
        /// </summary>
        /// <param name="step">The Step within it's IFC Model to find the PieceMark of.</param>
        public static string GetStepCode(XcEntity step)
        {
            foreach (XcEntity plateEnt in step.Children)
            {
                if (plateEnt.IfcObj != null)
                {
                    return plateEnt.GetCode();
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the SWConfiguration of a step.
        /// </summary>
        /// <param name="step">The Step within it's IFC Model to find the pieceConfiguration.</param>
        public static string GetStepSWConfiguration(XcEntity step)
        {
            foreach (XcEntity child in step.Children)
            {
                string swConfig = GetEntitySWConfiguration(child);
                if (!string.IsNullOrEmpty(swConfig)) return swConfig;
            }

            return null;
        }

        /// <summary>
        /// Returns all the SWConfigurations of a step.
        /// </summary>
        /// <param name="step">The Step within it's IFC Model to find the pieceConfiguration.</param>
        public static List<string> GetStepSWConfigurations(XcEntity step)
        {
            List<string> swConfigs = new List<string>();
            foreach (XcEntity child in step.Children)
            {
                string swConfig = GetEntitySWConfiguration(child);
                if (!string.IsNullOrEmpty(swConfig) && !swConfigs.Contains(swConfig)) swConfigs.Add(swConfig);
            }

            return swConfigs;
        }


        /// <summary>
        /// Returns the part name of a step.
        /// </summary>
        /// <param name="step">The Step within it's IFC Model to find the part name of.</param>
        public static string GetStepPartName(XcEntity step)
        {
            foreach (XcEntity child in step.Children)
            {
                var result = GetEntityPartName(child);
                if (!string.IsNullOrEmpty(result)) return result;
            }

            return null;
        }

        /// <summary>
        /// Will search given list of propertyItems for a value in a cabinet (if filled) and return the result of that search
        /// </summary>
        public static string SearchMetaDataForValue(IEnumerable collection, string propertyName, string propertySet)
        {
            if (collection == null)
            {
                throw new ArgumentNullException("Cabinet is invalid");
            }

            string metaDataValueResult = null;

            bool notFound = false;

            foreach (PropertyItem item in collection)
            {
                if (!notFound)
                {
                    if (!string.IsNullOrEmpty(propertySet))
                    {
                        if (propertySet == item.PropertySetName)
                        {
                            notFound = true;
                        }
                    }
                }

                if (propertyName == item.Name && propertySet == item.PropertySetName) //Value is found if both names match
                {
                    metaDataValueResult = item.Value;
                    break; //found info
                }
                else
                {
                    if (string.IsNullOrEmpty(propertySet))
                    {
                        if (propertyName == item.Name)
                        {
                            metaDataValueResult = item.Value;
                        }
                    }
                }
            }

            return metaDataValueResult;
        }

        /// <summary>
        /// Returns the part name of an entity.
        /// </summary>
        /// <param name="ent">The entity within it's IFC Model to find the part name of.</param>
        public static string GetEntityPartName(XcEntity ent)
        {
            return DocTranslator.GetEntityPartName(ent);
        }

        /// <summary>
        /// Returns the SWConfiguration of an entity.
        /// </summary>
        /// <param name="ent">The Entity within it's IFC Model to find the pieceConfiguration.</param>
        public static string GetEntitySWConfiguration(XcEntity ent)
        {
            if (ent.Properties.Where(j => j.PropertySetName == "Pset_ManufacturerOccurrence" && j.Name == "ConfigurationName").FirstOrDefault() is PropertyItem prop)
            {
                return prop.Value;
            }
            return null;
        }

        /// <summary>
        /// Gets the Linker Timestamp of an assembly.
        /// </summary>
        /// <param name="assembly">The assembly to find the timestamp of.</param>
        /// <param name="target">Return output by default in local time, unless another time zone is specified.</param>
        /// <returns>The compile-time of the assembly.</returns>
        public static DateTime GetLinkerTime(this Assembly assembly, TimeZoneInfo target = null)
        {
            string filePath = assembly.Location;
            const int c_PeHeaderOffset = 60;
            const int c_LinkerTimestampOffset = 8;

            byte[] buffer = new byte[2048];

            using (var s = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                s.Read(buffer, 0, 2048);

            var i = BitConverter.ToInt32(buffer, c_PeHeaderOffset);
            var I = BitConverter.ToInt32(buffer, i + c_LinkerTimestampOffset);

            var epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

            var inputTime = epoch.AddSeconds(I);
            var timeZone = target ?? TimeZoneInfo.Local;

            return TimeZoneInfo.ConvertTimeFromUtc(inputTime, timeZone);
        }

        /// <summary>
        /// Converts a byte[] into a string of hex values. Takes no time for 30 MB files.
        /// </summary>
        /// <param name="bytes">The bytes to convert to a string of hex values.</param>
        /// <returns>The string of hex values.</returns>
        public static string ByteArrayToString(byte[] bytes)
        {
            return BitConverter.ToString(bytes).Replace("-", "");
        }

        /// <summary>
        /// Converts a string of hex values into a byes. Takes no time for 30 MB files.
        /// </summary>
        /// <param name="hex">The string of hex values to convert to bytes.</param>
        /// <returns>The bytes of the hex values.</returns>
        public static byte[] StringToByteArray(string hex)
        {
            int NumberChars = hex.Length;
            byte[] bytes = new byte[NumberChars / 2];
            for (int i = 0; i < NumberChars; i += 2)
                bytes[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
            return bytes;
        }

        /// <summary>
        /// Quick check on string to determine if it is a purely integer value
        /// </summary>
        public static bool IsStringNumeric(string s)
        {
            foreach (char c in s)
            {
                if (c < '0' || c > '9')
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns given value rounded to the nearest half
        /// </summary>
        public static float RoundToNearestHalf(float value)
        {
            double decPart = value - Math.Truncate(value);

            if (decPart >= 0.25 && decPart < 0.75)
            {
                return ((float)Math.Truncate(value)) + 0.5f;
            }
            else if (decPart < 0.25)
            {
                return ((float)Math.Truncate(value));
            }
            else if (decPart >= 0.75)
            {
                return ((float)Math.Truncate(value)) + 1;
            }
            return -1;
        }

        /// <summary>
        /// Returns given value rounded to the nearest whole
        /// </summary>
        public static float RoundToNearestWhole(float value)
        {
            double decPart = value - Math.Truncate(value);

            if (decPart >= 0.5)
            {
                return ((float)Math.Truncate(value)) + 1;
            }

            return ((float)Math.Truncate(value));
        }

        /// <summary>
        /// Rounds given value up to the nearest half
        /// </summary>
        public static float RoundUpToNearestHalf(float value)
        {
            double decPart = value - Math.Truncate(value);

            if (decPart >= 0 && decPart < 0.5)
            {
                return ((float)Math.Truncate(value)) + 0.5f;
            }
            else if (decPart >= 0.5)
            {
                return ((float)Math.Truncate(value)) + 1;
            }
            return -1;
        }

        /// <summary>
        /// Rounds given value up to the nearest whole
        /// </summary>
        public static float RoundUpToNearestWhole(float value)
        {
            return (float)(Math.Truncate(value) + 1);
        }

        /// <summary>
        /// Given an object returns a deep copy of that object. Useful when you actually need deep copies because C# defaults to shallow.
        /// </summary>
        public static object DeepClone(object objSource)
        {
            //Get the type of source object and create a new instance of that type
            Type typeSource = objSource.GetType();
            object objTarget = Activator.CreateInstance(typeSource);
            //Get all the properties of source object type
            PropertyInfo[] propertyInfo = typeSource.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            //Iterate the properties and assign it to the new object
            foreach (PropertyInfo property in propertyInfo)
            {
                //Check whether property can be written to
                if (property.CanWrite)
                {
                    //Check whether property type is value type, enum or string type
                    if (property.PropertyType.IsValueType || property.PropertyType.IsEnum || property.PropertyType.Equals(typeof(System.String)))
                    {
                        property.SetValue(objTarget, property.GetValue(objSource, null), null);
                    }
                    else //property type is object/complex types, so need to recursively call this method until the end of the tree is reached
                    {
                        object objPropertyValue = property.GetValue(objSource, null);
                        if (objPropertyValue == null)
                        {
                            property.SetValue(objTarget, null, null);
                        }
                        else
                        {
                            property.SetValue(objTarget, DeepClone(objPropertyValue), null);
                        }
                    }
                }
            }
            return objTarget;
        }

        /// <summary>
        /// Converts a hex code to an XcColor.
        /// </summary>
        /// <param name="hexVals">The hex code to convert.</param>
        /// <returns>The XcColor as RGBA (alpha = 1).</returns>
        public static XcColor StringToRGB(string hexVals)
        {
            if (hexVals.Length != 7) 
            {
                return new XcColor();
            }
            XcColor RGB = new XcColor();

            string red = hexVals.Substring(1, 2);
            string green = hexVals.Substring(3, 2);
            string blue = hexVals.Substring(5, 2);
            RGB.DA = 1.0;
            RGB.R = int.Parse(red, NumberStyles.AllowHexSpecifier);
            RGB.G = int.Parse(green, NumberStyles.AllowHexSpecifier);
            RGB.B = int.Parse(blue, NumberStyles.AllowHexSpecifier);
            return RGB;
        }
        /// <summary>
        /// Converts an XcColor into a hex code.
        /// </summary>
        /// <param name="col">The color to convert into a hex code.</param>
        /// <returns>A hex color formatted with a # in front.</returns>
        public static string RGBToString(XcColor col)
        {
            string hexString = "#" + col.R.ToString("X");
            hexString += col.G.ToString("X");
            hexString += col.B.ToString("X");
            return hexString;
        }

        /// <summary>
        /// Returns the face hit to determine a mark end.
        /// </summary>
        /// <param name="doc">The document to search in for mark ends...</param>
        public static XcFace GetMarkEnd(XcDoc doc)
        {
            XcEntity ent = doc.ActiveTree.GetFlatTreeItems().Where(i => i.ImgSource == "MarkEnd" && (i.TreeName.ToLower() == "sp-o" || i.TreeName.ToLower() == "sp-i")).FirstOrDefault();

            if (ent == null || ent.Geometry == null)
            {
                return null;
            }

            XcGeometry geom = ent.Geometry;
            if (geom != null && geom is XcFace)
            {
                return geom as XcFace;
            }
            return null;
        }

        /// <summary>
        /// Given a collection of entities should return all entities that have IFC Data that also have geoemtry in this collection
        /// </summary>
        public static List<XcEntity> GetIfcGeometryEntities(IEnumerable<XcEntity> searchEnts)
        {
            List<XcEntity> ents = new List<XcEntity>();

            foreach (XcEntity child in searchEnts)
            {
                if (child.IfcObj != null && child.Geometry != null)
                {
                    ents.Add(child);
                }
                ents.AddRange(GetIfcGeometryEntities(child.Children));
            }

            return ents;
        }

        /// <summary>
        /// Sets the shading mode of all concrete entities within the given piece document to a certain shading mode.
        /// </summary>
        /// <param name="doc">The document containing the concrete entities to set.</param>
        /// <param name="shadingMode">The shading mode to apply to the document.</param>
        public static void SetAllConcreteShadingMode(XcDoc doc, eShadingMode shadingMode)
        {
            if (doc == null)
            {
                return;
            }
            XcTree full = doc.GetTree(eTreeStyle.Full);
            if (full == null)
            {
                return;
            }

            foreach (XcEntity ent in full.GetFlatTreeItems().Where(x => IsConcreteEntity(x)))
            {
                XcModel model = ent.Geometry as XcModel;
                if (model != null)
                {
                    model.ShadingMode = shadingMode;
                }
            }
        }

        /// <summary>
        /// Sets all concrete in a document transparent or un-transparent.
        /// </summary>
        /// <param name="doc">The document to set all transparency in.</param>
        /// <param name="isTransparent">True to set all concrete transparent and false to not transparent.</param>
        public static void SetAllConcreteTransparency(this XcDoc doc, bool isTransparent = true)
        {
            if (doc == null)
            {
                return;
            }

            XcTree full = doc.GetTree(eTreeStyle.Full);
            if (full == null)
            {
                return;
            }
            foreach (XcEntity ent in full.GetFlatTreeItems().Where(x => IsConcreteEntity(x)))
            {
                ent.IsTransparent = isTransparent;
            }
        }

        /// <summary>
        /// Sets all concrete in a doc to be hit-testable or not.
        /// </summary>
        /// <param name="doc">Document in which concrete should be/ not bet hit-testable</param>
        /// <param name="isTestable">Set to true if the concrete in doc should be hit-testable</param>
        public static void SetAllConcreteHitTesting(this XcDoc doc, bool isTestable = true)
        {
            if (doc == null)
            {
                return;
            }

            XcTree full = doc.GetTree(eTreeStyle.Full);
            if (full == null)
            {
                return;
            }
            foreach (XcEntity ent in full.GetFlatTreeItems().Where(x => IsConcreteEntity(x)))
            {
                if (ent.Geometry != null)
                {
                    ent.Geometry.HitTestable = isTestable;
                }
            }
        }

        /// <summary>
        /// Gets the index array of an item in a tree.
        /// </summary>
        /// <returns>Gets the integer array needed to find this item in the tree.</returns>
        public static int[] GetIndexArray(XcEntity item, XcTree tree)
        {
            List<int> indexArray = new List<int>();

            XcEntity parent = item.Parent;
            XcEntity child = item;
            while (parent != null)
            {
                indexArray.Add(parent.Children.IndexOf(child));
                child = parent;
                parent = child.Parent;
            }

            indexArray.Add(tree.Items.IndexOf(child));
            indexArray.Reverse();
            return indexArray.ToArray();
        }

        /// <summary>
        /// Returns true if any meshes/pour/face is horizontal and false if not.
        /// </summary>
        /// <param name="model">The geometry to check if horizontal.</param>
        /// <returns>True if the model is horizontal.</returns>
        public static bool IsGeometryHorizontal(XcModel model) 
        {
            if (GeomUtils.VectorEqualsOrOpposite(XcVector3.TransformVector(model.InsertionXDir.Value, model.Meshes[0].Transform), XcVector3.UnitZ))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Generates a unique integer id for the next geometry added into this group.
        /// </summary>
        /// <param name="geometry">Estimates what the entity IDs will be if these gmeoetries get added to this group.</param>
        /// <returns>The next geometry id number.</returns>
        public static int CreateEntityId(IEnumerable<XcGeometry> geometry) 
        {
            int highest = -1;
            foreach (XcGeometry geom in geometry)
            {
                if (geom.EntityId > highest)
                {
                    highest = geom.EntityId;
                }
            }

            return highest + 1;
        }

        /// <summary>
        /// Gets a specific hit info in a hit info chain by its type.
        /// </summary>
        /// <param name="t">The type of hit info to find in the linked list of hits.</param>
        /// <param name="topLevelHit">The top level hit in the linked list of hits.</param>
        /// <returns>A hit info, of that geometry type.</returns>
        public static HitInfo GetHitInfoByType(Type t, HitInfo topLevelHit)
        {
            if (topLevelHit?.Geometry == null)
            {
                return null;
            }

            if (topLevelHit.Geometry.GetType() == t || topLevelHit.Geometry.GetType().IsSubclassOf(t))
            {
                return topLevelHit;
            }

            return GetHitInfoByType(t, topLevelHit.InnerHitInfo);
        }

        /// <summary>
        /// Returns the entity matching a given guid.
        /// </summary>
        /// <param name="guid">The guid of the entity to search for.</param>
        /// <param name="ents">The entities to search through.</param>
        /// <returns>The entity with the given guid.</returns>
        public static XcEntity GetEntity(Guid guid, IEnumerable<XcEntity> ents) 
        {
            foreach (var i in ents)
            { 
                if (i.Guid == guid)
                {
                    return i;
                }
                else
                {
                    XcEntity wrongGuid = GetEntity(guid, i.Children);
                    if (wrongGuid != null)
                    {
                        return wrongGuid;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Gets all the dimensions attached to an entity's geometry.
        /// </summary>
        /// <param name="ent">The entity whose geometry to search for dimensions.</param>
        /// <returns>All dimensions that are the entity's geometry or directly in its geometry group.</returns>
        public static List<XcChainDimension> GetDims(this XcEntity ent) 
        {
            List<XcChainDimension> dims = new List<XcChainDimension>();

            if (ent.Geometry != null)
            {
                if (ent.Geometry is XcChainDimension dim)
                {
                    dims.Add(dim);
                }
                else if (ent.Geometry is XcGeometryGroup geomGroup)
                {
                    foreach (var geom in geomGroup.Geometry)
                    {
                        if (geom is XcChainDimension geomDim)
                        {
                            dims.Add(geomDim);
                        }
                    }
                }
            }

            return dims;
        }

        /// <summary>
        /// Adds a dimension line to the tree.
        /// </summary>
        /// <param name="dim">The dimension to add to the tree.</param>
        /// <param name="parent">The parent to add the entity to.</param>
        /// <param name="doc">The document to add the tree node entity to.</param>
        public static void AddDim(XcChainDimension dim, XcEntity parent, XcDoc doc) 
        {
            AddDim(dim, parent, doc, "Dimension");
        }
        /// <summary>
        /// Adds a dimension line to the tree.
        /// </summary>
        /// <param name="dim">The dimension to add to the tree.</param>
        /// <param name="parent">The parent to add the entity to.</param>
        /// <param name="doc">The document to add the tree node entity to.</param>
        /// <param name="dimName">The name of the dimension to add to the tree node entity.</param>
        public static void AddDim(XcChainDimension dim, XcEntity parent, XcDoc doc, string dimName) 
        {
            XcEntity entDim = new XcEntity(doc);
            entDim.TreeName = dimName;
            entDim.ImgSource = "Dimension";
            entDim.Geometry = dim;
            parent.AddMoveChild(entDim);
        }

        /// <summary>
        /// Removes a certain geometry from the geometry of an entity.
        /// </summary>
        /// <param name="ent">The entity to remove the geometry from.</param>
        /// <param name="geometryToRemove">The geometry to remove from the entity.</param>
        public static void RemoveGeometry(XcEntity ent, XcGeometry geometryToRemove) 
        {
            if (ent.Geometry == geometryToRemove)
            {
                ent.Geometry = null;
                return;
            }

            XcGeometryGroup group = ent.Geometry as XcGeometryGroup;
            if (group != null)
            {
                group.Geometry.Remove(geometryToRemove);
                if (group.Geometry.Count == 0)
                {
                    ent.Geometry = null;
                }
            }
        }

        /// <summary>
        /// Removed RTF code from an RTF string and outputs a simple text value.
        /// </summary>
        /// <param name="inputRtf">The rich text format string to remove RTF formatting from.</param>
        /// <returns>The non-rtf formatted output of the function.</returns>
        public static string StripRichTextFormat(string inputRtf)
        {
            if (inputRtf == null)
            {
                return null;
            }
            Stack<GroupState> stack = new Stack<GroupState>();
            bool ignoreSubsequentBytes = false;
            int currentCodePage = 1;
            int ignoreSubsequentDoBytesCount = 0;
            List<string> plainTextChunks = new List<string>();

            MatchCollection m = StripRtfRegex.Matches(inputRtf);
            bool isMultilingual = m.Count > 0;
            if (isMultilingual)
            {
                foreach (Match match in m)
                {

                    var controlWord = match.Groups[1].Value;
                    var controlWordArgument = match.Groups[2].Value;
                    var singleCharCode = match.Groups[3].Value;
                    var singleCharSymbol = match.Groups[4].Value;
                    var controlSymbol = match.Groups[5].Value;
                    var plainChunk = match.Groups[6].Value;
                    if (!string.IsNullOrEmpty(controlSymbol)) // handle opening and closing brackets
                    {
                        ignoreSubsequentDoBytesCount = 0;
                        switch (controlSymbol)
                        {
                            case "{":
                                stack.Push(new GroupState(currentCodePage, ignoreSubsequentBytes));
                                break;
                            case "}":
                                GroupState gs = stack.Pop();
                                currentCodePage = gs.GetCodePage();
                                ignoreSubsequentBytes = gs.GetIgnoreSubsequent();
                                break;
                        }

                    }
                    else if (!string.IsNullOrEmpty(singleCharSymbol)) // handle the escape characters \~, \\, \{, \} and the \* char
                    {
                        ignoreSubsequentDoBytesCount = 0;
                        if (singleCharSymbol == "~")
                        {
                            if (!ignoreSubsequentBytes)
                                plainTextChunks.Add(" ");
                        }
                        else if (@"\{}".Contains(singleCharSymbol))
                        {
                            if (!ignoreSubsequentBytes)
                                plainTextChunks.Add(singleCharSymbol);
                        }
                        else if (singleCharSymbol == "*")
                        {
                            ignoreSubsequentBytes = true;
                        }

                    }
                    else if (!string.IsNullOrEmpty(controlWord)) // handle control words
                    {
                        ignoreSubsequentDoBytesCount = 0;
                        if (SpecialCharacters.Contains(controlWord))
                        {
                            ignoreSubsequentBytes = true;
                        }
                        else
                        {
                            if (!ignoreSubsequentBytes)
                            {
                                if (ConvertSpecialCharactersTable.ContainsKey(controlWord))
                                    plainTextChunks.Add(ConvertSpecialCharactersTable[controlWord]);
                                else if (controlWord == "uc")
                                    currentCodePage = int.Parse(controlWordArgument);
                                else if (controlWord == "u")
                                {
                                    int unicodeValue = int.Parse(controlWordArgument);
                                    if (unicodeValue < 0) unicodeValue += 65536;
                                    if (unicodeValue >= 0 && unicodeValue <= 0x10FFFF && !(unicodeValue >= 0xD800 && unicodeValue <= 0xDFFF))
                                        plainTextChunks.Add(char.ConvertFromUtf32(unicodeValue));
                                    else plainTextChunks.Add("#"); // invalid unicode value
                                    ignoreSubsequentDoBytesCount = currentCodePage;
                                }
                            }
                        }
                    }
                    else if (!string.IsNullOrEmpty(singleCharCode)) // handle the \'## hex code
                    {
                        if (ignoreSubsequentDoBytesCount > 0)
                            ignoreSubsequentDoBytesCount--;
                        else
                        {
                            if (!ignoreSubsequentBytes)
                            {
                                int character = int.Parse(singleCharCode, NumberStyles.HexNumber);
                                plainTextChunks.Add(char.ConvertFromUtf32(character));
                            }
                        }
                    }
                    else if (!string.IsNullOrEmpty(plainChunk)) // handle normal text chunk that doesn't have rtf formatting inside of it
                    {
                        if (ignoreSubsequentDoBytesCount > 0)
                            ignoreSubsequentDoBytesCount--;
                        else
                        {
                            if (!ignoreSubsequentBytes) plainTextChunks.Add(plainChunk);
                        }
                    }
                }

            }

            return string.Join(string.Empty, plainTextChunks.ToArray());
        }

        /// <summary>
        /// Determines if an image source names a plate-type geometry.
        /// </summary>
        /// <param name="imgSource">The string to search for...</param>
        /// <returns>Whether the geometry is a plate type or not.</returns>
        public static bool IsPlateTypeImgSource(string imgSource)
        {
            switch (imgSource)
            {
                case "Pour":
                case "Plate":
                case "Rebar":
                case "FlippedPlate":
                case "InsertedPlate":
                case "DeckingPlate":
                case "PouringPlate":
                case "SubPlate":
                    return true;
            }
            return false;
        }

        /// <summary>
        /// CONTROL WORD AND ARGUMENT: \\([a-z]+)(-?\d*) HEX CHAR CODE: \\'([0-9a-f]{2}) CONTROL SYMBOL: \\([^a-z])
        /// BRACKETS: ([{}]) LINE BREAKS: [\r\n]+ PLAIN TEXT: ([^\\{}\r\n]+)
        /// </summary>
        private static readonly Regex StripRtfRegex = new Regex(@"\\([a-z]+)(-?\d*) ?|\\'([0-9a-f]{2})|\\([^a-z])|([{}])|[\r\n]+|([^\\{}\r\n]+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        private static readonly List<string> SpecialCharacters = new List<string>()
        { "par", "plain", "trowd", "cell", "ltrmark", "cf1", "pard", "ltrch", "cell", "ltrch", "cell", "cell", "chfldbrhs", ";", "rtf1", "adeflang1025", "ansi", "ansicpg1252", "uc1", "adeff0", "deff0", "stshfdbch44", "stshfloch44", "stshfhich44", "stshfbi5", "deflang1033", "deflangfe1033", "themelang1033", "themelangfe255", "themelangcs255", "fonttbl", "f0", "froman", "fprq2", "fcharset0", "Liberation", "Serif", ";}", "f1", "fswiss", "fprq2", "fcharset0", "Liberation", "Sans", ";}", "f2", "fnil", "fprq2", "fcharset128", "DejaVu", "Sans", ";}", "flomajor", "f0", "fhimajor", "f0", "fdbmajor", "fbimajor", "flominor", "f2", "fhiminor", "f2", "fdbminor", "fbiminor", "Latn", "CJK", "CJK", "Lucida", "Sans}", "{stylesheet", "{", "ql", "chdate", "col", "outl", "clshdrawnil", "cellx", "02", "clshdrawnil", "cellx", "03", "clshdrawnil", "clshdrawnil", "clshdrawnil", "clshdrawnil", "clshdrawnil", "scaps", "fs22", "bkmkstart", "_heading=h.30j0zll", "bkmkend", "_heading=h.30j0zll", "psz", "scaps0", "fs56", "tc", "ul0", "fs24", "strike0", "charscalex200", "/y8r9zp5y5992kzvm5g4y1wIjB9", "charscalex100", "fi720", "fs22", "i/", "b0", "fs16", "fs32", "b/", "paperh15840", "paperw12240", "margl1440", "margr1440", "margt1440", "margb500", "gutter0", "titlepg1", "facingp0", "linebetcol", "widowctrl0", "ftnbj", "aenddoc", "rsiddel0060234", "sectd", "headerf", "ftnlytwnine", "htmautsp", "useltbaln", "alntblind", "lytcalctblwd", "lyttblrtgr", "dobodyhang", "utinl", "sectping", "VerticalSpacer", "ParaLevel1", "LOnumber", "sdt", "sectematthis", "PolicePar", "GenPar", "sdttempIND", "theUserNumber", "theCompanyName", "StNomBur", "comp[", "bkmkstart", "BookmarkStart", "bkmkend", "BookmarkEnd", "ComputerHDPictureOLEShape", "xcel", "Excel", "isReferenceFilial", "isIntegreAsStruct", "comboRefence", "alloc", "sec", "Object", "DirFile", "Export", "Mount", "ktqual", "cmdTaxNumber", "dproject", "pict", "Current", "uminHD", "instrText", "MyOLETemp", "Picture", "startPtName", "ptPED", "PtStart", "Mode", "inv", "Soudure", "Pur", "Fille", "adptFemm", "fldrslt", "fldinst", "Pathmagaz", "ud", "Folder", "superior]{", "body]", "user", "shorten", "get", "Res", "pn", "DefaultPoint", "paperw", "covcf2", "covfcf4", "covntts0", "pgncont", "link", "msmcap1", "cufce", "covmcoverletter", "cocomm", "covmmcoverletterarry", "covntts1", "covufcityarry", "Excelarry", "break", "Sheet", "covntts2", "postalcode", "covntts4", "mc", "covfcf1", "coph", "covphlink", "Sheetarry", "covntts6", "covfcf3", "fin", "covfcf5", "covntts3", "covntts5", "xcelarry", "field", "Mangement", "Seria", "covfcf7", "covntts7", "covmccquotation", "uditemremarks", "txbxtContent", "uddt", "objectdownload", "shps2", "objalignablelayouttight", "blipuid", "ab39ce8cfe183e6148044ab65153a116", "reqddate", "objpub3dsmclipaltoleft", "actnobuttonpushrectangle2", "objautopictlocked", "compofloc", "uservalue5", "dynamic", "ud0408", "Check", "Vertical", "Screw", "mainsconnection", "Disabled", "checkboxconnection", "stgms", "Securitybolt", "sourcevalue", "Jordan", "Riley", "Morgan", "Casey", "Taylor", "Quinn", "Avery", "Parker", "Rowan", "Emery", "Sky", "rsid10475195", "CheckBox11", "DropDown11", "Text32", "TextBox11", "Text33", "Text34", "Text35", "Text36", "Text37", "llformsbook", "Text38", "Text39", "Text30", "Text31", "bkmkhide", "HideExtremes", "Encrytions", "outputformat", "PushButton1", "otherconnection", "megadeformation", "Text40", "mc05092459afc10847451b19e36f64edc2", "wps2", "dlgprogressclose", "blipjpeg", "jpegblip"};

        private static readonly Dictionary<string, string> ConvertSpecialCharactersTable = new Dictionary<string, string>()
        {
            {"emdash","โ€”" },
            {"emspace","โ€‰" },
            {"endash","โ€“"},
            {"enspace","โ€†"},
            {"qmspace","โ€Š" },
            {"bullet","โ€ข"},
            {"lquote","โ€˜"},
            {"rquote","โ€™" },
            {"ldblquote","โ€œ"},
            {"rdblquote","โ€" }
        };

        /// <summary>
        /// State of each group.
        /// </summary>
        private class GroupState
        {
            public void SetCodePage(int value)
            {
                codePage = value;
            }

            public int GetCodePage()
            {
                return codePage;
            }

            public void SetIgnoreSubsequent(bool value)
            {
                ignoreSubsequent = value;
            }

            public bool GetIgnoreSubsequent()
            {
                return ignoreSubsequent;
            }
            int codePage;
            bool ignoreSubsequent;
            public GroupState(int codePage, bool ignoreSubsequentBytes)
            {
                SetCodePage(codePage);
                SetIgnoreSubsequent(ignoreSubsequentBytes);
            }
        }

        /// <summary>
        /// Evaluates simple arithmetic formulas given as strings.
        /// </summary>
        public static class StringToFormula
        {
            static string[] operators = { "-", "+", "/", "*", "^" };
            static readonly Func<double, double, double>[] operatorFunctions = {
                    (a, b) => a - b,
                    (a, b) => a + b,
                    (a, b) => a / b,
                    (a, b) => a * b,
                    (a, b) => Math.Pow(a, b)
                };


            /// <summary>
            /// Evaluates the provided string using the shunting-yard algorithm.
            /// </summary>
            /// <param name="expression">The expression to evaluate.</param>
            /// <returns>The value of the expression.</returns>
            public static double Eval(string expression)
            {
                List<string> tokens = GetTokens(expression);
                Stack<double> operandStack = new Stack<double>();
                Stack<string> operatorStack = new Stack<string>();
                int tokenIndex = 0;

                while (tokenIndex < tokens.Count)
                {
                    string token = tokens[tokenIndex];
                    if (token == "(")
                    {
                        string subExpr = GetSubExpression(tokens, ref tokenIndex);
                        operandStack.Push(Eval(subExpr));
                        continue;
                    }
                    if (token == ")")
                    {
                        throw new ArgumentException("Mis-matched parentheses in expression");
                    }
                    //If this is an operator  
                    if (Array.IndexOf(operators, token) >= 0)
                    {
                        while (operatorStack.Count > 0 && Array.IndexOf(operators, token) < Array.IndexOf(operators, operatorStack.Peek()))
                        {
                            string op = operatorStack.Pop();
                            double arg2 = operandStack.Pop();
                            double arg1 = operandStack.Pop();
                            operandStack.Push(operatorFunctions[Array.IndexOf(operators, op)](arg1, arg2));
                        }
                        operatorStack.Push(token);
                    }
                    else
                    {
                        operandStack.Push(double.Parse(token));
                    }
                    tokenIndex += 1;
                }

                while (operatorStack.Count > 0)
                {
                    string op = operatorStack.Pop();
                    double arg2 = operandStack.Pop();
                    double arg1 = operandStack.Pop();
                    operandStack.Push(operatorFunctions[Array.IndexOf(operators, op)](arg1, arg2));
                }
                return operandStack.Pop();
            }

            /// <summary>
            /// Takes the tokens inside the parentheses starting at the given index and joins them into a sub expression.
            /// </summary>
            /// <param name="tokens">The tokens of the expression.</param>
            /// <param name="index">The index of the opening parenthesis; set past the closing one.</param>
            /// <returns>The sub expression inside the parentheses.</returns>
            private static string GetSubExpression(List<String> tokens, ref int index) 
            {
                StringBuilder subExpr = new StringBuilder();
                int parenlevels = 1;
                index += 1;
                while (index < tokens.Count && parenlevels > 0)
                {
                    string token = tokens[index];
                    if (tokens[index] == "(")
                    {
                        parenlevels += 1;
                    }
                    if (tokens[index] == ")")
                    {
                        parenlevels -= 1;
                    }
                    if (parenlevels > 0)
                    {
                        subExpr.Append(token);
                    }

                    index += 1;
                }
                if ((parenlevels > 0))
                {
                    throw new System.ArgumentException("Mis-matched parentheses in expression");
                }
                return subExpr.ToString();
            }
            private static List<String> GetTokens(String expression) 
            {
                string operators = "()^*/+-";
                List<String> tokens = new List<String>();
                StringBuilder sb = new StringBuilder();

                string exp = expression.Replace(" ", string.Empty);

                for (int i = 0; i < exp.Length; i++)
                {
                    char c = exp[i];
                    if (operators.IndexOf(c) >= 0)
                    {
                        if ((sb.Length > 0))
                        {
                            tokens.Add(sb.ToString());
                            sb.Length = 0;
                        }
                        tokens.Add(c.ToString());
                    }
                    else
                    {
                        sb.Append(c);
                    }
                }
                if ((sb.Length > 0))
                {
                    tokens.Add(sb.ToString());
                }

                return tokens;
            }
        }
    }
}
