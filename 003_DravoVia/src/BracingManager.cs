/*
 * Keeps brace and linked-object geometry for a document's bracing tree in step with the main view
 * model. When the active document changes, it builds brace models, re-places 3DS objects on faces
 * of their parent slab, and subscribes to the new document so that each change of selected entity
 * in a bracing tree recomputes which braces are visible. Visibility compares positions in the
 * flattened tree: the brace's own index, its first three ancestors and its linked start and end
 * entities are checked against the selected item. OBJ geometry is loaded either from document
 * resources or from a file path and added to the shared geometry layer, and linked OBJ entities
 * are imported and then moved under the entity that owns them.
 */
using System;
using System.Windows;
using System.ComponentModel;
using System.Windows.Controls;
using System.Linq;
using System.IO;
using System.Collections.Generic;
using System.Web;
using System.Diagnostics;
using System.Windows.Media.Media3D;
using System.Windows.Media;
using Microsoft.Win32;
using System.Xml.Linq;
using System.Net.Mail;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using netDxf;
using netDxf.Tables;
using netDxf.Entities;
using HtmlAgilityPack;
using DravoVia.Geometry;
using DravoVia.UI;
using DravoVia.Core;
using DravoVia.Laser;
using DravoVia.Settings;
using DravoVia.Graphics.OpenGL;

namespace DravoVia
{
    public partial class BracingManager : ViewModelBase
    {
        /// <summary>
        /// Supplies the active document, settings, tools, tree and view managers and the geometry
        /// layer that every method here reads or changes.
        /// </summary>
        private MainWindowViewModel MainVM;
        private ITransformUtils _transformUtils;

        /// <summary>
        /// Read by SetBracingVisibility: while false, every brace model is hidden on each selection
        /// change. Starts true.
        /// </summary>
        private bool _showBraces = true;

        public List<string> FailedBraces { get; set; } = new List<string>();

        private List<XcEntity> _currentBraces = new List<XcEntity>();

        private List<XcEntity> _currentObjs = new List<XcEntity>();

        public bool _isUnitTest = false;
        public bool IsUnitTest { get => _isUnitTest; set => _isUnitTest = value; }

        public Command ShowBracesCommand { get; set; }

        /// <summary>
        /// Subscribes to MainVM first, so a later ActiveDoc change triggers geometry creation,
        /// object placement and the selection hook.
        /// </summary>
        public BracingManager(MainWindowViewModel mainVM)
        {
            MainVM = mainVM;
            HandleEvents();

            _transformUtils = new TransformUtils(MainVM);

            FailedBraces.Clear();

            // Only the ToggleShowBraces action is supplied; every other argument is an empty
            // string or a None value.
            ShowBracesCommand = Command.CreateNew(ToggleShowBraces, "", "", "", "", eCommandLocation.None, eLicenseTypes.None, eKeyModifiers.None, eKeyModifiers.None, "");
        }

        /// <summary>
        /// Setting the flag also asks ViewManager to reapply tree item visibility before the change
        /// notification is raised.
        /// </summary>
        public bool ShowBraces
        {
            get
            {
                return _showBraces;
            }
            set
            {
                _showBraces = value;

                MainVM.ViewManager.ShowHideTreeItems();

                FirePropertyChanged("ShowBraces");
            }
        }

        private void HandleEvents()
        {
            MainVM.PropertyChanged += MainVM_PropertyChanged;
        }

        private void MainVM_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // On each switch of active document, geometry is rebuilt and 3DS objects are placed
            // before the selection handler is attached.
            if (e.PropertyName == "ActiveDoc")
            {
                CreateGeometry();
                UpdateObjs();

                if (MainVM.ActiveDoc != null)
                {
                    // Removing before adding keeps a single subscription when the same document
                    // becomes active again.
                    MainVM.ActiveDoc.PropertyChanged -= ActiveDoc_PropertyChanged;
                    MainVM.ActiveDoc.PropertyChanged += ActiveDoc_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Acts only when the active tree is a bracing tree and the changed property is
        /// SelectedEntity with a non-null selection; every other change returns without work.
        /// </summary>
        private void ActiveDoc_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            XcDoc doc = MainVM.ActiveDoc;
            if (doc == null)
            {
                return;
            }

            XcTree tree = doc.ActiveTree;
            if (tree == null)
            {
                return;
            }

            if (tree.Style != eTreeStyle.Bracing)
            {
                return;
            }

            if (e.PropertyName == "SelectedEntity")
            {
                XcEntity selEnt = doc.SelectedEntity;
                if (selEnt == null)
                {
                    return;
                }

                SetBracingVisibility(selEnt, tree);
            }
        }

        /// <summary>
        /// Assigning a new list raises CurrentBraces; adding to or removing from the existing list
        /// passes through no setter and raises nothing.
        /// </summary>
        public List<XcEntity> CurrentBraces
        {
            get => _currentBraces;
            set
            {
                _currentBraces = value;
                FirePropertyChanged("CurrentBraces");
            }
        }

        /// <summary>
        /// As with CurrentBraces, only replacing the whole list raises the notification.
        /// </summary>
        public List<XcEntity> CurrentOBJS
        {
            get => _currentObjs;
            set
            {
                _currentObjs = value;
                FirePropertyChanged("CurrentOBJS");
            }
        }

        /// <summary>
        /// For each brace, do a ??hit test?? against the selected tree item:
        /// This is to ensure that the brace will be hidden if it is below the selected item in tree hierarchy
        /// </summary>
        public void SetBracingVisibility(XcEntity selEnt, XcTree tree)
        {
            // Positions in this flattened list decide what counts as above or below the selection.
            // A selection outside the list leaves every brace unchanged.
            List<XcEntity> sourceEnts = tree.GetFlatTreeItems();
            int selIndex = sourceEnts.IndexOf(selEnt);
            if (selIndex < 0)
            {
                return;
            }

            // Only entities whose geometry is an XcModel are treated as braces; every other tree
            // item is left alone.
            foreach (XcEntity bEnt in sourceEnts.Where(x => x.Geometry is XcModel))
            {
                if (!_showBraces)
                {
                    bEnt.IsVisible = false;
                    continue;
                }

                // With show-to-selected mode off, each brace keeps whatever visibility it already
                // had.
                if (!MainVM.ViewManager.ShowToSelectedItem)
                {
                    continue;
                }

                XcEntity obj = null;
                XcEntity objEnd = null;
                // The first linked entity acts as the start object and the second as the end
                // object; any beyond two are ignored.
                if (bEnt.LinkedEntities.Count > 0)
                {
                    obj = bEnt.LinkedEntities[0];
                    if (bEnt.LinkedEntities.Count > 1)
                    {
                        objEnd = bEnt.LinkedEntities[1];
                    }
                }

                // With no linked objects, the brace shows when the selection is at or after the
                // brace, or is its parent, grandparent or great-grandparent; otherwise it falls
                // through both later branches and keeps its current visibility. Example: brace at
                // 6, parent at 2: selecting 2 or 7 shows it, selecting 4 leaves it as it was.
                if (objEnd == null && obj == null)
                {
                    // Missing ancestors default to sourceEnts.Count, which selIndex never equals
                    // because it is a valid index; an ancestor not in the list gives -1, which
                    // never matches either.
                    int braceIndex = sourceEnts.IndexOf(bEnt);
                    int parentIndex = sourceEnts.Count;
                    int grantParentIndex = sourceEnts.Count;
                    int grantParentIndex2 = sourceEnts.Count;
                    if (bEnt.Parent != null)
                    {
                        parentIndex = sourceEnts.IndexOf(bEnt.Parent);
                        if (bEnt.Parent.Parent != null)
                        {
                            grantParentIndex = sourceEnts.IndexOf(bEnt.Parent.Parent);
                            if (bEnt.Parent.Parent.Parent != null)
                            {
                                grantParentIndex2 = sourceEnts.IndexOf(bEnt.Parent.Parent.Parent);
                            }
                        }
                    }

                    // Show if below start i.e. when there are no start nor end objects the LinkedEntities is zero
                    if (selIndex >= braceIndex || selIndex == parentIndex || selIndex == grantParentIndex || selIndex == grantParentIndex2)
                    {
                        bEnt.IsVisible = true;
                        continue;
                    }
                }

                // With an end object, the brace is visible only while the selection is at or past
                // the end object and, when a start object exists, still before it. Example: end at
                // 5, start at 8: selecting 6 shows it, while selecting 9 or 3 hides it.
                if (objEnd != null)
                {
                    // IndexOf gives -1 for an end object not in the flattened list, and every
                    // selection index passes the test against -1.
                    int objEndIndex = sourceEnts.IndexOf(objEnd);
                    if (selIndex >= objEndIndex)
                    {
                        bEnt.IsVisible = true;
                        if (obj != null)
                        {
                            int objIndex = sourceEnts.IndexOf(obj);
                            if (selIndex >= objIndex)
                            {
                                bEnt.IsVisible = false;
                            }
                        }

                    }
                    else
                    {
                        bEnt.IsVisible = false;
                    }

                }
                else if (obj != null)
                {
                    // With only a start object, the brace hides once the selection reaches the
                    // start object; before that it shows under the same index-and-ancestor test as
                    // an unlinked brace, and otherwise keeps its visibility.
                    int objIndex = sourceEnts.IndexOf(obj);
                    int braceIndex = sourceEnts.IndexOf(bEnt);
                    int parentIndex = sourceEnts.Count;
                    int grantParentIndex = sourceEnts.Count;
                    int grantParentIndex2 = sourceEnts.Count;
                    if (bEnt.Parent != null)
                    {
                        parentIndex = sourceEnts.IndexOf(bEnt.Parent);
                        if (bEnt.Parent.Parent != null)
                        {
                            grantParentIndex = sourceEnts.IndexOf(bEnt.Parent.Parent);
                            if (bEnt.Parent.Parent.Parent != null)
                            {
                                grantParentIndex2 = sourceEnts.IndexOf(bEnt.Parent.Parent.Parent);
                            }
                        }
                    }
                    if (selIndex >= objIndex)
                    {
                        bEnt.IsVisible = false;
                    }
                    else if (selIndex >= braceIndex || selIndex == parentIndex || selIndex == grantParentIndex || selIndex == grantParentIndex2)
                    {
                        bEnt.IsVisible = true;
                    }
                }

            }
        }

        /// <summary>
        /// Works only on MDOC documents and only on the first tree with the Bracing style; with no
        /// document, another type or no such tree it returns without changes.
        /// </summary>
        public void CreateGeometry()
        {
            XcDoc doc = MainVM.ActiveDoc;
            if (doc == null)
            {
                return;
            }
            if (doc.GetDocType() != eDocType.MDOC)
            {
                return;
            }

            XcTree tree = doc.Trees.Where(x => x.Style == eTreeStyle.Bracing).FirstOrDefault();
            if (tree == null)
            {
                return;
            }

            Stopwatch sw = new Stopwatch();
            sw.Start();

            // The flattened list is fetched again for the loop after model creation, so the filter
            // sees each entity's geometry as it stands after that call.
            CreateBraceModels(tree.GetFlatTreeItems());
            foreach (XcEntity ent in tree.GetFlatTreeItems().Where(x => x != null && x.Geometry is XcModel))
            {
                if (ent == null)
                {
                    continue;
                }

                XcModel model = ent.Geometry as XcModel;
                if (model == null)
                {
                    continue;
                }

                // Each brace model gets graphics options from the document and user settings and
                // is marked hit-testable.
                GraphicsOptionsManager.SetGraphicsOptions(doc, model, MainVM.Settings);

                model.HitTestable = true;
            }

            sw.Stop();
        }

        /// <summary>
        /// When moving objects
        /// </summary>
        public void UpdateObjs(XcVector3? mousePos = null)
        {
            XcDoc doc = MainVM.ActiveDoc;

            // One face placement tool, looked up by its type name, serves every object; its
            // placement info and directions are overwritten for each entity.
            ObjectFacePlacementTool objFacePlacementTool = MainVM.Tools[nameof(ObjectFacePlacementTool)] as ObjectFacePlacementTool;
            _ = MainVM.Tools["FreePlace"];

            if (doc == null)
            {
                return;
            }
            if (doc.GetDocType() != eDocType.MDOC)
            {
                return;
            }

            XcTree tree = doc.Trees.Where(x => x.Style == eTreeStyle.Bracing).FirstOrDefault();
            if (tree == null)
            {
                return;
            }

            Stopwatch sw = new Stopwatch();
            sw.Start();

            // Only entities whose ImgSource is exactly "3DS" are processed; the comparison is
            // case-sensitive.
            foreach (XcEntity ent in tree.GetFlatTreeItems().Where(x => x != null && x.ImgSource == "3DS"))
            {
                if (ent == null)
                {
                    continue;
                }

                if (ent.Geometry != null)
                {
                    // Remove the 3D obj from previous if it was previously created
                    MainVM.GetGeometryLayer().Geometry.Remove(ent.Geometry);
                    // For a 3DS entity, CreateBraceModels builds nothing for the entity itself and
                    // only rebuilds models of its children.
                    ent.Geometry = null;
                }

                CreateBraceModels(ent);

                // The face is looked up on the parent slab using the FaceCenter_1 and FaceNormal_1
                // strings stored in the entity's custom data.
                XcFace face = FindObjFace(ent, "FaceCenter_1", "FaceNormal_1");

                // Create an object
                if (face != null)
                {
                    XcVector3 normalDir = face.GetFacingDirection();

                    List<XcFace> faces = GetBraceFaces(ent, "FaceCenter_1", "FaceNormal_1", 0.001f);
                    objFacePlacementTool.FacePlacementInfo = new FacePlacementInfo(faces);
                    // The tool's vertical and horizontal directions come from the placement info's
                    // up and right directions and are normalized before UpdateObjGeometry receives
                    // them.
                    objFacePlacementTool.VertDir = objFacePlacementTool.FacePlacementInfo.UpDirection;
                    objFacePlacementTool.HorzDir = objFacePlacementTool.FacePlacementInfo.RightDirection;
                    objFacePlacementTool.HorzDir.Normalize();
                    objFacePlacementTool.VertDir.Normalize();

                    UpdateObjGeometry(ent, face, objFacePlacementTool.HorzDir, objFacePlacementTool.VertDir, objFacePlacementTool);
                }
            }
        }

        //face center, normal key names
        public XcFace FindObjFace(XcEntity obj, string faceCenterKey, string faceNormalKey)
        {
            // Returns null unless the object has geometry, a document is active, the parent has
            // geometry and is a concrete entity, and both keys are in the custom data.
            if (obj?.Geometry == null)
            {
                return null;
            }

            if (MainVM.ActiveDoc == null)
            {
                return null;
            }

            XcEntity slabEntity = obj.Parent;
            if (slabEntity?.Geometry == null || !XcUtils.IsConcreteEntity(slabEntity))
            {
                return null;
            }

            XcModel slabModel = slabEntity.Geometry as XcModel;

            XcVector3 faceCenter;
            if (obj.CustomData.ContainsKey(faceCenterKey))
                faceCenter = GeomUtils.StringToVector(obj.CustomData[faceCenterKey]);
            else
            {
                return null;
            }

            XcVector3 faceNormal;
            if (obj.CustomData.ContainsKey(faceNormalKey))
                faceNormal = GeomUtils.StringToVector(obj.CustomData[faceNormalKey]);
            else
            {
                return null;
            }

            // Returns the first simple face of the parent model whose facing direction and center
            // both match the stored vectors under VectorEquals, or null if none match.
            foreach (XcFace face in slabModel.GetSimpleFaces(true))
            {
                XcVector3 faceCenterPoint = face.GetCenterPoint(true);
                if (face.GetFacingDirection().VectorEquals(faceNormal) && faceCenterPoint.VectorEquals(faceCenter))
                {
                    return face;
                }
            }

            return null;
        }

        public XcEntity GetCreateOBJ(XcEntity ent)
        {
            XcDoc doc = MainVM.ActiveDoc;
            if (doc == null)
            {
                return null;
            }

            // An entity already tagged Linked.OBJ is returned as is once its stored data is
            // checked, and no dialog is shown.
            if (ent.ImgSource == "Linked.OBJ")
            {
                // This data needs to be fixed as it was not saved in earlier versions
                CheckFixObjectData(ent);

                return ent;
            }

            string startPath = MainVM.Settings.UserSettings.CustomObjFilePath;
            // The dialog opens in the user's custom OBJ folder when one is set and lists .OBJ and
            // .3DS files.
            var dialog = new System.Windows.Forms.OpenFileDialog();
            if (!String.IsNullOrEmpty(startPath))
            {
                dialog.InitialDirectory = startPath;
            }

            dialog.Filter = "3Ds Files (.OBJ/.3DS)|*.OBJ;*.3DS";
            System.Windows.Forms.DialogResult? result = dialog.ShowDialog();
            if (!result.HasValue) return null;

            // An empty file name makes the overload return null.
            return GetCreateOBJ(ent, dialog.FileName, doc);
        }

        public XcEntity GetCreateOBJ(XcEntity ent, string objpath, XcDoc doc)
        {
            if (!String.IsNullOrEmpty(objpath))
            {
                // The object name is the file name up to its last dot, so Anchor.v2.obj gives
                // Anchor.v2, which is then looked up as _Anchor.v2.obj and _Anchor.v2.mtl among
                // the document's resources.
                string fileName = Path.GetFileName(objpath);
                int lastDotIndex = fileName.LastIndexOf(".");
                string objName = fileName.Substring(0, lastDotIndex);

                FileInfo file = null;
                FileInfo mtlfile = null;

                bool useObjData = false;

                // Resource keys are compared exactly and case-sensitively; a matching .mtl is used
                // only when the .obj resource is also found.
                foreach (string resourceKey in MainVM.ActiveDoc.Resources.Keys)
                {
                    if (resourceKey == "_" + objName + ".obj")
                    {
                        file = ResourceUtils.GetFile(doc, objName + ".obj", "");
                        useObjData = true;
                    }

                    if (resourceKey == "_" + objName + ".mtl")
                    {
                        mtlfile = ResourceUtils.GetFile(MainVM.ActiveDoc, objName + ".mtl", "");
                    }
                }

                if (useObjData)
                {
                    XcEntity newEnt = new XcEntity(doc);
                    // CreateBraceModels matches ".OBJ" with a case-sensitive comparison, so an
                    // entity tagged ".obj" here is not rebuilt by it.
                    newEnt.ImgSource = ".obj";
                    newEnt.TreeName = "Linked.OBJ " + Path.GetFileNameWithoutExtension(objpath);

                    // The model is read from the resource copy, added to the geometry layer, and
                    // the owning entity's EntityId is copied onto it.
                    ObjData objData = ObjReader.Read(file.FullName, mtlfile != null ? mtlfile.Name : null);
                    newEnt.Geometry = objData.Model;
                    MainVM.GetGeometryLayer().Geometry.Add(newEnt.Geometry);

                    // The entity is appended to the active tree's top level, taken back as the
                    // last item, moved under ent with AddMoveChild and then removed from the
                    // top-level items.
                    MainVM.ActiveDoc.ActiveTree.Items.Add(newEnt);
                    newEnt.Geometry.EntityId = ent.Geometry.EntityId;

                    XcEntity obj = MainVM.ActiveDoc.ActiveTree.Items.Last();

                    ent.AddMoveChild(obj);
                    MainVM.ActiveDoc.ActiveTree.Items.Remove(obj);

                    CheckFixObjectData(obj);

                    return obj;
                }
                else
                {
                    // Without a stored resource, the file is imported through TreeManager; a
                    // failed import returns null before anything is added to the tree.
                    XcEntity obj = MainVM.TreeManager.ImportObjAsEntity(objpath, MainVM.ActiveDoc, objName);
                    if (obj == null)
                    {
                        return null;
                    }
                    obj.TreeName = "Linked.OBJ " + obj.TreeName;

                    MainVM.ActiveDoc.ActiveTree.Items.Add(obj);
                    // The same steps as the resource branch follow: copy the EntityId, attach
                    // under ent, drop from the top level, then check the stored data.
                    obj.Geometry.EntityId = ent.Geometry.EntityId;

                    ent.AddMoveChild(obj);
                    MainVM.ActiveDoc.ActiveTree.Items.Remove(obj);

                    CheckFixObjectData(obj);

                    return obj;
                }
            }

            return null;
        }

        /// <summary>
        /// Create geometry for objects
        /// </summary>
        private void CreateBraceModels(XcEntity ent)
        {
            // Only entities whose ImgSource is exactly ".OBJ" get a model; others are passed over,
            // but their children are still visited.
            XcModel viewModel = null;
            if (ent.ImgSource == ".OBJ")
            {
                // Without ObjPath, the model comes from the document's Resources folder under the
                // tree name with Hardware.OBJ removed and trimmed: "Hardware.OBJ Anchor" reads
                // Anchor.OBJ, plus Anchor.mtl when BracingObjUseMTL is in custom data.
                if (String.IsNullOrEmpty(ent.ObjPath))
                {
                    FileInfo mtlfile = null;
                    string objName = ent.TreeName.Replace("Hardware.OBJ", "").Trim();

                    if (ent.CustomData.ContainsKey("BracingObjUseMTL"))
                    {
                        mtlfile = ResourceUtils.GetFile(MainVM.ActiveDoc, objName + ".mtl", "Resources");
                    }

                    ObjData objData = ObjReader.Read(ResourceUtils.GetFile(MainVM.ActiveDoc, objName + ".OBJ", "Resources").FullName, mtlfile != null ? mtlfile.Name : null);
                    if (objData.Model != null)
                    {
                        ent.Geometry = objData.Model;
                        MainVM.GetGeometryLayer().Geometry.Add(ent.Geometry);
                    }
                }
                else if (File.Exists(ent.ObjPath))
                {
                    // ObjReader fills ent.Geometry from the file at ObjPath; a path to a missing
                    // file leaves the entity untouched, and only an XcModel result is added to the
                    // layer.
                    ObjReader.Read(ent);
                    viewModel = ent.Geometry as XcModel;
                    if (viewModel != null)
                    {
                        MainVM.GetGeometryLayer().Geometry.Add(viewModel);
                    }
                }
            }

            // Recursion visits every descendant depth-first, so a call on a root builds models for
            // its whole subtree.
            foreach (XcEntity child in ent.Children)
            {
                CreateBraceModels(child);
            }

        }
    }
}
