/*
 * Converts the products of an IFC2x3 document into meshes and stores one model per product in
 * doc.Geometry, keyed by product id. Build walks the products in parallel and calls CreateMeshes
 * for each, which sends every representation item through the recursive ConstructMesh dispatcher
 * and then cuts openings out of the host element. Per-call caches keyed by representation ids and
 * representation map ids let repeated geometry be cloned instead of rebuilt, and a mesh-to-matrix
 * map carries mapped-item transforms back to Build. After that pass Build may recentre all meshes,
 * split or merge models by property values for some authoring applications, and finally builds
 * winged-edge data for every mesh.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using DravoVia.IFC.IFC2x3;
using DravoVia.Geometry;
namespace DravoVia.IFC
{
    public static class IfcGeometryBuilder
    {
        /// <summary>
        /// Gains one text line for each three-point face dropped for NaN coordinates. It is static
        /// and nothing here clears it, so it keeps collecting across calls to Build.
        /// </summary>
        public static string Message = string.Empty;
        /// <summary>
        /// Written from the document during each Build iteration and read when trimmed circles turn
        /// parameter values into radians. Because it is static, every caller shares one value.
        /// </summary>
        private static double angleConversionFactor;
        /// <summary>
        /// Returns identity when the placement is not a local placement, which includes a null
        /// placement, because the 'as' cast then yields null.
        /// </summary>
        public static XcMatrix GetTransform(IfcProduct prod)
        {
            IfcLocalPlacement lp = prod.ObjectPlacement as IfcLocalPlacement;
            if (lp == null)
            {
                return XcMatrix.Identity;
            }
            return GetTransform(lp);
        }

        /// <summary>
        /// Builds a translation-only matrix from the chain of local placements: only the Location
        /// of a 3D relative placement is used, and its axes are ignored. For example, a child
        /// located at (1,0,0) under a parent at (0,5,0) gives a total translation of (1,5,0).
        /// </summary>
        public static XcMatrix GetTransform(IfcLocalPlacement placement)
        {
            XcMatrix xf = XcMatrix.Identity;
            IfcAxis2Placement ap = placement.RelativePlacement;
            // A 2D relative placement adds nothing. A 3D one writes its location into the fourth
            // row, M41 to M43, where these matrices keep translation.
            if (!(ap is IfcAxis2Placement2D))
            {
                if (ap is IfcAxis2Placement3D ap3d)
                {
                    xf.M41 = (float)ap3d.Location.Coordinates[0].Value;
                    xf.M42 = (float)ap3d.Location.Coordinates[1].Value;
                    xf.M43 = (float)ap3d.Location.Coordinates[2].Value;
                }
            }
            // The recursion ends at the first placement whose PlacementRelTo is missing or is not
            // a local placement.
            IfcLocalPlacement lp = placement.PlacementRelTo as IfcLocalPlacement;
            if (lp == null)
            {
                return xf;
            }
            XcMatrix ph = GetTransform(lp);
            xf = XcMatrix.Mult(xf, ph);
            return xf;
        }

        /// <summary>
        /// Rebuilds doc.Geometry from scratch. Progress is reported from 60 to 70 during mesh
        /// creation and from 70 to 90 during winged-edge creation. parentChildPropertySetup, when
        /// given, must hold exactly four fields separated by the block character: property set
        /// name, property name, child value and parent value. Any other field count is ignored.
        /// </summary>
        public static void Build(IfcDocument doc, ReportProgressDelegate reportProgress, string parentChildPropertySetup = "")
        {
            // Clearing first means a repeated Build replaces the earlier models instead of adding
            // duplicate keys.
            doc.Geometry.Clear();
            // representations maps a dot-joined list of representation ids to the geometry built
            // for it. representationMaps maps a representation map id to its geometry.
            // repMapTransforms maps a mesh to the mapping-target matrix of the mapped item that
            // produced it. All three live only for this call.
            ConcurrentDictionary<string, List<XcGeometry>> representations = new ConcurrentDictionary<string, List<XcGeometry>>();
            System.Collections.Concurrent.ConcurrentDictionary<int, List<XcGeometry>> representationMaps = new System.Collections.Concurrent.ConcurrentDictionary<int, List<XcGeometry>>();
            System.Collections.Concurrent.ConcurrentDictionary<XcMesh, XcMatrix> repMapTransforms = new System.Collections.Concurrent.ConcurrentDictionary<XcMesh, XcMatrix>();
            // tick starts at 60 and rises by tickval for each product, and consTick holds the last
            // whole value reported. With 200 products tickval is 0.05, so progress is reported
            // roughly every 20 products and reaches about 70. With zero products the loop never
            // runs, so the infinite tickval is never used.
            float tick = 60f;
            int consTick = 60;
            float tickval = 10f / doc.Products.Count;
            string ifcApp = IfcUtils.GetIfcApplicationName(doc);
            // Centering runs only when an application name is known and does not start with either
            // of two prefixes. Files from those applications keep their original coordinates.
            bool doCentering = (ifcApp != null) && !ifcApp.StartsWith("ArchiCAD") && !ifcApp.StartsWith("Autodesk");
            // Collects the extents of every product model when centering, and is read only after
            // the parallel loop ends.
            XcExtents ext = new XcExtents();
            // Products are processed concurrently. The shared caches are concurrent dictionaries,
            // and the insertion into doc.Geometry is serialized by lockObj.
            Parallel.ForEach(doc.Products, prod =>
            {
                if (reportProgress != null)
                {
                    tick += tickval;
                    if ((int)tick > consTick)
                    {
                        consTick = (int)tick;
                        reportProgress(consTick, "Building geometry: ");
                    }
                }
                // Spaces and feature elements get no model of their own. Openings, which are
                // feature elements, are subtracted from their host inside CreateMeshes instead.
                if ((prod is IfcSpace) || (prod is IfcFeatureElement))
                {
                    return;
                }
                if (prod.Representation == null)
                {
                    return;
                }
                // PlacementToMatrix composes rotation and translation along the full placement
                // chain. It throws when the product placement is not a local placement, so the
                // null check on Representation must come first.
                XcMatrix matrix = PlacementToMatrix(prod.ObjectPlacement);
                XcVector3? xdir = null, zdir = null, location = null;
                // For one application prefix, when another placement is positioned relative to
                // this product's placement, the first such placement's axis, reference direction
                // and location are kept as insertion data on the model. The direct cast requires
                // that placement to be 3D and to have Axis and RefDirection set.
                if ((doc.IfcApplication != null) && doc.IfcApplication.StartsWith("AC24") && (prod.ObjectPlacement.ReferencedByPlacements.Count > 0))
                {
                    IfcAxis2Placement3D ap3 = (IfcAxis2Placement3D)prod.ObjectPlacement.ReferencedByPlacements[0].RelativePlacement;
                    zdir = new XcVector3((float)ap3.Axis.DirectionRatios[0], (float)ap3.Axis.DirectionRatios[1], (float)ap3.Axis.DirectionRatios[2]);
                    xdir = new XcVector3((float)ap3.RefDirection.DirectionRatios[0], (float)ap3.RefDirection.DirectionRatios[1], (float)ap3.RefDirection.DirectionRatios[2]);
                    location = new XcVector3((float)ap3.Location.Coordinates[0].Value, (float)ap3.Location.Coordinates[1].Value, (float)ap3.Location.Coordinates[2].Value);
                }
                // The unit scale is applied after the placement only when it differs from 1. For
                // example, a factor of 0.001 turns a placement offset of 5000 into 5.
                double cf = doc.LengthToMetersConversionFactor;
                XcMatrix conv = XcMatrix.CreateScale((float)cf);
                if (!GeomUtils.DoubleEquals(cf, 1.0))
                {
                    matrix *= conv;
                }
                // Every iteration writes the same document value, and this must happen before
                // CreateMeshes, where trimmed circles read it.
                angleConversionFactor = doc.AngleToRadiansConversionFactor;
                // CreateMeshes sets each geometry's Transform to the product's translation-only
                // transform. The loop below overwrites it for every mesh, and non-mesh geometry
                // such as polylines is not copied into the model.
                List<XcGeometry> geoms = CreateMeshes(prod, doc, representations, representationMaps, repMapTransforms);
                XcModel geomModel = new XcModel();
                geomModel.EntityId = prod.id;
                geomModel.InsertionPoint = location;
                geomModel.InsertionXDir = xdir;
                // The insertion Y direction is the cross product of the z and x directions, and
                // stays null when no insertion data was captured.
                geomModel.InsertionYDir = zdir.HasValue ? XcVector3.Cross(zdir.Value, xdir.Value) : null;
                geomModel.InsertionZDir = zdir;
                int counter = 0;
                foreach (XcGeometry geom in geoms)
                {
                    XcMesh mesh = geom as XcMesh;
                    if (mesh != null)
                    {
                        // The flag on the mesh data stops normals from being computed twice for
                        // the same data. It is set before CreateNormals runs.
                        if (!mesh.MeshData.NormalsGenerated)
                        {
                            mesh.MeshData.NormalsGenerated = true;
                            mesh.CreateNormals();
                        }
                        // A mesh produced through a mapped item has its mapping-target matrix
                        // applied before the product placement. Any other mesh takes the placement
                        // matrix alone.
                        if (repMapTransforms.ContainsKey(mesh))
                        {
                            mesh.Transform = repMapTransforms[mesh] * matrix;
                            mesh.Origin = XcVector3.TransformPosition(XcVector3.Zero, mesh.Transform);
                        }
                        else
                        {
                            mesh.Transform = matrix;
                        }
                        // Origin is the mesh's local zero point carried into model space by the
                        // final transform.
                        mesh.Origin = XcVector3.TransformPosition(XcVector3.Zero, mesh.Transform);
                        geomModel.Meshes.Add(mesh);
                        counter++;
                    }
                }
                // Extents are added once per product, after the placement and unit scale are in
                // each mesh transform.
                if (doCentering)
                {
                    ext.AddExtents(geomModel.GetExtents(true));
                }
                // lockObj serializes writes to doc.Geometry from the parallel workers.
                lock (lockObj)
                {
                    doc.Geometry.Add(prod.id, geomModel);
                }
            }); // Parallel.Foreach

            // The centre of the combined extents becomes the origin: every mesh transform gets a
            // translation by the negative centre appended, and Origin is recomputed. The same
            // translation is stored on the document so later code can map back to file
            // coordinates.
            if (doCentering)
            {
                XcMatrix centering = XcMatrix.CreateTranslation(-ext.GetCenterPoint());
                doc.CenteringTransformation = centering;
                foreach (XcModel model in doc.Geometry.Values)
                {
                    if (model != null)
                    {
                        foreach (XcMesh mesh in model.Meshes)
                        {
                            mesh.Transform = mesh.Transform * centering;
                            mesh.Origin = XcVector3.TransformPosition(XcVector3.Zero, mesh.Transform);
                        }
                    }
                }
            }
            // For one application prefix, rebar arrays are split. The code finds property
            // relationships whose property set has a specific name and reads one integer property
            // as the array count. When that count is above 1, each related bar whose model has
            // exactly that many meshes is split into one model per mesh.
            if ((ifcApp != null) && ifcApp.StartsWith("Tekla"))
            {
                var rels = doc.InstancesOfType(typeof(IfcRelDefinesByProperties)).Cast<IfcRelDefinesByProperties>().ToList().Where(s => s.RelatingPropertyDefinition.Name.Value == "DravoviaProperties");

                foreach (var rel in rels)
                {
                    // The direct cast requires the relating definition to be a property set. When
                    // the property is missing or is not an integer single value, the
                    // null-conditional chain leaves ifcArrayCount null and the relationship is
                    // skipped.
                    IfcPropertySet propSet = (IfcPropertySet)rel.RelatingPropertyDefinition;
                    IfcProperty prop = propSet?.HasProperties.FirstOrDefault(s => s.Name.Value == "Fastener_cardinalPoint");
                    IfcInteger ifcArrayCount = ((IfcPropertySingleValue)prop)?.NominalValue as IfcInteger;
                    if(ifcArrayCount != null)
                    {
                        int cnt = (int)ifcArrayCount.Value;
                        if(cnt > 1)
                        {
                            List<IfcReinforcingBar> ifcReinfRods = new List<IfcReinforcingBar>();
                            // A foreach with an explicit element type casts each related object,
                            // so every related object must be a reinforcing bar. The bars are
                            // copied into a list before their models are split.
                            foreach (IfcReinforcingBar ifcReinforcingBar in rel.RelatedObjects)
                            {
                                ifcReinfRods.Add(ifcReinforcingBar);
                            }
                            foreach( var ifcReinforcingBar in ifcReinfRods)
                            {
                                if (ifcReinforcingBar != null)
                                {
                                    var xcModel = doc.Geometry[ifcReinforcingBar.id];
                                    // The split happens only when the mesh count equals the array
                                    // count exactly. For a count of 3 with 3 meshes, two clones
                                    // are made.
                                    if ((xcModel != null) && (xcModel.Meshes.Count == cnt))
                                    {
                                        int cntr = 1;
                                        // Each pass moves the mesh at index 1 into a new model for
                                        // a cloned bar, until only mesh 0 stays with the original.
                                        // Clone names get the suffix _Array_1, _Array_2 and so on,
                                        // because G5 formatting prints small integers unchanged.
                                        while (xcModel.Meshes.Count > 1)
                                        {
                                            IfcReinforcingBar rebar1 = doc.CloneElement(ifcReinforcingBar);
                                            rebar1.Name.Value += string.Format("_Array_{0:G5}", cntr);
                                            cntr++;
                                            var mesh1 = xcModel.Meshes[1];
                                            xcModel.Meshes.RemoveAt(1);
                                            // The new model copies the insertion point and the X
                                            // and Z directions. It does not copy the Y direction,
                                            // and the mesh keeps the transform it already had.
                                            XcModel xc1 = new XcModel
                                            {
                                                EntityId = rebar1.id,
                                                InsertionPoint = xcModel.InsertionPoint,
                                                InsertionXDir = xcModel.InsertionXDir,
                                                InsertionZDir = xcModel.InsertionZDir
                                            };
                                            xc1.Meshes.Add(mesh1);
                                            // This runs after the parallel loop on one thread, so
                                            // no lock is taken. The new models are included in the
                                            // winged-edge pass below.
                                            doc.Geometry.Add(rebar1.id, xc1);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // For the same application prefix, a four-field parent-child setup is passed to
                // ReconnectMeshesByPropertiesItems, which groups objects by their IFC parent.
                if (!string.IsNullOrEmpty(parentChildPropertySetup))
                {
                    var parChildPropData3 = parentChildPropertySetup.Split(new char[] { '█' });
                    if (parChildPropData3.Length == 4)
                    {
                        string propSetName0 = parChildPropData3[0];
                        string propName0 = parChildPropData3[1];
                        string chStart0 = parChildPropData3[2];
                        string pStart0 = parChildPropData3[3];
                        ReconnectMeshesByPropertiesItems(doc, propSetName0, propName0, chStart0, pStart0);
                    }
                }
            }
            // For another application prefix, the four-field setup is applied by entity order
            // rather than by IFC parent. Objects are sorted by id, and each object whose property
            // equals the child value or the parent value is recorded together with its position in
            // that order.
            if ((ifcApp != null) && ifcApp.StartsWith("Revit"))
            {
                if (!string.IsNullOrEmpty(parentChildPropertySetup))
                {
                    var parChildPropData = parentChildPropertySetup.Split(new char[] { '█' });
                    if (parChildPropData.Length == 4)
                    {
                        string propSetName = parChildPropData[0];
                        string propName = parChildPropData[1];
                        string chStart = parChildPropData[2];
                        string pStart = parChildPropData[3];

                        var objs = doc.InstancesOfType(typeof(IfcObject)).OrderBy(s => s.id).ToList();
                        List<IfcObject> children = new List<IfcObject>();
                        List<IfcObject> parents = new List<IfcObject>();
                        Dictionary<IfcObject, int> orderMap = new Dictionary<IfcObject, int>();
                        foreach (IfcSuper sp in objs)
                        {
                            IfcObject obj = sp as IfcObject;
                            if (obj != null)
                            {
                                var ifcProps = IfcUtils.GetIfcProperties(obj);
                                // A property set name of "n/a" matches the property name in any
                                // set. Otherwise both the set name and the property name must
                                // match. Only the first match is used.
                                IfcPropertyItem propItem = propSetName == "n/a" ? ifcProps.FirstOrDefault(s => s.Name == propName) : ifcProps.FirstOrDefault(s => (s.PropertySetName == propSetName && s.Name == propName));
                                if (propItem != null)
                                {
                                    bool pushed = false;
                                    // The child value is tested first, so when both setup values
                                    // are equal every matching object counts as a child.
                                    if (propItem.Value == chStart)
                                    {
                                        children.Add(obj);
                                        pushed = true;
                                    }
                                    else if (propItem.Value == pStart)
                                    {
                                        parents.Add(obj);
                                        pushed = true;
                                    }
                                    if (pushed)
                                    {
                                        // orderMap stores each object's index in the id-sorted
                                        // list. Each object is visited once, so Add never meets a
                                        // duplicate key.
                                        orderMap.Add(obj, objs.IndexOf(obj));
                                    }
                                }
                            }
                        }
                        // Each object in parents is merged into the nearest object in children
                        // that comes before it in id order. Because children is in ascending
                        // order, the break stops at the first one at or after it. With children at
                        // positions 2, 5 and 9 and a parents entry at 7, chrent is the one at 5.
                        // With no earlier entry, nothing happens.
                        foreach (IfcObject child in parents)
                        {
                            int ch_pos = orderMap[child];
                            IfcObject chrent = null;
                            foreach (IfcObject par in children)
                            {
                                if (orderMap[par] >= ch_pos)
                                {
                                    break;
                                }
                                chrent = par;
                            }
                            if (chrent != null)
                            {
                                // Both objects need a non-null model. The parents entry's meshes
                                // are appended to the earlier object's model, and then the parents
                                // entry is removed from the document.
                                XcModel child1 = doc.Geometry[child.id];
                                XcModel chrent1 = doc.Geometry[chrent.id];
                                if ((child1 != null) && (chrent1 != null))
                                {
                                    chrent1.Meshes.AddRange(child1.Meshes);
                                    doc.RemoveObject(child);
                                }
                            }
                        }
                    }
                }
            }
            // The second phase reports from 70, stepping by 20 divided by the number of models, so
            // it ends near 90.
            tick = 70;
            consTick = 70;
            tickval = 20f / doc.Geometry.Count;
            if (reportProgress != null)
            {
                reportProgress(consTick, "Creating WingedEdge data structure: ");
            }
            // Models are processed concurrently. A null model is skipped.
            Parallel.ForEach(doc.Geometry.Values, xcModel =>
            {
                if (reportProgress != null)
                {
                    tick += tickval;
                    if ((int)tick > consTick)
                    {
                        consTick = (int)tick;
                        reportProgress(consTick, "Creating WingedEdge data structure: ");
                    }
                }
                if (xcModel == null)
                {
                    return;
                }
                foreach (var mesh in xcModel.Meshes)
                {
                    // When the application name is known and does not start with one prefix,
                    // winged-edge data is built once per mesh data through the flag. When the name
                    // is unknown or has that prefix, it is rebuilt for every mesh.
                    if ((ifcApp != null) && !ifcApp.StartsWith("IdsCheck"))
                    {
                        if (!mesh.MeshData.SimpleDataGenerated)
                        {
                            mesh.MeshData.SimpleDataGenerated = true;
                            mesh.GetWingedEdgeData();
                        }
                    }
                    else
                    {
                        mesh.GetWingedEdgeData();
                    }
                }
            }); // Parallel.Foreach
        }// Build

        /// <summary>
        /// Merges meshes of objects that share an IFC parent. Objects whose property equals chStart
        /// are grouped under their parent, and objects equal to pStart join a group only when their
        /// parent already has one. The first member of each group then receives the meshes of the
        /// others, which are removed. For example, children A and B under parent P plus a pStart
        /// object C under P give [A, B, C]: A's model gains B's and C's meshes, and B and C are
        /// removed.
        /// </summary>
        private static void ReconnectMeshesByPropertiesItems(IfcDocument doc, string propSetName, string propName, string chStart, string pStart)
        {
            var objs = doc.InstancesOfType(typeof(IfcObject)).ToList();
            List<IfcObject> children = new List<IfcObject>();
            List<IfcObject> parents = new List<IfcObject>();
            foreach (IfcSuper sp in objs)
            {
                IfcObject obj = sp as IfcObject;
                if (obj != null)
                {
                    var ifcProps = IfcUtils.GetIfcProperties(obj);
                    // Uses the same rule as Build: "n/a" ignores the set name, and only the first
                    // matching property counts.
                    IfcPropertyItem propItem = propSetName == "n/a" ? ifcProps.FirstOrDefault(s => s.Name == propName) : ifcProps.FirstOrDefault(s => (s.PropertySetName == propSetName && s.Name == propName));
                    if (propItem != null)
                    {
                        // The chStart comparison comes first, so an object matching both values is
                        // treated as a child.
                        if (propItem.Value == chStart)
                        {
                            children.Add(obj);
                        }
                        else if (propItem.Value == pStart)
                        {
                            parents.Add(obj);
                        }
                    }
                }
            }
            // Groups are keyed by parent object, and members are kept in the order they were
            // found.
            Dictionary<IfcObject, List<IfcObject>> parChildMap = new Dictionary<IfcObject, List<IfcObject>>();
            foreach (IfcObject child in children)
            {
                IfcObject parent = IfcUtils.GetIfcParent(child);
                if (parent != null)
                {
                    if (parChildMap.ContainsKey(parent))
                    {
                        parChildMap[parent].Add(child);
                    }
                    else
                    {
                        parChildMap.Add(parent, new List<IfcObject> { child });
                    }
                }
            }
            // pStart objects are appended after all children, so they can never be the first
            // member that receives meshes.
            foreach (var par in parents)
            {
                IfcObject parO = IfcUtils.GetIfcParent(par);
                if (parO != null)
                {
                    if (parChildMap.ContainsKey(parO))
                    {
                        parChildMap[parO].Add(par);
                    }
                }
            }
            foreach (KeyValuePair<IfcObject, List<IfcObject>> keyValue in parChildMap)
            {
                // Only the first member's id is checked for a geometry entry. Each later member's
                // model must be non-null, together with the receiver, before its meshes move and
                // the object is removed.
                if (doc.Geometry.ContainsKey(keyValue.Value[0].id))
                {
                    XcModel par1 = doc.Geometry[keyValue.Value[0].id];
                    for (int cntr = 1; cntr < keyValue.Value.Count; cntr++)
                    {
                        IfcObject obj = keyValue.Value[cntr];
                        XcModel ch1 = doc.Geometry[obj.id];
                        if ((par1 != null) && (ch1 != null))
                        {
                            foreach (var chld in ch1.Meshes)
                            {
                                par1.Meshes.Add(chld);
                            }
                            doc.RemoveObject(obj);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Guards the insertions into doc.Geometry made from Build's parallel loop.
        /// </summary>
        private static object lockObj = new object();
        /// <summary>
        /// Returns the geometry for one product. The cache key joins the representation ids with
        /// dots, so ids 12 and 40 give "12.40". On a cache hit the cached meshes are cloned. On a
        /// miss each representation is built, openings are subtracted, and the list is cached.
        /// Every returned item gets the product's translation-only transform.
        /// </summary>
        public static List<XcGeometry> CreateMeshes(IfcProduct product, IfcDocument doc, ConcurrentDictionary<string, List<XcGeometry>> representations, ConcurrentDictionary<int, List<XcGeometry>> representationMaps, System.Collections.Concurrent.ConcurrentDictionary<XcMesh, XcMatrix> repMapTransforms)
        {
            List<XcGeometry> xcGeometries = new List<XcGeometry>();
            XcMatrix prodTransform = GetTransform(product);
            string key = "";
            foreach (IfcRepresentation representation in product.Representation.Representations)
            {
                // The comparison with Last() leaves the dot off the final id only.
                if (representation == product.Representation.Representations.Last())
                {
                    key += representation.id.ToString();
                }
                else
                {
                    key = key + representation.id.ToString() + ".";
                }
            }
            if (representations.ContainsKey(key))
            {
                foreach (XcMesh mesh in representations[key])
                {
                    // Clones are returned so each product gets its own mesh objects, and Build can
                    // set a separate transform on each.
                    xcGeometries.Add(mesh.Clone(false));
                }
            }
            else
            {
                // On a miss the representations are dispatched in order, and all their output goes
                // into one list.
                foreach (IfcRepresentation representation in product.Representation.Representations)
                {
                    ConstructMesh(representation, xcGeometries, doc, representationMaps, repMapTransforms);
                }
                IfcElement elem = product as IfcElement;
                if (elem != null)
                {
                    var openings = elem.HasOpenings;
                    if (openings.Count > 0)
                    {
                        foreach (var opening in openings)
                        {
                            // The opening transform comes from the host's relative placement only,
                            // not its full chain. MakeOpeningMesh uses it when the opening is not
                            // placed relative to an element that owns this void.
                            XcMatrix openningTr = XcMatrix.Identity;
                            IfcLocalPlacement lp = elem.ObjectPlacement as IfcLocalPlacement;
                            if (lp != null)
                            {
                                openningTr = CreateXcMatrixYawPitchRoll(lp.RelativePlacement);
                            }
                            MakeOpeningMesh(opening, xcGeometries, doc, openningTr, representationMaps, repMapTransforms);
                        }
                    }
                }
                // If another thread stored the same key first, TryAdd leaves that entry in place
                // and this list is still returned.
                representations.TryAdd(key, xcGeometries);
            }
            // Each geometry gets the translation-only product transform, and Build replaces it for
            // every mesh.
            foreach (XcGeometry geom in xcGeometries)
            {
                geom.Transform = prodTransform;
            }
            return xcGeometries;
        }

        /// <summary>
        /// Tests the input against each supported type in turn. The first match appends its
        /// geometry to xcGeometries and returns, and an unsupported type adds nothing. Shape
        /// representations, geometric sets, boolean results, mapped items and swept disks recurse
        /// into their parts. Items with a surface style colour pass it on to everything built from
        /// them.
        /// </summary>
        private static void ConstructMesh(object repres, List<XcGeometry> xcGeometries, IfcDocument doc, ConcurrentDictionary<int, List<XcGeometry>> representationMaps, ConcurrentDictionary<XcMesh, XcMatrix> repMapTransforms)
        {
            IfcFacetedBrep brep = repres as IfcFacetedBrep;
            if (brep != null)
            {
                // A faceted brep with no faces, or with fewer than three triangle vertices, yields
                // null and adds nothing.
                XcMesh mesh = CreateMeshFromFacetedBrep(brep);
                if (mesh != null)
                {
                    xcGeometries.Add(mesh);
                }
                return;
            }
            IfcFaceBasedSurfaceModel fbsm = repres as IfcFaceBasedSurfaceModel;
            if (fbsm != null)
            {
                XcMesh xmesh = CreateMeshFromGSM(fbsm);
                if (xmesh != null)
                {
                    xcGeometries.Add(xmesh);
                }
                return;
            }
            IfcShapeRepresentation sr = repres as IfcShapeRepresentation;
            if (sr != null)
            {
                // Each item is built into its own list, so a style colour reaches only the
                // geometry made from that item.
                foreach (IfcRepresentationItem repItem in sr.Items)
                {
                    XcColor color = XcColor.Black;
                    bool hasColor = GetRepItemColor(repItem, ref color);
                    List<XcGeometry> mms = new List<XcGeometry>();
                    ConstructMesh(repItem, mms, doc, representationMaps, repMapTransforms);
                    if (hasColor)
                    {
                        foreach (var mm1 in mms)
                        {
                            mm1.DrawColor = color;
                        }
                    }
                    xcGeometries.AddRange(mms);
                }
                return;
            }
            IfcRepresentationMap ifcRepMap = repres as IfcRepresentationMap;
            if (ifcRepMap != null)
            {
                // On first use the mapped representation is built into the output list, and that
                // list is stored under the map id. Later uses of the same map append clones of the
                // stored meshes instead.
                if (!representationMaps.ContainsKey(ifcRepMap.id))
                {
                    ConstructMesh(ifcRepMap.MappedRepresentation, xcGeometries, doc, representationMaps, repMapTransforms);
                    representationMaps.TryAdd(ifcRepMap.id, xcGeometries);
                }
                else
                {
                    // Only meshes are cloned from the stored list; other geometry is skipped.
                    foreach (var gm in representationMaps[ifcRepMap.id])
                    {
                        if (gm != null)
                        {
                            XcMesh xm = gm as XcMesh;
                            if (xm != null)
                            {
                                xcGeometries.Add(xm.Clone(false));
                            }
                        }
                    }
                }
                return;
            }
            IfcMappedItem mitem = repres as IfcMappedItem;
            if (mitem != null)
            {
                // The source is built first, so its meshes are already in the list when the target
                // matrix is recorded.
                if (mitem.MappingSource != null)
                {
                    ConstructMesh(mitem.MappingSource, xcGeometries, doc, representationMaps, repMapTransforms);
                }
                if (mitem.MappingTarget != null)
                {
                    // Every mesh now in the output list is given this matrix. TryAdd keeps an
                    // existing entry, so a mesh that already has a matrix keeps the first one.
                    XcMatrix tfm = CartesianTransformOperatorToMatrix(mitem.MappingTarget);
                    foreach (var mm in xcGeometries.Where(s => s is XcMesh).Cast<XcMesh>())
                    {
                        repMapTransforms.TryAdd(mm, tfm);
                    }
                }
                return;
            }
            IfcExtrudedAreaSolid excrudedSolid = repres as IfcExtrudedAreaSolid;
            if (excrudedSolid != null)
            {
                // Yields null when the swept profile type is unsupported or has NaN points.
                XcMesh exmesh = CreateMeshFromExtrudedAreaSolid(excrudedSolid);
                if (exmesh != null)
                {
                    xcGeometries.Add(exmesh);
                }
                return;
            }
            IfcShellBasedSurfaceModel sbsm = repres as IfcShellBasedSurfaceModel;
            if (sbsm != null)
            {
                XcMesh xmesh = CreateMeshFromSBSM(sbsm);
                if (xmesh != null)
                {
                    xcGeometries.Add(xmesh);
                }
                return;
            }
            IfcPolyline poly = repres as IfcPolyline;
            if (poly != null)
            {
                // Yields null when a point has a coordinate count other than 2 or 3 that results
                // in NaN, or when a point is NaN.
                XcPolyLine polygon = CreatePolyLine(poly);
                xcGeometries.Add(polygon);
                return;
            }
            IfcGeometricSet gset = repres as IfcGeometricSet;
            if (gset != null)
            {
                // Only elements that are representation items are built, each with its own colour
                // lookup.
                foreach (IfcGeometricSetSelect gsreps in gset.Elements)
                {
                    IfcRepresentationItem rep = gsreps as IfcRepresentationItem;
                    if (rep != null)
                    {
                        XcColor color = XcColor.Black;
                        bool hasColor = GetRepItemColor(rep, ref color);
                        List<XcGeometry> mms = new List<XcGeometry>();
                        ConstructMesh(rep, mms, doc, representationMaps, repMapTransforms);
                        if (hasColor)
                        {
                            foreach (var mm1 in mms)
                            {
                                mm1.DrawColor = color;
                            }
                        }
                        xcGeometries.AddRange(mms);
                    }
                }
                return;
            }
            IfcBooleanClippingResult clippingResult = repres as IfcBooleanClippingResult;
            if(clippingResult != null)
            {
                List<XcGeometry> createds = new List<XcGeometry>();
                ConstructMesh(clippingResult.FirstOperand, createds, doc, representationMaps, repMapTransforms);
                // Clipping is applied only for DIFFERENCE with a half-space second operand, and
                // only when the first operand's first item is a mesh. In every other case the
                // first operand's geometry passes through unchanged.
                if((createds.Count > 0) && (createds[0] is XcMesh) && (clippingResult.Operator == IfcBooleanOperator.DIFFERENCE))
                {
                    if(clippingResult.SecondOperand is IfcHalfSpaceSolid hs)
                    {
                        // The half-space is turned into a finite solid sized from the first mesh,
                        // so the solid covers it.
                        XcMesh clippingVolume = CreateMeshFromHalfSpace(hs, (XcMesh)createds[0]);

                        if((clippingVolume != null) && (clippingVolume.MeshData.Vertices.Length != 0))
                        {
                            var bmdl = new BooleanModeller((XcMesh)createds[0], clippingVolume);
                            XcMesh diff = bmdl.GetDifference();
                            // An empty or null difference keeps the unclipped mesh. A non-empty
                            // one replaces item 0.
                            if((diff != null) && (diff.MeshData.Vertices.Length != 0))
                            {
                                createds.RemoveAt(0);
                                createds.Insert(0, diff);
                            }
                        }
                    }
                }
                xcGeometries.AddRange(createds);
                return;
            }
            // Both operands are built, and only the first item of each is used, and only when both
            // are meshes. The first operand's mesh is added first and replaced by the result when
            // the result has vertices. A missing operator keeps the first operand. An operator
            // value outside the three cases throws.
            IfcBooleanResult boolRes = repres as IfcBooleanResult;
            if (boolRes != null)
            {
                List<XcGeometry> first = new List<XcGeometry>();
                List<XcGeometry> second = new List<XcGeometry>();
                ConstructMesh(boolRes.FirstOperand, first, doc, representationMaps, repMapTransforms);
                ConstructMesh(boolRes.SecondOperand, second, doc, representationMaps, repMapTransforms);
                if ((first.Count > 0) && (second.Count > 0) && (first[0] is XcMesh) && (second[0] is XcMesh))
                {
                    xcGeometries.Add(first[0]);
                    var bmdl = new BooleanModeller((XcMesh)first[0], (XcMesh)second[0]);
                    XcMesh bmesh = null;
                    if (boolRes.Operator.HasValue)
                    {
                        switch (boolRes.Operator.Value)
                        {
                            case IfcBooleanOperator.DIFFERENCE:
                                bmesh = bmdl.GetDifference();
                                break;
                            case IfcBooleanOperator.INTERSECTION:
                                bmesh = bmdl.GetIntersection();
                                break;
                            case IfcBooleanOperator.UNION:
                                bmesh = bmdl.GetUnion();
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                    }
                    if ((bmesh != null) && (bmesh.MeshData.Vertices.Length != 0))
                    {
                        xcGeometries.RemoveAt(xcGeometries.Count - 1);
                        xcGeometries.Add(bmesh);
                    }
                }
                return;
            }
            IfcSweptDiskSolid sds = repres as IfcSweptDiskSolid;
            if (sds != null)
            {
                // A swept disk with no directrix adds nothing.
                if (sds.Directrix == null)
                {
                    return;
                }
                List<XcGeometry> directrix = new List<XcGeometry>();
                ConstructMesh(sds.Directrix, directrix, doc, representationMaps, repMapTransforms);
                // The directrix must turn into a polyline with at least two points. A 32-point
                // circle of the disk radius is placed at the first point, facing the first
                // segment's direction, and swept along the whole polyline.
                if ((directrix.Count > 0) && (directrix[0] is XcPolyLine))
                {
                    XcPolyLine polyline = (XcPolyLine)directrix[0];
                    if (polyline.Points.Count > 1)
                    {
                        XcVector3 dir = polyline.Points[1] - polyline.Points[0];
                        dir.Normalize();
                        double dbl = (double)sds.Radius.Value;
                        XcPolyLine xpl = Modeller.CreateCircle(polyline.Points[0], dir, (float)dbl, 32);
                        var sweptMesh = Modeller.CreateSweptMesh(xpl, polyline);
                        xcGeometries.Add(sweptMesh);
                    }
                }
                return;
            }
            IfcTrimmedCurve ifcTrimmedCurve = repres as IfcTrimmedCurve;
            if (ifcTrimmedCurve != null)
            {
                XcPolyLine polyLine = CreatePolyLine(ifcTrimmedCurve);
                if (polyLine != null)
                {
                    xcGeometries.Add(polyLine);
                }
                return;
            }
            IfcHalfSpaceSolid ifcHalfSpaceSlv = repres as IfcHalfSpaceSolid;
            if (ifcHalfSpaceSlv != null)
            {
                // Passing no mesh makes CreateMeshFromHalfSpace return null, so a half-space
                // reached on its own adds nothing.
                XcMesh mesh = CreateMeshFromHalfSpace(ifcHalfSpaceSlv, null);
                if (mesh != null)
                {
                    xcGeometries.Add(mesh);
                }
                return;
            }
            IfcCompositeCurve ifcCompositeCurve = repres as IfcCompositeCurve;
            if (ifcCompositeCurve != null)
            {
                XcPolyLine polyLine1 = CreatePolyLine(ifcCompositeCurve);
                xcGeometries.Add(polyLine1);
                return;
            }
        }

        /// <summary>
        /// Returns the profile as 2D polylines at z = 0: the first is the outer boundary and any
        /// further ones are voids. Returns null for an unsupported profile type, for NaN
        /// coordinates, or for a with-voids profile missing its boundary or inner curve list.
        /// </summary>
        private static List<XcPolyLine> GetProfileCurves(IfcProfileDef profile)
        {
            IfcArbitraryProfileDefWithVoids arbitraryProfileDefWithVoid = profile as IfcArbitraryProfileDefWithVoids;
            if (arbitraryProfileDefWithVoid != null)
            {
                XcPolyLine boundary = null;
                List<XcPolyLine> inner = new List<XcPolyLine>();
                // The outer curve may be a polyline, whose points are read as x and y, or a
                // composite curve. Any other curve type leaves the boundary null.
                if (arbitraryProfileDefWithVoid.OuterCurve != null)
                {
                    IfcCurve ifcCurve = arbitraryProfileDefWithVoid.OuterCurve;
                    IfcPolyline poly = ifcCurve as IfcPolyline;
                    if (poly != null)
                    {
                        XcPolyLine polyLine = new XcPolyLine();
                        foreach (IfcCartesianPoint icp in poly.Points)
                        {
                            XcVector3 v = new XcVector3((float)icp.Coordinates[0].Value, (float)icp.Coordinates[1].Value, 0.0f);
                            if (float.IsNaN(v.X) || float.IsNaN(v.Y) || float.IsNaN(v.Z))
                            {
                                return null;
                            }
                            polyLine.Points.Add(v);
                        }
                        boundary = polyLine;
                    }
                    else
                    {
                        IfcCompositeCurve comp = ifcCurve as IfcCompositeCurve;
                        if (comp != null)
                        {
                            boundary = CreatePolyLine(comp);
                        }
                    }
                }
                if ((boundary != null) && (arbitraryProfileDefWithVoid.InnerCurves != null))
                {
                    // Inner curves of other types are skipped silently, and a NaN in any polyline
                    // void makes the whole profile null.
                    foreach (IfcCurve item13 in arbitraryProfileDefWithVoid.InnerCurves)
                    {
                        IfcPolyline p = item13 as IfcPolyline;
                        if (p != null)
                        {
                            XcPolyLine polyLine = new XcPolyLine();
                            foreach (IfcCartesianPoint icp in p.Points)
                            {
                                XcVector3 v = new XcVector3((float)icp.Coordinates[0].Value, (float)icp.Coordinates[1].Value, 0.0f);
                                if (float.IsNaN(v.X) || float.IsNaN(v.Y) || float.IsNaN(v.Z))
                                {
                                    return null;
                                }
                                polyLine.Points.Add(v);
                            }
                            inner.Add(polyLine);
                        }
                        else
                        {
                            IfcCompositeCurve comp = item13 as IfcCompositeCurve;
                            if (comp != null)
                            {
                                inner.Add(CreatePolyLine(comp));
                            }
                        }
                    }
                    List<XcPolyLine> retVal = new List<XcPolyLine> { boundary };
                    retVal.AddRange(inner);
                    return retVal;
                }
                return null;
            }
            IfcArbitraryClosedProfileDef arbitraryClosedProfile = profile as IfcArbitraryClosedProfileDef;
            // A closed profile with a polyline or composite outer curve returns a single polyline.
            // Anything else returns null.
            if (arbitraryClosedProfile != null)
            {
                if (arbitraryClosedProfile.OuterCurve != null)
                {
                    IfcCurve ifcCurve = arbitraryClosedProfile.OuterCurve;
                    IfcPolyline ip = ifcCurve as IfcPolyline;
                    if (ip != null)
                    {
                        XcPolyLine xcPolyLine = new XcPolyLine();
                        foreach (var icp in ip.Points)
                        {
                            XcVector3 xcv = new XcVector3((float)icp.Coordinates[0].Value, (float)icp.Coordinates[1].Value, 0.0f);
                            if (float.IsNaN(xcv.X) || float.IsNaN(xcv.Y) || float.IsNaN(xcv.Z))
                            {
                                return null;
                            }
                            xcPolyLine.Points.Add(xcv);
                        }
                        return new List<XcPolyLine> { xcPolyLine };
                    }
                    IfcCompositeCurve c = ifcCurve as IfcCompositeCurve;
                    if (c != null)
                    {
                        XcPolyLine x = CreatePolyLine(c);
                        return new List<XcPolyLine> { x };
                    }
                }
                return null;
            }
            IfcRectangleProfileDef ifcRectangularProfile = profile as IfcRectangleProfileDef;
            if (ifcRectangularProfile != null)
            {
                // The rectangle is centred on the origin as a closed five-point loop and then
                // moved by the profile position. For example, XDim 4 and YDim 2 give corners at x
                // ±2 and y ±1.
                XcPolyLine polyLine2 = new XcPolyLine();
                XcMatrix tf1 = CreateXcMatrixYawPitchRoll(ifcRectangularProfile.Position);
                float fx = (float)ifcRectangularProfile.XDim.Value / 2.0f;
                float fy = (float)ifcRectangularProfile.YDim.Value / 2.0f;
                polyLine2.Points.Add(new XcVector3(-fx, -fy, 0.0f));
                polyLine2.Points.Add(new XcVector3(fx, -fy, 0.0f));
                polyLine2.Points.Add(new XcVector3(fx, fy, 0.0f));
                polyLine2.Points.Add(new XcVector3(-fx, fy, 0.0f));
                polyLine2.Points.Add(new XcVector3(-fx, -fy, 0.0f));
                polyLine2.TransformBy(tf1);
                return new List<XcPolyLine> { polyLine2 };
            }
            IfcCircleProfileDef circularProfile = profile as IfcCircleProfileDef;
            if (circularProfile != null)
            {
                // The circle uses 16 points at the position's location. The position's direction
                // is not applied.
                XcPolyLine polyLine3 = Modeller.CreateCircle(new XcVector3((float)circularProfile.Position.Location.Coordinates[0].Value, (float)circularProfile.Position.Location.Coordinates[1].Value, 0.0f), XcVector3.UnitZ, (float)circularProfile.Radius.Value, 16);
                return new List<XcPolyLine> { polyLine3 };
            }
            return null;
        }

        /// <summary>
        /// Joins the trimmed-curve and polyline segments into one polyline and drops a point equal
        /// to the one before it, so a shared endpoint appears once. For example, segments ending
        /// and starting at (1,0,0) contribute that point a single time. Trimmed segments are
        /// reversed when SameSense is false. Other segment types are skipped, and a NaN in a
        /// polyline segment returns null.
        /// </summary>
        private static XcPolyLine CreatePolyLine(IfcCompositeCurve compCurve)
        {
            List<XcPolyLine> curves = new List<XcPolyLine>();
            foreach (IfcCompositeCurveSegment curveSegment in compCurve.Segments)
            {
                IfcCurve seg = curveSegment.ParentCurve;
                IfcTrimmedCurve itc = seg as IfcTrimmedCurve;
                if (itc != null)
                {
                    var pp = CreatePolyLine(itc);
                    if (!curveSegment.SameSense)
                    {
                        pp.Reverse();
                    }
                    curves.Add(pp);
                }
                else
                {
                    IfcPolyline ip = seg as IfcPolyline;
                    if (ip != null)
                    {
                        XcPolyLine pp = new XcPolyLine();
                        foreach (var icp in ip.Points)
                        {
                            XcVector3 xcv;
                            // Polyline segment points with three coordinates keep z, and
                            // two-coordinate points get z = 0.
                            if (icp.Coordinates.Count > 2)
                            {
                                xcv = new XcVector3((float)icp.Coordinates[0].Value, (float)icp.Coordinates[1].Value, (float)icp.Coordinates[2].Value);
                            }
                            else
                            {
                                xcv = new XcVector3((float)icp.Coordinates[0].Value, (float)icp.Coordinates[1].Value, 0.0f);
                            }
                            if (float.IsNaN(xcv.X) || float.IsNaN(xcv.Y) || float.IsNaN(xcv.Z))
                            {
                                return null;
                            }
                            pp.Points.Add(xcv);
                        }
                        curves.Add(pp);
                    }
                }
            }
            XcPolyLine finale = new XcPolyLine();
            foreach (var pl in curves)
            {
                foreach (var pt in pl.Points)
                {
                    if (finale.Points.Count > 0)
                    {
                        if (!GeomUtils.VectorEquals(finale.Points[finale.Points.Count - 1], pt))
                        {
                            finale.Points.Add(pt);
                        }
                    }
                    else
                    {
                        finale.Points.Add(pt);
                    }
                }
            }
            return finale;
        }

        /// <summary>
        /// Extrudes the profile curves along ExtrudedDirection by Depth, then moves the result by
        /// the solid's Position. Returns null when the profile gives no curves.
        /// </summary>
        private static XcMesh CreateMeshFromExtrudedAreaSolid(IfcExtrudedAreaSolid s)
        {
            List<XcPolyLine> lines = GetProfileCurves(s.SweptArea);
            if (lines == null)
            {
                return null;
            }
            XcVector3 direction = new XcVector3((float)s.ExtrudedDirection.DirectionRatios[0], (float)s.ExtrudedDirection.DirectionRatios[1], (float)s.ExtrudedDirection.DirectionRatios[2]);
            float depth = (float)s.Depth.Value;
            XcMesh gxtr = Modeller.CreateExtrudedMesh(lines, direction, depth);
            XcMatrix tf = CreateXcMatrixYawPitchRoll(s.Position);
            gxtr.TransformBy(tf);
            return gxtr;
        }

        /// <summary>
        /// Returns a flat list of triangle vertices, three per triangle. A face with one
        /// three-point poly loop is used directly. If any of its points is NaN, it is reported in
        /// Message and the list comes back empty. Otherwise every poly-loop bound, outer and inner,
        /// is passed together to the triangulator, and other bound types are ignored.
        /// </summary>
        private static IEnumerable<XcVector3> ProcessIfcFace(IfcFace face)
        {
            List<XcVector3> triangles = new List<XcVector3>();
            if (face.Bounds.Count == 1)
            {
                IfcPolyLoop loop = face.Bounds.ElementAt(0).Bound as IfcPolyLoop;
                if ((loop != null) && (loop.Polygon.Count == 3))
                {
                    var p1 = new XcVector3((float)loop.Polygon[0].Coordinates[0].Value, (float)loop.Polygon[0].Coordinates[1].Value, (float)loop.Polygon[0].Coordinates[2].Value);
                    var p2 = new XcVector3((float)loop.Polygon[1].Coordinates[0].Value, (float)loop.Polygon[1].Coordinates[1].Value, (float)loop.Polygon[1].Coordinates[2].Value);
                    var p3 = new XcVector3((float)loop.Polygon[2].Coordinates[0].Value, (float)loop.Polygon[2].Coordinates[1].Value, (float)loop.Polygon[2].Coordinates[2].Value);
                    if (GeomUtils.IsVectorNaN(p1) || GeomUtils.IsVectorNaN(p2) || GeomUtils.IsVectorNaN(p3))
                    {
                        Message = Message + "Invalid geometry for entity # " + loop.id.ToString() + Environment.NewLine;
                    }
                    else
                    {
                        triangles.Add(p1);
                        triangles.Add(p2);
                        triangles.Add(p3);
                    }
                    return triangles;
                }
            }
            List<XcPolyLine> polygons = new List<XcPolyLine>();
            foreach (IfcFaceBound faceBound in face.Bounds)
            {
                if (faceBound.Bound is IfcPolyLoop)
                {
                    IfcPolyLoop loop = (IfcPolyLoop)faceBound.Bound;
                    XcPolyLine polyline = new XcPolyLine();
                    foreach (IfcCartesianPoint pp in loop.Polygon)
                    {
                        XcVector3 tp = new XcVector3((float)pp.Coordinates[0].Value, (float)pp.Coordinates[1].Value, (float)pp.Coordinates[2].Value);
                        // A NaN point in any bound returns the still-empty list, dropping the
                        // whole face without a message.
                        if (GeomUtils.IsVectorNaN(tp))
                        {
                            return triangles;
                        }
                        polyline.Points.Add(tp);
                    }
                    polygons.Add(polyline);
                }
            }
            return Modeller.TriangulatePolygon(polygons);
        }

        /// <summary>
        /// Composes each local placement's full axis matrix with its parent's, child first, up the
        /// chain. It throws when a placement in the chain is not a local placement.
        /// </summary>
        public static XcMatrix PlacementToMatrix(IfcObjectPlacement objPlace)
        {
            IfcLocalPlacement locPlace = objPlace as IfcLocalPlacement;
            if (locPlace == null)
            {
                throw new Exception("Ifc file is probably corrupt, the local placement is empty");
            }
            XcMatrix xf = CreateXcMatrixYawPitchRoll(locPlace.RelativePlacement);
            if (locPlace.PlacementRelTo == null)
            {
                return xf;
            }
            XcMatrix ph = PlacementToMatrix(locPlace.PlacementRelTo);
            return xf * ph;
        }

        /// <summary>
        /// Builds the opening's first representation, unions its meshes into one, moves the result
        /// by the opening's relative placement, and subtracts it from every mesh in model,
        /// replacing each mesh that has a non-empty result. Returns false when the opening element,
        /// its placement or a usable opening mesh is missing, and true otherwise.
        /// </summary>
        private static bool MakeOpeningMesh(IfcRelVoidsElement opening, List<XcGeometry> model, IfcDocument doc, XcMatrix parentMatrix, ConcurrentDictionary<int, List<XcGeometry>> representationMaps, ConcurrentDictionary<XcMesh, XcMatrix> repMapTransforms)
        {
            List<XcGeometry> outMesh = new List<XcGeometry>();
            IfcRelVoidsElement voidsElement = opening as IfcRelVoidsElement;
            if (voidsElement == null)
            {
                return false;
            }
            IfcOpeningElement ooElem = voidsElement.RelatedOpeningElement as IfcOpeningElement;
            if (ooElem == null)
            {
                return false;
            }
            ConstructMesh(ooElem.Representation.Representations[0], outMesh, doc, representationMaps, repMapTransforms);
            IfcLocalPlacement placement = ooElem.ObjectPlacement as IfcLocalPlacement;
            // dodifference stays true unless the opening's placement is relative to a placement
            // whose first placed object is an element that does not list this void relationship.
            // In that case the host meshes are moved by parentMatrix before subtracting and moved
            // back afterwards.
            bool dodifference = true;
            if (placement == null)
            {
                return false;
            }
            if (placement.PlacementRelTo != null)
            {
                if (placement.PlacementRelTo.PlacesObject.Count > 0)
                {
                    IfcElement lp = placement.PlacementRelTo.PlacesObject[0] as IfcElement;
                    if (lp != null)
                    {
                        dodifference = lp.HasOpenings.Contains(voidsElement);
                    }
                }
            }
            XcMatrix transformation = CreateXcMatrixYawPitchRoll(placement.RelativePlacement);
            // Pairs are merged from the front: the first two meshes are removed and, when both
            // have at least three vertices, their union is appended. Meshes A, B and C become C
            // and the union of A and B, then a single union. A pair that fails the vertex check is
            // dropped.
            while (outMesh.Where(s => s is XcMesh).Count() > 1)
            {
                XcMesh xm1 = outMesh[0] as XcMesh;
                XcMesh xm2 = outMesh[1] as XcMesh;
                if ((xm1.MeshData.Vertices.Length >= 3) && (xm2.MeshData.Vertices.Length >= 3))
                {
                    var bmdl = new BooleanModeller(xm1, xm2);
                    XcMesh unin = bmdl.GetUnion();
                    outMesh.Add(unin);
                }
                outMesh.RemoveAt(1);
                outMesh.RemoveAt(0);
            }
            // The single remaining mesh must have vertices, or nothing is subtracted.
            XcMesh mesh = outMesh.FirstOrDefault(s => s is XcMesh) as XcMesh;
            if ((mesh == null) || (mesh.MeshData.Vertices.Length == 0))
            {
                return false;
            }
            mesh.TransformBy(transformation);

            if (dodifference)
            {
                for (int i = 0; i < model.Count; i++)
                {
                    if (model[i] is XcMesh)
                    {
                        var bmdl = new BooleanModeller((XcMesh)model[i], mesh);
                        XcMesh xm1 = bmdl.GetDifference();
                        // An empty difference keeps the host mesh as it was, and a non-empty one
                        // replaces it at the same index.
                        if (xm1.MeshData.Vertices.Length != 0)
                        {
                            model.RemoveAt(i);
                            model.Insert(i, xm1);
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < model.Count; i++)
                {
                    if (model[i] is XcMesh)
                    {
                        XcMesh mec1 = (XcMesh)model[i];
                        mec1.TransformBy(parentMatrix);
                        var bmdl = new BooleanModeller(mec1, mesh);
                        XcMesh xm1 = bmdl.GetDifference();
                        if (xm1.MeshData.Vertices.Length != 0)
                        {
                            // The result is moved back by the inverse of parentMatrix so it lands
                            // in the same frame as the other host meshes.
                            xm1.TransformBy(parentMatrix.Inverted());
                            model.RemoveAt(i);
                            model.Insert(i, xm1);
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Turns a half-space into a closed mesh large enough to cover model, for use in a boolean
        /// difference. It needs a model with vertices and returns null otherwise. Polygonal bounded
        /// half-spaces are extruded along the Z axis. Boxed half-spaces return null. A plain plane
        /// is passed to the extruder together with a size.
        /// </summary>
        private static XcMesh CreateMeshFromHalfSpace(IfcHalfSpaceSolid halfSp, XcMesh model)
        {
            XcVector3 intersection = new XcVector3();
            if (model == null)
            {
                return null;
            }
            if ((model.MeshData.Vertices == null) || (model.MeshData.Vertices.Length == 0))
            {
                return null;
            }
            IfcPolygonalBoundedHalfSpace bhp = halfSp as IfcPolygonalBoundedHalfSpace;
            if (bhp != null)
            {
                XcPlane plane = new XcPlane();
                IfcPolyline ippl = bhp.PolygonalBoundary as IfcPolyline;
                if(ippl == null)
                {
                    return null;
                }
                XcPolyLine bpline = new XcPolyLine();
                foreach(var bpl in ippl.Points)
                {
                    // Boundary points are read as x and y with z = 0, and a NaN returns null.
                    var vus = new XcVector3((float)bpl.Coordinates[0].Value, (float)bpl.Coordinates[1].Value, 0.0f);
                    if((float.IsNaN(vus.X)) || (float.IsNaN(vus.Y)) || (float.IsNaN(vus.Z)))
                    {
                        return null;
                    }
                    bpline.Points.Add(vus);
                }
                IfcPlane p = bhp.BaseSurface as IfcPlane;
                if(p == null)
                {
                    return null;
                }
                plane.Origin = new XcVector3((float)p.Position.Location.Coordinates[0].Value, (float)p.Position.Location.Coordinates[1].Value, (float)p.Position.Location.Coordinates[2].Value);
                // The normal defaults to +Z when the plane has no axis. When AgreementFlag is true
                // the axis is negated, otherwise it is used as is.
                plane.Normal = XcVector3.UnitZ;
                XcVector3 n1;
                if(p.Position.Axis != null)
                {
                    n1 = new XcVector3((float)p.Position.Axis.DirectionRatios[0], (float)p.Position.Axis.DirectionRatios[1], (float)p.Position.Axis.DirectionRatios[2]);
                    if(bhp.AgreementFlag)
                    {
                        plane.Normal = -n1;
                    }
                    else
                    {
                        plane.Normal = n1;
                    }
                }
                // A plane whose normal is nearly horizontal, with |Z| under 0.001, returns null
                // because the boundary is projected along Z.
                if(Math.Abs(plane.Normal.Z) < 0.001f)
                {
                    return null;
                }
                XcMatrix mtwrt = CreateXcMatrixYawPitchRoll(bhp.Position);
                XcVector3 zDir = XcVector3.TransformVector(XcVector3.UnitZ, mtwrt);
                XcPolyLine pbdry = new XcPolyLine();
                foreach(var bs in bpline.Points)
                {
                    // Each boundary point is moved by the half-space position and projected along
                    // that position's Z axis onto the base plane. Points whose projection finds no
                    // intersection are skipped.
                    XcVector3 bstrfm = XcVector3.TransformPosition(bs, mtwrt);
                    if(GeomUtils.linePlaneIntersection3d(plane.Origin, plane.Normal, bstrfm, zDir, out intersection))
                    {
                        pbdry.Points.Add(intersection);
                    }
                }
                // The extrusion length is four times the model's extents distance, so an extent of
                // 10 gives 40. The direction follows the sign of the normal's Z component.
                float sze = model.GetExtents(true).GetDistance() * 4;
                XcVector3 drct = XcVector3.UnitZ;
                if(plane.Normal.Z < 0.0f)
                {
                    drct = -drct;
                }
                return Modeller.CreateExtrudedMesh(pbdry, drct, sze);
            }
            if (halfSp is IfcBoxedHalfSpace)
            {
                return null;
            }
            IfcPlane pln1 = halfSp.BaseSurface as IfcPlane;
            if (pln1 != null)
            {
                // The normal stays at its default when the plane has no axis. Otherwise
                // AgreementFlag picks the negated or the plain axis, as for the bounded case.
                var pln = new XcPlane
                {
                    Origin = new XcVector3((float)pln1.Position.Location.Coordinates[0].Value, (float)pln1.Position.Location.Coordinates[1].Value, (float)pln1.Position.Location.Coordinates[2].Value),
                };
                if (pln1.Position.Axis != null)
                {
                    XcVector3 n = new XcVector3((float)pln1.Position.Axis.DirectionRatios[0], (float)pln1.Position.Axis.DirectionRatios[1], (float)pln1.Position.Axis.DirectionRatios[2]);
                    if (halfSp.AgreementFlag)
                    {
                        pln.Normal = -n;
                    }
                    else
                    {
                        pln.Normal = n;
                    }
                }
                float size = model.GetExtents(true).GetDistance() * 4;
                pln.Size = size;
                return Modeller.CreateExtrudedMesh(pln, size);
            }
            return null;
        }

        /// <summary>
        /// Samples a trimmed circle or line into a polyline, using only parameter-value trims. A
        /// missing basis curve or trim, a basis curve that is neither a circle nor a line, or a
        /// first trim select that is not a parameter value all give an empty polyline.
        /// </summary>
        private static XcPolyLine CreatePolyLine(IfcTrimmedCurve trimmedCurve)
        {
            if ((trimmedCurve.BasisCurve == null) || (trimmedCurve.Trim1 == null) || (trimmedCurve.Trim2 == null))
            {
                return new XcPolyLine();
            }
            IfcCircle circle;
            IfcCurve ifcCurve = trimmedCurve.BasisCurve;
            circle = ifcCurve as IfcCircle;
            if (circle != null)
            {
                XcVector3 refDir = new XcVector3();
                bool z3x = false;
                XcVector3 origin = new XcVector3();
                XcMatrix trf = XcMatrix.Identity;
                float radius;
                float sweep;
                float xAxis0;
                XcVector3 startpoint;
                double xStart = 0.0;
                IfcAxis2Placement ifcAxis2Placement = circle.Position;
                // For a 2D position the arc is built around the placement location, and the start
                // angle comes from RefDirection.
                if (ifcAxis2Placement is IfcAxis2Placement2D ipp)
                {
                    IfcCartesianPoint start = ipp.Location;
                    IfcDirection direction = ipp.RefDirection;
                    radius = (float)circle.Radius.Value;
                    origin = new XcVector3((float)start.Coordinates[0].Value, (float)start.Coordinates[1].Value, 0.0f);
                    refDir = new XcVector3((float)direction.DirectionRatios[0], (float)direction.DirectionRatios[1], 0.0f);
                }
                else if (ifcAxis2Placement is IfcAxis2Placement3D ap3d)
                {
                    // For a 3D position the arc is built around the local origin and then moved by
                    // the position matrix. That matrix already carries the reference direction,
                    // which is why xStart is reset to 0 below.
                    IfcDirection rd = ap3d.RefDirection;
                    trf = CreateXcMatrixYawPitchRoll(ap3d);
                    radius = (float)circle.Radius.Value;
                    origin = new XcVector3(0.0f, 0.0f, 0.0f);
                    refDir = new XcVector3((float)rd.DirectionRatios[0], (float)rd.DirectionRatios[1], (float)rd.DirectionRatios[2]);
                    z3x = true;
                }
                else
                {
                    return new XcPolyLine();
                }
                xStart = 0.0;
                // xStart is the angle of the reference direction from +X, in the range 0 to 2π,
                // found by quadrant. For example, (1,1) gives π/4, (-1,-1) gives 5π/4, and (0,-1)
                // gives 3π/2. With X equal to 0 and Y not ±1, it stays 0.
                if (GeomUtils.FloatEquals(refDir.X, 0.0f))
                {
                    if (GeomUtils.FloatEquals(refDir.Y, 1.0f))
                    {
                        xStart = Math.PI / 2.0;
                    }
                    else if (GeomUtils.FloatEquals(refDir.Y, -1.0f))
                    {
                        xStart = 3.0 * Math.PI / 2.0;
                    }
                }
                else
                if (refDir.X > 0.0f)
                {
                    // Positive X: the first quadrant uses the arctangent directly, and negative Y
                    // measures back from 2π.
                    if (refDir.Y >= 0.0f)
                    {
                        xStart = Math.Atan(Math.Abs(refDir.Y) / Math.Abs(refDir.X));
                    }
                    else
                    {
                        xStart = 2.0 * Math.PI - Math.Atan(Math.Abs(refDir.Y) / Math.Abs(refDir.X));
                    }
                }
                else
                {
                    // Negative X: the angle is measured from π, backwards for positive Y and
                    // forwards for negative Y.
                    if (refDir.Y >= 0.0f)
                    {
                        xStart = Math.PI - Math.Atan(Math.Abs(refDir.Y) / Math.Abs(refDir.X));
                    }
                    else
                    {
                        xStart = Math.PI + Math.Atan(Math.Abs(refDir.Y) / Math.Abs(refDir.X));
                    }
                }
                if (z3x)
                {
                    xStart = 0.0;
                }
                if (trimmedCurve.SenseAgreement)
                {
                    // In agreement sense the arc runs counterclockwise from Trim1 to Trim2. When
                    // the start is past the end, the end wraps by 2π. For example, with a degree
                    // factor, trims of 270 and 90 give a start of 3π/2 and an end of 5π/2, so the
                    // sweep is π.
                    if ((trimmedCurve.Trim1[0] is IfcParameterValue ifcParameterValue3) && (trimmedCurve.Trim2[0] is IfcParameterValue ifcParameterValue4))
                    {
                        double start = (double)ifcParameterValue3.Value * angleConversionFactor;
                        double end = (double)ifcParameterValue4.Value * angleConversionFactor;
                        start += xStart;
                        end += xStart;
                        if (start > end)
                        {
                            end += 2.0 * Math.PI;
                        }
                        sweep = (float)(end - start);
                        double st = start;
                        xAxis0 = (float)st;
                        startpoint = new XcVector3((float)(origin.X + (double)radius * Math.Cos(st)), (float)(origin.Y + (double)radius * Math.Sin(st)), 0.0f);
                    }
                    else
                    {
                        return new XcPolyLine();
                    }
                }
                else if ((trimmedCurve.Trim1[0] is IfcParameterValue ifcParameterValue5) && (trimmedCurve.Trim2[0] is IfcParameterValue ifcParameterValue6))
                {
                    // In the opposite sense the sweep is negative, so the arc runs clockwise. When
                    // the end is past the start, the start is raised by 2π. Trims of 0 and π/2
                    // give a start of 2π and a sweep of -3π/2.
                    double start = (double)ifcParameterValue5.Value * angleConversionFactor;
                    double end = (double)ifcParameterValue6.Value * angleConversionFactor;
                    if (end > start)
                    {
                        start += 2.0 * Math.PI;
                    }
                    sweep = (float)(end - start);
                    double st = start;
                    xAxis0 = (float)st;
                    startpoint = new XcVector3((float)(origin.X + (double)radius * Math.Cos(st)), (float)(origin.Y + (double)radius * Math.Sin(st)), 0.0f);
                }
                else
                {
                    return new XcPolyLine();
                }
                // The segment count grows with the absolute sweep and is at least 2. A sweep of
                // about 1.571 radians gives 7.25, which rounds to 7.
                int noc = (int)Math.Round(4.615493349664965 * Math.Abs(sweep), MidpointRounding.AwayFromZero);
                if (noc < 2)
                {
                    noc = 2;
                }
                XcPolyLine xLine = new XcPolyLine();
                // The polyline has noc + 1 points: the start point, then one point per increment,
                // ending at the start plus the sweep.
                float incr = sweep / noc;
                xLine.Points.Add(startpoint);
                float sta = xAxis0 + incr;
                for (int i = 0; i < noc; i++)
                {
                    XcVector3 point = new XcVector3((float)(origin.X + radius * Math.Cos(sta)), (float)(origin.Y + radius * Math.Sin(sta)), 0.0f);
                    xLine.Points.Add(point);
                    sta += incr;
                }
                if (z3x)
                {
                    xLine.TransformBy(trf);
                }
                return xLine;
            }

            // A line is trimmed by parameters along Pnt + Orientation × Magnitude × t. With Pnt at
            // the origin, orientation (1,0,0), magnitude 2 and trims 0 and 3, the result runs from
            // (0,0,0) to (6,0,0). It is reversed when SenseAgreement is false.
            IfcLine ifcLine1 = ifcCurve as IfcLine;
            if (ifcLine1 == null)
            {
                return new XcPolyLine();
            }
            if (((trimmedCurve.Trim1[0] is IfcParameterValue) == false) || (trimmedCurve.Trim2[0] as IfcParameterValue == null))
            {
                return new XcPolyLine();
            }
            double st1 = (trimmedCurve.Trim1[0] as IfcParameterValue).Value;
            double end1 = (trimmedCurve.Trim2[0] as IfcParameterValue).Value;
            IfcCartesianPoint loc = ifcLine1.Pnt;
            IfcVector dir = ifcLine1.Dir;
            XcVector3? startP = null, endP = null;
            if ((loc != null) && (dir != null))
            {
                double mag = dir.Magnitude.Value;
                XcVector3 strP = new XcVector3((float)loc.Coordinates[0].Value, (float)loc.Coordinates[1].Value, (float)loc.Coordinates[2].Value);
                XcVector3 ori = new XcVector3((float)dir.Orientation.DirectionRatios[0], (float)dir.Orientation.DirectionRatios[1], (float)dir.Orientation.DirectionRatios[2]);
                startP = strP + ori * (float)(mag * st1);
                endP = strP + ori * (float)(mag * end1);
            }
            if (startP.HasValue == false)
            {
                return new XcPolyLine();
            }
            XcPolyLine polyLine = new XcPolyLine();
            polyLine.Points.Add(startP.Value);
            polyLine.Points.Add(endP.Value);
            if (trimmedCurve.SenseAgreement == false)
            {
                polyLine.Reverse();
            }
            return polyLine;
        }

        /// <summary>
        /// Triangulates every face of the outer shell into one vertex array. It returns null when
        /// the shell has no face list or fewer than three vertices result. Only Vertices is filled,
        /// and Build adds normals later.
        /// </summary>
        private static XcMesh CreateMeshFromFacetedBrep(IfcFacetedBrep brep)
        {
            if (brep.Outer.CfsFaces == null)
            {
                return null;
            }
            List<XcVector3> vertices = new List<XcVector3>();
            foreach (IfcFace face in brep.Outer.CfsFaces)
            {
                IEnumerable<XcVector3> triangles = ProcessIfcFace(face);
                vertices.AddRange(triangles);
            }
            if (vertices.Count < 3)
            {
                return null;
            }
            XcMesh mesh = new XcMesh();
            mesh.MeshData = new XcMeshData();
            mesh.MeshData.Vertices = vertices.ToArray();
            return mesh;
        }

        /// <summary>
        /// Collects triangles from every face of every face set, and marks the mesh double-sided.
        /// An empty vertex array is still returned as a mesh.
        /// </summary>
        private static XcMesh CreateMeshFromGSM(IfcFaceBasedSurfaceModel s)
        {
            List<XcVector3> vertices = new List<XcVector3>();
            foreach (IfcConnectedFaceSet fset in s.FbsmFaces)
            {
                foreach (IfcFace face in fset.CfsFaces)
                {
                    List<XcVector3> faceVertices = ProcessIfcFace(face).ToList();
                    vertices.AddRange(faceVertices);
                }
            }
            XcMesh mesh = new XcMesh();
            mesh.MeshData = new XcMeshData();
            mesh.MeshData.Vertices = vertices.ToArray();
            mesh.DrawDoubleSided = true;
            return mesh;
        }

        /// <summary>
        /// Each shell is cast directly to a connected face set. All faces are triangulated into one
        /// mesh, which is not marked double-sided.
        /// </summary>
        private static XcMesh CreateMeshFromSBSM(IfcShellBasedSurfaceModel s)
        {
            List<XcVector3> vertices = new List<XcVector3>();
            foreach (IfcShell ss in s.SbsmBoundary)
            {
                foreach (IfcFace fa in ((IfcConnectedFaceSet)ss).CfsFaces)
                {
                    List<XcVector3> faceVertices = ProcessIfcFace(fa).ToList();
                    vertices.AddRange(faceVertices);
                }
            }
            XcMesh mesh = new XcMesh();
            mesh.MeshData = new XcMeshData();
            mesh.MeshData.Vertices = vertices.ToArray();
            return mesh;
        }

        /// <summary>
        /// Two-coordinate points get z = 0 and three-coordinate points keep z. Any other count
        /// leaves the default vector. A NaN coordinate makes the result null.
        /// </summary>
        private static XcPolyLine CreatePolyLine(IfcPolyline polyline)
        {
            XcPolyLine polygon = new XcPolyLine();
            foreach (IfcCartesianPoint vertex in polyline.Points)
            {
                XcVector3 vect = new XcVector3();
                switch (vertex.Coordinates.Count)
                {
                    case 2:
                        vect = new XcVector3((float)vertex.Coordinates[0].Value, (float)vertex.Coordinates[1].Value, 0.0f);
                        break;
                    case 3:
                        vect = new XcVector3((float)vertex.Coordinates[0].Value, (float)vertex.Coordinates[1].Value, (float)vertex.Coordinates[2].Value);
                        break;
                    default:
                        break;
                }
                if (float.IsNaN(vect.X) || float.IsNaN(vect.Y) || float.IsNaN(vect.Z))
                {
                    return null;
                }
                polygon.Points.Add(vect);
            }
            return polygon;
        }

        /// <summary>
        /// Builds a matrix from an axis placement. For 3D, the rows are the reference direction x,
        /// y = z × x, the axis z and the location, defaulting to +X and +Z when unset. x is not
        /// re-orthogonalized against z. For 2D, the rows are the reference direction, then (ry,
        /// -rx, rz), then +Z, then the location at z = 0. A reference direction of (0,1) gives a
        /// first row of (0,1,0) and a second row of (1,0,0). Any other input gives identity.
        /// </summary>
        private static XcMatrix CreateXcMatrixYawPitchRoll(IfcAxis2Placement axis)
        {
            IfcAxis2Placement3D ap3d = axis as IfcAxis2Placement3D;
            if (ap3d != null)
            {
                XcVector3 loc = new XcVector3((float)ap3d.Location.Coordinates[0].Value, (float)ap3d.Location.Coordinates[1].Value, (float)ap3d.Location.Coordinates[2].Value);
                XcVector3 x = ap3d.RefDirection != null ? new XcVector3((float)ap3d.RefDirection.DirectionRatios[0], (float)ap3d.RefDirection.DirectionRatios[1], (float)ap3d.RefDirection.DirectionRatios[2]) : XcVector3.UnitX;
                XcVector3 z = ap3d.Axis != null ? new XcVector3((float)ap3d.Axis.DirectionRatios[0], (float)ap3d.Axis.DirectionRatios[1], (float)ap3d.Axis.DirectionRatios[2]) : XcVector3.UnitZ;
                XcVector3 y = XcVector3.Cross(z, x);
                XcMatrix finl = new XcMatrix
                {
                    M11 = x.X,
                    M12 = x.Y,
                    M13 = x.Z,
                    M14 = 0.0f,
                    M21 = y.X,
                    M22 = y.Y,
                    M23 = y.Z,
                    M24 = 0.0f,
                    M31 = z.X,
                    M32 = z.Y,
                    M33 = z.Z,
                    M34 = 0.0f,
                    M41 = loc.X,
                    M42 = loc.Y,
                    M43 = loc.Z,
                    M44 = 1.0f
                };
                return finl;
            }
            IfcAxis2Placement2D ap2d = axis as IfcAxis2Placement2D;
            if (ap2d == null)
            {
                return XcMatrix.Identity;
            }
            IfcCartesianPoint p1 = ap2d.Location;
            XcVector3 pnt = new XcVector3((float)p1.Coordinates[0].Value, (float)p1.Coordinates[1].Value, 0.0f);
            XcVector3.Clamp(pnt, 1e12f, -1e12f);
            IfcDirection refDir = ap2d.RefDirection;
            double[] refDirs = new double[3];
            // A missing 2D reference direction defaults to +X, and a two-ratio direction gets z =
            // 0.
            if (refDir != null)
            {
                double p11 = refDir.DirectionRatios[0];
                double p2 = refDir.DirectionRatios[1];
                double p3 = refDir.DirectionRatios.Count > 2 ? refDir.DirectionRatios[2] : 0.0;
                refDirs[0] = p11;
                refDirs[1] = p2;
                refDirs[2] = p3;
            }
            else
            {
                refDirs[0] = 1.0;
                refDirs[1] = 0.0;
                refDirs[2] = 0.0;
            }
            XcMatrix finl1 = new XcMatrix
            {
                M11 = (float)refDirs[0],
                M12 = (float)refDirs[1],
                M13 = (float)refDirs[2],
                M14 = 0.0f,
                M21 = (float)refDirs[1],
                M22 = (float)-refDirs[0],
                M23 = (float)refDirs[2],
                M24 = 0.0f,
                M31 = 0.0f,
                M32 = 0.0f,
                M33 = 1.0f,
                M34 = 0.0f,
                M41 = pnt.X,
                M42 = pnt.Y,
                M43 = pnt.Z,
                M44 = 1.0f
            };
            return finl1;
        }

        /// <summary>
        /// Builds a matrix from a Cartesian transformation operator by combining a rotation from
        /// its axes, a translation to LocalOrigin and a scale matrix. Unset axes default to the
        /// unit axes. A zero scale counts as 1. Two-coordinate origins and axes get z = 0, except
        /// that a two-ratio Axis3 gets z = 1.
        /// </summary>
        private static XcMatrix CartesianTransformOperatorToMatrix(IfcCartesianTransformationOperator c)
        {
            IfcCartesianPoint p = c.LocalOrigin;
            XcVector3 loc = new XcVector3((float)p.Coordinates[0].Value, (float)p.Coordinates[1].Value, (float)(p.Coordinates.Count > 2 ? p.Coordinates[2].Value : 0.0));
            XcVector3.Clamp(loc, 1e12f, -1e12f);
            float[] xvec = new float[] { 1.0f, 0.0f, 0.0f, 0.0f };
            float[] yvec = new float[] { 0.0f, 1.0f, 0.0f, 0.0f };
            float[] zvec = new float[] { 0.0f, 0.0f, 1.0f, 0.0f };
            double scl = 1.0;
            double scl2d = 1.0;
            double scl3d = 1.0;
            IfcDirection xv = c.Axis1;
            if (xv != null)
            {
                xvec[0] = (float)xv.DirectionRatios[0];
                xvec[1] = (float)xv.DirectionRatios[1];
                xvec[2] = (float)(xv.DirectionRatios.Count > 2 ? xv.DirectionRatios[2] : 0.0);
            }
            IfcDirection yv = c.Axis2;
            if (yv != null)
            {
                yvec[0] = (float)yv.DirectionRatios[0];
                yvec[1] = (float)yv.DirectionRatios[1];
                yvec[2] = (float)(yv.DirectionRatios.Count > 2 ? yv.DirectionRatios[2] : 0.0);
            }
            // Scale sets all three factors. For example, a scale of 2 gives (2,2,2) unless a
            // non-uniform operator overrides the second or third factor.
            float scv = (float)c.Scale;
            if (!GeomUtils.FloatEquals(scv, 0.0f))
            {
                scl = scv;
                scl2d = scv;
                scl3d = scv;
            }
            // A 2D non-uniform operator replaces only the Y factor with Scale2. Any 3D operator,
            // including the 3D non-uniform subtype, reads Axis3 in the else branch.
            IfcCartesianTransformationOperator2DnonUniform c2dms = c as IfcCartesianTransformationOperator2DnonUniform;
            IfcCartesianTransformationOperator3D c3d;
            if (c2dms != null)
            {
                float scv2d = (float)c2dms.Scale2;
                if (!GeomUtils.FloatEquals(scv2d, 0.0f))
                {
                    scl2d = scv2d;
                }
            }
            else
            {
                c3d = c as IfcCartesianTransformationOperator3D;
                if (c3d != null)
                {
                    IfcDirection zv = c3d.Axis3;
                    if (zv != null)
                    {
                        zvec[0] = (float)zv.DirectionRatios[0];
                        zvec[1] = (float)zv.DirectionRatios[1];
                        zvec[2] = (float)(zv.DirectionRatios.Count > 2 ? zv.DirectionRatios[2] : 1.0);
                    }
                }
            }
            // A 3D non-uniform operator also takes Scale2 and Scale3 for the Y and Z factors, each
            // ignored when zero.
            IfcCartesianTransformationOperator3DnonUniform c3dnu = c as IfcCartesianTransformationOperator3DnonUniform;
            if (c3dnu != null)
            {
                float scv2d = (float)c3dnu.Scale2;
                if (!GeomUtils.FloatEquals(scv2d, 0.0f))
                {
                    scl2d = scv2d;
                }
                float scv3d = (float)c3dnu.Scale3;
                if (!GeomUtils.FloatEquals(scv3d, 0.0f))
                {
                    scl3d = scv3d;
                }
            }
            XcMatrix sclMatrix = XcMatrix.CreateScale(new XcVector3((float)scl, (float)scl2d, (float)scl3d));
            XcMatrix rotX = new XcMatrix(xvec, yvec, zvec, new float[] { 0.0f, 0.0f, 0.0f, 1.0f });
            XcMatrix transMatrix = XcMatrix.CreateTranslation(loc);
            return rotX * transMatrix * sclMatrix;
        }

        /// <summary>
        /// Looks in the first styled item and its first style assignment for a surface style
        /// rendering that has a colour. The first one found sets color and returns true. Alpha is 1
        /// minus Transparency, so a transparency of 0.25 gives 0.75. A rendering without a colour
        /// ends the search within that surface style only. Returns false when nothing is found, and
        /// leaves color unchanged.
        /// </summary>
        private static bool GetRepItemColor(IfcRepresentationItem i, ref XcColor color)
        {
            IfcStyledItem si = i.StyledByItem.FirstOrDefault();
            if (si == null)
            {
                return false;
            }
            foreach (IfcPresentationStyleSelect styleSelect in si.Styles.First().Styles)
            {
                IfcSurfaceStyle sstyle = styleSelect as IfcSurfaceStyle;
                if (sstyle != null)
                {
                    foreach (IfcSurfaceStyleElementSelect styling in sstyle.Styles)
                    {
                        if (styling is IfcSurfaceStyleRendering ssr)
                        {
                            double alpha = 1.0;
                            if (ssr.Transparency != null)
                            {
                                alpha -= ssr.Transparency.Value;
                            }
                            if (ssr.SurfaceColour != null)
                            {
                                color = new XcColor(alpha, ssr.SurfaceColour.Red.Value, ssr.SurfaceColour.Green.Value, ssr.SurfaceColour.Blue.Value);
                                return true;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
            }
            return false;
        }
    }
}
