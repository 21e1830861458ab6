/*
 * Builds the navigation trees for an `XcDoc` from its IFC model and then links each tree entity to
 * its geometry. `Build` is the entry point. It always adds a full spatial tree and a tree grouped
 * by IFC class. It then adds Steps trees for production assemblies, or grouped, marks and
 * structure trees for structures. Structure trees already held in the document are rebuilt by
 * matching entity IDs, and missing ones are created fresh. Two `GetChildren` overloads walk IFC
 * decomposition and containment: one creates new entities, the other re-parents existing entities
 * found by ID. `AttachGeometry` runs last, so geometry is shown only for entities reachable from
 * some tree.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using DravoVia.Geometry;
using DravoVia.IFC.IFC2x3;

namespace DravoVia.Core
{
    public static class TreeBuilder
    {
        /// <summary>
        /// Run this before doing anything else
        /// </summary>
        public static void Build(XcDoc doc)
        {
            // The stopwatch and the memory figure computed at the end feed no return value or
            // shared state.
            Stopwatch sw = new Stopwatch();
            sw.Start();

            // Clearing the active tree first lets the check near the end tell whether any branch
            // picked one; if none did, the full tree becomes the default.
            doc.ActiveTree = null;
            // The full tree is built first and kept as `tree0` so later branches can make it the
            // active tree.
            XcTree tree0 = BuildFull(doc);
            doc.Trees.Add(tree0);

            doc.Trees.Add(BuildGroupIfcTypes(doc));


            if (XcUtils.IsProductionAssembly(doc))
            {
                // When a Steps tree is already present in `doc.Trees`, that tree is activated
                // instead of being rebuilt.
                if (doc.Trees.Any(e => e.Style == eTreeStyle.Steps))
                {
                    // already has a steps tree so just use it
                    doc.SetTree(eTreeStyle.Steps);
                }
                else
                {
                    // production assembly
                    doc.Trees.Add(BuildSteps(doc));

                    // A freshly built Steps tree is added but not activated; the full tree stays
                    // active.
                    doc.ActiveTree = tree0;
                }
            }
            else if (XcUtils.IsStructure(doc))
            {
                doc.Trees.Add(BuildGroupObjectTypes(doc));
                doc.Trees.Add(BuildMarks(doc));

                // the order is poorly defined but it should be this:
                // Structure, Schedule, Levels, Views            
                if (doc.Trees.Any(e => e.Style == eTreeStyle.LoadList))
                {
                    // An existing LoadList tree is activated and then re-linked against the IFC
                    // relations by `BuildExistingStructure`, which finds the tree again through
                    // `doc.GetTree`.
                    doc.SetTree(eTreeStyle.LoadList);
                    BuildExistingStructure(doc, eTreeStyle.LoadList);
                }
                else
                {
                    // Without a LoadList tree, one is generated from the IFC products and the full
                    // tree is activated.
                    doc.Trees.Add(BuildEmptyStructure(doc, eTreeStyle.LoadList));
                    doc.ActiveTree = tree0;
                }

                // Schedule, Levels and Views follow the same rule as LoadList: rebuild the tree if
                // present, otherwise generate it, but without changing the active tree.
                if (!doc.Trees.Any(e => e.Style == eTreeStyle.Schedule))
                {
                    doc.Trees.Add(BuildEmptyStructure(doc, eTreeStyle.Schedule));
                }
                else
                {
                    BuildExistingStructure(doc, eTreeStyle.Schedule);
                }

                if (!doc.Trees.Any(e => e.Style == eTreeStyle.Levels))
                {
                    doc.Trees.Add(BuildEmptyStructure(doc, eTreeStyle.Levels));
                }
                else
                {
                    BuildExistingStructure(doc, eTreeStyle.Levels);
                }

                if (!doc.Trees.Any(e => e.Style == eTreeStyle.Views))
                {
                    doc.Trees.Add(BuildEmptyStructure(doc, eTreeStyle.Views));
                }
                else
                {
                    BuildExistingStructure(doc, eTreeStyle.Views);
                }
            }

            if (doc.ActiveTree == null)
            {
                doc.ActiveTree = tree0;
            }

            // Geometry is attached only after every tree has been added, so entities in all trees
            // get their geometry linked and made visible.
            AttachGeometry(doc);

            sw.Stop();

            double d = GC.GetTotalMemory(false) / 1e6;
            double d1 = Math.Round(d, 2);
        }



        /// <summary>
        /// Builds the same hierarchy as `BuildFull`, but the project root is hidden in the tree, so
        /// its children show as the top level.
        /// </summary>
        public static XcTree BuildViewsTree(XcDoc doc)
        {
            XcTree tree = new XcTree(eTreeStyle.Views);
            XcEntity root0 = new XcEntity(doc, doc.IfcDoc.IfcProject);
            root0.IsVisibleInTree = false;
            tree.Items.Add(root0);
            TreeBuilder.GetChildren(root0, doc, null);

            return tree;
        }

        /// <summary>
        /// Creates a new entity for the IFC project and recursively for every product reached
        /// through decomposition and spatial containment.
        /// </summary>
        public static XcTree BuildFull(XcDoc doc)
        {
            XcTree tree = new XcTree(eTreeStyle.Full);
            XcEntity root0 = new XcEntity(doc, doc.IfcDoc.IfcProject);
            tree.Items.Add(root0);
            TreeBuilder.GetChildren(root0, doc, null);

            return tree;
        }


        /// <summary>
        /// Re-parents already existing entities (looked up by IFC id in `idEnts`) to follow the IFC
        /// decomposition and containment relations. Products with no entry in `idEnts` are skipped
        /// along with their whole subtree. Each matched entity is marked visible and removed from
        /// the top level of `tree`. The recursion passes the child itself as `container`, so
        /// `container` only redirects the first level of children; deeper levels attach to their
        /// own parent.
        /// </summary>
        public static void GetChildren(XcEntity ent, XcDoc doc, XcTree tree, Dictionary<int, XcEntity> idEnts, XcEntity container = null)
        {
            foreach (var rel in ent.IfcObj.IsDecomposedBy)
            {
                foreach (var objDef in rel.RelatedObjects)
                {
                    if (objDef is IfcProduct ifcProd)
                    {
                        XcEntity xcEnt;
                        idEnts.TryGetValue(ifcProd.id, out xcEnt);

                        if (xcEnt != null)
                        {
                            xcEnt.IsVisibleInTree = true;

                            if (container == null)
                            {
                                ent.AddMoveChild(xcEnt);
                            }
                            else
                            {
                                container.AddMoveChild(xcEnt);
                            }

                            // Removing the entity from the tree's top-level items stops it from
                            // appearing both at the root and under its new parent.
                            tree.Items.Remove(xcEnt);

                            GetChildren(xcEnt, doc, tree, idEnts, xcEnt);
                        }
                    }
                }
            }

            // Only spatial structure elements (site, building, storey and similar) carry
            // `ContainsElements`, so containment is walked in addition to decomposition just for
            // them.
            if (ent.IfcObj is IfcSpatialStructureElement ifcSpat)
            {
                foreach (var rel in ifcSpat.ContainsElements)
                {
                    foreach (var ifcProd in rel.RelatedElements)
                    {
                        XcEntity xcEnt;
                        idEnts.TryGetValue(ifcProd.id, out xcEnt);

                        if (xcEnt != null)
                        {
                            xcEnt.IsVisibleInTree = true;

                            if (container == null)
                            {
                                ent.AddMoveChild(xcEnt);
                            }
                            else
                            {
                                container.AddMoveChild(xcEnt);
                            }

                            tree.Items.Remove(xcEnt);

                            GetChildren(xcEnt, doc, tree, idEnts, xcEnt);
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Creates a new `XcEntity` for every product reached through decomposition and, for
        /// spatial elements, containment, and links `Parent` and `Children` by hand. When
        /// `container` is given, the direct children go there instead of under `ent`. Deeper levels
        /// always go under their own parent, because the recursive call passes the new child as its
        /// container.
        /// </summary>
        public static void GetChildren(XcEntity ent, XcDoc doc, XcEntity container = null)
        {
            foreach (var rel in ent.IfcObj.IsDecomposedBy)
            {
                foreach (var objDef in rel.RelatedObjects)
                {
                    if (objDef is IfcProduct ifcProd)
                    {
                        XcEntity xce = new XcEntity(doc, ifcProd);

                        if (container == null)
                        {
                            ent.Children.Add(xce);
                            xce.Parent = ent;
                        }
                        else
                        {
                            container.Children.Add(xce);
                            xce.Parent = container;
                        }

                        GetChildren(xce, doc, xce);
                    }
                }
            }

            if (ent.IfcObj is IfcSpatialStructureElement ifcSpat)
            {
                foreach (var rel in ifcSpat.ContainsElements)
                {
                    foreach (var ifcProd in rel.RelatedElements)
                    {
                        XcEntity xce = new XcEntity(doc, ifcProd);

                        if (container == null)
                        {
                            ent.Children.Add(xce);
                            xce.Parent = ent;
                        }
                        else
                        {
                            container.Children.Add(xce);
                            xce.Parent = container;
                        }

                        GetChildren(xce, doc, xce);
                    }
                }
            }
        }

        /// <summary>
        /// Groups every product under a top-level node named after its runtime IFC class. For
        /// example, three `IfcWall` and one `IfcBeam` give nodes "IfcWall (3)" and "IfcBeam (1)".
        /// </summary>
        public static XcTree BuildGroupIfcTypes(XcDoc doc)
        {
            XcTree tree = new XcTree(eTreeStyle.GroupIfcTypes);

            foreach (IfcProduct ifcProd in doc.IfcDoc.Products)
            {
                string ifcClass = ifcProd.GetType().Name;

                // The lookup matches the bare class name, which is why the count suffix is only
                // appended after all products are grouped; appending it earlier would make every
                // later lookup miss and create duplicate groups.
                XcEntity root = tree.Items.Where(e => e.TreeName == ifcClass).FirstOrDefault();

                if (root == null)
                {
                    root = new XcEntity(doc);
                    root.TreeName = ifcClass;

                    tree.Items.Add(root);
                }

                XcEntity xcprod = new XcEntity(doc, ifcProd);
                root.Children.Add(xcprod);
                xcprod.Parent = root;

                root.ImgSource = "\uE1D0";
            }

            foreach (XcEntity child in tree.Items)
            {
                child.TreeName += " (" + child.Children.Count.ToString() + ")";
            }

            return tree;
        }

        /// <summary>
        /// Works like `BuildGroupIfcTypes` but groups by the `ObjectType` text. Products whose
        /// `ObjectType` is null are left out of this tree entirely.
        /// </summary>
        public static XcTree BuildGroupObjectTypes(XcDoc doc)
        {
            XcTree tree = new XcTree(eTreeStyle.ComponentTypeView);

            foreach (IfcProduct ifcProd in doc.IfcDoc.Products)
            {
                if (ifcProd.ObjectType != null)
                {
                    string ot = ifcProd.ObjectType.Value;

                    XcEntity root = tree.Items.Where(e => e.TreeName == ot).FirstOrDefault();

                    if (root == null)
                    {
                        root = new XcEntity(doc);
                        root.TreeName = ot;

                        tree.Items.Add(root);
                    }

                    XcEntity xcprod = new XcEntity(doc, ifcProd);
                    root.Children.Add(xcprod);
                    xcprod.Parent = root;

                    root.ImgSource = "\uE243";
                }

            }

            foreach (XcEntity child in tree.Items)
            {
                child.TreeName += " (" + child.Children.Count.ToString() + ")";
            }

            return tree;
        }
     

        /// <summary>
        /// Returns null for any document type other than `Piece`. It reads the Steps tree through
        /// `doc.GetTree`, so that tree must already be in `doc.Trees`. The result has one read-only
        /// root named after the file, holding a clone of each step entity.
        /// </summary>
        public static XcTree BuildEmptyMultiLaserTree(XcDoc doc)
        {
            if (doc.GetDocType() != eDocType.Piece)
            {
                return null;
            }

            XcTree newRoot = new XcTree(eTreeStyle.MultiLaser);

            XcEntity mf = new XcEntity(doc);
            mf.ImgSource = "\uF17F";
            mf.TreeName = Path.GetFileName(doc.Filename);
            mf.IsTreeNameReadOnly = true;
            // The custom data records the piece file name and the fixed marker "ActiveDocument" as
            // its file path.
            mf.CustomData.Add("PieceFileName", Path.GetFileName(doc.Filename));
            mf.CustomData.Add("FilePath", "ActiveDocument");

            newRoot.Items.Add(mf);


            foreach (XcEntity ent in doc.GetTree(eTreeStyle.Steps).Items)
            {
                // Top-level items of the Steps tree that are not steps are not copied.
                if (ent.IsStep)
                {
                    XcEntity lNEnt = ent.Clone(doc);
                    lNEnt.IsNoteCritical = false;
                    lNEnt.IsFirstStepItemSelected = true;

                    foreach (XcEntity ch in ent.Children)
                    {
                        // add files
                        if (ch.IfcObj != null)
                        {
                            XcEntity nChEnt = ch.Clone(doc);
                            nChEnt.IsVisibleInTree = false;
                            nChEnt.Geometry = ch.Geometry;

                            lNEnt.AddMoveChild(nChEnt);
                        }
                        // add notes
                        else if (ch.ImgSource == "\uF377")
                        {
                            XcEntity nChEnt = ch.Clone(doc);

                            lNEnt.AddMoveChild(nChEnt);
                            nChEnt.IsVisible = false;
                        }
                    }

                    mf.AddMoveChild(lNEnt);
                }

            }

            return newRoot;
        }


        /// <summary>
        /// Builds a two-level grouping, code then mark number, over products that pass
        /// `XcUtils.IsStWConcreteProduct` and have a representation, leaving out spaces and feature
        /// elements. For example, two products with code "C1" and mark "M1" end up under C1 / "M1
        /// (2)".
        /// </summary>
        public static XcTree BuildMarks(XcDoc doc)
        {
            XcTree tree = new XcTree(eTreeStyle.Marks);

            foreach (IfcProduct ifcProd in doc.IfcDoc.Products)
            {
                if (!(ifcProd is IfcSpace) && !(ifcProd is IfcFeatureElement))
                {
                    if (ifcProd.Representation != null)
                    {
                        // filter steel
                        if (XcUtils.IsStWConcreteProduct(ifcProd))
                        {
                            XcEntity xcE = new XcEntity(doc, ifcProd);

                            // Code and mark are read from a fresh `XcEntity`, which then becomes
                            // the leaf under the matching mark node.
                            string code = xcE.GetCode();
                            string mark = xcE.MarkNumber;

                            // look for root
                            XcEntity root = tree.Items.Where(e => e.TreeName == code).FirstOrDefault();

                            if (root == null)
                            {
                                root = new XcEntity(doc);
                                root.ImgSource = "\uE260"; // folder
                                root.TreeName = code;

                                tree.Items.Add(root);
                            }

                            // look for child
                            XcEntity child = root.Children.Where(e => e.TreeName == mark).FirstOrDefault();

                            if (child == null)
                            {
                                child = new XcEntity(doc);
                                child.ImgSource = "\uE260"; // folder
                                child.TreeName = mark;

                                root.Children.Add(child);
                                child.Parent = root;
                            }

                            child.Children.Add(xcE);
                            xcE.Parent = child;
                        }
                    }
                }
            }

            // count
            foreach (XcEntity root in tree.Items)
            {
                foreach (XcEntity child in root.Children)
                {
                    child.TreeName += $" ({child.Children.Count})";
                }
            }

            return tree;
        }

        /// <summary>
        /// Produces a flat list with one entity per product that has a representation, leaving out
        /// spaces and feature elements; there is no nesting.
        /// </summary>
        public static XcTree BuildSteps(XcDoc doc)
        {
            XcTree tree = new XcTree(eTreeStyle.Steps);
            
            foreach (var ifcProd in doc.IfcDoc.Products)
            {
                if (!(ifcProd is IfcSpace) && !(ifcProd is IfcFeatureElement))
                {
                    if (ifcProd.Representation != null)
                    {
                        XcEntity ent = new XcEntity(doc, ifcProd);
                        tree.Items.Add(ent);
                    }
                }
            }

            return tree;
        }

        /// <summary>
        /// Re-links a structure tree already present in the document to the current IFC relations
        /// and does nothing if no tree of that style exists. Each qualifying entity gets its IFC
        /// children attached from the entities already in the tree. Nothing is created except an
        /// unassigned folder.
        /// </summary>
        public static void BuildExistingStructure(XcDoc doc, eTreeStyle treeStyle)
        {
            XcTree struc = doc.GetTree(treeStyle);

            if (struc == null) { return; }

            // The flat list is taken before any re-parenting, so the loop below visits every
            // entity that was in the tree at the start, even after some are moved.
            List<XcEntity> treeItemsXc = struc.GetFlatTreeItems(true);

            Dictionary<int, XcEntity> idEnts = new Dictionary<int, XcEntity>();

            foreach (XcEntity ent in treeItemsXc)
            {
                // When several entities share an ID, only the first one in flattened order is used
                // as the target when matching.
                if (!idEnts.ContainsKey(ent.ID))
                {
                    idEnts.Add(ent.ID, ent);
                }
            }

            foreach (XcEntity ent in treeItemsXc)
            {
                // Concrete entities and entities with this `ImgSource` value act as parents whose
                // IFC children are collected into a folder.
                if (XcUtils.IsConcreteEntity(ent) || ent.ImgSource == "\uF348")
                {
                    XcEntity folder = ent.Children.FirstOrDefault(e => e.ImgSource == "\uE142" && e.TreeName == "Unassigned items");
                    bool newFolder = false;

                    if (folder == null)
                    {
                        newFolder = true;
                        folder = new XcEntity(doc);
                        folder.TreeName = "Unassigned items";
                        folder.ImgSource = "\uE1A3";
                    }

                    // Passing `folder` as container places all direct IFC children of `ent` in the
                    // folder first; the concrete ones are then taken back out below.
                    GetChildren(ent, doc, struc, idEnts, folder);

                    // `ToList` takes a snapshot, because moving children out of `folder.Children`
                    // while enumerating it directly would change the collection during the loop.
                    foreach (XcEntity uChild in folder.Children.Where(e => XcUtils.IsConcreteEntity(e)).ToList())
                    {
                        // goes in the foundation folder
                        ent.AddMoveChild(uChild);
                    }

                    // A newly created folder is attached only if it ended up holding something, so
                    // no empty folders are added. A folder that already existed stays where it
                    // was.
                    if (folder.Children.Count > 0 && newFolder)
                    {
                        ent.Children.Add(folder);
                        folder.Parent = ent;
                    }
                }
                else
                {
                    // slab foundation
                    if (ent.IfcClass == "IfcSlab")
                    {
                        // A slab that is neither concrete nor carries the folder `ImgSource` gets
                        // its IFC children attached directly, with no folder.
                        TreeBuilder.GetChildren(ent, doc, struc, idEnts);
                    }
                }
            }
        }

        /// <summary>
        /// Generates a structure tree from the IFC products when the document has none of this
        /// style. Spaces, feature elements, sites and buildings are left out, and so is any product
        /// whose decomposition chain leads up to a footing. Each top-level item is hidden in the
        /// tree (`IsVisibleInTree` false).
        /// </summary>
        public static XcTree BuildEmptyStructure(XcDoc doc, eTreeStyle treeStyle)
        {
            XcTree standard = new XcTree(treeStyle);

            foreach (IfcProduct ifcProd in doc.IfcDoc.Products)
            {
                if (!(ifcProd is IfcSpace) && !(ifcProd is IfcFeatureElement) && !(ifcProd is IfcSite) && !(ifcProd is IfcBuilding))
                {
                    if (!IfcProdIsFoundationExtension(ifcProd))
                    {
                        // A footing becomes a top-level item with all of its decomposed and
                        // contained products created directly beneath it.
                        if (ifcProd is IfcFooting)
                        {
                            XcEntity f = new XcEntity(doc, ifcProd);
                            TreeBuilder.GetChildren(f, doc);
                            f.IsVisibleInTree = false;
                            standard.Items.Add(f);
                        }
                        else
                        {
                            // Other products become top-level items only if they have a
                            // representation and no ancestor with one. This keeps sub-parts of
                            // represented products from also showing as roots.
                            if (ifcProd.Representation != null && !FoundationHasParentFooting(ifcProd))
                            {
                                XcEntity t = new XcEntity(doc, ifcProd);
                                XcEntity folder = new XcEntity(doc);
                                folder.TreeName = "Unassigned Items";
                                folder.ImgSource = "\uF1E2";

                                // Direct children are collected into the folder first. The
                                // concrete ones are then moved under `t`, and the folder is
                                // attached only if anything is left in it.
                                TreeBuilder.GetChildren(t, doc, folder);

                                foreach (XcEntity ch in folder.Children.Where(e => XcUtils.IsConcreteEntity(e)).ToList())
                                {
                                    t.AddMoveChild(ch);
                                }

                                if (folder.Children.Count > 0)
                                {
                                    t.Children.Add(folder);
                                    folder.Parent = t;
                                }

                                t.IsVisibleInTree = false;
                                standard.Items.Add(t);
                            }
                        }
                    }                    
                }
            }

            return standard;
        }

        /// <summary>
        /// Follows only the first `Decomposes` relation at each level, moving upward. It returns
        /// true as soon as an ancestor product has a representation, and false when the chain ends
        /// or reaches an object that is not an `IfcProduct`.
        /// </summary>
        private static bool FoundationHasParentFooting(IfcProduct ifcProd)
        {
            var rel = ifcProd.Decomposes.FirstOrDefault();
            if (rel != null)
            {
                if (!(rel.RelatingObject is IfcProduct parentProd))
                {
                    return false;
                }

                if (parentProd.Representation != null)
                {
                    return true;
                }

                return FoundationHasParentFooting(parentProd);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Follows the first `Decomposes` relation upward and returns true if any ancestor is an
        /// `IfcFooting`. For example, if A is decomposed from B and B from footing C, then A
        /// returns true after two steps.
        /// </summary>
        private static bool IfcProdIsFoundationExtension(IfcProduct ifcProd)
        {
            var rel = ifcProd.Decomposes.FirstOrDefault();
            if (rel != null)
            {
                if (!(rel.RelatingObject is IfcProduct parentProd))
                {
                    return false;
                }

                if (parentProd is IfcFooting)
                {
                    return true;
                }

                return IfcProdIsFoundationExtension(parentProd);
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// All IFC geometry is hidden first, and then only geometry linked to an entity in some
        /// tree is made visible again. Geometry that no tree refers to stays hidden.
        /// </summary>
        public static void AttachGeometry(XcDoc doc)
        {
            foreach (var g in doc.IfcDoc.Geometry.Values)
            {
                g.IsVisible = false;
            }

            foreach (var tree in doc.Trees)
            {
                AttachGeometry(tree, doc);
            }            
        }

        public static void AttachGeometry(XcTree tree, XcDoc doc)
        {
            foreach (var e in tree.Items)
            {
                AttachGeometry(e, doc);
            }
        }

        /// <summary>
        /// Entities with an ID of -1 or less skip the lookup and keep their current `Geometry`.
        /// Children are walked recursively whether or not the parent matched.
        /// </summary>
        public static void AttachGeometry(XcEntity ent, XcDoc doc)
        {            
            XcGeometry geo = null;

            if (ent.ID > -1)
            {
                geo = doc.GetGeometryEntity(ent.ID);
            }

            if (geo != null)
            {
                // Several entities with the same ID (for example, the same product in several
                // trees) receive the same geometry object, and each of them sets it visible.
                ent.Geometry = geo;
                ent.Geometry.IsVisible = true;
            }

            if (ent.Children != null)
            {
                foreach (var ch in ent.Children)
                {
                    AttachGeometry(ch, doc);
                }
            }
        }

        
    }
}
