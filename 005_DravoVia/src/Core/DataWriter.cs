/**
 * Summary of DataWriter:
 * This script is responsible for writing content of this XcDoc to a given FileStream in XML format. The content of the
 * doc will contain items from Tree items such as Steps or LoadList and Resources and of course metadata like the version
 * and other configuration settings.
 * */

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using DravoVia.Geometry;
using DravoVia.IFC;


namespace DravoVia.Core
{

    /// <summary>
    /// Turns an XcDoc into one XML document rooted at an Xpl element. CreateXmlDocument appends
    /// document metadata, the trees, surface data, plates, saved views, markups, BOMs, marks,
    /// tables and resources in a fixed order. It delegates to the private Create* helpers, each of
    /// which builds and returns one detached element for its caller to append. Write saves that
    /// document to a stream. Building the XML also changes the document: unused resources are
    /// removed from it and IsModified is cleared.
    /// </summary>
    public static class DataWriter
    {
        /// <summary>
        /// Serialises the whole document into filestream through CreateXmlDocument, which also
        /// prunes resources and clears IsModified. The stream's Name is then used as a path to read
        /// the file system's last write time, so filestream must be backed by a named file on disk.
        /// </summary>
        public static void Write( XcDoc doc, FileStream filestream )
        {
            CreateXmlDocument( doc ).Save( filestream ); // This is the document for the XCF file to be written

            // Update document read time stamp to the time of actual writing and prevent another warning about the file
            // having been changed by another user on the network.
            //
            doc.LastRead = File.GetLastWriteTime( filestream.Name );
        }

        /// <summary>
        /// Builds the full save document in memory and returns it unsaved, leaving the destination
        /// to the caller. Top-level children of Xpl are appended strictly in code order. The
        /// metadata elements, RefDocs and CustomData are always written, even when empty. The tree,
        /// surface, plate, view, markup, BOM, mark, table and resource sections appear only when
        /// their source exists or has entries.
        /// </summary>
        public static XmlDocument CreateXmlDocument( XcDoc doc )
        {
            var xmlDoc = new XmlDocument();

            // Passing null for encoding and standalone leaves both attributes out of the XML
            // declaration.
            XmlNode docNode = xmlDoc.CreateXmlDeclaration( "1.0", null, null );
            xmlDoc.AppendChild( docNode );

            // D is the single root element, and every section below is appended to it.
            XmlNode D = xmlDoc.CreateElement( "Xpl" );
            xmlDoc.AppendChild( D );

            XmlNode version = xmlDoc.CreateElement( "Version" );
            version.InnerText = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            D.AppendChild( version );
            
            XmlNode user = xmlDoc.CreateElement( "User" );
            // Name of the operating system account that performs the save.
            user.InnerText = Environment.UserName;
            D.AppendChild( user );

            XmlNode created = xmlDoc.CreateElement( "Created" );
            // Holds the local time of this call in the current culture's default DateTime format,
            // and is written afresh on every save.
            created.InnerText = DateTime.Now.ToString();
            D.AppendChild( created );

            XmlNode lastsave = xmlDoc.CreateElement( "IFCModified" );
            lastsave.InnerText = doc.IFCModified;
            D.AppendChild( lastsave );

            XmlNode config = xmlDoc.CreateElement( "Config" );
            // Config is stored as one text value from GetConfig, and GetConfig decides its inner
            // format.
            config.InnerText = doc.GetConfig();
            D.AppendChild( config );

            var watermark = xmlDoc.CreateElement("Watermark");
            watermark.InnerText = doc.Watermark;
            D.AppendChild( watermark );

            var measurementRounding = xmlDoc.CreateElement("MeasurementRounding");
            measurementRounding.InnerText = doc.MeasurementRounding;
            D.AppendChild(measurementRounding);

            var useOverallExtentsForDimensioning = xmlDoc.CreateElement("UseOverallExtentsForDimensioning");
            // Booleans written with ToString appear as "True" or "False", here and in the flag
            // elements below.
            useOverallExtentsForDimensioning.InnerText = doc.UseOverallExtentsForDimensioning.ToString();
            D.AppendChild(useOverallExtentsForDimensioning);

            var useDisplayMarkNumbers = xmlDoc.CreateElement("UseDisplayMarkNumbers");
            useDisplayMarkNumbers.InnerText = doc.UseDisplayMarkNumbers.ToString();
            D.AppendChild(useDisplayMarkNumbers);

            var passwordElem = xmlDoc.CreateElement("Password");
            string password = doc.Password;
            // Only a non-empty password goes through EncryptString; a null or empty value is
            // passed on unchanged.
            if (!string.IsNullOrEmpty(password))
            {
                password = doc.EncryptString(password);
            }
            passwordElem.InnerText = password;
            D.AppendChild(passwordElem);

            XmlNode refdocs = xmlDoc.CreateElement( "RefDocs" );
            D.AppendChild( refdocs );

            // Writes one element per referenced document, with its name, visibility, file path and
            // embedded flag as attributes and its placement matrix as a child. Null strings become
            // empty attribute values, so SetAttribute always receives a string.
            foreach ( var refdoc in doc.RefDocs )
            {
                XmlNode refNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.Refdo ) );
                ( refNode as XmlElement ).SetAttribute( "Name", refdoc.Name ?? "" );
                ( refNode as XmlElement ).SetAttribute( "Visibility", refdoc.Visibility.ToString() ?? "" );
                ( refNode as XmlElement ).SetAttribute( "Filepath", refdoc.Filepath ?? "" );
                ( refNode as XmlElement ).SetAttribute( "Embedded", $"{refdoc.Embedded}" );
                // The transform uses the same four-row matrix layout that CreateXmlMatrix produces
                // everywhere else in the file.
                refNode.AppendChild( CreateXmlMatrix( refdoc.Transform, xmlDoc, XcDoc.GetXMLDataTag( eDataType.Transform ) ) );
                refdocs.AppendChild( refNode );
            }

            XmlNode customData = xmlDoc.CreateElement( "CustomData" );
            D.AppendChild( customData );
            // Each custom data key becomes an element name, so every key must be a valid XML name.
            // CreateElement throws XmlException for a key such as "my key" or "1st", and that
            // aborts the whole save.
            foreach (var key in doc.CustomData.Keys)
            {
                XmlNode kvp = xmlDoc.CreateElement(key);
                kvp.InnerText = doc.CustomData[key];
                customData.AppendChild(kvp);
            }

        
            // Only the first tree with the Steps style is written. Unlike the LoadList, Schedule,
            // Levels and Views trees, every top-level step is written whether or not it is visible
            // in the tree. Each call recurses into the item's children.
            var tree = doc.Trees.FirstOrDefault( x => x.Style == eTreeStyle.Steps );
            if ( tree != null )
            {
                XmlNode tree_steps = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.Tree ) );
                D.AppendChild( tree_steps );

                foreach ( XcEntity child in tree.Items )
                {
                    XmlNode child2 = CreateXmlTreeItemNode( child, xmlDoc );
                    tree_steps.AppendChild( child2 );
                }
            }

            // Create entries for Tree Style LoadList (Parts/Pieces)
            //
            var loadListTree = doc.Trees.FirstOrDefault( x => x.Style == eTreeStyle.LoadList );
            // LoadList items are filtered on IsVisibleInTree at the top level only.
            // CreateXmlTreeItemNode writes the children of a kept item with no visibility check.
            if ( loadListTree != null )
            {
                XmlNode equiplist = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.Parts ) );
                D.AppendChild( equiplist );

                foreach ( XcEntity child in loadListTree.Items )
                {
                    if ( child.IsVisibleInTree )
                    {
                        XmlNode child2 = CreateXmlTreeItemNode( child, xmlDoc );
                        equiplist.AppendChild( child2 );
                    }
                }
            }



            // Create entries for Multi-Laser trees
            //
            var tree_ml = doc.GetTree( eTreeStyle.MultiLaser );
            // The multi-laser tree is written as exactly two levels: its first item, then that
            // item's direct children under a LaserChildList element nested inside it. Both calls
            // pass writeChildren false, so deeper descendants are not written. Items[0] is read
            // unconditionally, so the tree must hold at least one item whenever it exists.
            if ( tree_ml != null )
            {
                XmlNode mlnode = xmlDoc.CreateElement( "MultiLaserTree" );
                D.AppendChild( mlnode );

                var coreXml = tree_ml.Items[0];
                XmlNode xml2 = CreateXmlTreeItemNode( coreXml, xmlDoc, false );
                mlnode.AppendChild( xml2 );

                XmlNode laserChildNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.LaserChildList ) );
                xml2.AppendChild( laserChildNode );

                foreach ( XcEntity child in coreXml.Children )
                {
                    XmlNode xml = CreateXmlTreeItemNode( child, xmlDoc, false );
                    laserChildNode.AppendChild( xml );
                }
            }

            // Write out surface data if it exists
            //
            if ( doc.SurfaceInfoDataItems != null && doc.SurfaceInfoDataItems.Count > 0 )
            {
                // SurfaceInfos is left out entirely when the collection is null or empty, so a
                // missing element means there is no surface data.
                XmlNode surfaceInfoNode = xmlDoc.CreateElement("SurfaceInfos");
                D.AppendChild( surfaceInfoNode );

                // Only the dictionary values are written; the keys themselves are not stored.
                foreach (PieceSurfaceData psd in doc.SurfaceInfoDataItems.Values)
                {
                    XmlNode node = xmlDoc.CreateElement("SurfaceInfoItem");
                    XmlAttribute codeAttrib = xmlDoc.CreateAttribute("Code");
                    XmlAttribute markAttrib = xmlDoc.CreateAttribute("Mark");
                    XmlAttribute objTypeAttrib = xmlDoc.CreateAttribute("ObjectType");
                    codeAttrib.Value = psd.Code;
                    markAttrib.Value = psd.Mark;
                    objTypeAttrib.Value = psd.ObjectType;
                    node.Attributes.Append( codeAttrib );
                    node.Attributes.Append( markAttrib );
                    node.Attributes.Append( objTypeAttrib );

                    // PieceGuids comes first inside each item. It is followed by one SurfaceItem
                    // element per surface as its direct siblings, with no wrapper element around
                    // the surfaces.
                    XmlNode partGuidsNode = xmlDoc.CreateElement("PieceGuids");
                    foreach ( var guid in psd.PieceGuids )
                    {
                        XmlNode guidNode = xmlDoc.CreateElement("Guid");
                        guidNode.InnerText = guid;
                        partGuidsNode.AppendChild( guidNode );
                    }
                    node.AppendChild( partGuidsNode );


                    foreach ( SurfaceItem si in psd.SurfaceItems )
                    {
                        XmlNode siNode = xmlDoc.CreateElement("SurfaceItem");

                        XmlNode typeNode = xmlDoc.CreateElement("Type");
                        XmlNode finishNode = xmlDoc.CreateElement("Finish");
                        XmlNode colorNode = xmlDoc.CreateElement("Color");
                        XmlNode areaNode = xmlDoc.CreateElement("Area");
                        XmlNode centerModelSpaceNode = CreateXmlVector3( si.CenterModelSpace, xmlDoc, XcDoc.GetXMLDataTag(eDataType.ModelSpace));

                        typeNode.InnerText = si.Type;
                        finishNode.InnerText = si.Finish;
                        colorNode.InnerText = si.DrawColor;
                        // Area goes through XmlConvert, which gives a culture-invariant number
                        // such as "12.5" even where the local decimal separator is a comma.
                        areaNode.InnerText = System.Xml.XmlConvert.ToString( si.Area );

                        siNode.AppendChild( typeNode );
                        siNode.AppendChild( finishNode );
                        siNode.AppendChild( colorNode );
                        siNode.AppendChild( areaNode );
                        siNode.AppendChild( centerModelSpaceNode );                        

                        node.AppendChild( siNode );
                    }

                    surfaceInfoNode.AppendChild( node );
                }
            }

            // Write out Erection Dimension plates
            //
            if (doc.ErectionDimensionPlates?.Count > 0)
            {
                // ?.Count > 0 is false for a null list as well as an empty one, so this element
                // appears only when there is at least one plate.
                XmlNode dimPlatesNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.DimLabels ));
                D.AppendChild( dimPlatesNode );

                foreach ( ErectionDimensionPlate plate in doc.ErectionDimensionPlates )
                {
                    XmlNode node = xmlDoc.CreateElement("ErectionDimensionPlate");

                    XmlNode typeElem = xmlDoc.CreateElement("Type");
                    XmlNode plateCodeElem = xmlDoc.CreateElement("PlateCode");
                    XmlNode dimTypeElem = xmlDoc.CreateElement("DimType");
                    XmlNode descrElem = xmlDoc.CreateElement("Description");

                    typeElem.InnerText = plate.Type;
                    plateCodeElem.InnerText = plate.PlateCode;
                    dimTypeElem.InnerText = plate.DimType.ToString();
                    // Only the Name of the description is stored, not the whole description
                    // object.
                    descrElem.InnerText = plate.Description.Name;

                    node.AppendChild( typeElem );
                    node.AppendChild( plateCodeElem );
                    node.AppendChild( dimTypeElem );
                    node.AppendChild( descrElem );
                    dimPlatesNode.AppendChild( node );
                }
            }

            // Write out Saved Views
            //
            if ( doc.SavedViews?.Count > 0 )
            {
                // Each saved view becomes one element. All of its child elements are created
                // first, filled in, and then appended in one fixed order. The tool state and the
                // section cube are optional and, when present, sit between CraneGuids and DrawnBy.
                XmlNode savedViews = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.SavedViews ) );
                D.AppendChild( savedViews );

                foreach ( XcSavedView view in doc.SavedViews)
                {
                    var node = xmlDoc.CreateElement( XcDoc.GetXMLDataTag(eDataType.XcSavedView) );
                   
                    XmlElement name = xmlDoc.CreateElement( XcDoc.GetXMLDataTag(eDataType.Name) );
                    XmlNode camTransfNode = CreateXmlMatrix( view.CameraMatrix, xmlDoc, "CameraMatrix" );
                    XmlNode camProjectionNode = CreateXmlMatrix( view.CameraProjection, xmlDoc, XcDoc.GetXMLDataTag(eDataType.CamProjection) );
                    XmlNode camZoomNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag(eDataType.Zoom) );
                    XmlNode camPerspectiveNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag(eDataType.Persp) );
                    XmlNode shadingModeNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag(eDataType.Shading) );
                    XmlNode selectedTreeNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag(eDataType.Selected) );
                    XmlNode showToggleNode = xmlDoc.CreateElement("ToggleStyles");
                    XmlNode visibilityNode = xmlDoc.CreateElement("EntityVisibilityDictionary");
                    XmlNode guidTransformsNode = xmlDoc.CreateElement("ObjTransformDictionary");
                    XmlNode refDocTransformsNode = xmlDoc.CreateElement("RefDocTransformDictionary");
                    XmlNode craneGuidsNode = xmlDoc.CreateElement("CraneGuids");
                    XmlNode viewGuid = xmlDoc.CreateElement("Guid");
                    XmlNode markBy = xmlDoc.CreateElement("DrawnBy");
                    XmlNode checkBy = xmlDoc.CreateElement("CheckBy");
                    XmlNode sheetNumber = xmlDoc.CreateElement("SheetNum");
                    XmlNode cityNode = xmlDoc.CreateElement("City");
                    XmlNode stateNode = xmlDoc.CreateElement("State");

                    name.InnerText = view.Name;
                    // Zoom, perspective, shading and tree style use plain ToString, so enums
                    // appear by member name and booleans as "True" or "False".
                    camZoomNode.InnerText = view.CameraZoom.ToString();
                    camPerspectiveNode.InnerText = view.CameraPerspectiveEnabled.ToString();
                    shadingModeNode.InnerText = view.ShadingMode.ToString();
                    selectedTreeNode.InnerText = view.TreeStyle.ToString();

                    viewGuid.InnerText = view.Guid.ToString();

                    // Each toggle becomes a ToggleGroupNode holding the toggle name and its
                    // visibility flag. The dictionary's enumeration order decides the element
                    // order.
                    foreach ( KeyValuePair<string, bool> pair in view.ShowToggleDictionary ) 
                    {
                        XmlNode toggleGroupNode = xmlDoc.CreateElement("ToggleGroupNode");
                        XmlNode toggleNameNode = xmlDoc.CreateElement("Toggle");
                        XmlNode toggleBoolNode = xmlDoc.CreateElement("IsVisible");

                        toggleNameNode.InnerText = pair.Key;
                        toggleBoolNode.InnerText = pair.Value.ToString();

                        toggleGroupNode.AppendChild( toggleNameNode );
                        toggleGroupNode.AppendChild( toggleBoolNode );

                        showToggleNode.AppendChild( toggleGroupNode );
                    }

                    // Each visibility entry pairs its string key, written under a Guid element,
                    // with its byte value as a decimal number, so 3 is written as "3".
                    foreach (KeyValuePair<string, byte> visPair in view.EntityVisibilityDictionary)
                    {
                        XmlNode visibilityGroupNode = xmlDoc.CreateElement("VisibilityGroupNode");
                        XmlNode keyNode = xmlDoc.CreateElement("Guid");
                        XmlNode valueNode = xmlDoc.CreateElement("Value");

                        keyNode.InnerText = visPair.Key.ToString();
                        valueNode.InnerText = visPair.Value.ToString();

                        visibilityGroupNode.AppendChild(keyNode);
                        visibilityGroupNode.AppendChild(valueNode);

                        visibilityNode.AppendChild(visibilityGroupNode);
                    }

                    // Object transforms are keyed by real Guid values. Each group holds the Guid
                    // text followed by the full matrix.
                    foreach ( KeyValuePair<Guid, XcMatrix> transferPair in view.ObjTransformDictionary )
                    {
                        XmlNode objTransfGroupNode = xmlDoc.CreateElement("ObjTransfGroupNode");
                        XmlNode guidNode = xmlDoc.CreateElement("Guid");
                        
                        guidNode.InnerText = transferPair.Key.ToString();
                        XmlNode matrix = CreateXmlMatrix( transferPair.Value, xmlDoc, "Matrix" );
                        objTransfGroupNode.AppendChild( guidNode );
                        objTransfGroupNode.AppendChild( matrix );

                        guidTransformsNode.AppendChild(objTransfGroupNode);
                    }

                    // Each reference document transform group holds three children in this order:
                    // Key, then the Matrix from Item1, then Value with the Item2 flag.
                    foreach ( KeyValuePair<string, Tuple<XcMatrix, bool>> rdtPair in view.RefDocTransformDictionary ) 
                    {
                        XmlNode rdtGroupNode = xmlDoc.CreateElement("RDTGroupNode");
                        XmlNode rdtItem1 = xmlDoc.CreateElement("Key");
                        XmlNode rdtItem3 = xmlDoc.CreateElement("Value");

                        rdtItem1.InnerText = rdtPair.Key;
                        var matrix = CreateXmlMatrix( rdtPair.Value.Item1, xmlDoc, "Matrix" );
                        rdtItem3.InnerText = rdtPair.Value.Item2.ToString();

                        rdtGroupNode.AppendChild( rdtItem1 );
                        rdtGroupNode.AppendChild( matrix );
                        rdtGroupNode.AppendChild( rdtItem3 );

                        refDocTransformsNode.AppendChild( rdtGroupNode );
                    }

                    foreach ( string craneGuid in view.CraneGuids )
                    {
                        XmlNode craneGuidNode = xmlDoc.CreateElement("CraneGuid");
                        craneGuidNode.InnerText = craneGuid;
                        craneGuidsNode.AppendChild( craneGuidNode );
                    }

                    node.AppendChild(name);
                    node.AppendChild(camTransfNode);
                    node.AppendChild(camProjectionNode);
                    node.AppendChild(camZoomNode);
                    node.AppendChild(camPerspectiveNode);
                    node.AppendChild(shadingModeNode);
                    node.AppendChild(selectedTreeNode);
                    node.AppendChild(showToggleNode);
                    node.AppendChild(visibilityNode);
                    node.AppendChild(guidTransformsNode);
                    node.AppendChild(refDocTransformsNode);
                    node.AppendChild(viewGuid);
                    node.AppendChild(craneGuidsNode);


                    // The tool state element is written only for a non-empty state, so its absence
                    // means the view has none.
                    if (!string.IsNullOrEmpty(view.ToolState))
                    {
                        XmlNode toolStateNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag(eDataType.ToolMode) );
                        toolStateNode.InnerText = view.ToolState;
                        node.AppendChild(toolStateNode);
                    }

                    // The section cube extents and their transform are written together or not at
                    // all, depending on whether the extents are non-null. The transform is never
                    // written on its own.
                    if( view.SectionCubeExtents != null )
                    {
                        XmlElement sectionExtents = CreateXmlExtents( view.SectionCubeExtents, xmlDoc, "SectionCube" );
                        XmlElement sectionCubeMatrix = CreateXmlMatrix( view.SectionCubeTransform, xmlDoc, "SectionBoxTransform" );

                        node.AppendChild( sectionExtents );
                        node.AppendChild( sectionCubeMatrix );
                    }

                    markBy.InnerText = view.DrawnBy;
                    checkBy.InnerText = view.CheckBy;
                    sheetNumber.InnerText = view.SheetNum;
                    cityNode.InnerText = view.City;
                    stateNode.InnerText = view.State;

                    node.AppendChild(markBy);
                    node.AppendChild(checkBy);
                    node.AppendChild(sheetNumber);
                    node.AppendChild(cityNode);
                    node.AppendChild(stateNode);

                    savedViews.AppendChild(node);
                }
            }

            // Write out schedule tree configuration & content if it exists.
            //
            var scheduleTree = doc.Trees.FirstOrDefault(x => x.Style == eTreeStyle.Schedule);
            // Schedule, Levels, Views and Full trees share one pattern. The first tree of that
            // style is used, its top-level items are kept only when visible in the tree, and each
            // kept item is written with its whole subtree.
            if (scheduleTree != null )
            {
                XmlNode schedule = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.Schedule ) );
                D.AppendChild( schedule );

                foreach ( XcEntity _entity in scheduleTree.Items )
                {
                    if (_entity.IsVisibleInTree)
                    {
                        XmlNode node2 = CreateXmlTreeItemNode(_entity, xmlDoc);
                        schedule.AppendChild(node2);
                    }
                }
            }


            // Write out Level assembly tree configuration & content if it exists.
            //
            var assemblyTree = doc.Trees.FirstOrDefault( x => x.Style == eTreeStyle.Levels );
            if ( assemblyTree != null )
            {
                XmlNode assyNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.Levels ) );
                D.AppendChild( assyNode );

                foreach ( XcEntity _entity in assemblyTree.Items )
                {
                    if ( _entity.IsVisibleInTree )
                    {
                        XmlNode node2 = CreateXmlTreeItemNode( _entity, xmlDoc );
                        assyNode.AppendChild( node2 );
                    }
                }
            }

            // Write out Views
            //
            var viewsTree = doc.Trees.FirstOrDefault( x => x.Style == eTreeStyle.Views );
            if ( viewsTree != null )
            {
                XmlNode viewsNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.Views ) );
                D.AppendChild( viewsNode );

                foreach ( XcEntity _entity in viewsTree.Items )
                {
                    if ( _entity.IsVisibleInTree )
                    {
                        XmlNode node2 = CreateXmlTreeItemNode( _entity, xmlDoc );
                        viewsNode.AppendChild( node2 );
                    }
                }
            }           
            
            // Write out full list of entites in a tree.
            //
            var fullTree = doc.Trees.FirstOrDefault( x => x.Style == eTreeStyle.Full );
            // The Full tree is also the source of the Revit mark list further down, which writes
            // matching entities a second time.
            if ( fullTree != null )
            {
                XmlNode fullXml = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.Full ) );
                D.AppendChild( fullXml );

                foreach ( XcEntity _entity in fullTree.Items )
                {
                    if ( _entity.IsVisibleInTree )
                    {
                        XmlNode node2 = CreateXmlTreeItemNode( _entity, xmlDoc );
                        fullXml.AppendChild( node2 );
                    }
                }
            }
            // Write out Markups if there are any
            //
            if ( doc.Markups != null )
            {
                // Markups is checked for null only, so an existing but empty list still produces
                // an empty Markups element.
                XmlNode markups = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.Markups ) );
                D.AppendChild( markups );

                foreach ( XcMarkup markup in doc.Markups )
                {
                    XmlNode markupNode = CreateXmlMarkup( markup, xmlDoc );
                    markups.AppendChild( markupNode );
                }
            }

            // Add BOMs
            //
            if ( doc.BOMs.Count > 0 )
            {
                // BOMs is keyed storage, and only its values are passed on; each BOM carries its
                // own name as an attribute.
                XmlNode bomsNode = CreateXmlBOMs( doc.BOMs.Values.ToList(), xmlDoc );
                D.AppendChild( bomsNode );
            }

            // Add Revit Markings
            //
            if ( doc.GetApplcationType() == eDocApplication.Revit )
            {
                // Takes the first Full tree, flattens it and sorts by MarkNumber with the default
                // string comparison, so "B10" sorts before "B2". It then keeps concrete entities
                // that have a mark. The query is deferred: Count() runs it once and the foreach
                // runs it again, each time flattening the tree.
                IEnumerable<XcEntity> marks = doc.Trees.Where( x => x.Style == eTreeStyle.Full )
                                                .FirstOrDefault()
                                                .GetFlatTreeItems()
                                                .OrderBy( x => x.MarkNumber )
                                                .Where( x => XcUtils.IsConcreteEntity( x ) && !string.IsNullOrEmpty( x.MarkNumber ) );

                if ( marks != null && marks.Count() > 0 )
                {
                    XmlNode markNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.Marks ) );
                    D.AppendChild( markNode );

                    foreach ( var item in marks )
                    {
                        // Visibility is checked per item here rather than in the query, so
                        // invisible marked entities still count toward the Count() above.
                        if ( item.IsVisibleInTree )
                        {
                            XmlNode entNode = CreateXmlTreeItemNode( item, xmlDoc );

                            // Each mark entry is a full tree item node, children included, with
                            // the mark number added as an attribute.
                            XmlAttribute markAttrib = xmlDoc.CreateAttribute( XcDoc.GetXMLDataTag( eDataType.Mark ) );
                            markAttrib.Value = item.MarkNumber;
                            entNode.Attributes.Append( markAttrib );
                            markNode.AppendChild( entNode );
                        }
                    }
                }
            }            

            // Write excel data tables to XML
            //
            if ( doc.MarkData != null && doc.MarkData.Count > 0 )
            {
                XmlNode tablesNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.Tables ) );
                D.AppendChild( tablesNode );

                foreach ( XcTable table in doc.MarkData )
                {
                    // Tables whose name is empty or one character long are skipped, so a table
                    // named "A" is left out while one named "AB" is written.
                    if ( table.TableName.Length > 1 )
                    {
                        XmlNode xmlTable = CreateXmlTable( table, xmlDoc );
                        tablesNode.AppendChild( xmlTable );
                    }
                }
            }

            // Copy Resources
            //
            if ( doc.Resources.Count > 0 )
            {
                XmlNode resources = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.Resources ) );
                D.AppendChild( resources );

                // Pruning must finish before the keys are enumerated below, because removing
                // entries during that loop would invalidate the enumerator. The Resources element
                // is already attached, so it stays in the file, empty, if every resource is
                // pruned.
                RemoveUnusedResources( doc );   //  Time intensive action but getting the invalid/unused resources out of here is necessary

                var uniqueKeyList = doc.Resources.Keys.ToList();
                foreach ( var key in doc.Resources.Keys )
                {
                    if ( key.StartsWith( "TREEITEM" ) || key.StartsWith( "FP" ) || uniqueKeyList.Contains(key) )
                    {
                        XmlNode node = xmlDoc.CreateElement("Resource");
                        node.Attributes.Append( xmlDoc.CreateAttribute("Key") );
                        node.Attributes["Key"].InnerText = key;
                        // Each resource's bytes are base64 encoded and prefixed with "pdf*;"
                        // whatever their content, so the bytes 1, 2, 3 are stored as "pdf*;AQID".
                        string val = Convert.ToBase64String( doc.Resources[key] );
                        node.InnerText = "pdf*;" + val;
                        resources.AppendChild( node );
                    }
                }
            }

            // Clearing IsModified here marks the document as unmodified even when a caller only
            // builds the XML and never saves it.
            doc.IsModified = false;

            return xmlDoc;
        }

        /// <summary>
        /// Appends every descendant of parentBomMarkup to parentNode as flat siblings in
        /// depth-first pre-order, not nested. For item A with children B, which itself has child C,
        /// and D: CreateXmlBOMs writes A, and this method writes B, C and D, giving A, B, C, D side
        /// by side.
        /// </summary>
        private static void AddLinkedEntriesFromBomMarkTree(XmlNode parentNode, XcBOMMarkup parentBomMarkup, XmlDocument xdoc)
        {
            foreach ( XcBOMMarkup child in parentBomMarkup.ChildBOM )
            {
                XmlNode childNode = CreateXmlBOMMarkup(child, xdoc);
                parentNode.AppendChild(childNode);

                // The recursion still passes parentNode, the BOM element, so grandchildren land at
                // the same level as children.
                if (child.ChildBOM.Count > 0)
                {
                    AddLinkedEntriesFromBomMarkTree(parentNode, child, xdoc);
                }
            }
        }

        /// <summary>
        /// Builds a Table element holding the table name and a Rows list. It is used both for the
        /// document's mark data tables and inside table annotations.
        /// </summary>
        private static XmlNode CreateXmlTable(XcTable xcTable, XmlDocument xmlDoc)
        {
            XmlNode newNode = xmlDoc.CreateElement("Table");

            XmlNode tableName = xmlDoc.CreateElement( XcDoc.GetXMLDataTag(eDataType.TableName) );
            tableName.InnerText = xcTable.TableName;
            newNode.AppendChild(tableName);

            XmlNode rowsNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag(eDataType.Rows) );
            newNode.AppendChild(rowsNode);

            foreach ( XcRow xcRow in xcTable.Rows )
            {
                XmlNode rowNode = CreateXmlRow(xcRow, xmlDoc);
                rowsNode.AppendChild(rowNode);
            }

            return newNode;
        }

        /// <summary>
        /// Writes one row as its Key followed by a Cells list. Cells keep the order of xcRow.Cells.
        /// </summary>
        private static XmlNode CreateXmlRow(XcRow xcRow, XmlDocument xmlDoc)
        {
            /* <Row>
                 <Key/>*
                 <Cells>
                    <Cell>
                      <PreferredUnits/> the column name, as DataReader.ReadRowData reads it
                      <Text/> the column type
                      <Type/> the value
                    </Cell>*
                 </Cells>
               </Row>*/

            XmlNode rowNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag(eDataType.Row) );

            XmlNode rowKeyNode = xmlDoc.CreateElement("Key");
            rowKeyNode.InnerText = xcRow.Key;
            rowNode.AppendChild(rowKeyNode);

            XmlNode cellsNode = xmlDoc.CreateElement("Cells");
            rowNode.AppendChild(cellsNode);

            foreach (XcCell cell in xcRow.Cells)
            {
                // Create a Cell node for <Cells>
                XmlNode cellNode = xmlDoc.CreateElement("Cell");
                cellsNode.AppendChild(cellNode);

                // Add name of column
                XmlNode cellNameNode = xmlDoc.CreateElement("PreferredUnits");
                cellNameNode.InnerText = cell.ColumnName;
                cellNode.AppendChild(cellNameNode);

                // Add Type of data in column
                XmlNode colTypeNode = xmlDoc.CreateElement("Text");
                colTypeNode.InnerText = cell.ColumnType;
                cellNode.AppendChild(colTypeNode);

                // Add value of cell
                XmlNode cellValueNode = xmlDoc.CreateElement("Type");
                cellValueNode.InnerText = cell.CellValue;
                cellNode.AppendChild(cellValueNode);
            }

            return rowNode;
        }

        /**
         * Create a markup node and return it
         */
        private static XmlNode CreateXmlMarkup(XcMarkup markup, XmlDocument xmlDoc)
        {
            // The text fields are written in a fixed order, and the colour uses CreateXmlColor
            // with the Color tag. Each child markup is written with this same method under
            // MarkupChildren, so a markup tree of any depth is nested just as deep in the XML.
            XmlNode markupNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag(eDataType.Markup) );

            XmlNode markupNameNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag(eDataType.Name) );
            markupNameNode.InnerText = markup.Name;
            markupNode.AppendChild(markupNameNode);

            XmlNode markupNoteNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag(eDataType.Note) );
            markupNoteNode.InnerText = markup.Note;
            markupNode.AppendChild(markupNoteNode);

            XmlNode markupLinkNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag(eDataType.Link) );
            markupLinkNode.InnerText = markup.Link;
            markupNode.AppendChild(markupLinkNode);

            XmlNode markupStatusNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag(eDataType.Status) );
            markupStatusNode.InnerText = markup.Status;
            markupNode.AppendChild(markupStatusNode);

            XmlNode markupAuthorNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag(eDataType.Author) );
            markupAuthorNode.InnerText = markup.Author;
            markupNode.AppendChild(markupAuthorNode);

            XmlNode markupDateNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag(eDataType.Date) );
            markupDateNode.InnerText = markup.Date;
            markupNode.AppendChild(markupDateNode);

            XmlNode markupTypeNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag(eDataType.Type) );
            markupTypeNode.InnerText = markup.Type;
            markupNode.AppendChild(markupTypeNode);

            XmlNode markupTypeColNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag(eDataType.TypeColor) );
            markupTypeColNode.InnerText = markup.TypeColor;
            markupNode.AppendChild(markupTypeColNode);

            XmlNode markupAccountability1Node = xmlDoc.CreateElement( XcDoc.GetXMLDataTag(eDataType.Accountability1) );
            markupAccountability1Node.InnerText = markup.Accountability1;
            markupNode.AppendChild(markupAccountability1Node);

            XmlNode markupAccountability2Node = xmlDoc.CreateElement( XcDoc.GetXMLDataTag(eDataType.Accountability2) );
            markupAccountability2Node.InnerText = markup.Accountability2;
            markupNode.AppendChild(markupAccountability2Node);

            XmlNode markupAccountability3Node = xmlDoc.CreateElement( XcDoc.GetXMLDataTag(eDataType.Accountability3) );
            markupAccountability3Node.InnerText = markup.Accountability3;
            markupNode.AppendChild(markupAccountability3Node);

            XmlNode colorNode = CreateXmlColor(markup.DrawColor, xmlDoc, XcDoc.GetXMLDataTag(eDataType.Color));
            markupNode.AppendChild(colorNode);

            // Shapes is omitted when the markup has none, while MarkupChildren and the linked GUID
            // list are always written, even when empty.
            if ( markup.Shapes.Count > 0 )
            {
                XmlNode shapesNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag(eDataType.Shapes) );
                markupNode.AppendChild( shapesNode );
                foreach ( XcShapeBase shape in markup.Shapes )
                {
                    XmlNode shapeNode = CreateXmlShape( shape, xmlDoc );
                    shapesNode.AppendChild( shapeNode );
                }
            }

            XmlNode camTransformNode = CreateXmlMatrix(markup.CameraTransform, xmlDoc, "TransformMatrix" );
            markupNode.AppendChild(camTransformNode);

            XmlNode zoomNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag(eDataType.Zoom) );
            // XmlConvert makes the zoom value culture-invariant.
            zoomNode.InnerText = XmlConvert.ToString( markup.CameraZoom );
            markupNode.AppendChild(zoomNode);

            XmlNode completeNode = xmlDoc.CreateElement("Complete");
            completeNode.InnerText = markup.Complete.ToString();
            markupNode.AppendChild(completeNode);

            XmlNode drafterCheckNode = xmlDoc.CreateElement("DrafterCheck");
            drafterCheckNode.InnerText = markup.DrafterCheck.ToString();
            markupNode.AppendChild(drafterCheckNode);

            // The element named EngineeredBy carries the EngineerCheck flag.
            XmlNode engineerCheckNode = xmlDoc.CreateElement("EngineeredBy");
            engineerCheckNode.InnerText = markup.EngineerCheck.ToString();
            markupNode.AppendChild(engineerCheckNode);

            XmlNode markupChildNode = xmlDoc.CreateElement("MarkupChildren");
            markupNode.AppendChild(markupChildNode);
            foreach (XcMarkup m in markup.Children)
            {
                XmlNode cNode = CreateXmlMarkup(m, xmlDoc);
                markupChildNode.AppendChild(cNode);
            }

            XmlNode linkedEntityGuidsNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.LinkedGuids ) );
            markupNode.AppendChild( linkedEntityGuidsNode );

            foreach ( Guid item in markup.LinkedEntityGuids )
            {
                XmlNode itemNode = xmlDoc.CreateElement(XcDoc.GetXMLDataTag(eDataType.Guid));
                itemNode.InnerText = item.ToString();
                linkedEntityGuidsNode.AppendChild(itemNode);
            }

            XmlNode imgSourceNode = xmlDoc.CreateElement("ImgSource");
            imgSourceNode.InnerText = markup.ImgSource;
            markupNode.AppendChild( imgSourceNode );

            return markupNode;
        }

        /// <summary>
        /// Marks the shape kind with an attribute chosen by runtime type checks in the order
        /// Rectangle, Arrow, Ellipse, Cloud, and the first match wins. A shape of none of these
        /// types still gets the attribute, with no value assigned. Every shape then stores the same
        /// four vectors: start point, end point, and the right and down directions.
        /// </summary>
        private static XmlNode CreateXmlShape( XcShapeBase shape, XmlDocument xmlDoc )
        {
            XmlNode shapeNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.Shape ) );
            XmlAttribute shapeAttrib = xmlDoc.CreateAttribute( XcDoc.GetXMLDataTag( eDataType.Shape3dType ) );

            if ( shape is XcRectangle )
                shapeAttrib.Value = eShape3dType.Rectangle.ToString();
            else if ( shape is XcArrow )
                shapeAttrib.Value = eShape3dType.Arrow.ToString();
            else if ( shape is XcEllipse )
                shapeAttrib.Value = eShape3dType.Ellipse.ToString();
            else if ( shape is XcCloud )
                shapeAttrib.Value = eShape3dType.Cloud.ToString();

            shapeNode.Attributes?.Append( shapeAttrib );

            XmlNode startPointNode = CreateXmlVector3( shape.StartPoint, xmlDoc, "StartPoint" );
            shapeNode.AppendChild( startPointNode );

            XmlNode endPointNode = CreateXmlVector3( shape.EndPoint, xmlDoc, "EndPoint" );
            shapeNode.AppendChild( endPointNode );

            XmlNode rightDirectionNode = CreateXmlVector3( shape.DirectionRight, xmlDoc, "DirectionRight" );
            shapeNode.AppendChild( rightDirectionNode );

            XmlNode downDirNode = CreateXmlVector3( shape.DirectionDown, xmlDoc, "DirectionDown" );
            shapeNode.AppendChild( downDirNode );

            return shapeNode;
        }

        /// <summary>
        /// Writes one BOM line as flat child elements. It never recurses, because CreateXmlBOMs and
        /// AddLinkedEntriesFromBomMarkTree handle descendants. Some element names differ from the
        /// property they carry: AppliedFinish holds ImgSource, and BomLocked holds IsAutoGenerated.
        /// </summary>
        private static XmlNode CreateXmlBOMMarkup( XcBOMMarkup bomMarkup, XmlDocument xmlDoc )
        {
            XmlNode BOMMarkupNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.BOMMarkup ) );

            XmlNode completeCheckNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.Complete ) );
            completeCheckNode.InnerText = bomMarkup.CompleteCheck.ToString();
            BOMMarkupNode.AppendChild(completeCheckNode);

            XmlNode draftCheckNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.DrafterCheck ) );
            draftCheckNode.InnerText = bomMarkup.DraftCheck.ToString();
            BOMMarkupNode.AppendChild(draftCheckNode);

            XmlNode engCheckNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.EngineerCheck ) );
            engCheckNode.InnerText = bomMarkup.EngCheck.ToString();
            BOMMarkupNode.AppendChild(engCheckNode);

            XmlNode codeNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.Code ) );
            codeNode.InnerText = bomMarkup.Code;
            BOMMarkupNode.AppendChild(codeNode);

            XmlNode objTypeNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.ObjectType ) );
            objTypeNode.InnerText = bomMarkup.ObjectType;
            BOMMarkupNode.AppendChild(objTypeNode);

            XmlNode imageSourceNode = xmlDoc.CreateElement("AppliedFinish");
            imageSourceNode.InnerText = bomMarkup.ImgSource;
            BOMMarkupNode.AppendChild(imageSourceNode);

            XmlNode quanNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.Quan ) );
            quanNode.InnerText = bomMarkup.Quantity.ToString();
            BOMMarkupNode.AppendChild(quanNode);

            XmlNode descNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.Description ) );
            descNode.InnerText = bomMarkup.Description;
            BOMMarkupNode.AppendChild(descNode);

            XmlNode markupsNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.Markups ) );
            markupsNode.InnerText = bomMarkup.Markups;
            BOMMarkupNode.AppendChild(markupsNode);

            XmlNode guidListNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.LinkedGuids ) );
            // Only the Guid of each linked entity is stored, not the entity itself.
            foreach (var ent in bomMarkup.LinkedEntities)
            {
                XmlNode guidNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.Guid ) );
                guidNode.InnerText = ent.Guid.ToString();
                guidListNode.AppendChild(guidNode);
            }
            BOMMarkupNode.AppendChild(guidListNode);

            XmlNode rowFontColor = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.RowFontColor ) );
            // The colour becomes "{" followed by two upper-case hex digits each for A, R, G and B
            // in that order. For example, A 255, R 0, G 128, B 64 gives "{FF008040".
            rowFontColor.InnerText = "{" + bomMarkup.RowFontColor.A.ToString( "X2" ) + bomMarkup.RowFontColor.R.ToString( "X2" ) +
                                     bomMarkup.RowFontColor.G.ToString( "X2" ) + bomMarkup.RowFontColor.B.ToString( "X2" );
            BOMMarkupNode.AppendChild(rowFontColor);

            XmlNode nonBom = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.NonBOM ) );
            nonBom.InnerText = bomMarkup.NonBOM.ToString();
            BOMMarkupNode.AppendChild(nonBom);

            XmlNode parent = xmlDoc.CreateElement("Parent");
            parent.InnerText = bomMarkup.Parent;
            BOMMarkupNode.AppendChild(parent);

            XmlNode isAutoGenerated = xmlDoc.CreateElement("BomLocked");
            isAutoGenerated.InnerText = bomMarkup.IsAutoGenerated.ToString();
            BOMMarkupNode.AppendChild(isAutoGenerated);

            return BOMMarkupNode;
        }

        /* @Referenced By DataWriter.CreateXmlDocument */
        private static XmlNode CreateXmlTreeItemNode( XcEntity sub, XmlDocument xmlDoc, bool writeChildren = true )
        {
            // Writes one tree entity. The element tag depends on IsStep. Then come the common
            // fields, step-only fields, IFC fields when IfcObj is set, the transform when it is
            // not identity, and equipment data and geometry for items that are neither steps nor
            // IFC-backed. Links, notes and custom data follow. When writeChildren is true, every
            // child is written through this same method under InsetKids, so the whole subtree
            // nests. Optional elements are left out rather than written empty, so their absence
            // carries meaning.
            XmlElement subNode;

            if (sub.IsStep)
            {
                subNode = xmlDoc.CreateElement(XcDoc.GetXMLDataTag(eDataType.StepItemNode));
            }
            else
            {
                subNode = xmlDoc.CreateElement(XcDoc.GetXMLDataTag(eDataType.ItemNode));
            }

            
            XmlElement subImgSource = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.ImageSource ) );
            subImgSource.InnerText = sub.ImgSource;
            subNode.AppendChild( subImgSource );

            XmlElement subTreeName = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.TreeName ) );
            subTreeName.InnerText = sub.TreeName;
            subNode.AppendChild( subTreeName );

            XmlElement subGuid = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.Guid ) );
            subGuid.InnerText = sub.Guid.ToString();
            subNode.AppendChild( subGuid );

            XmlElement subTreeNameRO = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.TreeNameRO ) );
            subTreeNameRO.InnerText = sub.IsTreeNameReadOnly.ToString();
            subNode.AppendChild( subTreeNameRO );

            // Selection, dimension enable and dimension type are written only for step items.
            if (sub.IsStep)
            {
                XmlElement stepItemSelection = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.StepItemSelected ) );
                stepItemSelection.InnerText = sub.IsFirstStepItemSelected.ToString();
                subNode.AppendChild( stepItemSelection );

                // Enable or disable the dimensions set for a step/entity
                XmlElement stepItemDimension = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.StepItemDimension ) );
                stepItemDimension.InnerText = sub.IsDimensionEnabled.ToString();
                subNode.AppendChild( stepItemDimension );

                // Set dimension display type
                XmlElement stepItemDimensionType = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.StepItemDimensionType ) );
                stepItemDimensionType.InnerText = sub.DimensionType;
                subNode.AppendChild( stepItemDimensionType );
            }

            // IFC-backed entities store their name, description, object type and the full
            // hierarchy from XcUtils.GetFullHierarchy, plus the IFC GUID when it is not null. None
            // of these are written for entities without an IfcObj.
            if ( sub.IfcObj != null )
            {
                XmlElement subIfcNameNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.IfcName ) );
                subIfcNameNode.InnerText = sub.Name;
                subNode.AppendChild( subIfcNameNode );

                XmlElement subIfcDescNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.IfcDescription ) );
                subIfcDescNode.InnerText = sub.Description;
                subNode.AppendChild( subIfcDescNode );

                XmlElement subIfcTypeNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.IfcObjectType ) );
                subIfcTypeNode.InnerText = sub.ObjectType;
                subNode.AppendChild( subIfcTypeNode );

                if ( sub.IfcObj != null )
                {
                    XmlElement subIfcHierNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.IfcFullHierarchy ) );
                    subIfcHierNode.InnerText = XcUtils.GetFullHierarchy( sub.IfcObj );
                    subNode.AppendChild( subIfcHierNode );
                }

                if ( sub.IfcGuid != null )
                {
                    XmlElement ifcGuidElem = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.IfcRGuid ) );
                    ifcGuidElem.InnerText = sub.IfcGuid;
                    subNode.AppendChild( ifcGuidElem );
                }
            }

            // The transform is written only when it differs from XcMatrix.Identity, so a missing
            // Rotation element stands for the identity matrix.
            if (sub.Transform != XcMatrix.Identity)
            {
                XmlNode subMatrixNode = CreateXmlMatrix(sub.Transform, xmlDoc, XcDoc.GetXMLDataTag(eDataType.Rotation));
                subNode.AppendChild(subMatrixNode);
            }

            if ( !sub.IsStep && sub.IfcObj == null ) // Data specific to Core/Equipment items that are not "Step" items
            {
                // For these items the dimension set is always written, even when empty, as one
                // vector per dimension.
                XmlNode dimensionSetNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag(eDataType.DimSet) );
                subNode.AppendChild(dimensionSetNode);

                foreach (var dim in sub.DimensionSet)
                {
                    var dimNode = CreateXmlVector3(dim, xmlDoc, XcDoc.GetXMLDataTag(eDataType.Dimension));
                    dimensionSetNode.AppendChild(dimNode);
                }

                XmlNode objPath = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.ObjPath ) );
                objPath.InnerText = sub.ObjPath;
                subNode.AppendChild(objPath);

                XmlNode objType = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.ObjType ) );
                objType.InnerText = sub.ObjType;
                subNode.AppendChild(objType);

                // Geometry is serialised only when the entity's icon is one of these tree item
                // icons. Any other icon skips geometry even when Geometry is set.
                if ( sub.ImgSource == ApplicationConstants.ICON_TREEITEM_MODEL_OPENED ||
                     sub.ImgSource == ApplicationConstants.ICON_TREEITEM_MODEL_CLOSED ||
                     sub.ImgSource == ApplicationConstants.ICON_TREEITEM_LINE         ||
                     sub.ImgSource == ApplicationConstants.ICON_TREEITEM_PIECE        ||
                     sub.ImgSource == ApplicationConstants.ICON_TREEITEM_FACE         ||
                     sub.ImgSource == ApplicationConstants.ICON_TREEITEM_TEXT         ||
                     sub.ImgSource == ApplicationConstants.ICON_TREEITEM_ERM          ||
                     sub.ImgSource == ApplicationConstants.ICON_TREEITEM_STEDIMENSION ||
                     sub.ImgSource == ApplicationConstants.ICON_TREEITEM_LAYOUTLINE )
                {
                    // The type checks run in this order and the first match wins, so a type
                    // deriving from an earlier one in the list would be written as that earlier
                    // type. The runtime class name goes into a type attribute, e.g. "XcLines".
                    // Geometry of any type not listed here, such as a model, adds no element.
                    if (sub.Geometry != null)
                    {
                        if ( sub.Geometry is XcLines ){   // Lines
                            XcLines lines = sub.Geometry as XcLines;
                            var geomNode = CreateXmlLines( lines, xmlDoc, XcDoc.GetXMLDataTag(eDataType.GeometryData) );
                            (geomNode as XmlElement).SetAttribute("type", lines.GetType().Name);
                            subNode.AppendChild( geomNode );
                        }
                        else if ( sub.Geometry is XcLine ){  // Single line
                            XcLine line = sub.Geometry as XcLine;
                            var geomNode = CreateXmlLine( line, xmlDoc, XcDoc.GetXMLDataTag(eDataType.GeometryData) );
                            (geomNode as XmlElement).SetAttribute("type", line.GetType().Name);
                            subNode.AppendChild( geomNode );
                        }                                 
                        else if ( sub.Geometry is XcFace ){  // Faces
                            XcFace face = sub.Geometry as XcFace;
                            XmlNode geomNode = CreateXmlFace( face, xmlDoc, XcDoc.GetXMLDataTag(eDataType.GeometryData) );
                            (geomNode as XmlElement).SetAttribute("type", face.GetType().Name);
                            subNode.AppendChild( geomNode );
                        }                            
                        else if ( sub.Geometry is XcText3d ){    // 3D Text
                            var text3D = sub.Geometry as XcText3d;
                            var geomNode = CreateXmlText3d( text3D, xmlDoc, XcDoc.GetXMLDataTag(eDataType.GeometryData) );
                            (geomNode as XmlElement).SetAttribute("type", text3D.GetType().Name);
                            subNode.AppendChild( geomNode );
                        }                                                 
                        else if ( sub.Geometry is XcAnnotation ){    // Annotations
                            XcAnnotation annotation = sub.Geometry as XcAnnotation;
                            XmlNode geomNode = CreateXmlAnnotation( annotation, xmlDoc, XcDoc.GetXMLDataTag(eDataType.GeometryData));
                            (geomNode as XmlElement).SetAttribute("type", annotation.GetType().Name);
                            subNode.AppendChild( geomNode );
                        }
                        else if ( sub.Geometry is XcTableAnnotation ){   // Table Annotation
                            XcTableAnnotation tblAnno = sub.Geometry as XcTableAnnotation;
                            XmlNode geomNode = CreateXmlTableAnnotation( tblAnno, xmlDoc, XcDoc.GetXMLDataTag(eDataType.GeometryData) );
                            (geomNode as XmlElement).SetAttribute("type", tblAnno.GetType().Name);
                            subNode.AppendChild( geomNode );
                        }
                        else if ( sub.Geometry is XcChainDimension ){    // Chained Dimensions
                            XcChainDimension chainDimension = sub.Geometry as XcChainDimension;
                            var geomNode = CreateXmlChainedDimension( chainDimension, xmlDoc, XcDoc.GetXMLDataTag(eDataType.GeometryData) );
                            (geomNode as XmlElement).SetAttribute("type", chainDimension.GetType().Name);
                            subNode.AppendChild( geomNode );
                        }
                        else if ( sub.Geometry is XcAngleDimension ){    // Angle Dimensions
                            XcAngleDimension angleDimension = sub.Geometry as XcAngleDimension;
                            var geomNode = CreateXmlAngleDimension( angleDimension, xmlDoc, XcDoc.GetXMLDataTag(eDataType.GeometryData) );
                            (geomNode as XmlElement).SetAttribute("type", angleDimension.GetType().Name);
                            subNode.AppendChild( geomNode );
                        }
                        else if ( sub.Geometry is XcCloud ){
                            XcCloud cloud = sub.Geometry as XcCloud;
                            var geomNode = CreateXmlCloud( cloud, xmlDoc, XcDoc.GetXMLDataTag(eDataType.GeometryData) );
                            (geomNode as XmlElement).SetAttribute("type", cloud.GetType().Name);
                            subNode.AppendChild( geomNode );
                        }
                        else if ( sub.Geometry is XcGeometryGroup ){
                            XcGeometryGroup geomGroup = sub.Geometry as XcGeometryGroup;
                            var geomNode = CreateGeometryGroupNode( geomGroup, xmlDoc, XcDoc.GetXMLDataTag( eDataType.GeometryData ) );
                            (geomNode as XmlElement).SetAttribute("type", geomGroup.GetType().Name);
                            subNode.AppendChild( geomNode );
                        }
                    }
                }
            }
            //
            // END of Equipment Object specific elements ---------------------------------------------------

            XmlNode linkNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.LinkedGuids ) );
            subNode.AppendChild( linkNode );

            // One Guid element per linked entity keeps the count and order of LinkedEntities. A
            // null entry is written as Guid.Empty rather than dropped.
            foreach (var item in sub.LinkedEntities)
            {
                XmlNode guidNode = xmlDoc.CreateElement(XcDoc.GetXMLDataTag(eDataType.Guid));
                if (item == null)
                {
                    guidNode.InnerText = Guid.Empty.ToString();
                }
                else
                {
                    guidNode.InnerText = item.Guid.ToString();
                }
                linkNode.AppendChild(guidNode);
            }

            // Link is written for every entity, and GetKeysFromTree reads the same property to
            // keep linked resources from being pruned.
            XmlElement subLink = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.Link ) );
            subLink.InnerText = sub.Link;
            subNode.AppendChild( subLink );

            // Notes (metadata, critical notes/complete)
            //
            XmlElement subNote = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.Note ) );
            subNote.InnerText = sub.Note;
            subNode.AppendChild( subNote );

            XmlElement subNoteCrit = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.NoteCrit ) );
            subNoteCrit.InnerText = sub.IsNoteCritical.ToString();
            subNode.AppendChild( subNoteCrit );

            XmlElement subComp = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.Comp ) );
            subComp.InnerText = sub.IsChecked.ToString();
            subNode.AppendChild( subComp );
            //
            // End of Notes (metadata, critical notes/complete)

            XmlElement customData = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.CustomData ) );
            subNode.AppendChild( customData );

            // The same XML-name rule as for document custom data applies: each key becomes an
            // element name.
            foreach ( var key in sub.CustomData.Keys )
            {
                XmlNode kvp = xmlDoc.CreateElement( key );
                kvp.InnerText = sub.CustomData[key];
                customData.AppendChild( kvp );
            }

            // Applies when the entity has the geometry-transform custom data key and has geometry.
            // The loop keeps the last GeometryTransform element that the custom data loop above
            // wrote, and that element is removed. A new element holding the current transform's
            // Hash is added only for a transform that is not identity. A model uses its first mesh
            // transform; if that is identity, the geometry's own transform is checked instead. If
            // both are identity, no GeometryTransform element remains.
            if ( sub.CustomData.ContainsKey( ApplicationConstants.CUSTOM_DATA_GEOM_TRANSF ) && sub.Geometry != null)
            {
                XmlNode currentGeomTransf = null;
                foreach ( XmlNode node in customData.ChildNodes )
                {
                    if ( node.Name == "GeometryTransform" )
                    {
                        currentGeomTransf = node;
                    }
                }

                if ( currentGeomTransf != null )
                {
                    customData.RemoveChild( currentGeomTransf );
                }

                XcModel model = sub.Geometry as XcModel;

                // Meshes[0] is read whenever the geometry is a model, so any model reaching this
                // point must hold at least one mesh.
                if ( model != null && model.Meshes[0].Transform != XcMatrix.Identity )
                {
                    XmlNode newGeomTransf = xmlDoc.CreateElement("GeometryTransform");
                    newGeomTransf.InnerText = model.Meshes[0].Transform.Hash;
                    customData.AppendChild( newGeomTransf );
                }
                else if (sub.Geometry.Transform != XcMatrix.Identity )
                {
                    XmlNode newGeomTransf = xmlDoc.CreateElement("GeometryTransform");
                    newGeomTransf.InnerText = sub.Geometry.Transform.Hash;
                    customData.AppendChild( newGeomTransf );
                }
            }

            // When writeChildren is false, only this entity is written and no InsetKids element is
            // added. The multi-laser section relies on this to write exactly two levels.
            if (writeChildren)
            {
                XmlNode insetKids = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.InsetKids ) );
                subNode.AppendChild( insetKids );

                foreach (XcEntity child in sub.Children)
                {
                    var child2 = CreateXmlTreeItemNode( child, xmlDoc );
                    insetKids.AppendChild( child2 );
                }
            }

            return subNode;
        }

        /// <summary>
        /// Writes a matrix as four row elements tagged with the M11, M21, M31 and M41 data tags,
        /// each holding that row's four values. The identity matrix gives the rows 1 0 0 0, 0 1 0
        /// 0, 0 0 1 0 and 0 0 0 1.
        /// </summary>
        private static XmlElement CreateXmlMatrix( XcMatrix matrix, XmlDocument xmlDoc, string name )
        {
            XmlElement matrixElem = xmlDoc.CreateElement(name);

            //<M11/><M12/><M13/><M14/>
            XmlNode msNode1 = CreateXmlMatrixNode( new float[] { matrix.M11, matrix.M12, matrix.M13, matrix.M14 }, xmlDoc, XcDoc.GetXMLDataTag( eDataType.M11 ) );
            matrixElem.AppendChild(msNode1);

            //<M21/><M22/><M23/><M24/>
            XmlNode msNode2 = CreateXmlMatrixNode( new float[] { matrix.M21, matrix.M22, matrix.M23, matrix.M24 }, xmlDoc, XcDoc.GetXMLDataTag( eDataType.M21 ) );
            matrixElem.AppendChild(msNode2);

            //<M31/><M32/><M33/><M34/>
            XmlNode msNode3 = CreateXmlMatrixNode( new float[] { matrix.M31, matrix.M32, matrix.M33, matrix.M34 }, xmlDoc, XcDoc.GetXMLDataTag( eDataType.M31 ) );
            matrixElem.AppendChild(msNode3);

            //<M41/><M42/><M43/><M44/>
            XmlNode msNode4 = CreateXmlMatrixNode( new float[] { matrix.M41, matrix.M42, matrix.M43, matrix.M44 }, xmlDoc, XcDoc.GetXMLDataTag( eDataType.M41 ) );
            matrixElem.AppendChild(msNode4);

            return matrixElem;
        } // CreateXmlMatrix

        /// <summary>
        /// Writes the first four floats as the M1 to M4 column elements using XmlConvert, so 0.25
        /// is always "0.25" regardless of locale. Extra entries are ignored, and fewer than four
        /// throws IndexOutOfRangeException.
        /// </summary>
        private static XmlNode CreateXmlMatrixNode( float[] floats, XmlDocument xmlDoc, string name  )
        {
            XmlElement msNode = xmlDoc.CreateElement(name);

            XmlElement co1 = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.M1 ) ); // Column 1
            co1.InnerText = XmlConvert.ToString(floats[0]);
            msNode.AppendChild(co1);

            XmlElement co2 = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.M2 ) ); // Column 2
            co2.InnerText = XmlConvert.ToString(floats[1]);
            msNode.AppendChild(co2);

            XmlElement co3 = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.M3 ) ); // Column 3
            co3.InnerText = XmlConvert.ToString(floats[2]);
            msNode.AppendChild(co3);

            XmlElement co4 = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.M4 ) ); // Column 4
            co4.InnerText = XmlConvert.ToString(floats[3]);
            msNode.AppendChild(co4);

            return msNode;
        } // CreateXmlMatrixNode

        // CreateXmlVector
        //         
        private static XmlNode CreateXmlVector3( XcVector3 vector3, XmlDocument xmlDoc, string name )
        {
            // Writes a vector as X, Y and Z children through XmlConvert, so (1, -2.5, 0) becomes
            // 1, -2.5 and 0. This is the building block for every point, direction and dimension
            // vector in the file.
            XmlElement vecNode = xmlDoc.CreateElement(name);

            XmlElement vecX = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.X ) );
            vecX.InnerText = XmlConvert.ToString(vector3.X);
            vecNode.AppendChild(vecX);

            XmlElement vecY = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.Y ) );
            vecY.InnerText = XmlConvert.ToString(vector3.Y);
            vecNode.AppendChild(vecY);

            XmlElement vecZ = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.Z ) );
            vecZ.InnerText = XmlConvert.ToString(vector3.Z);
            vecNode.AppendChild(vecZ);

            return vecNode;
        }

        // CreateXmlPlane
        //
        private static XmlNode CreateXmlPlane( XcPlane plane, XmlDocument xmlDoc, string name )
        {
            // A plane is written as its origin and normal vectors plus its right and down
            // direction sizes. It appears inside geometry groups and as the base plane of leadered
            // geometry.
            XmlElement planeNode = xmlDoc.CreateElement(name);

            XmlNode origNode = CreateXmlVector3( plane.Origin, xmlDoc, XcDoc.GetXMLDataTag(eDataType.Origin) );
            planeNode.AppendChild(origNode);

            XmlNode normNode = CreateXmlVector3( plane.Normal, xmlDoc, XcDoc.GetXMLDataTag(eDataType.Normal) );
            planeNode.AppendChild(normNode);

            XmlElement rtSizeNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.DirectionRightSize ) );
            rtSizeNode.InnerText = plane.DirectionRightSize.ToString();
            planeNode.AppendChild(rtSizeNode);

            XmlElement dnSizeNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.DirectionDownSize ) );
            dnSizeNode.InnerText = plane.DirectionDownSize.ToString();
            planeNode.AppendChild(dnSizeNode);

            return planeNode;
        }

        // CreateXmlChainedDimension
        //
        private static XmlNode CreateXmlChainedDimension( XcChainDimension chainedDimension, XmlDocument xmlDoc, string name )
        {
            // The measurement points are read by index from 0 to GetPointCount() - 1, so their
            // order in the file matches the dimension's point order.
            XmlNode chainedNode = xmlDoc.CreateElement(name);

            XmlNode pointsNode = xmlDoc.CreateElement( "MeasurementPoints" );
            chainedNode.AppendChild(pointsNode);

            for (int i = 0; i < chainedDimension.GetPointCount(); ++i)
            {
                XmlNode pointNode = CreateXmlVector3( chainedDimension.GetPoint(i), xmlDoc, XcDoc.GetXMLDataTag(eDataType.Point) );
                pointsNode.AppendChild(pointNode);
            }

            XmlNode pointInfosNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.PointInfos ) );
            chainedNode.AppendChild(pointInfosNode);
            // Each PointInfo stores its full hierarchy text and its Type by name. Points and point
            // infos are kept as two separate lists.
            foreach (PointInfo info in chainedDimension.PointInfos)
            {
                XmlNode pointInfoNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.PointInfo ) );
                XmlNode pointInfoHeirNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.FullHierarchy ) );
                XmlNode pointInfoTypeNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.Type ) );

                pointInfoHeirNode.InnerText = info.FullHierarchy;
                pointInfoTypeNode.InnerText = info.Type.ToString();

                pointInfoNode.AppendChild(pointInfoHeirNode);
                pointInfoNode.AppendChild(pointInfoTypeNode);

                pointInfosNode.AppendChild(pointInfoNode);
            }

            XmlNode dimDirNode = CreateXmlVector3( chainedDimension.DimensionDirection, xmlDoc, XcDoc.GetXMLDataTag(eDataType.DimensionDirection) );
            chainedNode.AppendChild(dimDirNode);

            XmlNode extDirNode = CreateXmlVector3( chainedDimension.ExtensionDirection, xmlDoc, XcDoc.GetXMLDataTag(eDataType.ExtensionDirection) );
            chainedNode.AppendChild(extDirNode);

            XmlElement extLenElem = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.ExtensionLength ) );
            extLenElem.InnerText = XmlConvert.ToString(chainedDimension.ExtensionLength);
            chainedNode.AppendChild(extLenElem);

            XmlElement extGapElem = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.ExtensionGap ) );
            extGapElem.InnerText = XmlConvert.ToString(chainedDimension.ExtensionGap);
            chainedNode.AppendChild(extGapElem);

            XmlElement extStartOffelem = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.ExtensionStartOffset ) );
            extStartOffelem.InnerText = XmlConvert.ToString(chainedDimension.ExtensionStartOffset);
            chainedNode.AppendChild(extStartOffelem);

            XmlElement textHtElem = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.TextHeight ) );
            textHtElem.InnerText = XmlConvert.ToString(chainedDimension.TextHeight);
            chainedNode.AppendChild(textHtElem);

            XmlElement textHtMulElem = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.TextHeightMultiplier ) );
            textHtMulElem.InnerText = XmlConvert.ToString(chainedDimension.TextHeightMultiplier);
            chainedNode.AppendChild(textHtMulElem);

            XmlElement textAlign = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.TextAlignment ) );
            textAlign.InnerText = chainedDimension.TextAlignment.ToString();
            chainedNode.AppendChild(textAlign);

            XmlElement textFlipHoriz = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.FlipHorizontal ) );
            textFlipHoriz.InnerText = chainedDimension.IsTextFlippedHorizontally.ToString();
            chainedNode.AppendChild(textFlipHoriz);

            XmlElement textFlipVert = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.FlipVertical ) );
            textFlipVert.InnerText = chainedDimension.IsTextFlippedVertically.ToString();
            chainedNode.AppendChild(textFlipVert);

            XmlElement overlap = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.Overlap ) );
            overlap.InnerText = XmlConvert.ToString(chainedDimension.Overlap);
            chainedNode.AppendChild(overlap);

            XmlElement styleCDim = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.Style ) );
            styleCDim.InnerText = chainedDimension.Style.ToString();
            chainedNode.AppendChild(styleCDim);

            XmlElement suffix = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.Suffix ) );
            suffix.InnerText = chainedDimension.Suffix;
            chainedNode.AppendChild(suffix);

            XmlElement startTxt = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.StartText ) );
            startTxt.InnerText = chainedDimension.StartText;
            chainedNode.AppendChild(startTxt);

            XmlElement endTxt = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.EndText ) );
            endTxt.InnerText = chainedDimension.EndText;
            chainedNode.AppendChild(endTxt);

            XmlElement drawCol = CreateXmlColor(chainedDimension.DrawColor, xmlDoc, "DrawColor");
            chainedNode.AppendChild(drawCol);

            // Tag is written only when it is non-empty.
            if (!string.IsNullOrEmpty(chainedDimension.Tag))
            {
                XmlElement tagElem = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.Tag ) );
                tagElem.InnerText = chainedDimension.Tag;
                chainedNode.AppendChild(tagElem);
            }

            XmlNode textPositionsNode = xmlDoc.CreateElement("SelectionTextPositions");
            chainedNode.AppendChild(textPositionsNode);

            foreach( KeyValuePair<string, XcVector3> pair in chainedDimension.TextPositions ) // Key is string of double, value is XcVector3
            {
                // Each text position is a TP element holding the string key under Distance,
                // followed by the position vector. pair.Key is already a string, so it is copied
                // as it is.
                XmlNode tpNode = xmlDoc.CreateElement("TP");
                XmlNode nodeKey = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.Distance ) );
                nodeKey.InnerText = pair.Key.ToString();
                XmlNode nodeValue = CreateXmlVector3( pair.Value, xmlDoc, XcDoc.GetXMLDataTag(eDataType.TextPosition) );
                tpNode.AppendChild( nodeKey );
                tpNode.AppendChild( nodeValue );

                textPositionsNode.AppendChild(tpNode);
            }

            XmlNode isAutoGenerated = xmlDoc.CreateElement("IsAutoGenerated");
            isAutoGenerated.InnerText = chainedDimension.IsAutoGenerated.ToString();
            chainedNode.AppendChild(isAutoGenerated);

            return chainedNode;
        }

        /// <summary>
        /// Writes a line set as colour, line width multiplier, dashed flag and an ordered Points
        /// list. Faces reuse it, under the tag Polygon, for each polygon outline.
        /// </summary>
        private static XmlNode CreateXmlLines( XcLines lines, XmlDocument xmlDoc, string name )
        {
            XmlNode linesNode = xmlDoc.CreateElement(name);

            XmlNode drawColNode = CreateXmlColor(lines.DrawColor, xmlDoc, XcDoc.GetXMLDataTag(eDataType.DrawColor));
            linesNode.AppendChild(drawColNode);

            XmlElement lineWidth = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.LineWidth ) );
            lineWidth.InnerText = XmlConvert.ToString(lines.LineWidthMultiplier);
            linesNode.AppendChild(lineWidth);

            XmlElement isDashedElem = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.IsDashed ) );
            isDashedElem.InnerText = lines.IsDashed.ToString();
            linesNode.AppendChild(isDashedElem);

            XmlNode pointsNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.Points ) );
            linesNode.AppendChild(pointsNode);

            foreach (var point in lines.Points)
            {
                XmlNode pNode = CreateXmlVector3(point, xmlDoc, XcDoc.GetXMLDataTag(eDataType.Point));
                pointsNode.AppendChild(pNode);
            }

            return linesNode;
        }

        /// <summary>
        /// Produces exactly the same element layout as CreateXmlLines; only the type attribute set
        /// by the caller tells the two apart. It is reached only from geometry groups.
        /// </summary>
        private static XmlNode CreateXmlPolyLine( XcPolyLine line, XmlDocument xmlDoc, string name )
        {
            XmlNode linesNode = xmlDoc.CreateElement(name);

            XmlNode drawColNode = CreateXmlColor(line.DrawColor, xmlDoc, XcDoc.GetXMLDataTag(eDataType.DrawColor));
            linesNode.AppendChild(drawColNode);

            XmlElement lineWidth = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.LineWidth ) );
            lineWidth.InnerText = XmlConvert.ToString(line.LineWidthMultiplier);
            linesNode.AppendChild(lineWidth);

            XmlElement isDashedElem = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.IsDashed ) );
            isDashedElem.InnerText = line.IsDashed.ToString();
            linesNode.AppendChild(isDashedElem);

            XmlNode pointsNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.Points ) );
            linesNode.AppendChild(pointsNode);

            foreach (var point in line.Points)
            {
                XmlNode pNode = CreateXmlVector3(point, xmlDoc, XcDoc.GetXMLDataTag(eDataType.Point));
                pointsNode.AppendChild(pNode);
            }

            return linesNode;
        }

        /// <summary>
        /// A single line keeps its two end points under Point1 and Point2 rather than in a Points
        /// list.
        /// </summary>
        private static XmlNode CreateXmlLine( XcLine line, XmlDocument xmlDoc, string name )
        {
            XmlElement lineNode = xmlDoc.CreateElement(name);

            XmlNode drawColNode = CreateXmlColor(line.DrawColor, xmlDoc, XcDoc.GetXMLDataTag(eDataType.DrawColor));
            lineNode.AppendChild(drawColNode);

            XmlElement lineWidth = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.LineWidth ) );
            lineWidth.InnerText = XmlConvert.ToString(line.LineWidthMultiplier);
            lineNode.AppendChild(lineWidth);

            XmlElement isDashedElem = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.IsDashed ) );
            isDashedElem.InnerText = line.IsDashed.ToString();
            lineNode.AppendChild(isDashedElem);

            XmlNode startPointNode = CreateXmlVector3( line.StartPoint, xmlDoc, "Point1" );
            lineNode.AppendChild(startPointNode);

            XmlNode endPointNode = CreateXmlVector3( line.EndPoint, xmlDoc, "Point2" );
            lineNode.AppendChild(endPointNode);

            return lineNode;
        }

        /// <summary>
        /// Writes the six bounds, minimums first and then maximums, through XmlConvert. It is used
        /// for the saved-view section cube.
        /// </summary>
        private static XmlElement CreateXmlExtents( XcExtents extents, XmlDocument xmlDoc, string name )
        {
            XmlElement extentsNode = xmlDoc.CreateElement(name);

            XmlElement extMinX = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.MinX ) );
            extMinX.InnerText = XmlConvert.ToString(extents.MinX);
            extentsNode.AppendChild(extMinX);

            XmlElement extMinY = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.MinY ) );
            extMinY.InnerText = XmlConvert.ToString(extents.MinY);
            extentsNode.AppendChild(extMinY);

            XmlElement extMinZ = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.MinZ ) );
            extMinZ.InnerText = XmlConvert.ToString(extents.MinZ);
            extentsNode.AppendChild(extMinZ);

            XmlElement extMaxX = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.MaxX ) );
            extMaxX.InnerText = XmlConvert.ToString(extents.MaxX);
            extentsNode.AppendChild(extMaxX);

            XmlElement extMaxY = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.MaxY ) );
            extMaxY.InnerText = XmlConvert.ToString(extents.MaxY);
            extentsNode.AppendChild(extMaxY);

            XmlElement extMaxZ = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.MaxZ ) );
            extMaxZ.InnerText = XmlConvert.ToString(extents.MaxZ);
            extentsNode.AppendChild(extMaxZ);

            return extentsNode;
        }

        /// <summary>
        /// A face stores its colour, its outline flag, every triangle and its polygon outlines as
        /// line sets. Triangles and Polygons are always present, even when empty.
        /// </summary>
        private static XmlNode CreateXmlFace( XcFace face, XmlDocument xmlDoc, string name )
        {
            XmlNode faceNode = xmlDoc.CreateElement(name);

            XmlNode drawColNode = CreateXmlColor(face.DrawColor, xmlDoc, XcDoc.GetXMLDataTag(eDataType.DrawColor));
            faceNode.AppendChild(drawColNode);

            XmlElement drawOutlinesElem = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.DrawOutlines ) );
            drawOutlinesElem.InnerText = face.DrawOutlines.ToString();
            faceNode.AppendChild(drawOutlinesElem);

            XmlNode triangles = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.Triangles ) );
            faceNode.AppendChild( triangles );

            foreach (XcTriangle tri in face.Triangles)
            {
                XmlNode triNode = CreateXmlTriangle( tri, xmlDoc, XcDoc.GetXMLDataTag(eDataType.Triangle) );
                triangles.AppendChild(triNode);
            }

            XmlNode polyNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.Polygons ) );
            faceNode.AppendChild(polyNode);

            foreach (XcLines line in face.Polygons)
            {
                XmlNode polyLNode = CreateXmlLines(line, xmlDoc, "Polygon");
                polyNode.AppendChild(polyLNode);
            }

            return faceNode;
        }

        /// <summary>
        /// The vertices are written in the order V1, V2, V3, so the file keeps the triangle's
        /// winding, followed by its shading mode.
        /// </summary>
        private static XmlNode CreateXmlTriangle( XcTriangle triangle, XmlDocument xmlDoc, string name )
        {
            XmlElement triNode = xmlDoc.CreateElement(name);

            XmlNode tri1Node = CreateXmlVector3( triangle.Vertex1, xmlDoc, "V1" );
            triNode.AppendChild(tri1Node);

            XmlNode tri2Node = CreateXmlVector3( triangle.Vertex2, xmlDoc, "V2" );
            triNode.AppendChild(tri2Node);

            XmlNode tri3Node = CreateXmlVector3( triangle.Vertex3, xmlDoc, "V3" );
            triNode.AppendChild(tri3Node);

            XmlElement shadingModeNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.ShadingMode ) );
            shadingModeNode.InnerText = triangle.ShadingMode.ToString();
            triNode.AppendChild(shadingModeNode);

            return triNode;
        }

        /// <summary>
        /// 3D text stores its colour, the text, its height under a literal Height tag, and its
        /// position.
        /// </summary>
        private static XmlNode CreateXmlText3d( XcText3d text3d, XmlDocument xmlDoc, string name )
        {
            XmlElement text3dElem = xmlDoc.CreateElement(name);

            XmlNode drawColNode = CreateXmlColor(text3d.DrawColor, xmlDoc, XcDoc.GetXMLDataTag(eDataType.DrawColor));
            text3dElem.AppendChild(drawColNode);

            XmlElement textElem = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.Text ) );
            textElem.InnerText = text3d.Text;
            text3dElem.AppendChild(textElem);

            XmlElement textHeightElem = xmlDoc.CreateElement( "Height" );
            textHeightElem.InnerText = XmlConvert.ToString(text3d.TextHeight);
            text3dElem.AppendChild(textHeightElem);

            XmlNode positionNode = CreateXmlVector3( text3d.Position, xmlDoc, XcDoc.GetXMLDataTag(eDataType.Position) );
            text3dElem.AppendChild(positionNode);

            return text3dElem;
        }

        /// <summary>
        /// The cloud's line width is formatted with InvariantCulture, so 1.5 is written as "1.5" on
        /// any locale.
        /// </summary>
        private static XmlNode CreateXmlCloud( XcCloud cloud, XmlDocument xmlDoc, string name )
        {
            XmlElement cloudNode = xmlDoc.CreateElement(name);

            XmlElement drawColor = CreateXmlColor(cloud.DrawColor, xmlDoc, XcDoc.GetXMLDataTag(eDataType.DrawColor));
            cloudNode.AppendChild(drawColor);

            XmlNode startPointNode = CreateXmlVector3( cloud.StartPoint, xmlDoc, XcDoc.GetXMLDataTag(eDataType.StartPt) );
            cloudNode.AppendChild(startPointNode);

            XmlNode endPointNode = CreateXmlVector3( cloud.EndPoint, xmlDoc, XcDoc.GetXMLDataTag(eDataType.EndPt) );
            cloudNode.AppendChild(endPointNode);

            XmlNode rightNode = CreateXmlVector3( cloud.DirectionRight, xmlDoc, "DirectionRight" );
            cloudNode.AppendChild(rightNode);

            XmlNode downNode = CreateXmlVector3( cloud.DirectionDown, xmlDoc, "DirectionDown" );
            cloudNode.AppendChild(downNode);

            XmlNode lineWidth = xmlDoc.CreateElement( "LineWidthMultiplier" );
            lineWidth.InnerText = cloud.LineWidthMultiplier.ToString(System.Globalization.CultureInfo.InvariantCulture);
            cloudNode.AppendChild( lineWidth );

            return cloudNode;
        }

        /// <summary>
        /// Public and recursive. Each member is tried against a chain of types in this order:
        /// lines, line, polyline, face, annotation, table annotation, chained dimension, plane,
        /// cloud, nested group. It is written with the matching helper and a type attribute, and a
        /// member matching none of these is left out. Nested groups recurse into this method, so
        /// group depth is kept as element nesting. The optional Tag comes after all members.
        /// </summary>
        public static XmlNode CreateGeometryGroupNode(XcGeometryGroup group, XmlDocument xmlDoc, string name)
        {
            XmlNode groupNode = xmlDoc.CreateElement(name);

            foreach (XcGeometry geomInGrp in group.Geometry )
            {
                XcLines xcLines = geomInGrp as XcLines;
                if ( xcLines != null )
                {
                    XmlNode lines = CreateXmlLines( xcLines, xmlDoc, XcDoc.GetXMLDataTag( eDataType.GeometryData ) );
                    (lines as XmlElement).SetAttribute("type", xcLines.GetType().Name);
                    groupNode.AppendChild( lines );
                }
                else
                {
                    XcLine xcLine = geomInGrp as XcLine;
                    if (xcLine != null)
                    {
                        XmlNode line = CreateXmlLine( xcLine, xmlDoc, XcDoc.GetXMLDataTag( eDataType.GeometryData ) );
                        (line as XmlElement).SetAttribute("type", xcLine.GetType().Name);
                        groupNode.AppendChild( line );
                    }
                    else
                    {
                        XcPolyLine xcPolyLine = geomInGrp as XcPolyLine;
                        if (xcPolyLine != null)
                        {
                            XmlNode line = CreateXmlPolyLine( xcPolyLine, xmlDoc, XcDoc.GetXMLDataTag( eDataType.GeometryData ) );
                            (line as XmlElement).SetAttribute("type", xcPolyLine.GetType().Name);
                            groupNode.AppendChild( line );
                        }
                        else
                        {
                            XcFace xcFace = geomInGrp as XcFace;
                            if (xcFace != null)
                            {
                                XmlNode face = CreateXmlFace( xcFace, xmlDoc, XcDoc.GetXMLDataTag( eDataType.GeometryData ) );
                                (face as XmlElement).SetAttribute("type", xcFace.GetType().Name);
                                groupNode.AppendChild( face );
                            }
                            else
                            {
                                XcAnnotation xcAnnotation = geomInGrp as XcAnnotation;
                                if (xcAnnotation != null)
                                {
                                    XmlNode annotation = CreateXmlAnnotation( xcAnnotation, xmlDoc, XcDoc.GetXMLDataTag( eDataType.GeometryData ) );
                                    (annotation as XmlElement).SetAttribute("type", xcAnnotation.GetType().Name);
                                    groupNode.AppendChild( annotation );
                                }
                                else
                                {
                                    XcTableAnnotation xcTableAnnotation = geomInGrp as XcTableAnnotation;
                                    if (xcTableAnnotation != null)
                                    {
                                        XmlNode tableAnnotation = CreateXmlTableAnnotation( xcTableAnnotation, xmlDoc, XcDoc.GetXMLDataTag( eDataType.GeometryData ) );
                                        (tableAnnotation as XmlElement).SetAttribute("type", xcTableAnnotation.GetType().Name);
                                        groupNode.AppendChild( tableAnnotation );
                                    }
                                    else
                                    {
                                        XcChainDimension xcDimension = geomInGrp as XcChainDimension;
                                        if (xcDimension != null)
                                        {
                                            XmlNode chainedDimension = CreateXmlChainedDimension( xcDimension, xmlDoc, XcDoc.GetXMLDataTag( eDataType.GeometryData ) );
                                            (chainedDimension as XmlElement).SetAttribute("type", xcDimension.GetType().Name);
                                            groupNode.AppendChild( chainedDimension );
                                        }
                                        else
                                        {
                                            XcPlane xcPlane = geomInGrp as XcPlane;
                                            if (xcPlane != null) 
                                            {
                                                XmlNode planeNode = CreateXmlPlane( xcPlane, xmlDoc, XcDoc.GetXMLDataTag( eDataType.GeometryData ) );
                                                (planeNode as XmlElement).SetAttribute("type", xcPlane.GetType().Name);
                                                groupNode.AppendChild( planeNode );
                                            }
                                            else
                                            {
                                                XcCloud xcCloud = geomInGrp as XcCloud;
                                                if ( xcCloud != null )
                                                {
                                                    XmlNode cloud = CreateXmlCloud( xcCloud, xmlDoc, XcDoc.GetXMLDataTag( eDataType.GeometryData ) );
                                                    (cloud as XmlElement).SetAttribute("type", xcCloud.GetType().Name);
                                                    groupNode.AppendChild( cloud );
                                                }
                                                else
                                                {
                                                    XcGeometryGroup groupOfGroup = geomInGrp as XcGeometryGroup;
                                                    if (groupOfGroup != null)
                                                    {
                                                        XmlNode geomNode = CreateGeometryGroupNode( groupOfGroup, xmlDoc, XcDoc.GetXMLDataTag( eDataType.GeometryData ) );
                                                        (geomNode as XmlElement).SetAttribute("type", groupOfGroup.GetType().Name);
                                                        groupNode.AppendChild( geomNode );
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if ( !string.IsNullOrEmpty(group.Tag) )
            {
                XmlNode tagNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.Tag ) );
                tagNode.InnerText = group.Tag;
                groupNode.AppendChild(tagNode);
            }
            return groupNode;
        }

        /// <summary>
        /// Shared first half of annotations and table annotations. Those helpers append their own
        /// fields after what this returns, so these elements always come first.
        /// </summary>
        private static XmlNode CreateXmlLeaderedGeometry(XcLeaderedGeometry leadGeom, XmlDocument xmlDoc, string name )
        {
            XmlNode leaderedGeomNode = xmlDoc.CreateElement(name);

            XmlNode drawColor = CreateXmlColor(leadGeom.DrawColor, xmlDoc, XcDoc.GetXMLDataTag(eDataType.DrawColor));
            leaderedGeomNode.AppendChild(drawColor);

            XmlNode positionNode = CreateXmlVector3( leadGeom.Position, xmlDoc, XcDoc.GetXMLDataTag(eDataType.Position) );
            leaderedGeomNode.AppendChild(positionNode);

            XmlNode hasLeaderNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.HasLeader ) );
            hasLeaderNode.InnerText = XmlConvert.ToString(leadGeom.HasLeader);
            leaderedGeomNode.AppendChild(hasLeaderNode);

            XmlNode visLeadNodeNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.HasNode ) );
            visLeadNodeNode.InnerText = leadGeom.HasLeaderNode.ToString();
            leaderedGeomNode.AppendChild(visLeadNodeNode);

            XmlNode leaderPosNode = CreateXmlVector3( leadGeom.LeaderPosition, xmlDoc, XcDoc.GetXMLDataTag(eDataType.LeaderPosition) );
            leaderedGeomNode.AppendChild(leaderPosNode);

            XmlNode drawRightNode = CreateXmlVector3( leadGeom.DirectionRight, xmlDoc, XcDoc.GetXMLDataTag(eDataType.RightDirection) );
            leaderedGeomNode.AppendChild(drawRightNode);

            XmlNode drawDownNode = CreateXmlVector3( leadGeom.DirectionDown, xmlDoc, XcDoc.GetXMLDataTag(eDataType.DownDirection) );
            leaderedGeomNode.AppendChild(drawDownNode);

            // The base plane is nested in full through CreateXmlPlane.
            XmlNode planeNode = CreateXmlPlane( leadGeom.BasePlane, xmlDoc, XcDoc.GetXMLDataTag(eDataType.BasePlane) );
            leaderedGeomNode.AppendChild(planeNode);

            XmlNode billboardNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.Billboard ) );
            billboardNode.InnerText = leadGeom.IsBillboard.ToString();
            leaderedGeomNode.AppendChild(billboardNode);

            // The tag is written only when it is non-empty.
            if ( !string.IsNullOrEmpty(leadGeom.Tag) )
            {
                XmlNode tagElem = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.Tag ) );
                tagElem.InnerText = leadGeom.Tag;
                leaderedGeomNode.AppendChild(tagElem);
            }

            XmlNode textHtNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.TextHeight ) );
            textHtNode.InnerText = XmlConvert.ToString(leadGeom.TextHeight);
            leaderedGeomNode.AppendChild(textHtNode);

            XmlNode textHtMulNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.TextHeightMultiplier ) );
            textHtMulNode.InnerText = XmlConvert.ToString(leadGeom.TextHeightMultiplier);
            leaderedGeomNode.AppendChild(textHtMulNode);

            return leaderedGeomNode;
        }

        private static XmlNode CreateXmlTableAnnotation( XcTableAnnotation tableAnnotation, XmlDocument xmlDoc, string name )
        {
            // The leadered fields come first, then the table as a Table element built by
            // CreateXmlTable.
            XmlNode ret = CreateXmlLeaderedGeometry( tableAnnotation, xmlDoc, name );

            XmlNode tableNode = CreateXmlTable( tableAnnotation.Table, xmlDoc );
            ret.AppendChild(tableNode);

            return ret;
        }

        private static XmlNode CreateXmlAnnotation( XcAnnotation annotation, XmlDocument xmlDoc, string name )
        {
            // After the leadered fields come the top and bottom text with their measurement flags,
            // then the outline start point, elevation direction, relative face direction and
            // outline type.
            XmlNode ret = CreateXmlLeaderedGeometry( annotation, xmlDoc, name );

            XmlNode topTxtNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.TopText ) );
            topTxtNode.InnerText = annotation.TopText;
            ret.AppendChild(topTxtNode);

            XmlNode topMeasureNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.TopMeasureFlag ) );
            topMeasureNode.InnerText = annotation.TopXcText.IsMeasurement.ToString();
            ret.AppendChild(topMeasureNode);

            XmlNode botTextNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.BotText ) );
            botTextNode.InnerText = annotation.BotText;
            ret.AppendChild(botTextNode);

            XmlNode botMeasureNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.BotMeasueFlag ) );
            botMeasureNode.InnerText = annotation.BotXcText.IsMeasurement.ToString();
            ret.AppendChild(botMeasureNode);

            XmlNode startPointNode = CreateXmlVector3( annotation.OutlineStartPoint, xmlDoc, "OutlineStartPoint" );
            ret.AppendChild(startPointNode);

            XmlNode eleDirNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.ElevationDirection ) );
            eleDirNode.InnerText = annotation.ElevationDirection.ToString();
            ret.AppendChild(eleDirNode);

            XmlNode rfDirNode = CreateXmlVector3( annotation.RelativeFaceDirection, xmlDoc, XcDoc.GetXMLDataTag(eDataType.RelativeFaceDirection) );
            ret.AppendChild(rfDirNode);

            XmlNode outlineTypeNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.OutlineType ) );
            outlineTypeNode.InnerText = annotation.AnnotationOutlineType.ToString();
            ret.AppendChild(outlineTypeNode);

            return ret;
        }

        /// <summary>
        /// Writes the four channels as separate A, R, G and B elements in that order through
        /// XmlConvert, so opaque red becomes A 255, R 255, G 0, B 0.
        /// </summary>
        private static XmlElement CreateXmlColor( XcColor color, XmlDocument xmlDoc, string name )
        {
            XmlElement colorElem = xmlDoc.CreateElement(name);

            XmlElement a = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.A ) );
            a.InnerText = System.Xml.XmlConvert.ToString(color.A);
            colorElem.AppendChild(a);

            XmlElement r = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.R ) );
            r.InnerText = System.Xml.XmlConvert.ToString(color.R);
            colorElem.AppendChild(r);

            XmlElement g = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.G ) );
            g.InnerText = System.Xml.XmlConvert.ToString(color.G);
            colorElem.AppendChild(g);

            XmlElement b = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.B ) );
            b.InnerText = System.Xml.XmlConvert.ToString(color.B);
            colorElem.AppendChild(b);

            return colorElem;
        }

        // ********* Resource Keys *************************************************
        //
        // Removes unreferenced resources from the document to not continue to inflate the 
        // size of the document.
        // 
        public static void RemoveUnusedResources( XcDoc activeDoc )
        {
            // Builds the set of resource keys still referenced and deletes every other resource,
            // except keys that start with TREEITEM or XYZDATA, which are always kept. Only the
            // Steps tree of a piece document or the LoadList tree of a structure document is
            // scanned. For any other document type the tree contributes no keys, so only markup
            // links and custom data keep resources.
            List<XcEntity> flattened = new List<XcEntity>();

            // Obtaining a flattened list of the tree objects can be time intesive, so it is important to know what tree we
            // are in before attempting to iterate it.
            //
            if (activeDoc.GetDocType() == eDocType.Piece)
            {
                flattened = activeDoc.GetTree(eTreeStyle.Steps).GetFlatTreeItems( true );
            }
            else if (activeDoc.GetDocType() == eDocType.Structure)
            {
                flattened = activeDoc.GetTree(eTreeStyle.LoadList).GetFlatTreeItems( true );
            }

            // Keep the resources referenced by the markup links.
            //
            List<string> keys = new List<string>();
            // A markup's Link is taken as a resource key exactly as written.
            foreach (var markup in activeDoc.Markups)
            {
                if (!string.IsNullOrEmpty(markup.Link))
                {
                    keys.Add(markup.Link); 
                }
            }
        
            // Go through all items in the tree to get resource keys
            //
            foreach(var item in flattened) 
            {
                // GetKeysFromTree also descends into children, and the flattened list already
                // contains them, so keys can repeat. Except below treats the keys as a set, so
                // duplicates do no harm.
                var list = GetKeysFromTree( item );
            
                if ( list != null )
                {
                    keys.AddRange( list );
                }
            }

            // Always keep resources named by short custom data values
            //
            foreach ( string data in activeDoc.CustomData.Values )
            {
                // Custom data values shorter than 200 characters count as possible resource keys,
                // so a 199-character value protects a resource and a 200-character one does not.
                if ( data.Length < 200 )
                {
                    keys.Add( data );
                }
            }

            // Except yields each resource key that appears in no keep list, compared by exact,
            // case-sensitive string equality. A link "a/b.pdf" therefore does not protect a
            // resource keyed "A/B.pdf".
            var extra = activeDoc.Resources.Keys.Except( keys ).ToList();

            // Removing these keys from the delete list protects them: anything starting with
            // TREEITEM or XYZDATA survives even when unreferenced.
            extra.RemoveAll( DataWriter.StartsWithTreeItem );

            extra.RemoveAll( x => x.StartsWith( "XYZDATA" ) );

            // Deletion runs over the separate extra list rather than over Resources.Keys, so the
            // resources are not changed while their keys are being enumerated.
            foreach (var item in extra)
            {
                activeDoc.Resources.Remove(item);
            }
        }

        /// <summary>
        /// Predicate for List.RemoveAll. StartsWith here follows the current culture's comparison
        /// rules.
        /// </summary>
        private static bool StartsWithTreeItem( string s )
        {
            if ( s.StartsWith( "TREEITEM" ) == true )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Collects the resource keys referenced by an entity and, recursively, by all its
        /// descendants, and never returns null. A closed model icon contributes its
        /// geometry-transform custom data value, or its ItemKey value when that is absent. Any
        /// non-empty Link is added with backslashes turned into forward slashes, so docs\plan.pdf
        /// becomes docs/plan.pdf.
        /// </summary>
        public static List<string> GetKeysFromTree( XcEntity ent )
        { 
            var keys = new List<string>();
            
            if ( ent.ImgSource == ApplicationConstants.ICON_TREEITEM_MODEL_CLOSED )
            {
                if ( ent.CustomData.ContainsKey( ApplicationConstants.CUSTOM_DATA_GEOM_TRANSF ) ) // XcModel
                {
                    keys.Add( ent.CustomData[ApplicationConstants.CUSTOM_DATA_GEOM_TRANSF] );
                }
                else if ( ent.CustomData.ContainsKey( "ItemKey" ) )
                {
                    keys.Add( ent.CustomData["ItemKey"] );
                }
            }

            if ( !string.IsNullOrEmpty( ent.Link ) ) // References in alternate links
            {
                var node = ent.Link.Replace('\\', '/');
                keys.Add( node );
            }

            if ( ent.Children.Count > 0 )
            {
                foreach (var child in ent.Children)
                {
                    keys.AddRange( GetKeysFromTree( child ) );
                }
            }

            return keys;
        }

        /// <summary>
        /// Writes each BOM as an element with a Name attribute. It holds each top-level markup
        /// followed immediately by that markup's descendants, flattened by
        /// AddLinkedEntriesFromBomMarkTree.
        /// </summary>
        private static XmlNode CreateXmlBOMs( List<BOM> boms, XmlDocument xmlDoc )
        {
            var bomsNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.BOMs ) );

            foreach ( var bom in boms )
            {
                XmlNode bomNode = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.XcBOM ) );
                XmlAttribute bomAttrib = xmlDoc.CreateAttribute( XcDoc.GetXMLDataTag( eDataType.Name ) );
                bomAttrib.InnerText = bom.Name;
                bomNode.Attributes.Append( bomAttrib );

                foreach ( XcBOMMarkup item in bom.BOMMarkups )
                {
                    bomNode.AppendChild( CreateXmlBOMMarkup( item, xmlDoc ) );

                    if ( item.ChildBOM.Count > 0 )
                    {
                        AddLinkedEntriesFromBomMarkTree( bomNode, item, xmlDoc );
                    }
                }

                bomsNode.AppendChild( bomNode );
            }

            return bomsNode;
        }

        /// <summary>
        /// Stores the centre, one point on each leg, the arc point, the colour and the text height;
        /// no angle value is written.
        /// </summary>
        private static XmlNode CreateXmlAngleDimension( XcAngleDimension angleDimension, XmlDocument xmlDoc, string name )
        {
            XmlElement angDimNode = xmlDoc.CreateElement(name);

            XmlNode center = CreateXmlVector3( angleDimension.CenterPoint, xmlDoc, XcDoc.GetXMLDataTag(eDataType.CenterPoint) );
            angDimNode.AppendChild(center);

            XmlNode line1Node = CreateXmlVector3( angleDimension.Line1Point, xmlDoc, XcDoc.GetXMLDataTag(eDataType.Line1Point) );
            angDimNode.AppendChild(line1Node);

            XmlNode line2Node = CreateXmlVector3( angleDimension.Line2Point, xmlDoc, XcDoc.GetXMLDataTag(eDataType.Line2Point) );
            angDimNode.AppendChild(line2Node);

            XmlNode arcPointNode = CreateXmlVector3( angleDimension.Arcpoint, xmlDoc, XcDoc.GetXMLDataTag(eDataType.ArcPoint) );
            angDimNode.AppendChild(arcPointNode);

            XmlElement drawCol = CreateXmlColor(angleDimension.DrawColor, xmlDoc, XcDoc.GetXMLDataTag(eDataType.DrawColor));
            angDimNode.AppendChild(drawCol);

            XmlElement textHtElem = xmlDoc.CreateElement( XcDoc.GetXMLDataTag( eDataType.TextHeight ) );
            textHtElem.InnerText = XmlConvert.ToString(angleDimension.TextHeight);
            angDimNode.AppendChild(textHtElem);

            return angDimNode;
        }
    }
}
