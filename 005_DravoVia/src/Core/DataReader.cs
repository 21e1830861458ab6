/*
 * Loads a saved XML project into an XcDoc. Read checks the Version element and copies
 * document-wide settings. It then hands each known section to a dedicated reader, which fills the
 * document with trees, saved views, markups, BOMs, tables and resources. Step and structure trees
 * are rebuilt by matching each saved item against entities made from the IFC products already in
 * doc.IfcDoc: a dictionary of '&;'-joined keys is tried first, then a linear scan. Matched
 * entities leave the candidate list, and the leftovers are appended after the saved items.
 * Geometry, dimension and markup nodes are decoded by small recursive readers built on
 * ReadVector3, ReadMatrix4 and ReadColor, which turn missing parts into zero (alpha into 255).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Diagnostics;
using System.Globalization;
using DravoVia.Geometry;
using System.Text.RegularExpressions;
using DravoVia.IFC.IFC2x3;
using System.Text;

namespace DravoVia.Core
{
    /// <summary>
    /// Holds no state between calls; every method works only on the XElement and XcDoc passed in.
    /// Most sections add to the document's existing collections, while MarkData, Markups and an
    /// existing tree of the same style are emptied before they are refilled.
    /// </summary>
    public static class DataReader
    {
        /// <summary>
        /// Reads the root-level settings first, then the sections in a fixed order: StepData,
        /// TreeData, MultiLaserTree, SurfaceInfos, ErectionDimensionPlates, SavedViews,
        /// ScheduleData, LevelData, ViewData, Markups, BomData, BomsNew, MarkTables, Resources. A
        /// missing section is skipped, and tree sections are also skipped when they have no child
        /// elements. The returned result only carries the version text in Message; parse failures
        /// surface as exceptions thrown by the readers.
        /// </summary>
        public static XcMethodResult Read(XDocument xmlDoc, XcDoc doc)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();

            XcMethodResult result = new XcMethodResult();

            XElement rootNode = xmlDoc.Root;
            // Version is the one required root element, and a file without it is rejected before
            // anything is written to doc.
            if (rootNode.Element("Version") == null)
            {
                throw new Exception("This is not a valid .xleray file");
            }

            // Message receives the raw version text before it is parsed.
            result.Message = rootNode.Element("Version").Value;

            // A malformed version string makes the Version constructor throw. Files below 0.1.0
            // are rejected. The parsed version is kept on doc and passed on to the structure-tree
            // readers, which use it for their own version checks.
            Version version = new Version(rootNode.Element("Version").Value);
            if (version < new Version(0, 1, 0))
            {
                throw new Exception("This version of the file doesn't have valid step data.");
            }

            doc.Version = version;

            if (rootNode.Element("IFCModified") != null)
            {
                doc.IFCModified = rootNode.Element("IFCModified").Value;
            }

            if (rootNode.Element("Watermark") != null)
            {
                doc.Watermark = rootNode.Element("Watermark").Value;
            }

            if (rootNode.Element("MeasurementRounding") != null)
            {
                doc.MeasurementRounding = rootNode.Element("MeasurementRounding").Value;
            }

            if (rootNode.Element("UseOverallExtentsForDimensioning") != null)
            {
                // bool.Parse accepts only True or False, in any letter case, and throws on
                // anything else, so a bad flag here aborts the whole read.
                doc.UseOverallExtentsForDimensioning = bool.Parse(rootNode.Element("UseOverallExtentsForDimensioning").Value);
            }

            if (rootNode.Element("UseDisplayMarkNumbers") != null)
            {
                doc.UseDisplayMarkNumbers = bool.Parse(rootNode.Element("UseDisplayMarkNumbers").Value);
            }

            if (rootNode.Element("ModelBuilder") != null)
            {
                string modelBuilder = rootNode.Element("ModelBuilder").Value;

                // An empty ModelBuilder value leaves CustomData without that key rather than
                // storing an empty string.
                if(!string.IsNullOrEmpty(modelBuilder))
                {
                    doc.CustomData["ModelBuilder"] = modelBuilder;
                }
            }

            // Joins Timestamp, Day, Month, Hour and Minute with '/' separators. A missing day,
            // month or hour becomes 01 and a missing minute becomes 00; with Timestamp T and only
            // Month 06 present, the stored text is T/01/06/01/00.
            if (rootNode.Element("Timestamp") != null)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append($"{rootNode.Element("Timestamp").Value}/");

                if (rootNode.Element("Day") != null)
                {
                    sb.Append($"{rootNode.Element("Day").Value}/");
                }
                else
                {
                    sb.Append("01/");
                }

                if (rootNode.Element("Month") != null)
                {
                    sb.Append($"{rootNode.Element("Month").Value}/");
                }
                else
                {
                    sb.Append("01/");
                }

                if (rootNode.Element("Hour") != null)
                {
                    sb.Append($"{rootNode.Element("Hour").Value}/");
                }
                else
                {
                    sb.Append("01/");
                }

                if (rootNode.Element("Minute") != null)
                {
                    sb.Append($"{rootNode.Element("Minute").Value}");
                }
                else
                {
                    sb.Append("00");
                }

                doc.CustomData["Timestamp"] = sb.ToString();
            }

            // decrypt stored password //
            if (rootNode.Element("Password") != null)
            {
                string password = rootNode.Element("Password").Value;
                string passwordNew = password;

                Version v0_8_0 = new Version(0,8,0,0);

                if (!string.IsNullOrEmpty(password) && version > v0_8_0)
                {
                    // An empty stored password skips decryption and is assigned as it is.
                    passwordNew = doc.DecryptString(password);
                }

                doc.Password = passwordNew;
            }

            if (rootNode.Element("RefDocs") != null)
            {
                foreach (XElement element in rootNode.Element("RefDocs").Elements())
                {
                    // Name, Visibility, Filepath and the Transform child are required on every
                    // reference document; a missing one throws while the object is being built.
                    XcRefDoc refDoc = new XcRefDoc()
                    {
                        Name = element.Attribute("Name").Value,
                        Visibility = Convert.ToBoolean(element.Attribute("Visibility").Value),
                        Filepath = element.Attribute("Filepath").Value,
                        Transform = ReadMatrix4(element.Element("Transform")),
                    };

                    // Embedded is optional and keeps the XcRefDoc default when absent.
                    XAttribute embedAttr = element.Attribute("Embedded");
                    if (embedAttr != null)
                    {
                        refDoc.Embedded = Convert.ToBoolean(embedAttr.Value);
                    }

                    doc.RefDocs.Add(refDoc);
                }
            }

            if (rootNode.Element("CustomData") != null)
            {
                // Each child element becomes a CustomData entry keyed by its local name, added
                // after the ModelBuilder and Timestamp entries set above.
                foreach (XElement element in rootNode.Element("CustomData").Elements())
                {
                    doc.CustomData.Add(element.Name.LocalName, element.Value);
                }
            }

            if (rootNode.Element("StepData") != null && rootNode.Element("StepData").HasElements)
            {
                // Steps are read with ignoreConfigs and ignoreIfcGuids both false. Saved step
                // items must therefore match on description and IFC GUID as well as on name, type
                // and hierarchy.
                ReadSteps(rootNode.Element("StepData"), doc, true, false, false);
            }

            if (rootNode.Element("TreeData") != null && rootNode.Element("TreeData").HasElements)
            {
                // TreeData, ScheduleData, LevelData and ViewData all go through ReadStructureTree
                // and differ only in the tree style they fill.
                ReadStructureTree(rootNode.Element("TreeData"), eTreeStyle.LoadList, doc, version);
            }

            if (rootNode.Element("MultiLaserTree") != null && rootNode.Element("MultiLaserTree").HasElements)
            {
                ReadMultiLaserTree(rootNode.Element("MultiLaserTree"), doc);
            }

            if (rootNode.Element("SurfaceInfos") != null && rootNode.Element("SurfaceInfos").HasElements)
            {
                ReadSurfaceInfoItems(rootNode.Element("SurfaceInfos"), doc);
            }

            if (rootNode.Element("ErectionDimensionPlates") != null && rootNode.Element("ErectionDimensionPlates").HasElements)
            {
                ReadErectionDimensionPlates(rootNode.Element("ErectionDimensionPlates"), doc);
            }

            if (rootNode.Element("SavedViews") != null && rootNode.Element("SavedViews").HasElements)
            {
                ReadSavedViews(rootNode.Element("SavedViews"), doc);
            }

            if (rootNode.Element("ScheduleData") != null && rootNode.Element("ScheduleData").HasElements)
            {
                ReadStructureTree(rootNode.Element("ScheduleData"), eTreeStyle.Schedule, doc, version);
            }

            if (rootNode.Element("LevelData") != null && rootNode.Element("LevelData").HasElements)
            {
                ReadStructureTree(rootNode.Element("LevelData"), eTreeStyle.Levels, doc, version);
            }

            if (rootNode.Element("ViewData") != null && rootNode.Element("ViewData").HasElements)
            {
                ReadStructureTree(rootNode.Element("ViewData"), eTreeStyle.Views, doc, version);
            }

            XElement markups = rootNode.Element("Markups");
            if (markups != null)
            {
                // A Markups element that is present replaces the document's markups, even when it
                // is empty.
                ReadMarkups(markups, doc);
            }

            XElement bomNode = rootNode.Element("BomData");
            if (bomNode != null)
            {
                // Older single-list BOM data goes into one BOM named MAIN, with each child element
                // read as one row.
                doc.BOMs.Add("MAIN", new BOM() { Name = "MAIN" });

                foreach (XElement element in bomNode.Elements())
                {
                    XcBOMMarkup bomMarkup = ReadBOMMarkup(element, doc);
                    doc.BOMs["MAIN"].BOMMarkups.Add(bomMarkup);
                }
            }

            XElement bomNewNode = rootNode.Element("BomsNew");
            if (bomNewNode != null)
            {
                foreach (XElement element in bomNewNode.Elements())
                {
                    // Each named BOM becomes its own entry in doc.BOMs; a child without a Name
                    // attribute is skipped together with its rows.
                    string bomName = element.Attribute("Name")?.Value;
                    if (bomName != null)
                    {
                        BOM bom = new BOM() { Name = bomName };
                        doc.BOMs.Add(bom.Name, bom);

                        foreach (XElement entryNode in element.Elements())
                        {
                            XcBOMMarkup bomMarkup = ReadBOMMarkup(entryNode, doc);
                            bom.BOMMarkups.Add(bomMarkup);
                        }
                    }
                }
            }

            XElement markDataNode = rootNode.Element("MarkTables");
            if(markDataNode != null)
            {
                // Existing tables are cleared first, so the file's MarkTables replace them rather
                // than extend them.
                doc.MarkData.Clear();
                foreach(XElement element in markDataNode.Elements())
                {
                    XcTable table = ReadTableData(element);
                    doc.MarkData.Add(table);
                }
            }

            XElement resourcesNode = rootNode.Element("Resources");
            if (resourcesNode != null)
            {
                foreach(XElement element in resourcesNode.Elements())
                {
                    // Every child of Resources is read by ReadResourceNode, which ignores a key
                    // that is already present.
                    ReadResourceNode(element, doc);
                }
            }

            // Recorded only after every section has loaded; an exception in any reader leaves
            // LastRead unchanged.
            doc.LastRead = DateTime.Now;

            sw.Stop();
            double mem = Math.Round((GC.GetTotalMemory(false) / 1000000.0), 2);

            return result;
        }

        /// <summary>
        /// Performs the same replacement as the MarkTables step in Read, for callers that pass the
        /// section node directly. A null node leaves MarkData untouched.
        /// </summary>
        public static void ReadMarkData(XElement markDataNode, XcDoc doc)
        {
            if (markDataNode != null)
            {
                doc.MarkData.Clear();
                foreach (XElement element in markDataNode.Elements())
                {
                    XcTable table = ReadTableData(element);
                    doc.MarkData.Add(table);
                }
            }
        }

        /// <summary>
        /// Loads only the child nodes whose Name attribute starts with SurfaceInfo, through the
        /// same path used for Resources. Every child must carry a Name attribute for the filter to
        /// run, and the nodes it passes also need a Key attribute.
        /// </summary>
        public static void ReadObjData(XElement objDataNode, XcDoc doc)
        {
            if (objDataNode != null)
            {
                foreach (XElement element in objDataNode.Elements().Where(e => e.Attribute("Name").Value.StartsWith("SurfaceInfo")))
                {
                    ReadResourceNode(element, doc);
                }
            }
        }

        /// <summary>
        /// Builds a table from TableName and Rows. Each row's cells come from ReadRowData, and its
        /// Key element is set after construction. TableName, Rows, and each row's Key and Cells are
        /// all required.
        /// </summary>
        public static XcTable ReadTableData(XElement markTableNode)
        {
            XcTable table = new XcTable(XcGlobal.MarkTableRepKey);
            table.TableName = markTableNode.Element("TableName").Value;
            foreach (XElement row in markTableNode.Element("Rows").Elements())
            {
                XcRow rowData = new XcRow(ReadRowData(row));
                rowData.Key = row.Element("Key").Value;
                table.Rows.Add(rowData);
            }

            return table;
        }

        /// <summary>
        /// Each cell element must hold Type, PreferredUnits and Text children. They are passed to
        /// XcCell as units, text, type, which is not the order in which they are read.
        /// </summary>
        private static List<XcCell> ReadRowData(XElement markRowNode)
        {
            List<XcCell> rowData = new List<XcCell>();
            foreach(XElement element in markRowNode.Element("Cells").Elements())
            {
                string type = element.Element("Type").Value;
                string preferredUnits = element.Element("PreferredUnits").Value;
                string text = element.Element("Text").Value;

                XcCell cell = new XcCell(preferredUnits, text, type);
                rowData.Add(cell);
            }
            return rowData;
        }

        /// <summary>
        /// Read calls this only when the node has child elements, so the first child exists; any
        /// later siblings are not read. No candidate list is passed, so that item and all of its
        /// nested items become free-standing non-IFC entities.
        /// </summary>
        public static void ReadMultiLaserTree(XElement node, XcDoc doc)
        {
            XcTree tree = new XcTree(eTreeStyle.MultiLaser);

            XcEntity entity = ProcessTreeItemTag(node.Elements().FirstOrDefault(), doc, null, true, false, null);
            tree.Items.Add(entity);

            doc.Trees.Add(tree);
        }

        /// <summary>
        /// Rebuilds a tree of the given style. Candidates are built from the IFC products, saved
        /// items are matched against them in file order, and unclaimed candidates are appended
        /// hidden. Finally GUID links are resolved across the whole tree.
        /// </summary>
        public static void ReadStructureTree(XElement node, eTreeStyle treeStyle, XcDoc doc, Version version)
        {
            List<XcEntity> ents = new List<XcEntity>();
            foreach (IfcProduct product in doc.IfcDoc.Products)
            {
                // Spaces and feature elements never become candidates.
                if (!(product is IfcSpace) && !(product is IfcFeatureElement))
                {
                    // A STRUCTURAL product becomes one candidate with its children attached by
                    // TreeBuilder.
                    if (product.ObjectType != null && product.ObjectType.Value == "STRUCTURAL")
                    {
                        XcEntity entity = new XcEntity(doc, product);
                        TreeBuilder.GetChildren(entity, doc, null);
                        ents.Add(entity);
                    }
                    else
                    {
                        // Walks up the first Decomposes relation at each level, stopping at a
                        // non-product parent or at a product without one. A STRUCTURAL ancestor
                        // keeps this product out of the candidate list, since that ancestor is a
                        // candidate itself.
                        IfcRelDecomposes ifcDecomp = product.Decomposes.FirstOrDefault();
                        bool hasStructurals = false;

                        while (ifcDecomp != null)
                        {
                            IfcProduct ifcParent = ifcDecomp.RelatingObject as IfcProduct;
                            if (ifcParent == null)
                            {
                                break;
                            }

                            if (ifcParent.ObjectType != null && ifcParent.ObjectType.Value == "STRUCTURAL")
                            {
                                hasStructurals = true;
                                break;
                            }

                            ifcDecomp = ifcParent.Decomposes.FirstOrDefault();
                        }

                        if (!hasStructurals)
                        {
                            XcEntity entity = new XcEntity(doc, product);
                            ents.Add(entity);
                        }
                    }
                }
            }

            // An existing tree of this style is reused after being emptied, so reading again does
            // not keep old items; otherwise a new tree is started.
            XcTree tree = doc.GetTree(treeStyle);
            if (tree != null)
            {
                tree.Items.Clear();
            }
            else
            {
                tree = new XcTree(treeStyle);
            }
            
            // Both flags are false here, matching the two false flags passed to ProcessTreeItemTag
            // below, so dictionary keys and saved-item keys share the same segments.
            var dict = BuildEntDict(ents, false, false);
            foreach (XElement element in node.Elements())
            {
                XElement lvlElement = element.Element("Level");
                XElement sequenceElement = element.Element("SequenceData");
                if (lvlElement != null && lvlElement.Value == "LAST" && sequenceElement != null && sequenceElement.Value == "LAST" && version < new Version(1, 4, 4, 0))
                {
                    continue;
                }

                // Matching removes each found entity from ents, so after this loop ents holds only
                // the products that no saved item claimed.
                XcEntity tvi = ProcessTreeItemTag(element, doc, ents, false, false, dict);
                if (tvi != null)
                {
                    tree.Items.Add(tvi);
                }
            }

            // Unclaimed products are still added, hidden, so the tree covers the whole model.
            foreach (XcEntity entity in ents)
            {
                entity.IsVisibleInTree = false;
                tree.Items.Add(entity);
            }

            // Links are resolved only after all items exist, because a link can point to an item
            // read later in the file.
            CrossLinkEnts(tree.Items, tree);

            doc.Trees.Add(tree);
        }

        /// <summary>
        /// Only elements named ErectionDimensionPlate are read, and one with no child elements adds
        /// a plate with default values. When children exist, Type, PlateCode, DimType and
        /// Description are all required, and DimType must name an eErectionDimensionDimType member.
        /// </summary>
        private static void ReadErectionDimensionPlates(XElement node, XcDoc doc)
        {
            if(node.Elements() != null)
            {
                foreach(XElement entity in node.Elements())
                {
                    if(entity.Name == "ErectionDimensionPlate")
                    {
                        ErectionDimensionPlate edp = new ErectionDimensionPlate();

                        if (entity.HasElements)
                        {
                            edp.Type = entity.Element("Type").Value;
                            edp.PlateCode = entity.Element("PlateCode").Value;
                            edp.DimType = (eErectionDimensionDimType)Enum.Parse(typeof(eErectionDimensionDimType), entity.Element("DimType").Value);
                            edp.Description = new StringWrapper(entity.Element("Description").Value);
                        }

                        doc.ErectionDimensionPlates.Add(edp);
                    }
                }
            }
        }

        /// <summary>
        /// Each SavedView with child elements becomes one XcSavedView. Name, ProjectionMatrix,
        /// CameraZoom, CameraPerspectiveEnabled, TreeStyle and the three dictionary sections are
        /// required, as is either CameraMatrix or TransformMatrix. The other elements are optional
        /// and leave the view's defaults in place.
        /// </summary>
        private static void ReadSavedViews(XElement node, XcDoc doc)
        {
            foreach (XElement element in node.Elements())
            {
                if (element.Name == "SavedView" && element.HasElements)
                {
                    XcSavedView savedView = new XcSavedView();

                    savedView.Name = element.Element("Name").Value;
                    // CameraMatrix is taken as stored. Older views only hold TransformMatrix,
                    // which is inverted to serve as the camera matrix.
                    if (element.Element("CameraMatrix") != null)
                    {
                        savedView.CameraMatrix = ReadMatrix4(element.Element("CameraMatrix"));
                    }
                    else
                    {
                        savedView.CameraMatrix = ReadMatrix4(element.Element("TransformMatrix")).Inverted();
                    }
                    savedView.CameraProjection = ReadMatrix4(element.Element("ProjectionMatrix"));
                    savedView.CameraZoom = float.Parse(element.Element("CameraZoom").Value);
                    savedView.CameraPerspectiveEnabled = bool.Parse(element.Element("CameraPerspectiveEnabled").Value);
                    // TreeStyle must be the name of an eTreeStyle member, because Enum.Parse
                    // throws on unknown text.
                    savedView.TreeStyle = (eTreeStyle)Enum.Parse(typeof(eTreeStyle), element.Element("TreeStyle").Value);

                    if (element.Element("Guid") != null)
                    {
                        savedView.Guid = Guid.Parse(element.Element("Guid").Value);
                    }

                    if (element.Element("SectionCube") != null)
                    {
                        savedView.SectionCubeExtents = ReadExtents(element.Element("SectionCube"));
                    }

                    if (element.Element("SectionBoxTransform") != null)
                    {
                        savedView.SectionCubeTransform = ReadMatrix4(element.Element("SectionBoxTransform"));
                    }

                    if (element.Element("ToolState") != null)
                    {
                        savedView.ToolState = element.Element("ToolState").Value;
                    }

                    if (element.Element("ShadingMode") != null)
                    {
                        savedView.ShadingMode = (eShadingMode)Enum.Parse(typeof(eShadingMode), element.Element("ShadingMode").Value);
                    }

                    if (element.Element("ToggleStyles") != null)
                    {
                        foreach (XElement visibilityNode in element.Element("ToggleStyles").Elements())
                        {
                            savedView.ShowToggleDictionary.Add(visibilityNode.Element("Toggle").Value, bool.Parse(visibilityNode.Element("IsVisible").Value));
                        }
                    }

                    foreach (XElement visibilityNode in element.Element("EntityVisibilityDictionary").Elements())
                    {
                        bool boolParse;
                        // The value may be a bool or a byte. True becomes 1 and False becomes 0,
                        // while any other text must parse as a byte: a stored 3 stays 3, and text
                        // such as 300 throws.
                        bool parseSuccessful = bool.TryParse(visibilityNode.Element("Value").Value, out boolParse);

                        byte val = 0;
                        if (!parseSuccessful)
                        {
                            val = byte.Parse(visibilityNode.Element("Value").Value);
                        }
                        else
                        {
                            val |= (byte)(boolParse == true ? 1 : 0);
                        }

                        savedView.EntityVisibilityDictionary.Add(visibilityNode.Element("Guid").Value, val);
                    }

                    // Object transforms are keyed by parsed Guid. Reference-document transforms
                    // are keyed by the Key text and paired with a bool read from Value.
                    foreach(XElement transform in element.Element("ObjTransformDictionary").Elements())
                    {
                        savedView.ObjTransformDictionary.Add(Guid.Parse(transform.Element("Guid").Value), ReadMatrix4(transform.Element("Matrix")));
                    }

                    foreach (XElement transform in element.Element("RefDocTransformDictionary").Elements())
                    {
                        savedView.RefDocTransformDictionary.Add(transform.Element("Key").Value, new Tuple<XcMatrix, bool>(ReadMatrix4(transform.Element("Matrix")), bool.Parse(transform.Element("Value").Value)));
                    }

                    // CraneGuids, the title-block texts below and ToolState are optional and are
                    // copied as plain text.
                    if (element.Element("CraneGuids") != null)
                    {
                        foreach(XElement cgElement in element.Element("CraneGuids").Elements())
                        {
                            savedView.CraneGuids.Add(cgElement.Value);
                        }
                    }

                    if (element.Element("DrawnBy") != null)
                    {
                        savedView.DrawnBy = element.Element("DrawnBy").Value;
                    }

                    if (element.Element("CheckBy") != null)
                    {
                        savedView.CheckBy = element.Element("CheckBy").Value;
                    }

                    if (element.Element("SheetNum") != null)
                    {
                        savedView.SheetNum = element.Element("SheetNum").Value;
                    }

                    if (element.Element("City") != null)
                    {
                        savedView.City = element.Element("City").Value;
                    }

                    if (element.Element("State") != null)
                    {
                        savedView.State = element.Element("State").Value;
                    }

                    doc.SavedViews.Add(savedView);
                }
            }
        }

        /// <summary>
        /// Each SurfaceInfoItem becomes a PieceSurfaceData stored under its Mark in
        /// doc.SurfaceInfoDataItems, and a later item with the same Mark replaces the earlier one.
        /// Any exception inside one item is swallowed. Because the dictionary write is its last
        /// step, a failing item is not stored, and the items after it still load.
        /// </summary>
        public static void ReadSurfaceInfoItems(XElement node, XcDoc doc)
        {
            if (node.Elements() != null)
            {
                foreach (XElement entity in node.Elements())
                {
                    try
                    {
                        if (entity.Name == "SurfaceInfoItem")
                        {
                            PieceSurfaceData pieceInfo = new PieceSurfaceData();

                            // Code and Mark attributes are required; without them the item throws
                            // and is skipped by the catch below.
                            pieceInfo.Code = entity.Attribute("Code").Value;
                            pieceInfo.Mark = entity.Attribute("Mark").Value;

                            // ObjectType is optional and falls back to the piece type constant.
                            string objectType = XcGlobal.CC_OTYPE_PIECE;
                            if (entity.Attribute("ObjectType") != null)
                            {
                                objectType = entity.Attribute("ObjectType").Value;
                            }

                            pieceInfo.ObjectType = objectType;

                            if (entity.HasElements)
                            {
                                foreach (XElement subElement in entity.Elements())
                                {
                                    // Sub-elements without children are ignored. A SurfaceItem
                                    // needs Type, Area and Location, while Color and Finish are
                                    // optional.
                                    if (subElement.HasElements)
                                    {
                                        if (subElement.Name == "SurfaceItem")
                                        {
                                            SurfaceItem surfaceItem = new SurfaceItem();
                                            surfaceItem.Type = subElement.Element("Type").Value;
                                            surfaceItem.Area = float.Parse(subElement.Element("Area").Value);
                                            surfaceItem.CenterModelSpace = ReadVector3(subElement.Element("Location"));

                                            if (subElement.Element("Color") != null)
                                            {
                                                surfaceItem.DrawColor = subElement.Element("Color").Value;
                                            }

                                            if (subElement.Element("Finish") != null)
                                            {
                                                surfaceItem.Finish = subElement.Element("Finish").Value;
                                            }

                                            pieceInfo.SurfaceItems.Add(surfaceItem);
                                        }
                                        else if (subElement.Name == "PieceGuids")
                                        {
                                            foreach(XElement piece in subElement.Elements())
                                            {
                                                pieceInfo.PieceGuids.Add(piece.Value);
                                            }
                                        }
                                    }
                                }
                            }

                            doc.SurfaceInfoDataItems[pieceInfo.Mark] = pieceInfo;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Applies saved mark numbers to the concrete entities of the Full tree, and does nothing
        /// when that tree or any concrete entity is missing. Items are matched with the same key
        /// dictionary and fallback scan used for trees. The candidate list is a separate list built
        /// by ToList, so removals made during matching leave the tree itself intact.
        /// </summary>
        public static void ReadMarkNumberItems(XElement node, XcDoc doc)
        {
            XcTree tree = doc.Trees.Where(t => t.Style == eTreeStyle.Full).FirstOrDefault();
            if (tree == null)
            {
                return;
            }

            List<XcEntity> ents = tree.GetFlatTreeItems().Where(e => XcUtils.IsConcreteEntity(e)).ToList();
            if (ents == null || ents.Count <= 0)
            {
                return;
            }

            var dict = BuildEntDict(ents, false, false);

            foreach (XElement element in node.Elements())
            {
                XcEntity tvi = ProcessTreeItemTag(element, doc, ents, false, false, dict);
                if (tvi != null)
                {
                    // A matched entity whose element has no MarkNumber attribute keeps its current
                    // mark number.
                    if (element.Attribute("MarkNumber") != null)
                    {
                        tvi.MarkNumber = element.Attribute("MarkNumber").Value;
                    }
                }
            }
        }
        /// <summary>
        /// Groups candidate entities by a key of name, ObjectType, Description, IfcGuid and full
        /// hierarchy joined by '&amp;;', leaving out the Description segment when ignoreConfigs is
        /// set. For name B1, type PIECE, null description, no GUID and hierarchy H, the key is
        /// B1&amp;;PIECE&amp;;&amp;;&amp;;H, or B1&amp;;PIECE&amp;;&amp;;H with ignoreConfigs.
        /// ExtractEntity builds the saved-item side in the same layout.
        /// </summary>
        private static Dictionary<string, List<XcEntity>> BuildEntDict(List<XcEntity> ents, bool ignoreConfigs, bool ignoreIfcGuids)
        {
            Dictionary<string, List<XcEntity>> entDictionary = new Dictionary<string, List<XcEntity>>();
            foreach (XcEntity ent in ents)
            {
                // Grid entities are left out of the dictionary, so a saved grid item can only be
                // found by the fallback scan in ExtractEntity.
                if (ent.EntityType == eStWpcEEntityType.Grid)
                {
                    continue;
                }

                string key = "";

                if (ent.Name != null)
                {
                    key = ent.Name;
                }

                // A null ObjectType adds nothing after the separator, which gives the same key as
                // an empty one.
                key = key + "&;" + ent.ObjectType;

                if (!ignoreConfigs)
                {
                    // Config cannot be null for checking a piece saved into file against pieces that have been read from IFC, as config hasn't been set yet in the instance that was read from IFC.
                    // Description can be null or empty when acting as config, so when string is empty (but not null)
                    // then the pieces will not be found. Explicitly set null to empty string to make sure that this works.
                    if (ent.Description == null)
                    {
                        key += "&;";
                    }
                    else
                    {
                        key = key + "&;" + ent.Description;
                    }
                }

                // When GUIDs are ignored or absent, the GUID segment is left empty, so every key
                // has the same number of segments.
                if (ignoreIfcGuids || ent.IfcGuid == null)
                {
                    key += "&;";
                }
                else
                {
                    key = key + "&;" + ent.IfcGuid;
                }

                // The hierarchy segment is always appended; its text comes from
                // XcUtils.GetFullHierarchy applied to the entity's IFC object.
                key = key + "&;" + XcUtils.GetFullHierarchy(ent.IfcObj);

                // Entities that share a key are grouped, and a later match on that key claims the
                // whole group at once.
                if (entDictionary.ContainsKey(key))
                {
                    entDictionary[key].Add(ent);
                }
                else
                {
                    List<XcEntity> list = new List<XcEntity>();
                    list.Add(ent);
                    entDictionary.Add(key, list);
                }
            }
            return entDictionary;
        }

        /// <summary>
        /// Builds the Steps tree. Candidates are the IFC products, saved step items are matched in
        /// file order, and leftover products are appended. GUID links are resolved next, and
        /// finally the index links. The two ignore flags are used both for the dictionary and for
        /// matching, so they must agree.
        /// </summary>
        public static void ReadSteps(XElement node, XcDoc doc, bool verifyGrandparents, bool ignoreConfigs, bool ignoreIfcGuids)
        {
            List<XcEntity> ents = new List<XcEntity>();
            foreach (IfcProduct product in doc.IfcDoc.Products)
            {
                // Only products with a representation take part here, unlike ReadStructureTree,
                // which also uses products without one.
                if (!(product is IfcSpace) && !(product is IfcFeatureElement) && product.Representation != null)
                {
                    XcEntity entity = new XcEntity(doc, product);
                    ents.Add(entity);
                }
            }

            XcTree tree = new XcTree(eTreeStyle.Steps);

            Dictionary<string, List<XcEntity>> entDictionary = BuildEntDict(ents, ignoreConfigs, ignoreIfcGuids);

            foreach (XElement element in node.Elements())
            {
                XcEntity tvi = ProcessTreeItemTag(element, doc, ents, ignoreConfigs, ignoreIfcGuids, entDictionary);
                if (tvi != null)
                {
                    tree.Items.Add(tvi);
                }
            }

            // Unmatched products are appended after the saved items and keep their default
            // visibility, unlike in ReadStructureTree, which hides them.
            foreach (XcEntity entity in ents)
            {
                tree.Items.Add(entity);
            }

            CrossLinkEnts(tree.Items, tree);

            // LinkedStepIndices are positions in tree.Items, counting the saved items first and
            // then the appended products, and an index beyond the list throws. Only top-level
            // items are resolved here, after the GUID links, so both kinds of link end up in
            // LinkedEntities.
            foreach (XcEntity tvi in tree.Items)
            {
                foreach (int index in tvi.LinkedStepIndices)
                {
                    tvi.LinkedEntities.Add(tree.Items[index]);
                }
            }

            doc.Trees.Add(tree);
        }

        /// <summary>
        /// Depth-first over the given items and all of their descendants; each linked GUID is
        /// looked up in tree.Items through XcUtils.GetEntity.
        /// </summary>
        private static void CrossLinkEnts(IEnumerable<XcEntity> ents, XcTree tree)
        {
            foreach (XcEntity ent in ents)
            {
                LinkEnts(ent, tree);
                CrossLinkEnts(ent.Children, tree);
            }
        }

        private static void LinkEnts(XcEntity ent, XcTree tree)
        {
            foreach (Guid guid in ent.LinkedEntityGuids)
            {
                XcEntity linkEnt = XcUtils.GetEntity(guid, tree.Items);
                ent.LinkedEntities.Add(linkEnt);
            }
        }

        /// <summary>
        /// Returns only the first entity of a match. When the key matched a group, the other
        /// entities have still been claimed and given the element's data, but they are not
        /// returned.
        /// </summary>
        private static XcEntity ProcessTreeItemTag(XElement element, XcDoc doc, List<XcEntity> ents, bool ignoreConfig, bool ignoreIfcGuids, Dictionary<string, List<XcEntity>> dict)
        {
            List<XcEntity> tvis = ProcessTreeItemTags(element, doc, ents, ignoreConfig, ignoreIfcGuids, dict);
            if(tvis == null || tvis.Count == 0)
            {
                return null;
            }
            else
            {
                return tvis[0];
            }
        }

        /// <summary>
        /// Turns one saved item element into entities. An element without an IFC TopLevelEntity, or
        /// any element when no candidate list is given, becomes a new free-standing entity carrying
        /// view, dimension and geometry data; otherwise the IFC entities are looked up among the
        /// candidates. Shared data such as transform, Guid, note, links, flags and custom data is
        /// then set on each resulting entity, and child elements are processed recursively and
        /// attached. An IFC item with no match returns null, and its children are not read.
        /// </summary>
        private static List<XcEntity> ProcessTreeItemTags(XElement element, XcDoc doc, List<XcEntity> ents, bool ignoreConfig, bool ignoreIfcGuids, Dictionary<string, List<XcEntity>> dict)
        {
            List<XcEntity> ret = null;

            XElement topLevelEntityTag = element.Element("TopLevelEntity");
            if (ents == null || topLevelEntityTag == null || !XcUtils.IsIfcEntity(topLevelEntityTag.Value))
            {
                ret = new List<XcEntity>();

                XcEntity modelInfoTvi = null;
                modelInfoTvi = new XcEntity(doc);
                ret.Add(modelInfoTvi);

                if (topLevelEntityTag != null)
                {
                    // The TopLevelEntity text becomes the icon source; without it the add icon is
                    // used.
                    modelInfoTvi.ImgSource = topLevelEntityTag.Value;
                }
                else
                {
                    modelInfoTvi.ImgSource = XcGlobal.CC_FONTTXT_ADD;
                }

                // The tree-name tag takes precedence over CustomTitle when both are present.
                if (element.Element(XcGlobal.CC_TREE_NAME_TAG) != null)
                {
                    modelInfoTvi.TreeName = element.Element(XcGlobal.CC_TREE_NAME_TAG).Value;
                }
                else if (element.Element("CustomTitle") != null)
                {
                    modelInfoTvi.TreeName = element.Element("CustomTitle").Value;
                }

                // View data is applied only when ClearCache is present and True, and the logo icon
                // on such items is swapped for the add icon.
                if (element.Element("ClearCache") != null && bool.Parse(element.Element("ClearCache").Value) == true)
                {
                    if (modelInfoTvi.ImgSource == XcGlobal.CC_FONTTXT_RENRILORLOGO)
                    {
                        modelInfoTvi.ImgSource = XcGlobal.CC_FONTTXT_ADD;
                    }

                    XcMatrix camMat = XcMatrix.Identity;
                    float zoom = 1.0f;
                    float rotateAmount = 1.0f;
                    bool is3d = false;
                    bool resetView = true;

                    // Here CameraMatrix is inverted and TransformMatrix is used as stored, which
                    // is the reverse of how ReadSavedViews treats the same two element names.
                    if (element.Element("CameraMatrix") != null)
                    {
                        XcMatrix mat = ReadMatrix4(element.Element("CameraMatrix"));
                        camMat = mat.Inverted();
                    }
                    else if (element.Element("TransformMatrix") != null)
                    {
                        camMat = ReadMatrix4(element.Element("TransformMatrix"));
                    }

                    // resetView stays true only while the camera matrix is identity and the zoom
                    // is 1, and in that case SetView is skipped.
                    if (camMat != XcMatrix.Identity)
                    {
                        resetView = false;
                    }

                    if (element.Element("CameraZoom") != null)
                    {
                        zoom = float.Parse(element.Element("CameraZoom").Value);
                    }
                    else
                    {
                        // Without CameraZoom, the zoom is derived from LengthXIn, LengthYIn and
                        // the combined extents of every model. The extents distance cancels out,
                        // so the zoom equals LengthXIn times LengthYIn: with 10 and 5 and a
                        // distance of 100, aspectRatio is 5 / 100 * 10 = 0.5 and the zoom is 100 *
                        // 0.5 = 50. A missing or non-positive LengthYIn falls back to the extents
                        // distance.
                        float passedModelX = 0.0f;
                        float passedModelY = 0.0f;
                        if (element.Element("LengthXIn") != null)
                        {
                            passedModelX = float.Parse(element.Element("LengthXIn").Value); //modelWidth;
                        }
                        if (element.Element("LengthYIn") != null)
                        {
                            passedModelY = float.Parse(element.Element("LengthYIn").Value); //modelHeight;
                        }

                        XcExtents modelExtents = new XcExtents();
                        foreach (XcModel model in doc.IfcDoc.Geometry.Values)
                        {
                            modelExtents.AddExtents(model.GetExtents(true));
                        }

                        float aspectRatio = (passedModelY / modelExtents.GetDistance()) * passedModelX;
                        zoom = (modelExtents.GetDistance()) * aspectRatio;
                        if (passedModelY <= 0)
                        {
                            zoom = modelExtents.GetDistance();
                        }
                    }

                    if (zoom != 1.0f)
                    {
                        resetView = false;
                    }

                    if (!resetView)
                    {
                        // On this path is3d is always false and rotateAmount is always 1.
                        modelInfoTvi.SetView(zoom, is3d, camMat, rotateAmount);
                    }
                }

                if (element.Element("IsFirstWPItemSelected") != null)
                {
                    modelInfoTvi.IsFirstStepItemSelected = bool.Parse(element.Element("IsFirstWPItemSelected").Value);
                }

                if (element.Element("IsDimensionEnabled") != null)
                {
                    modelInfoTvi.IsDimensionEnabled = bool.Parse(element.Element("IsDimensionEnabled").Value);
                }

                if (element.Element("DimensionType") != null)
                {
                    modelInfoTvi.DimensionType = element.Element("DimensionType").Value;
                }

                if (element.Element(XcGlobal.CC_TREE_DIMENSIONVERTEXSET) != null)
                {
                    // Dimension vertices are read as plain vectors, in file order.
                    foreach (XElement dimElement in element.Element(XcGlobal.CC_TREE_DIMENSIONVERTEXSET).Elements())
                    {
                        modelInfoTvi.DimensionSet.Add(ReadVector3(dimElement));
                    }
                }

                // chain dimensions
                if (element.Element("Dimensions") != null)
                {
                    foreach (XElement dimensionNode in element.Element("Dimensions").Elements())
                    {
                        XcChainDimension dim = ReadChainDimension(dimensionNode);
                        // Every loaded chain dimension is forced to black, overriding any
                        // DrawColor read from its node.
                        dim.DrawColor = XcColor.Black;
                        XcUtils.AddDim(dim, modelInfoTvi, doc);
                    }
                }
                else if (element.Element("LinkedIndices") != null)
                {
                    foreach (XElement linkedIndexElement in element.Element("LinkedIndices").Elements())
                    {
                        // LinkedIndices are read only when there is no Dimensions element, and
                        // ReadSteps later turns them into entities. int.Parse throws on text that
                        // is not a number.
                        int stepIndex = int.Parse(linkedIndexElement.Value);
                        modelInfoTvi.LinkedStepIndices.Add(stepIndex);
                    }
                }

                if (element.Element("GeometryType") != null)
                {
                    // The geometry type comes from the xsi:type attribute, with a plain type
                    // attribute as fallback; one of the two must exist.
                    XNamespace xsiNS = XNamespace.Get("http://www.w3.org/2001/XMLSchema-instance");

                    string geomType;
                    if (element.Element("GeometryType").Attribute(xsiNS + "type") != null)
                    {
                        geomType = element.Element("GeometryType").Attribute(xsiNS + "type").Value;
                    }
                    else
                    {
                        geomType = element.Element("GeometryType").Attribute("type").Value;
                    }

                    // DataWriter writes the class name (XcLine), read here under its XceleRAYtor name (XceleRAYtor.Line)
                    if (geomType != null && geomType.StartsWith("Xc") && !geomType.Contains('.'))
                        geomType = "XceleRAYtor." + geomType.Substring(2);
                    // Older types are accepted under both the XceleRAYtor and XceleRAYtorCore
                    // prefixes, newer ones only under XceleRAYtor. For example, xsi:type
                    // XcChainDimension is normalised to XceleRAYtor.ChainDimension and read as a
                    // chain dimension. Any other type, including PolyLine and Plane, which only
                    // the geometry-group reader handles, leaves Geometry unset.
                    if (geomType == "XceleRAYtor.Lines" || geomType == "XceleRAYtorCore.Lines")
                    {
                        modelInfoTvi.Geometry = ReadLines(element.Element("GeometryType"));
                    }
                    else if (geomType == "XceleRAYtor.Line" || geomType == "XceleRAYtorCore.Line")
                    {
                        modelInfoTvi.Geometry = ReadLine(element.Element("GeometryType"));
                    }
                    else if (geomType == "XceleRAYtor.Face" || geomType == "XceleRAYtorCore.Face")
                    {
                        modelInfoTvi.Geometry = ReadFace(element.Element("GeometryType"));
                    }
                    else if (geomType == "XceleRAYtor.Text3d" || geomType == "XceleRAYtorCore.Text3d")
                    {
                        modelInfoTvi.Geometry = ReadText3d(element.Element("GeometryType"));
                    }
                    else if(geomType == "XceleRAYtor.Annotation" || geomType == "XceleRAYtorCore.Annotation")
                    {
                        modelInfoTvi.Geometry = ReadAnnotation(element.Element("GeometryType"));
                    }
                    else if(geomType == "XceleRAYtor.TableAnnotation")
                    {
                        modelInfoTvi.Geometry = ReadTableAnnotation(element.Element("GeometryType"));
                    }
                    else if(geomType == "XceleRAYtor.ChainDimension")
                    {
                        modelInfoTvi.Geometry = ReadChainDimension(element.Element("GeometryType"));
                    }
                    else if(geomType == "XceleRAYtor.AngleDimension")
                    {
                        modelInfoTvi.Geometry = ReadAngleDimension(element.Element("GeometryType"));
                    }
                    else if(geomType == "XceleRAYtor.Cloud")
                    {
                        modelInfoTvi.Geometry = ReadCloud(element.Element("GeometryType"));
                    }
                    else if (geomType == "XceleRAYtor.GeometryGroup")
                    {
                        modelInfoTvi.Geometry = ReadGeometryGroup(element.Element("GeometryType"));
                    }
                }

                if (element.Element("ObjPath") != null)
                {
                    modelInfoTvi.ObjPath = element.Element("ObjPath").Value;
                }

                if (element.Element("ObjType") != null)
                {
                    modelInfoTvi.ObjType = element.Element("ObjType").Value;
                }
            }
            else
            {
                // IFC items go through ProcessIfcTreeItemTag, which returns a group of entities,
                // one entity, or null.
                ret = ProcessIfcTreeItemTag(element, ents, ignoreConfig, ignoreIfcGuids, dict);
            }

            if (ret != null)
            {
                foreach (XcEntity entity in ret)
                {
                    if (element.Element("Rotation") != null)
                    {
                        // The Rotation element is read as a full 4x4 matrix and becomes the
                        // entity's transform.
                        entity.Transform = ReadMatrix4(element.Element("Rotation"));
                    }

                    if (element.Element("Guid") != null)
                    {
                        // The saved Guid is set on every entity of the result, so a group match
                        // gives all of its members the same Guid.
                        entity.Guid = new Guid(element.Element("Guid").Value);
                    }

                    if (element.Element("IsTreeNameReadOnly") != null)
                    {
                        entity.IsTreeNameReadOnly = bool.Parse(element.Element("IsTreeNameReadOnly").Value);
                    }
                    else
                    {
                        // An absent IsTreeNameReadOnly resets the flag to false, including on
                        // entities taken from the candidate list.
                        entity.IsTreeNameReadOnly = false;
                    }

                    if (element.Element("Note") != null)
                    {
                        entity.Note = element.Element("Note").Value;
                    }

                    if (element.Element("Link") != null)
                    {
                        entity.Link = element.Element("Link").Value;
                    }

                    if (element.Element("IsNoteCritical") != null)
                    {
                        entity.IsNoteCritical = bool.Parse(element.Element("IsNoteCritical").Value);
                    }

                    if (element.Element("LinkedEntityGuids") != null)
                    {
                        foreach (XElement guidElem in element.Element("LinkedEntityGuids").Elements())
                        {
                            Guid guid = new Guid(guidElem.Value);
                            entity.LinkedEntityGuids.Add(guid);
                        }
                    }

                    if (element.Element("IsChecked") != null)
                    {
                        entity.IsChecked = bool.Parse(element.Element("IsChecked").Value);
                    }

                    // keep backwards compatibility
                    if (element.Element("Cutoff") != null)
                    {
                        // Cutoff is read after IsChecked, so the older value wins when both are
                        // present.
                        entity.IsChecked = bool.Parse(element.Element("Cutoff").Value);
                    }

                    if (element.Element("CustomData") != null)
                    {
                        foreach (XElement customData in element.Element("CustomData").Elements())
                        {
                            // The stored NaN marker is replaced by its conversion constant; every
                            // other value is kept as text under the element's local name.
                            if (customData.Value == XcGlobal.CC_TAG_EX_NAN)
                            {
                                entity.CustomData.Add(customData.Name.LocalName, XcGlobal.CC_TAG_EX_NAN_CONVERT);
                            }
                            else
                            {
                                entity.CustomData.Add(customData.Name.LocalName, customData.Value);
                            }
                        }

                        // Entities whose custom data holds view data get the eye badge.
                        if (entity.HasViewData())
                        {
                            entity.BadgeSource = XcGlobal.CC_FONTTXT_EYE;
                        }
                    }

                    // ChildrenItems is read first, and Items is used only when it is missing.
                    XElement childElem = element.Element("ChildrenItems");
                    if (childElem == null)
                    {
                        childElem = element.Element("Items");
                    }

                    if (childElem != null)
                    {
                        // Children are read again for every entity in the result, so with a group
                        // match each entity claims its own child matches from the shrinking
                        // candidate list.
                        foreach (XElement itemTag in childElem.Elements())
                        {
                            List<XcEntity> children = ProcessTreeItemTags(itemTag, doc, ents, ignoreConfig, ignoreIfcGuids, dict);
                            if (children != null)
                            {
                                foreach(XcEntity child in children)
                                {
                                    entity.AddMoveChild(child);
                                }
                            }
                        }
                    }
                }

            }

            return ret;
        }

        /// <summary>
        /// ItemName, Description and ObjectType must all be present, or the item returns null
        /// unmatched. ParentName, GrandParentName, IFCGuid and FullHierarchy are optional and are
        /// passed as null when absent.
        /// </summary>
        private static List<XcEntity> ProcessIfcTreeItemTag(XElement element, List<XcEntity> ents, bool ignoreConfig, bool ignoreIfcGuids, Dictionary<string, List<XcEntity>> dict)
        {
            XElement itemNameElement = element.Element("ItemName");
            XElement descriptionElement = element.Element("Description");
            XElement objectTypeElement = element.Element("ObjectType");
            XElement parentNameElement = element.Element("ParentName");
            XElement grandparentNameElement = element.Element("GrandParentName");
            XElement ifcGuidElement = element.Element("IFCGuid");
            XElement fullHierarchyElement = element.Element("FullHierarchy");

            if (itemNameElement != null && descriptionElement != null && objectTypeElement != null)
            {
                string grandParentName = null;
                if (grandparentNameElement != null)
                {
                    grandParentName = grandparentNameElement.Value;
                }

                string parentName = null;
                if (parentNameElement != null)
                {
                    parentName = parentNameElement.Value;
                }

                string ifcGuid = null;
                if (ifcGuidElement != null)
                {
                    ifcGuid = ifcGuidElement.Value;
                }

                string fullHierarchy = null;
                if (fullHierarchyElement != null)
                {
                    fullHierarchy = fullHierarchyElement.Value;
                }

                return ExtractEntity(itemNameElement.Value, descriptionElement.Value, objectTypeElement.Value,
                    parentName, grandParentName, ifcGuid, fullHierarchy, ents, ignoreConfig, ignoreIfcGuids, dict);
            }

            return null;
        }

        /// <summary>
        /// Finds the candidate entities for one saved item. It first looks up the composite key in
        /// the dictionary; when that fails, it scans ents for the first entity whose fields match
        /// one by one. Every entity found is removed from ents. Null name and description are
        /// treated as empty so the key has the same layout as in BuildEntDict.
        /// </summary>
        public static List<XcEntity> ExtractEntity(string name, string description, string objectType, string parentName, string grandparentName, string ifcGuid, 
            string fullHierarchy, List<XcEntity> ents, bool ignoreConfig, bool ignoreIfcGuids, Dictionary<string, List<XcEntity>> entDictionary)
        {
            List<XcEntity> foundEnts = null;

            if (name == null)
            {
                name = "";
            }

            if (description == null)
            {
                description = "";
            }

            // For name B1, type PIECE, empty description, no GUID and hierarchy H, this gives
            // B1&;PIECE&;&;&;H, the same key BuildEntDict makes for an entity with a null or empty
            // description. With a GUID G it becomes B1&;PIECE&;&;G&;H.
            string key = name + "&;" + objectType;

            if(!ignoreConfig)
            {
                key = key + "&;" + description;
            }
            key = key + "&;";

            if(!ignoreIfcGuids && ifcGuid != null)
            {
                key = key + ifcGuid;
            }

            // Without FullHierarchy the key lacks the last segment that every dictionary key
            // carries, so a match then normally comes from the scan below.
            if (fullHierarchy != null)
            {
                key = key + "&;" + fullHierarchy;
            }

            // With ignoreConfig, both keys are passed through CleanKey before they are compared,
            // so text in parentheses and a trailing bracketed number do not affect the match. This
            // walks every dictionary key and takes the first equal one.
            if (ignoreConfig)
            {
                foreach (string dictKey in entDictionary.Keys)
                {
                    string cleaned1 = CleanKey(key);
                    string cleaned2 = CleanKey(dictKey);

                    if (cleaned1 == cleaned2)
                    {
                        foundEnts = entDictionary[dictKey];
                        break;
                    }
                }
            }
            else if (entDictionary.ContainsKey(key))
            {
                foundEnts = entDictionary[key];
            }

            if (foundEnts == null)
            {
                foreach (XcEntity entity in ents)
                {
                    string entName = entity.Name;
                    string parentEntName = entity.IfcParentName;

                    if (ignoreConfig)
                    {
                        // Under ignoreConfig, only concrete object types have their own name
                        // cleaned, while the parent name is always cleaned; the saved name and
                        // saved parent name are compared as stored.
                        if (XcUtils.IsStWConcreteObjectType(entity.ObjectType))
                        {
                            entName = CleanKey(entName);
                        }

                        parentEntName = CleanKey(parentEntName);
                    }

                    // The checks are: same name (or both empty), same parent name and object type,
                    // and same description unless ignoreConfig, where a null description matches
                    // an empty saved one. Then the same IFC GUID is required when one was saved,
                    // and the same grandparent name when one was saved. The first entity that
                    // passes all of them wins.
                    if (entName == name || (string.IsNullOrEmpty(entName) && string.IsNullOrEmpty(name)))
                    {
                        if (parentEntName == parentName && entity.ObjectType == objectType)
                        {
                            if (ignoreConfig || entity.Description == description
                                || (entity.Description == null && string.IsNullOrEmpty(description)))
                            {
                                if (string.IsNullOrEmpty(ifcGuid) || entity.IfcGuid == ifcGuid)
                                {
                                    if (!string.IsNullOrEmpty(grandparentName))
                                    {
                                        if (entity.IfcGrandParentName == grandparentName)
                                        {
                                            foundEnts = new List<XcEntity> { entity };
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        foundEnts = new List<XcEntity> { entity };
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Removing the found entities marks them as claimed, so later scans skip them and the
            // caller's leftover list holds only unmatched products.
            if (foundEnts != null)
            {
                foreach (XcEntity foundEnt in foundEnts)
                {
                    ents.Remove(foundEnt);
                }
            }

            return foundEnts;
        }

        /// <summary>
        /// Returns null or empty input unchanged.
        /// </summary>
        private static string CleanKey(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return key;
            }

            // Removes each part in parentheses, with an optional following whitespace and
            // bracketed number: Beam (A) [2] becomes "Beam " and C (x)(y) becomes "C ".
            string pattern = @"\(.*?\)+(\s+\[\d+\])?";

            return Regex.Replace(key, pattern, "");
        }

        /// <summary>
        /// A value that starts with the pdf marker is base64-decoded after the marker is removed;
        /// any other value goes through XcUtils.StringToByteArray. Each node needs a Key attribute.
        /// The first resource read for a key is kept, and later duplicates are ignored.
        /// </summary>
        public static void ReadResourceNode(XElement resourceNode, XcDoc doc)
        {
            if(resourceNode == null)
            {
                return;
            }

            if (resourceNode.Value.StartsWith("pdf*;"))
            {
                string key = resourceNode.Attribute("Key").Value;
                if (!doc.Resources.ContainsKey(key))
                {
                    doc.Resources.Add(key, Convert.FromBase64String(resourceNode.Value.Replace("pdf*;", "")));
                }
            }
            else
            {
                string key = resourceNode.Attribute("Key").Value;
                if (!doc.Resources.ContainsKey(key))
                {
                    doc.Resources.Add(key, XcUtils.StringToByteArray(resourceNode.Value));
                }
            }           
        }

        /// <summary>
        /// Loads only the resources whose Key attribute starts with the PDF prefix constant; every
        /// child must carry a Key attribute for the filter to run.
        /// </summary>
        public static void ReadPDFs(XElement resourcesNode, XcDoc doc)
        {
            if(resourcesNode != null)
            {
                foreach (XElement element in resourcesNode.Elements().Where(e => e.Attribute("Key").Value.StartsWith(XcGlobal.CC_PDF_BYTES_PRE)))
                {
                    ReadResourceNode(element, doc);
                }
            }
            
        }

        /// <summary>
        /// Replaces the document's markups with the list from the file; a null node leaves them as
        /// they were.
        /// </summary>
        public static void ReadMarkups(XElement markupsNode, XcDoc doc)
        {
            if (markupsNode != null)
            {
                doc.Markups.Clear();
                foreach (XElement markupElement in markupsNode.Elements())
                {
                    XcMarkup markup = ReadMarkup(markupElement);
                    doc.Markups.Add(markup);
                }
            }
        }

        /// <summary>
        /// Builds one markup from optional child elements, so a missing element leaves its default.
        /// Shapes may come from the older ShapeIndex form, the newer Shapes list, or both. Child
        /// markups are read recursively, and linked entity GUIDs must parse as Guid.
        /// </summary>
        private static XcMarkup ReadMarkup(XElement element)
        {
            XcMarkup newMarkup = new XcMarkup();

            XElement nameElement = element.Element(XcGlobal.CC_MARKUP_NAME);
            if (nameElement != null)
            {
                newMarkup.Name = nameElement.Value;
            }

            XElement noteElement = element.Element("Note");
            if (noteElement != null)
            {
                newMarkup.Note = noteElement.Value;
            }

            XElement linkElement = element.Element("Link");
            if (linkElement != null)
            {
                newMarkup.Link = linkElement.Value;
            }

            XElement statusElement = element.Element(XcGlobal.CC_MARKUP_STATUS);
            if (statusElement != null)
            {
                newMarkup.Status = statusElement.Value;
            }

            XElement authorElement = element.Element(XcGlobal.CC_MARKUP_AUTHOR);
            if (authorElement != null)
            {
                newMarkup.Author = authorElement.Value;
            }

            XElement dateElement = element.Element(XcGlobal.CC_MARKUP_DATE);
            if (dateElement != null)
            {
                newMarkup.Date = dateElement.Value;
            }

            XElement typeElement = element.Element(XcGlobal.CC_MARKUP_TYPE);
            if (typeElement != null)
            {
                newMarkup.Type = typeElement.Value;
            }

            XElement typeColorElement = element.Element(XcGlobal.CC_MARKUP_TYPECOLOR);
            if (typeColorElement != null)
            {
                newMarkup.TypeColor = typeColorElement.Value;
            }

            XElement accountability1Element = element.Element("Accountability1");
            if (accountability1Element != null)
            {
                newMarkup.Accountability1 = accountability1Element.Value;
            }

            XElement accountability2Element = element.Element("Accountability2");
            if (accountability2Element != null)
            {
                newMarkup.Accountability2 = accountability2Element.Value;
            }

            XElement accountability3Element = element.Element("Accountability3");
            if (accountability3Element != null)
            {
                newMarkup.Accountability3 = accountability3Element.Value;
            }

            XElement drawColorElement = element.Element("DrawColor");
            if (drawColorElement != null)
            {
                newMarkup.DrawColor = ReadColor(drawColorElement);
            }

            // An unparsable index leaves SelectedShapeIndex at its default. Indices 1 to 4 map to
            // rectangle, ellipse, arrow and cloud, with the shape's points read from the markup
            // element itself; any other index adds no shape.
            XElement shapeIndexElement = element.Element("ShapeIndex");
            if(shapeIndexElement != null)
            {
                int shapeIndex;
                if(int.TryParse(shapeIndexElement.Value, out shapeIndex))
                {
                    newMarkup.SelectedShapeIndex = shapeIndex;
                }

                // kept for backwards compatibility
                XcShapeBase shape = null;
                switch (newMarkup.SelectedShapeIndex)
                {
                    case 1:
                        shape = new XcRectangle();
                        break;
                    case 2:
                        shape = new XcEllipse();
                        break;
                    case 3:
                        shape = new XcArrow();
                        break;
                    case 4:
                        shape = new XcCloud();
                        break;
                }

                if (shape != null)
                {
                    shape.DrawColor = newMarkup.DrawColor;
                    ReadShape(shape, element);
                    newMarkup.Shapes.Add(shape);
                }
            }

            XElement shapes = element.Element("Shapes");
            if (shapes != null)
            {
                foreach (XElement shapeElement in shapes.Elements())
                {
                    XcShapeBase shape = null;
                    // Each Shapes child names its kind in its first attribute, which is parsed as
                    // eShape3dType. That kind must be one of the four handled cases, because
                    // ReadShape needs a shape; the points come from the child's own elements.
                    switch ((eShape3dType)Enum.Parse(typeof(eShape3dType), shapeElement.Attributes().First().Value))
                    {
                        case eShape3dType.Rectangle:
                            shape = new XcRectangle();
                            break;
                        case eShape3dType.Arrow:
                            shape = new XcArrow();
                            break;
                        case eShape3dType.Ellipse:
                            shape = new XcEllipse();
                            break;
                        case eShape3dType.Cloud:
                            shape = new XcCloud();
                            break;
                    }

                    ReadShape(shape, shapeElement);
                    // Every shape takes the markup's DrawColor, so DrawColor must be read before
                    // the shapes.
                    shape.DrawColor = newMarkup.DrawColor;
                    newMarkup.Shapes.Add(shape);
                }
            }

            XElement cameraTransformElement = element.Element("CameraTransform");
            if (cameraTransformElement != null)
            {
                // CameraTransform is stored inverted; the older TransformMatrix is used as stored.
                newMarkup.CameraTransform = ReadMatrix4(cameraTransformElement).Inverted();
            }
            else if (element.Element("TransformMatrix") != null)
            {
                newMarkup.CameraTransform = ReadMatrix4(element.Element("TransformMatrix"));
            }

            // Zoom and the three check flags use TryParse, so bad text leaves the markup default
            // instead of throwing.
            XElement cameraZoomElement = element.Element("CameraZoom");
            if (cameraZoomElement != null)
            {
                float zoom;
                if (float.TryParse(cameraZoomElement.Value, out zoom))
                {
                    newMarkup.CameraZoom = zoom;
                }
            }

            XElement completeElement = element.Element("Complete");
            if (completeElement != null)
            {
                bool complete;
                if (bool.TryParse(completeElement.Value, out complete))
                {
                    newMarkup.Complete = complete;
                }
            }

            XElement drafterCheckElement = element.Element("DrafterCheck");
            if (drafterCheckElement != null)
            {
                bool drafterCheck;
                if (bool.TryParse(drafterCheckElement.Value, out drafterCheck))
                {
                    newMarkup.DrafterCheck = drafterCheck;
                }
            }

            XElement engineeredByElement = element.Element("EngineeredBy");
            if (engineeredByElement != null)
            {
                bool engineeredBy;
                if (bool.TryParse(engineeredByElement.Value, out engineeredBy))
                {
                    // The EngineeredBy element is stored as EngineerCheck.
                    newMarkup.EngineerCheck = engineeredBy;
                }
            }

            XElement markupChildrenNode = element.Element("MarkupChildren");
            if (markupChildrenNode != null)
            {
                foreach (XElement childNode in markupChildrenNode.Elements())
                {
                    XcMarkup childMarkup = ReadMarkup(childNode);
                    if (childMarkup != null)
                    {
                        newMarkup.Children.Add(childMarkup);
                    }
                }
            }

            XElement linkedEntityGuids = element.Element("LinkedEntityGuids");
            if (linkedEntityGuids != null)
            {
                foreach (XElement guidNode in linkedEntityGuids.Elements())
                {
                    newMarkup.LinkedEntityGuids.Add(new Guid(guidNode.Value));
                }
            }

            XElement imgSourceElement = element.Element("ImgSource");
            if (imgSourceElement != null)
            {
                newMarkup.ImgSource = imgSourceElement.Value;
            }

            return newMarkup;
        }

        /// <summary>
        /// Sets only the points that are present in the element; missing ones keep the shape's own
        /// defaults.
        /// </summary>
        private static void ReadShape(XcShapeBase shape, XElement shapeElement)
        {
            XElement startPtElement = shapeElement.Element("StartPoint");
            if (startPtElement != null)
            {
                shape.StartPoint = ReadVector3(startPtElement);
            }

            XElement endPtElement = shapeElement.Element("EndPoint");
            if (endPtElement != null)
            {
                shape.EndPoint = ReadVector3(endPtElement);
            }

            XElement dirRightElement = shapeElement.Element("DirectionRight");
            if (dirRightElement != null)
            {
                shape.DirectionRight = ReadVector3(dirRightElement);
            }

            XElement dirDownElement = shapeElement.Element("DirectionDown");
            if (dirDownElement != null)
            {
                shape.DirectionDown = ReadVector3(dirDownElement);
            }
        }

        /// <summary>
        /// A missing X, Y or Z gives 0, and so does a present but unparsable value, because
        /// TryParse sets its output to 0 on failure. A null node throws at the first Element call.
        /// </summary>
        public static XcVector3 ReadVector3(XElement vectorNode)
        {
            float x = 0.0f;
            float y = 0.0f;
            float z = 0.0f;

            XElement xNode = vectorNode.Element("X");
            if (xNode != null)
            {
                float.TryParse(xNode.Value, out x);
            }

            XElement yNode = vectorNode.Element("Y");
            if (yNode != null)
            {
                float.TryParse(yNode.Value, out y);
            }

            XElement zNode = vectorNode.Element("Z");
            if (zNode != null)
            {
                float.TryParse(zNode.Value, out z);
            }

            return new XcVector3(x, y, z);
        }

        /// <summary>
        /// Center and Normal default to zero vectors, and the plane is built from them before the
        /// sizes are applied.
        /// </summary>
        public static XcPlane ReadPlane(XElement planeNode)
        {
            XcVector3 center = XcVector3.Zero;
            XcVector3 normal = XcVector3.Zero;
            float dirRightSize = 0.0f;
            float dirDownSize = 0.0f;

            XElement centerElem = planeNode.Element("Center");
            if (centerElem != null)
            {
                center = ReadVector3(centerElem);
            }

            XElement normalElem = planeNode.Element("Normal");
            if (normalElem != null)
            {
                normal = ReadVector3(normalElem);
            }

            XcPlane plane = new XcPlane(center, normal);

            // DirectionRightSize takes precedence over the older PlaneWidth name, and
            // DirectionDownSize over PlaneHeight; with neither name present, the plane keeps its
            // own size.
            XElement rightSizeElem = planeNode.Element("DirectionRightSize");
            if (rightSizeElem != null)
            {
                float.TryParse(rightSizeElem.Value, out dirRightSize);

                plane.DirectionRightSize = dirRightSize;
            }
            else
            {
                rightSizeElem = planeNode.Element("PlaneWidth");
                if (rightSizeElem != null)
                {
                    float.TryParse(rightSizeElem.Value, out dirRightSize);

                    plane.DirectionRightSize = dirRightSize;
                }
            }

            XElement downSizeElem = planeNode.Element("DirectionDownSize");
            if (downSizeElem != null)
            {
                float.TryParse(downSizeElem.Value, out dirDownSize);
                plane.DirectionDownSize = dirDownSize;
            }
            else
            {
                downSizeElem = planeNode.Element("PlaneHeight");
                if (downSizeElem != null)
                {
                    float.TryParse(downSizeElem.Value, out dirDownSize);
                    plane.DirectionDownSize = dirDownSize;
                }
            }

            return plane;
        }

        /// <summary>
        /// Reads M0 to M3 into a four-element row; missing or unparsable cells are 0.
        /// </summary>
        private static float[] ReadRow(XElement rawRow)
        {
            float m0 = 0.0f;
            float m1 = 0.0f;
            float m2 = 0.0f;
            float m3 = 0.0f;

            XElement rowM0 = rawRow.Element("M0");
            if (rowM0 != null)
            {
                float.TryParse(rowM0.Value, out m0);                
            }

            XElement rowM1 = rawRow.Element("M1");
            if (rowM1 != null)
            {
                float.TryParse(rowM1.Value, out m1);                
            }

            XElement rowM2 = rawRow.Element("M2");
            if (rowM2 != null)
            {
                float.TryParse(rowM2.Value, out m2);
            }

            XElement rowM3 = rawRow.Element("M3");
            if (rowM3 != null)
            {
                float.TryParse(rowM3.Value, out m3);
            }

            return new float[] { m0, m1, m2, m3 };
        }

        /// <summary>
        /// Row0 to Row3 fill the matrix in order. A missing row stays all zeros, so a node with no
        /// rows yields a zero matrix, not identity.
        /// </summary>
        public static XcMatrix ReadMatrix4(XElement node)
        {
            float[] m0 = new float[4];
            float[] m1 = new float[4];
            float[] m2 = new float[4];
            float[] m3 = new float[4];

            XElement row0 = node.Element("Row0");
            if (row0 != null)
            {
                m0 = ReadRow(row0);
            }

            XElement row1 = node.Element("Row1");
            if (row1 != null)
            {
                m1 = ReadRow(row1);
            }

            XElement row2 = node.Element("Row2");
            if (row2 != null)
            {
                m2 = ReadRow(row2);
            }

            XElement row3 = node.Element("Row3");
            if (row3 != null)
            {
                m3 = ReadRow(row3);               
            }

            return new XcMatrix(m0, m1, m2, m3);
        }

        /// <summary>
        /// Alpha defaults to 255 and the channels to 0. A present but unparsable value becomes 0,
        /// because TryParse sets its output on failure, so a bad A makes the color fully
        /// transparent.
        /// </summary>
        private static XcColor ReadColor(XElement node)
        {
            byte a = 255;
            XElement aElement = node.Element("A");
            if (aElement != null)
            {
                byte.TryParse(aElement.Value, out a);
            }

            byte r = 0;
            XElement rElement = node.Element("R");
            if (rElement != null)
            {
                byte.TryParse(rElement.Value, out r);
            }

            byte g = 0;
            XElement gElement = node.Element("G");
            if (gElement != null)
            {
                byte.TryParse(gElement.Value, out g);
            }

            byte b = 0;
            XElement bElement = node.Element("B");
            if (bElement != null)
            {
                byte.TryParse(bElement.Value, out b);
            }

            return new XcColor(a, r, g, b);
        }

        /// <summary>
        /// Every field is optional: flags default to false, quantity to 0, strings to null and
        /// RowFontColor to red. Code, quantity, description, NonBOM and BomLocked go to the
        /// constructor, and the initializer assigns Code, Description, Quantity and NonBOM a second
        /// time. AppliedFinish is stored in ImgSource.
        /// </summary>
        private static XcBOMMarkup ReadBOMMarkup(XElement node, XcDoc doc)
        {
            XElement bomCompleteCheckNode = node.Element("BomCompleteCheck");
            bool bomCompleteCheck = false;
            if (bomCompleteCheckNode != null)
            {
                bool.TryParse(bomCompleteCheckNode.Value, out bomCompleteCheck);
            }

            XElement draftCheckNode = node.Element("DraftCheck");
            bool draftCheck = false;
            if (draftCheckNode != null)
            {
                bool.TryParse(draftCheckNode.Value, out draftCheck);
            }

            XElement engCheckNode = node.Element("EngCheck");
            bool engCheck = false;
            if (engCheckNode != null)
            {
                bool.TryParse(engCheckNode.Value, out engCheck);
            }

            XElement codeNode = node.Element("Code");
            string code = null;
            if (codeNode != null)
            {
                code = codeNode.Value;
            }

            XElement descriptionNode = node.Element("Description");
            string description = null;
            if (descriptionNode != null)
            {
                description = descriptionNode.Value;
            }

            XElement quantityNode = node.Element("Quantity");
            float quantity = 0.0f;
            if(quantityNode != null)
            {
                float.TryParse(quantityNode.Value, out quantity);
            }
            
            XElement parentNode = node.Element("Parent");
            string parent = null;
            if (parentNode != null)
            {
                parent = parentNode.Value;
            }

            XElement nonBomNode = node.Element("NonBOM");
            bool nonBom = false;
            if (nonBomNode != null)
            {
                bool.TryParse(nonBomNode.Value, out nonBom);
            }

            XElement objectTypeNode = node.Element("ObjectType");
            string objectType = null;
            if(objectTypeNode != null)
            {
                objectType = objectTypeNode.Value;
            }

            XElement markupsNode = node.Element("Markups");
            string markups = null;
            if (markupsNode != null)
            {
                markups = markupsNode.Value;
            }

            XElement rowFontColorNode = node.Element("RowFontColor");
            XcColor rowFontColor = XcColor.Red;
            if(rowFontColorNode != null)
            {
                // The text is read as a marker character followed by two hex digits each for
                // alpha, red, green and blue: #FF102030 gives alpha 255, red 16, green 32, blue
                // 48. Shorter text makes Substring throw.
                string color = rowFontColorNode.Value;
                byte alpha = byte.Parse(color.Substring(1, 2), NumberStyles.HexNumber);
                byte red = byte.Parse(color.Substring(3, 2), NumberStyles.HexNumber);
                byte green = byte.Parse(color.Substring(5, 2), NumberStyles.HexNumber);
                byte blue = byte.Parse(color.Substring(7, 2), NumberStyles.HexNumber);

                rowFontColor = new XcColor(alpha, red, green, blue);
            }

            XElement appliedFinishNode = node.Element("AppliedFinish");
            string appliedFinish = null;
            if (appliedFinishNode != null)
            {
                appliedFinish = appliedFinishNode.Value;
            }

            XElement bomLockedNode = node.Element("BomLocked");
            bool bomLocked = false;
            if(bomLockedNode != null)
            {
                bool.TryParse(bomLockedNode.Value, out bomLocked);
            }

            return new XcBOMMarkup(code, quantity, description, nonBom, bomLocked)
            {
                CompleteCheck = bomCompleteCheck,
                DraftCheck = draftCheck,
                EngCheck = engCheck,
                Markups = markups,
                RowFontColor = rowFontColor,
                Code = code,
                Description = description,
                Quantity = quantity,
                Parent = parent,
                NonBOM = nonBom,
                ObjectType = objectType,
                ImgSource = appliedFinish,
            };
        }

        /// <summary>
        /// Builds a chain dimension from its point data and optional style elements. Point infos
        /// are collected first, so that each measurement point can be added together with the info
        /// at the same position.
        /// </summary>
        public static XcChainDimension ReadChainDimension(XElement node)
        {
            XcChainDimension dimension = new XcChainDimension();

            // TravelPoints is read first, and PointsData only when it is missing.
            XElement pointsNode = node.Element("TravelPoints");
            if (pointsNode == null)
            {
                pointsNode = node.Element("PointsData");
            }

            List<PointInfo> pointInfos = new List<PointInfo>();
            if (pointsNode != null)
            {
                foreach (XElement pointNode in pointsNode.Elements())
                {
                    PointInfo pointInfo = new PointInfo();
                    // A PointType child carries only the entity type; any other child is read by
                    // ReadPointInfo, which needs both Type and FullHierarchy.
                    if(pointNode.Name == "PointType")
                    {
                        pointInfo.Type = (eDimensionEntityType)Enum.Parse(typeof(eDimensionEntityType), pointNode.Value);
                    }
                    else
                    {
                        pointInfo = ReadPointInfo(pointNode);
                    }

                    pointInfos.Add(pointInfo);
                }
            }

            if(node.Element("DimensionDirection") != null)
            {
                XcVector3 dimensionDirection = ReadVector3(node.Element("DimensionDirection"));
                dimension.DimensionDirection = dimensionDirection;
            }

            if (node.Element("ExtensionDirection") != null)
            {
                XcVector3 extensionDirection = ReadVector3(node.Element("ExtensionDirection"));
                dimension.ExtensionDirection = extensionDirection;
            }

            if(node.Element("MeasurementPoints") != null)
            {
               XElement pointElement = node.Element("MeasurementPoints");
                int count = 0;
                foreach(XElement element in pointElement.Elements())
                {
                    XcVector3 pos = ReadVector3(element);
                    // Measurement points are paired with point infos by position, using 0.001f as
                    // the third argument. With 3 infos and 4 points, the fourth point is added
                    // without an info.
                    if(pointInfos.Count >= count + 1)
                    {
                        dimension.AddPoint(pos, pointInfos[count], 0.001f);
                    }
                    else
                    {
                        dimension.AddPoint(pos);
                    }
                    count++;
                }
            }

            if (node.Element("ExtensionLength") != null)
            {
                // The numeric and enum elements below use Parse rather than TryParse, so bad text
                // throws.
                dimension.ExtensionLength = float.Parse(node.Element("ExtensionLength").Value);
            }

            if (node.Element("ExtensionGap") != null)
            {
                dimension.ExtensionGap = float.Parse(node.Element("ExtensionGap").Value);
            }

            if (node.Element("OriginTabDistance") != null)
            {
                // OriginTabDistance is stored as ExtensionStartOffset.
                dimension.ExtensionStartOffset = float.Parse(node.Element("OriginTabDistance").Value);
            }

            if (node.Element("TextHeight") != null)
            {
                dimension.TextHeight = float.Parse(node.Element("TextHeight").Value);
            }

            if (node.Element("TextHeightMultiplier") != null)
            {
                dimension.TextHeightMultiplier = float.Parse(node.Element("TextHeightMultiplier").Value);
            }

            if (node.Element("TextAlignment") != null)
            {
                dimension.TextAlignment = (eTextAlignment)Enum.Parse(typeof(eTextAlignment), node.Element("TextAlignment").Value);
            }

            if (node.Element("IsTextFlippedHorizontally") != null)
            {
                dimension.IsTextFlippedHorizontally = bool.Parse(node.Element("IsTextFlippedHorizontally").Value);
            }

            if (node.Element("IsTextFlippedVertically") != null)
            {
                dimension.IsTextFlippedVertically = bool.Parse(node.Element("IsTextFlippedVertically").Value);
            }

            if (node.Element("Overlap") != null)
            {
                dimension.Overlap = float.Parse(node.Element("Overlap").Value);
            }

            if (node.Element("Style") != null)
            {
                dimension.Style = (eDimensionStyle)Enum.Parse(typeof(eDimensionStyle), node.Element("Style").Value);
            }

            if (node.Element("Suffix") != null)
            {
                dimension.Suffix = node.Element("Suffix").Value;
            }

            if (node.Element("StartText") != null)
            {
                dimension.StartText = node.Element("StartText").Value;
            }

            if (node.Element("EndText") != null)
            {
                dimension.EndText = node.Element("EndText").Value;
            }

            if (node.Element("DrawColor") != null)
            {
                dimension.DrawColor = ReadColor(node.Element("DrawColor"));
            }

            if (node.Element("Tag") != null)
            {
                dimension.Tag = node.Element("Tag").Value;
            }

            if (node.Element("SelectionTextPositions") != null)
            {
                foreach (XElement element in node.Element("SelectionTextPositions").Elements())
                {
                    // Each entry needs a lowercase key element and a Value vector, and is added to
                    // TextPositions under that key.
                    string key = element.Element("key").Value;
                    XcVector3 vector = ReadVector3(element.Element("Value"));

                    dimension.TextPositions.Add(key, vector);
                }
            }

            if (node.Element("IsAutoGenerated") != null)
            {
                dimension.IsAutoGenerated = bool.Parse(node.Element("IsAutoGenerated").Value);
            }

            return dimension;
        }

        /// <summary>
        /// Type must name an eDimensionEntityType member, and FullHierarchy is required.
        /// </summary>
        private static PointInfo ReadPointInfo(XElement pointNode)
        {
            XElement pointTypeNode = pointNode.Element("Type");
            return new PointInfo()
            {
                Type = (eDimensionEntityType)Enum.Parse(typeof(eDimensionEntityType), pointTypeNode.Value),
                FullHierarchy = pointNode.Element("FullHierarchy").Value,
            };
        }

        /// <summary>
        /// LineWidthMult is parsed as an integer before it becomes a float, so text such as 1.5
        /// throws. Vertices are appended in file order.
        /// </summary>
        private static XcLines ReadLines(XElement node)
        {
            XcLines linesBase = new XcLines();

            if (node.Element("Color") != null)
            {
                linesBase.DrawColor = ReadColor(node.Element("Color"));
            }

            if (node.Element("LineWidthMult") != null)
            {
                linesBase.LineWidthMultiplier = (float)int.Parse(node.Element("LineWidthMult").Value);
            }

            if (node.Element("IsDashed") != null)
            {
                linesBase.IsDashed = bool.Parse(node.Element("IsDashed").Value);
            }

            if (node.Element("Vertices") != null)
            {
                foreach (XElement element in node.Element("Vertices").Elements())
                {
                    XcVector3 vertex = ReadVector3(element);
                    linesBase.Points.Add(vertex);
                }
            }

            return linesBase;
        }

        /// <summary>
        /// Reads the same elements as ReadLines into an XcPolyLine; only the geometry-group reader
        /// calls it.
        /// </summary>
        private static XcPolyLine ReadPolyLine(XElement node)
        {
            XcPolyLine poly = new XcPolyLine();

            if (node.Element("Color") != null)
            {
                poly.DrawColor = ReadColor(node.Element("Color"));
            }

            if (node.Element("LineWidthMult") != null)
            {
                poly.LineWidthMultiplier = (float)int.Parse(node.Element("LineWidthMult").Value);
            }

            if (node.Element("IsDashed") != null)
            {
                poly.IsDashed = bool.Parse(node.Element("IsDashed").Value);
            }

            if (node.Element("Vertices") != null)
            {
                foreach (XElement element in node.Element("Vertices").Elements())
                {
                    XcVector3 vertex = ReadVector3(element);
                    poly.Points.Add(vertex);
                }
            }

            return poly;
        }

        /// <summary>
        /// Point1 and Point2 are optional and become the start and end points.
        /// </summary>
        private static XcLine ReadLine(XElement node)
        {
            XcLine line = new XcLine();

            if (node.Element("Color") != null)
            {
                line.DrawColor = ReadColor(node.Element("Color"));
            }

            if (node.Element("LineWidthMult") != null)
            {
                line.LineWidthMultiplier = (float)int.Parse(node.Element("LineWidthMult").Value);
            }

            if (node.Element("IsDashed") != null)
            {
                line.IsDashed = bool.Parse(node.Element("IsDashed").Value);
            }

            if (node.Element("Point1") != null)
            {
                line.StartPoint = ReadVector3(node.Element("Point1"));
            }

            if (node.Element("Point2") != null)
            {
                line.EndPoint = ReadVector3(node.Element("Point2"));
            }

            return line;
        }

        /// <summary>
        /// Each of the six bounds is set only when it is present and parses; otherwise the
        /// XcExtents default stays.
        /// </summary>
        private static XcExtents ReadExtents(XElement node)
        {
            XcExtents extents = new XcExtents();

            XElement minXElement = node.Element("MinX");
            float minX = 0.0f;
            if (minXElement != null && float.TryParse(minXElement.Value, out minX))
            {
                extents.MinX = minX;
            }

            XElement minYElement = node.Element("MinY");
            float mixY = 0.0f;
            if (minYElement != null && float.TryParse(minYElement.Value, out mixY))
            {
                extents.MinY = mixY;
            }

            XElement minZElement = node.Element("MinZ");
            float minZ = 0.0f;
            if (minZElement != null && float.TryParse(minZElement.Value, out minZ))
            {
                extents.MinZ = minZ;
            }

            XElement maxXElement = node.Element("MaxX");
            float maxX = 0.0f;
            if (maxXElement != null && float.TryParse(maxXElement.Value, out maxX))
            {
                extents.MaxX = maxX;
            }

            XElement maxYElement = node.Element("MaxY");
            float maxY = 0.0f;
            if (maxYElement != null && float.TryParse(maxYElement.Value, out maxY))
            {
                extents.MaxY = maxY;
            }

            XElement maxZElement = node.Element("MaxZ");
            float maxZ = 0.0f;
            if (maxZElement != null && float.TryParse(maxZElement.Value, out maxZ))
            {
                extents.MaxZ = maxZ;
            }

            return extents;
        }

        /// <summary>
        /// Triangles and Polygons are both optional lists; each polygon is read as an XcLines.
        /// </summary>
        private static XcFace ReadFace(XElement node)
        {
            XcFace face = new XcFace();

            if (node.Element("Color") != null)
            {
                face.DrawColor = ReadColor(node.Element("Color"));
            }

            if (node.Element("DrawOutlines") != null)
            {
                face.DrawOutlines = bool.Parse(node.Element("DrawOutlines").Value);
            }

            if (node.Element("Triangles") != null)
            {
                foreach (XElement element in node.Element("Triangles").Elements())
                {
                    XcTriangle triangle = ReadTriangle(element);      
                    face.Triangles.Add(triangle);
                }
            }

            if (node.Element("Polygons") != null)
            {
                foreach (XElement element in node.Element("Polygons").Elements())
                {
                    XcLines polygon = ReadLines(element);
                    face.Polygons.Add(polygon);
                }
            }

            return face;
        }

        private static XcTriangle ReadTriangle(XElement node)
        { 
            XcTriangle triangle = new XcTriangle();

            // V1, V2 and V3 are required, since ReadVector3 needs a node.
            triangle.Vertex1 = ReadVector3(node.Element("V1"));
            triangle.Vertex2 = ReadVector3(node.Element("V2"));
            triangle.Vertex3 = ReadVector3(node.Element("V3"));

            if (node.Element("ShadingMode") != null)
            {
                triangle.ShadingMode = (eShadingMode)Enum.Parse(typeof(eShadingMode), node.Element("ShadingMode").Value);
            }

            return triangle;
        }

        private static XcText3d ReadText3d(XElement node)
        {
            // Text is always created with the helvetica font and as a billboard; only color, text,
            // height and position come from the node.
            XcText3d text = new XcText3d("helvetica");
            text.IsBillboard = true;

            if (node.Element("Color") != null)
            {
                text.DrawColor = ReadColor(node.Element("Color"));
            }

            if (node.Element("Text") != null)
            {
                text.Text = node.Element("Text").Value;
            }

            if (node.Element("Height") != null)
            {
                text.TextHeight = float.Parse(node.Element("Height").Value);
            }

            if (node.Element("Position") != null)
            {
                text.Position = ReadVector3(node.Element("Position"));
            }

            return text;
        }

        /// <summary>
        /// Reads each child of the group by its type attribute, using the same name normalisation
        /// as single geometry plus PolyLine and Plane, and nests groups recursively. A child named
        /// Tag sets the group's tag instead. Children with an unknown or missing type add no
        /// geometry.
        /// </summary>
        private static XcGeometryGroup ReadGeometryGroup(XElement node)
        {
            XcGeometryGroup geometryGroup = new XcGeometryGroup();

            XNamespace xsiNS = XNamespace.Get("http://www.w3.org/2001/XMLSchema-instance");

            foreach (XElement geometryElement in node.Elements())
            {
                string geomType;
                if (geometryElement.Attribute(xsiNS + "type") != null)
                {
                    geomType = geometryElement.Attribute(xsiNS + "type").Value;
                }
                else
                {
                    geomType = geometryElement.Attribute("type")?.Value;
                }

                // DataWriter writes the class name (XcLine), read here under its XceleRAYtor name (XceleRAYtor.Line)
                if (geomType != null && geomType.StartsWith("Xc") && !geomType.Contains('.'))
                    geomType = "XceleRAYtor." + geomType.Substring(2);
                if (geomType == "XceleRAYtor.Lines" || geomType == "XceleRAYtorCore.Lines")
                {
                    geometryGroup.Geometry.Add(ReadLines(geometryElement));
                }
                else if (geomType == "XceleRAYtor.Line" || geomType == "XceleRAYtorCore.Line")
                {
                    geometryGroup.Geometry.Add(ReadLine(geometryElement));
                }
                else if(geomType == "XceleRAYtor.PolyLine")
                {
                    geometryGroup.Geometry.Add(ReadPolyLine(geometryElement));
                }
                else if (geomType == "XceleRAYtor.Face" || geomType == "XceleRAYtorCore.Face")
                {
                    geometryGroup.Geometry.Add(ReadFace(geometryElement));
                }
                else if (geomType == "XceleRAYtor.Text3d" || geomType == "XceleRAYtorCore.Text3d")
                {
                    geometryGroup.Geometry.Add(ReadText3d(geometryElement));
                }
                else if (geomType == "XceleRAYtor.Annotation" || geomType == "XceleRAYtorCore.Annotation")
                {
                    geometryGroup.Geometry.Add(ReadAnnotation(geometryElement));
                }
                else if (geomType == "XceleRAYtor.TableAnnotation")
                {
                    geometryGroup.Geometry.Add(ReadTableAnnotation(geometryElement));
                }
                else if (geomType == "XceleRAYtor.ChainDimension")
                {
                    geometryGroup.Geometry.Add(ReadChainDimension(geometryElement));
                }
                else if (geomType == "XceleRAYtor.Plane")
                {
                    geometryGroup.Geometry.Add(ReadPlane(geometryElement));
                }
                else if (geomType == "XceleRAYtor.Cloud")
                {
                    geometryGroup.Geometry.Add(ReadCloud(geometryElement));
                }
                else if (geomType == "XceleRAYtor.GeometryGroup")
                {
                    geometryGroup.Geometry.Add(ReadGeometryGroup(geometryElement));
                }

                if (geometryElement.Name == "Tag")
                {
                    geometryGroup.Tag = geometryElement.Value;
                }
            }

            return geometryGroup;
        }

        /// <summary>
        /// Color, corner points, directions and line width are all optional; LineWidthMultiplier
        /// uses float.Parse and throws on bad text.
        /// </summary>
        public static XcCloud ReadCloud(XElement node)
        {
            XcCloud cloud = new XcCloud();

            if (node.Element("Color") != null)
            {
                cloud.DrawColor = ReadColor(node.Element("Color"));
            }

            if (node.Element("StartPoint") != null)
            {
                cloud.StartPoint = ReadVector3(node.Element("StartPoint"));
            }

            if (node.Element("EndPoint") != null)
            {
                cloud.EndPoint = ReadVector3(node.Element("EndPoint"));
            }

            if (node.Element("DirectionRight") != null)
            {
                cloud.DirectionRight = ReadVector3(node.Element("DirectionRight"));
            }

            if (node.Element("DirectionDown") != null)
            {
                cloud.DirectionDown = ReadVector3(node.Element("DirectionDown"));
            }

            if (node.Element("LineWidthMultiplier") != null)
            {
                cloud.LineWidthMultiplier = float.Parse(node.Element("LineWidthMultiplier").Value);
            }

            return cloud;
        }

        /// <summary>
        /// Fills the fields shared by annotations and table annotations on the object passed in,
        /// and returns that same object so that callers can cast it back to its concrete type.
        /// </summary>
        public static XcLeaderedGeometry ReadLeaderedGeometry(XcLeaderedGeometry leadered, XElement node)
        {
            if (node.Element("Color") != null)
            {
                leadered.DrawColor = ReadColor(node.Element("Color"));
            }

            if (node.Element("Position") != null)
            {
                leadered.Position = ReadVector3(node.Element("Position"));
            }

            if (node.Element("HasLeader") != null)
            {
                leadered.HasLeader = bool.Parse(node.Element("HasLeader").Value);
            }

            // for backwards compatibility
            if (node.Element("IsLeadered") != null)
            {
                // IsLeadered is read after HasLeader, so the older flag wins when both are
                // present.
                leadered.HasLeader = bool.Parse(node.Element("IsLeadered").Value);
            }

            if (node.Element("LeaderPosition") != null)
            {
                leadered.LeaderPosition = ReadVector3(node.Element("LeaderPosition"));
            }

            if (node.Element("DirectionRight") != null)
            {
                leadered.DirectionRight = ReadVector3(node.Element("DirectionRight"));
            }

            if (node.Element("DirectionDown") != null)
            {
                leadered.DirectionDown = ReadVector3(node.Element("DirectionDown"));
            }

            if (node.Element("BasePlane") != null)
            {
                leadered.BasePlane = ReadPlane(node.Element("BasePlane"));
            }

            if(node.Element("IsBillboard") != null)
            {
                leadered.IsBillboard = bool.Parse(node.Element("IsBillboard").Value);
            }

            if (node.Element("Tag") != null)
            {
                leadered.Tag = node.Element("Tag").Value;
            }

            if (node.Element("TextHeight") != null)
            {
                leadered.TextHeight = float.Parse(node.Element("TextHeight").Value);
            }

            // for backward compatibility
            if (node.Element("TextSize") != null)
            {
                // Large maps to a multiplier of 4, Medium to 2, and any other text to 1.
                string textSize = node.Element("TextSize").Value;
                if (textSize == "Large")
                {
                    leadered.TextHeightMultiplier = 4.0f;
                }
                else if (textSize == "Medium")
                {
                    leadered.TextHeightMultiplier = 2.0f;
                }
                else
                {
                    leadered.TextHeightMultiplier = 1.0f;
                }
            }

            if(node.Element("TextHeightMultiplier") != null)
            {
                // Read last, so an explicit TextHeightMultiplier overrides the one derived from
                // TextSize.
                leadered.TextHeightMultiplier = float.Parse(node.Element("TextHeightMultiplier").Value);
            }

            return leadered;
        }

        private static XcTableAnnotation ReadTableAnnotation(XElement node)
        {
            // The shared leadered fields are read first; the optional Table element is then read
            // as a table.
            XcTableAnnotation tableAnnotation = (XcTableAnnotation)ReadLeaderedGeometry(new XcTableAnnotation(), node);

            if (node.Element("Table") != null)
            {
                tableAnnotation.Table = ReadTableData(node.Element("Table"));
            }

            return tableAnnotation;
        }

        public static XcAnnotation ReadAnnotation(XElement node)
        {
            // After the shared leadered fields come the top and bottom texts, their measurement
            // flags, and the outline and elevation settings.
            XcAnnotation annotation = (XcAnnotation)ReadLeaderedGeometry(new XcAnnotation(), node);
            
            if(node.Element("TopText") != null)
            {
                annotation.TopText = node.Element("TopText").Value;
            }

            if(node.Element("TopTextIsMeasurement") != null)
            {
                annotation.TopXcText.IsMeasurement = bool.Parse(node.Element("TopTextIsMeasurement").Value);
            }

            if(node.Element("BotText") != null)
            {
                annotation.BotText = node.Element("BotText").Value;
            }

            if (node.Element("BotTextIsMeasurement") != null)
            {
                annotation.BotXcText.IsMeasurement = bool.Parse(node.Element("BotTextIsMeasurement").Value);
            }

            if(node.Element("OutlineStartPoint") != null)
            {
                annotation.OutlineStartPoint = ReadVector3(node.Element("OutlineStartPoint"));
            }

            if(node.Element("ElevationDirection") != null)
            {
                annotation.ElevationDirection = (eElevationOrientation)Enum.Parse(typeof(eElevationOrientation), node.Element("ElevationDirection").Value);
            }

            if(node.Element("RelativeFaceDirection") != null)
            {
                annotation.RelativeFaceDirection = ReadVector3(node.Element("RelativeFaceDirection"));
            }

            if(node.Element("AnnotationOutlineType") != null)
            {
                annotation.AnnotationOutlineType = (eAnnotationOutlineType)Enum.Parse(typeof(eAnnotationOutlineType), node.Element("AnnotationOutlineType").Value);
            }

            // for backwards compatibility
            if(node.Element("IsSquareAnnotation") != null)
            {
                // IsSquareAnnotation only matters when it is False, which sets the outline to
                // None; True keeps whatever AnnotationOutlineType was read.
                bool isSquareOutline = bool.Parse(node.Element("IsSquareAnnotation").Value);
                if(!isSquareOutline)
                {
                    annotation.AnnotationOutlineType = eAnnotationOutlineType.None;
                }
            }

            return annotation;
        }

        /// <summary>
        /// Center, both line points, the arc point, color and text height are optional, and a
        /// missing one keeps the XcAngleDimension default.
        /// </summary>
        public static XcAngleDimension ReadAngleDimension(XElement node)
        {
            XcAngleDimension angleDimension = new XcAngleDimension();

            if (node.Element("CenterPoint") != null)
            {
                angleDimension.CenterPoint = ReadVector3(node.Element("CenterPoint"));
            }

            if (node.Element("Line1Point") != null)
            {
                angleDimension.Line1Point = ReadVector3(node.Element("Line1Point"));
            }

            if (node.Element("Line2Point") != null)
            {
                angleDimension.Line2Point = ReadVector3(node.Element("Line2Point"));
            }

            if (node.Element("Arcpoint") != null)
            {
                angleDimension.Arcpoint = ReadVector3(node.Element("Arcpoint"));
            }

            if (node.Element("Color") != null)
            {
                angleDimension.DrawColor = ReadColor(node.Element("Color"));
            }

            if (node.Element("TextHeight") != null)
            {
                angleDimension.TextHeight = float.Parse(node.Element("TextHeight").Value);
            }

            return angleDimension;
        }
    }
}
