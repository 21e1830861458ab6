/*
 * Lets the user tag faces of concrete pieces with surface-info types by clicking them in the 3D
 * view. It has two modes: precast geometry trees, where each tagged face becomes a child item of
 * the selected step, and structure documents, where tags are stored per mark number in the
 * document's SurfaceInfoDataItems and drawn on a scene layer the tool owns. OnStart gathers
 * concrete entities and their simple faces on a worker thread (GetEntities), reconciles the stored
 * data with the current piece GUIDs (UpdateCodeItems) and prepares the view. OnMouseClick then
 * routes each face click into NewStepSurfaceInfo or NewStructureSurfaceInfos, which spread the
 * change through AddSurfaceInfo and UpdateGeometry. The entities list and the faceDictionary and
 * layerFaces caches are shared by the click, redraw and visibility methods and are emptied in
 * OnClose, so those methods depend on OnStart having filled them.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using DravoVia.Commands;
using DravoVia.Core;
using DravoVia.Database;
using DravoVia.Geometry;
using DravoVia.Settings;

namespace DravoVia
{
    public class SurfaceInfoTool : ToolBase
    {
        /// <summary>
        /// Step entity chosen by GetStepEnts in precast mode. OnMouseClick passes it to
        /// NewStepSurfaceInfo as the parent of new items, and OnClose resets it to null.
        /// </summary>
        XcEntity step = null;
        SurfaceInfoOptionsBar surfaceInfoOptionsBar;
        SurfaceInfoStructuresOptionsBar surfaceInfoStructuresOptionsBar;
        /// <summary>
        /// Data item picked in the report list; its setter forwards the mark to SelectedMark, which
        /// triggers the highlight path.
        /// </summary>
        PieceSurfaceData selectedSurfaceData;
        SurfaceReportWindow surfaceReportWindow = null;
        /// <summary>
        /// TotalMarks and EvaluatedMarks are recomputed on every GetSurfaceData call.
        /// TotalMarkChanges holds the override count returned by UpdateCodeItems.
        /// </summary>
        int totalMarks;
        int evaluatedMarks;
        int totalMarkChanges;

        /// <summary>
        /// Concrete entities with geometry from the active tree. GetEntities refills it, OnClose
        /// empties it, and the click, redraw and highlight code iterates it.
        /// </summary>
        List<XcEntity> entities = new List<XcEntity>();
        /// <summary>
        /// PreCast concrete entity found by GetStepEnts; OnStart shades it and OnClose returns it
        /// to wireframe.
        /// </summary>
        XcEntity concreteEnt;
        /// <summary>
        /// Simple faces per entity Guid, filled by GetEntities only for entities whose geometry is
        /// an XcModel. Several methods read it with the indexer, which throws KeyNotFoundException
        /// for a Guid with no entry.
        /// </summary>
        Dictionary<Guid, List<XcFace>> faceDictionary = new Dictionary<Guid, List<XcFace>>();
        /// <summary>
        /// Face to "currently on surfaceInfoLayer" flag. OnStart seeds every cached face with false
        /// because UpdateGeometry reads layerFaces[face] directly and toggles the flag when it adds
        /// or removes the face.
        /// </summary>
        Dictionary<XcFace, bool> layerFaces = new Dictionary<XcFace, bool>();
        /// <summary>
        /// Mark number to change record. GetEntities adds newly seen marks and UpdateCodeItems adds
        /// reassigned and removed marks, then rebuilds it in a fixed order. It is exposed as
        /// MarkChangeItems.
        /// </summary>
        Dictionary<string, XcMarkNumberChange> markChanges = new Dictionary<string, XcMarkNumberChange>();
        /// <summary>
        /// Mark currently highlighted; null or empty means show everything, as handled in
        /// UpdateSelectedMark.
        /// </summary>
        string selectedMark = null;

        /// <summary>
        /// Left at its default, which is the first enum member, Coplanar, until the options bar
        /// sets SelectedGroupingType.
        /// </summary>
        eGroupingType groupingType;

        Logger logger = LogManager.GetCurrentClassLogger();

        public Command ClearAllCommand
        {
            get => clearAllCommand;
            set => clearAllCommand = value;
        }
        public Command OpenReportCommand
        {
            get => openReportCommand;
            set => openReportCommand = value;
        }

        /// <summary>
        /// When true and the grouping isn't Coplanar, NewStructureSurfaceInfos still switches to
        /// coplanar matching if a cached face of the clicked piece has the clicked face's facing
        /// direction.
        /// </summary>
        public bool GetCoplanarFaces
        {
            get => getCoplanarFaces;
            set => getCoplanarFaces = value;
        }

        bool getCoplanarFaces = true;
        /// <summary>
        /// True means a click tags faces; false means a click only clears tags. Exposed as
        /// IsAddingSurfaces.
        /// </summary>
        bool appendingSurfaceInfo = true;
        /// <summary>
        /// Tri-state "all product codes checked" flag: true, false, or null when only some codes
        /// are visible.
        /// </summary>
        bool? checkAllCodes = true;
        bool showOnlySelected = false;
        bool zoomInToIndividual = true;
        KeyValuePair<string, XcMarkNumberChange> selectedMarkChangeItem;
        /// <summary>
        /// Mark to int[4] counts: [0] old piece count, [1] new piece count, [2] old surface count,
        /// [3] new surface count. GetEntities fills 0 and 2 before reconciliation, and
        /// UpdateCodeItems fills 1 and 3 afterwards and copies all four into the change records.
        /// </summary>
        Dictionary<string, int[]> markChangeCounts = new Dictionary<string, int[]>();

        /// <summary>
        /// Scene layer for everything the tool draws, so clearing it removes the tool's geometry
        /// without touching the model's own layers.
        /// </summary>
        XcLayer surfaceInfoLayer = new XcLayer();
        Command clearAllCommand;
        Command openReportCommand;

        public SurfaceInfoTool(MainWindowViewModel mainVM)
            : base(mainVM, eLicenseTypes.Professional, eDocType.Concrete, eTreeStyle.Design, "Tools.SurfaceInfo", eCommandLocation.Ribbon)
        {
            // The layer and the section-cube jig are registered once, when the tool is built, not
            // each time it starts.
            _mainVM.Scene.AddLayer("SurfaceInfoLayer", surfaceInfoLayer);
            AddJig("SectionCubeJig", new SectionCubeJig(_mainVM)); // For onscreen section cube
            ClearAllCommand = Command.CreateNew(ClearAllOfSelectedType);
            OpenReportCommand = Command.CreateNew(OpenReport);

            surfaceInfoOptionsBar = new SurfaceInfoOptionsBar(this);

            // The structures options bar is built only when a WPF main window exists; otherwise
            // the field stays null.
            if (Application.Current?.MainWindow != null)
            {
                surfaceInfoStructuresOptionsBar = new SurfaceInfoStructuresOptionsBar(this);
            }

            OptionsBar = surfaceInfoOptionsBar;

            // Runs on every view event but acts only while the tool is active with a document
            // open, and only for UpdateVisibilities events on structure documents. There it
            // rebuilds the object-type and product-code lists the options bar binds to.
            _mainVM.ViewManager.ViewEventFired += new EventHandler<ViewEventArgs>((obj, args) =>
            {
                if (!IsActive) return;
                if (_mainVM.ActiveDoc == null) return;

                if (obj is ViewManager vm && args.Event == ViewEvent.UpdateVisibilities && _mainVM.ActiveDoc.IsStructure())
                {
                    vm.BuildObjTypes(_mainVM.ActiveDoc);
                    vm.BuildProductCodes(_mainVM.ActiveDoc);
                }
            });
        }

        protected override void OnMainVMPropertyChanged(string propertyName)
        {
            // A change to ShowPropertyGrid clears the layer. Structure documents then only swap in
            // their options bar and leave the layer empty. Other documents rebuild step geometry,
            // which CreateGeometry draws only for precast trees, and show the layer again.
            if (propertyName == nameof(_mainVM.ShowPropertyGrid))
            {
                surfaceInfoLayer.Clear();
                XcDoc doc = _mainVM.ActiveDoc;
                if (doc?.Trees == null || doc.Trees.Count <= 0) return;

                if (doc.GetDocType() == eDocType.Structure)
                {
                    OptionsBar = surfaceInfoStructuresOptionsBar;
                    return;
                }
                
                CreateGeometry();
                OptionsBar = surfaceInfoOptionsBar;
                surfaceInfoLayer.IsVisible = true;
            }
        }

        public ObservableCollection<ProductCodeItem> ProductCodeItems => _mainVM.ViewManager.ProductCodes;

        public void ClearAll()
        {
            // Clears every surface item of the visible object types, regardless of the selected
            // type's mark-end category.
            ClearSurfaceInfos(false);
        }

        public void ClearAllOfSelectedType()
        {
            ClearSurfaceInfos();
        }

        /// <summary>
        /// With typeOnly true, only items whose mark-end category matches the selected surface info
        /// are removed. In both cases, items of object types that are hidden or have no match in
        /// ObjectTypes are kept. Nothing changes unless the user confirms the prompt.
        /// </summary>
        private void ClearSurfaceInfos(bool typeOnly = true)
        {
            XcDoc doc = _mainVM.ActiveDoc;

            if (doc == null) return;

            if (_mainVM.DisplayMessageYesNo("Are you sure you want to remove all surface info of this type?") == MessageBoxResult.Yes)
            {
                NewStructureSurfaceInfoCommand surfaceInfoCommand = new NewStructureSurfaceInfoCommand(_mainVM);
                // The undo command is executed and inserted before the items are removed.
                surfaceInfoCommand.Execute();
                doc.InsertUndoCommand(surfaceInfoCommand);

                foreach (var data in doc.SurfaceInfoDataItems.Values)
                {
                    // Object types are matched to the data case-insensitively, by comparing
                    // lower-cased names.
                    ObjTypeItem objType = _mainVM.ViewManager.ObjectTypes.FirstOrDefault(o => o.ObjectType.ToLower() == data.ObjectType.ToLower());
                    if (objType != null && objType.IsVisible)
                    {
                        for (int i = 0; i < data.SurfaceItems.Count; i++)
                        {
                            var item = data.SurfaceItems[i];
                            // With typeOnly false the right operand is true, so every item goes.
                            // With typeOnly true, MarkEndMatch decides: if the selected info is a
                            // mark-end type, only mark-end items are removed, and if not, only
                            // non-mark-end items are removed.
                            if (MarkEndMatch(item.Type) && typeOnly || !typeOnly)
                            {
                                data.SurfaceItems.RemoveAt(i);
                                // Stepping i back keeps the loop on the element that moved into
                                // slot i after RemoveAt, so adjacent matches aren't skipped.
                                i--;
                            }
                        }
                    }
                }

                // After a clear the tool goes back to add mode, marks the document modified and
                // redraws the remaining tags.
                IsAddingSurfaces = true;
                doc.IsModified = true;
                UpdateSurfaceInfoPieces(doc);
            }
        }

        /// <summary>
        /// True when any visible object type has an item in the same mark-end category as the
        /// selected surface info. It is false with no document, no data, or no selected surface
        /// info, because MarkEndMatch returns false then.
        /// </summary>
        public bool CanClearAll
        {
            get
            {
                XcDoc doc = _mainVM.ActiveDoc;
                if (doc == null) return false;

                if (doc.SurfaceInfoDataItems.Count > 0)
                {
                    foreach (var data in doc.SurfaceInfoDataItems.Values)
                    {
                        ObjTypeItem objType = _mainVM.ViewManager.ObjectTypes.FirstOrDefault(o => o.ObjectType.ToLower() == data.ObjectType.ToLower());
                        if (objType != null && objType.IsVisible)
                        {
                            foreach (var item in data.SurfaceItems)
                            {
                                if (MarkEndMatch(item.Type)) return true;
                            }
                        }
                    }
                }

                return false;
            }
            // The setter ignores the assigned value and only raises the change notification, so
            // assigning anything refreshes bindings to the getter.
            set => FirePropertyChanged(nameof(CanClearAll));
        }

        /// <summary>
        /// Rebuilds the layer for precast trees by snapping every step's stored faces and lines
        /// onto the current concrete geometry. Other tree styles are left with an empty layer after
        /// the Clear.
        /// </summary>
        public void CreateGeometry()
        {
            surfaceInfoLayer.Clear();
            if (_mainVM.ActiveDoc != null)
            {
                XcDoc doc = _mainVM.ActiveDoc;

                if (doc.ActiveTree.Style == eTreeStyle.PreCast)
                {
                    XcEntity concreteEnt = doc.ActiveTree.Items.GetPAConcreteEntity();

                    if (concreteEnt == null)
                    {
                        string message = "Unable to find concrete entity in PreCast tree.";
                        logger.Error(message);
                        _mainVM.DisplayMessage(message);
                        return;
                    }

                    // The concrete geometry is looked up in the geometry layer by the entity's ID,
                    // not taken from the entity's Geometry property.
                    XcModel concrete = _mainVM.GetGeometryLayer().GetEntity(concreteEnt.ID) as XcModel;

                    if (concrete == null)
                    {
                        logger.Error("Unable to find concrete geometry in PreCast tree.");
                        return;
                    }

                    // Faces and edges are fetched once and shared by every step processed below.
                    List<XcFace> faces = concrete.GetSimpleFaces(true);
                    List<XcLine> edges = concrete.GetSimpleEdges(true);

                    // Only two levels are scanned: top-level items and their direct children.
                    // Steps nested deeper are not processed.
                    foreach (XcEntity child in doc.ActiveTree.Items)
                    {
                        if (child.ImgSource == "Step.ico")
                        {
                            ProcessStepEntity(child, faces, edges);
                        }

                        foreach (var gChild in child.Children)
                        {
                            if (gChild.ImgSource == "Step.ico")
                            {
                                ProcessStepEntity(gChild, faces, edges);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces a step item's stored face or line with a clone of the nearest matching face or
        /// edge of the current concrete, so the tag follows the current concrete shape. The clone
        /// goes on the layer and the entity itself is hidden. If no match is found, the entity is
        /// left as it was.
        /// </summary>
        private void ProcessStepEntity(XcEntity ent, List<XcFace> faces, List<XcLine> edges)
        {
            if (ent.Geometry is XcFace)
            {
                XcFace facade = ent.Geometry as XcFace;
                XcFace face = GetClosestFace(facade, faces);

                if (face != null)
                {
                    // The stored geometry's color is carried to the clone so the surface type's
                    // color survives the swap.
                    face.DrawColor = facade.DrawColor;
                    ent.Geometry = face;

                    surfaceInfoLayer.Geometry.Add(face);

                    ent.IsVisible = false;

                    // Mark-end items get EntityId -2 and are shown only when the view manager's
                    // ShowMarkEnd is on.
                    if (XcUtils.IsMarkEnd(ent))
                    {
                        face.DrawColor = facade.DrawColor;
                        face.EntityId = -2;

                        if (_mainVM.ViewManager.ShowMarkEnd)
                        {
                            ent.IsVisible = true;
                        }
                    }
                }
            }
            else if (ent.Geometry is XcLine)
            {
                XcLine facade = ent.Geometry as XcLine;
                XcLine face = GetClosestLine(facade, edges);

                if (face != null)
                {
                    // Edges don't keep their stored color. They take the user's surface color and
                    // a line width multiplier of 4.
                    face.DrawColor = _mainVM.Settings.UserSettings.SurfaceColor;
                    face.LineWidthMultiplier = 4f;
                    ent.Geometry = face;

                    surfaceInfoLayer.Geometry.Add(face);

                    ent.IsVisible = false;
                }
            }
        }

        /// <summary>
        /// Candidates must face the same or the opposite direction as the stored face, within a
        /// tolerance of 0.0254. Among those, the one whose extents center is nearest the stored
        /// face's center point wins, and a clone of it is returned. For example, candidates at
        /// distances 3.0 and 1.2 give the second; with no parallel candidate the result is null.
        /// </summary>
        XcFace GetClosestFace(XcFace face, List<XcFace> faces)
        {
            XcVector3 fDir = face.GetAveragedFacingDirection(true);

            // A NaN facing direction yields null, so ProcessStepEntity leaves that entity
            // unchanged.
            if (GeomUtils.IsVectorNaN(fDir)) return null;

            XcVector3 fCenter = face.GetCenterPoint(true);
            float closestDist = Single.MaxValue;
            XcFace closestFace = null;

            foreach (var f in faces)
            {
                XcVector3 af = f.GetAveragedFacingDirection(true);
                XcVector3 acen = f.GetExtents(true).GetCenterPoint();

                if (GeomUtils.VectorEquals(fDir, af, 0.0254f)
                    || GeomUtils.VectorIsOpposite(fDir, af, 0.0254f))
                {
                    float dist = (fCenter - acen).Length;

                    if (dist < closestDist)
                    {
                        closestFace = f;
                        closestDist = dist;
                    }
                }
            }

            if (closestFace == null) return null;
            else return closestFace.Clone();
        }

        /// <summary>
        /// Matches by midpoint distance only, with no direction check. A stored line from (0,0,0)
        /// to (2,0,0) has midpoint (1,0,0), so an edge with midpoint (1,0.1,0) beats one with
        /// midpoint (1,5,0). An empty edge list gives null.
        /// </summary>
        XcLine GetClosestLine(XcLine line, List<XcLine> lines)
        {
            XcVector3 cen = (line.StartPoint + line.EndPoint) / 2f;

            float closestDist = Single.MaxValue;
            XcLine closestLine = null;

            foreach (var l in lines)
            {
                XcVector3 acen = (l.StartPoint + l.EndPoint) / 2f;

                float dist = (cen - acen).Length;

                if (dist < closestDist)
                {
                    closestLine = l;
                    closestDist = dist;
                }
            }

            if (closestLine == null) return null;
            else return closestLine.Clone();
        }

        protected override void OnActiveDocPropertyChanged(string propertyName)
        {
            // A change of selected entity rebuilds the step geometry on the layer.
            if(propertyName == nameof(_mainVM.ActiveDoc.SelectedEntity))
            {
                CreateGeometry();
            }
            else if (propertyName == nameof(_mainVM.ViewManager.ArchenemyViewActive))
            {
                // NewStepSurfaceInfo sets addingSurfaceInfo while it selects the new item, so this
                // notification doesn't deactivate the tool in the middle of creating a surface
                // info.
                if (!addingSurfaceInfo)
                {
                    IsActive = false;
                }
            }
            else if (propertyName == nameof(_mainVM.ActiveDoc.SelectedStepItem) &&
                _mainVM.ActiveDoc.SelectedEntity != null && _mainVM.ActiveDoc.SelectedEntity.IsStep &&
                _mainVM.ActiveDoc.SelectedStepItem != null)
            {
                // When a step item is picked under a selected step, every child of that step gets
                // its surface-info visibility reapplied. If the picked item is a group, its
                // entities are then shown.
                foreach (var e in _mainVM.ActiveDoc.SelectedEntity.Children)
                {
                    _mainVM.ViewManager.SetSurfaceInfoVisibility(e);
                }

                XcEntityGroup item = _mainVM.ActiveDoc.SelectedStepItem;

                if (item.ImgSource == @"Group.png")
                {
                    foreach (var g in item.Entities)
                    {
                        g.IsVisible = true;
                    }
                }
            }
        }

        public void UpdateStepsSurfaceColors()
        {
            if (_mainVM.ActiveDoc == null || _mainVM.ActiveDoc.ActiveTree == null) return;

            // Every Step.ico item in the flattened active tree gets its surface-info color
            // reapplied.
            var steps = _mainVM.ActiveDoc.ActiveTree.GetFlatTreeItems().Where(e => e.ImgSource == "Step.ico").ToList();

            foreach (var s in steps)
            {
                _mainVM.ViewManager.SetSurfaceInfoColor(s);
            }
        }

        private void GetStepEnts()
        {
            // Both fields are reset first, so any early return leaves step or concreteEnt null;
            // OnStart checks for that and deactivates the tool.
            step = null;
            concreteEnt = null;

            XcDoc doc = _mainVM.ActiveDoc;

            if (doc == null || doc.ActiveTree.Style != eTreeStyle.PreCast)
            {
                _mainVM.DisplayMessage("Unable to activate Surface Info on this tree style.");
                return;
            }

            XcEntity selEnt = doc.GetSelectedEntities().FirstOrDefault();

            if (selEnt == null)
            {
                _mainVM.DisplayMessage("Make sure a step is selected in geometry tree.");
                return;
            }

            // The selection may be the step itself or a direct child of a step; anything else is
            // rejected with a message.
            if (selEnt.IsStep)
            {
                step = selEnt;
            }
            else if (selEnt.Parent != null && selEnt.Parent.IsStep)
            {
                step = selEnt.Parent;
            }
            else
            {
                _mainVM.DisplayMessage("Make sure a step is selected in geometry tree.");
                return;
            }

            concreteEnt = doc.ActiveTree.Items.GetPAConcreteEntity();

            if (concreteEnt == null)
            {
                string message = "Unable to find concrete entity in PreCast tree.";
                logger.Error(message);
                _mainVM.DisplayMessage(message);
                return;
            }
        }

        public override void OnMouseClick(int x, int y, System.Windows.Input.MouseButton changedButton, int clickCount)
        {
            // Acts only on a left click while active, in a precast tree or a structure document.
            // The hit must nest three levels deep: model, then mesh, then the face or line
            // geometry.
            if (changedButton == System.Windows.Input.MouseButton.Left && IsActive)
            {
                var mouseOverHit = _mainVM.ViewManager.MouseOverHit;
                XcModel clickedModel = null;
                XcDoc doc = _mainVM.ActiveDoc;

                if (doc == null || doc.ActiveTree == null || (doc.ActiveTree.Style != eTreeStyle.PreCast && _mainVM.ActiveDoc.GetDocType() != eDocType.Structure))
                {
                    return;
                }

                if (mouseOverHit != null && mouseOverHit.InnerHitInfo != null && mouseOverHit.InnerHitInfo.InnerHitInfo != null)
                {
                    clickedModel = mouseOverHit.Geometry as XcModel;
                    XcMesh clickedMesh = mouseOverHit.InnerHitInfo.Geometry as XcMesh;
                    XcGeometry clickedGeom = mouseOverHit.InnerHitInfo.InnerHitInfo.Geometry;

                    if (clickedModel == null || clickedMesh == null || clickedGeom == null) return;

                    // "Unmarked" is used as the type name when no surface info is selected in the
                    // settings.
                    string name = "Unmarked";

                    if (_mainVM.Settings.SurfaceInfoSettings.SelectedSurfaceInfo != null)
                    {
                        name = _mainVM.Settings.SurfaceInfoSettings.SelectedSurfaceInfo.Name;
                    }

                    if (clickedGeom is XcFace)
                    {
                        XcFace file = clickedGeom as XcFace;
                        // Precast trees record the clicked face itself as a new step child. It is
                        // drawn above other geometry in the selected type's color.
                        if (doc.ActiveTree.Style == eTreeStyle.PreCast)
                        {
                            file.TopMostPriority = eTopMostPriority.High;
                            file.DrawColor = _mainVM.Settings.SurfaceInfoSettings.SelectedSurfaceInfo.Color;
                            NewStepSurfaceInfo(name, file, step, doc);
                        }
                        else
                        {
                            // Structure documents tag faces per mark. One undo command is executed
                            // and inserted before the changes, and the wait cursor is shown while
                            // they run.
                            if (clickedModel.Meshes == null || clickedModel.Meshes.Count <= 0) return;

                            _mainVM.SetCursor(System.Windows.Input.Cursors.Wait, true);
                            NewStructureSurfaceInfoCommand surfaceInfoCommand = new NewStructureSurfaceInfoCommand(_mainVM);
                            surfaceInfoCommand.Execute();
                            doc.InsertUndoCommand(surfaceInfoCommand);
                            XcEntity clickedEnt = doc.GetEntity(clickedModel, doc.GetTree());
                            // Two passes: the first, with clear set, removes existing tags in the
                            // same mark-end category at the matching faces and hides those faces.
                            // In add mode, a second pass adds the new tags. In remove mode the
                            // click therefore only clears.
                            NewStructureSurfaceInfos(name, clickedEnt, clickedModel, clickedMesh, file, true, doc);
                            if (appendingSurfaceInfo)
                            {
                                NewStructureSurfaceInfos(name, clickedEnt, clickedModel, clickedMesh, file, false, doc);
                            }
                            // Once no tag of the selected category is left to clear, the tool
                            // switches itself back to add mode.
                            if (!CanClearAll)
                            {
                                IsAddingSurfaces = true;
                            }
                            _mainVM.SetCursor(System.Windows.Input.Cursors.Arrow, true);
                            UpdateVisibilities();
                        }
                    }
                    else if (clickedGeom is XcLine)
                    {
                        // A clicked line is recolored and widened in both modes, but it is
                        // recorded as a surface info only in precast trees.
                        XcLine file = clickedGeom as XcLine;

                        file.DrawColor = _mainVM.Settings.SurfaceInfoSettings.SelectedSurfaceInfo.Color;
                        file.LineWidthMultiplier = 4f;

                        if (doc.ActiveTree.Style == eTreeStyle.PreCast)
                        {
                            NewStepSurfaceInfo(name, file, step, doc);
                        }
                    }
                }
            }
        }

        public eGroupingType SelectedGroupingType
        {
            get => groupingType;
            set
            {
                // Changing the grouping also refreshes CoplanarCheckboxVisibility, which depends
                // on it.
                groupingType = value;

                FirePropertyChanged(nameof(SelectedGroupingType));
                FirePropertyChanged(nameof(CoplanarCheckboxVisibility));
            }
        }

        public eGroupingType[] SelectedGroupingTypes => (eGroupingType[])Enum.GetValues(typeof(eGroupingType));

        public Visibility CoplanarCheckboxVisibility
        {
            get
            {
                // The checkbox is hidden under Coplanar grouping because NewStructureSurfaceInfos
                // always uses coplanar matching then.
                if (groupingType != eGroupingType.Coplanar) return Visibility.Visible;
                else return Visibility.Collapsed;
            }
        }

        bool addingSurfaceInfo = false; // Used to see if we are in the middle of adding surface info.
        /// <summary>
        /// Adds a tree item under the step through an undoable command, names it, sets its icon and
        /// geometry, flags it as imported when asked, draws the geometry on the layer and selects
        /// the new item. Selection in the viewport stays disabled after the call, as OnStart also
        /// leaves it.
        /// </summary>
        public XcEntity NewStepSurfaceInfo(string name, XcGeometry geomEnt, XcEntity step, XcDoc doc, bool imported = false)
        {
            NewTreeItemCommand newItemCommand = new NewTreeItemCommand(step, doc);
            newItemCommand.Execute();
            doc.InsertUndoCommand(newItemCommand);
            XcEntity newItem = newItemCommand.TreeItem;
            newItem.TreeName = name;
            newItem.IsTreeNameReadOnly = false;
            newItem.ImgSource = @"SurfaceInfo.ico";
            newItem.Geometry = geomEnt;

            if (imported)
            {
                newItem.CustomData[XcEntity.IMPORT_KEY] = XcEntity.IMPORT_SURFINFO;
            }

            surfaceInfoLayer.Geometry.Add(geomEnt);

            // Show/hide of tree items is suppressed, and addingSurfaceInfo is set, only for the
            // duration of SelectEntity. Both flags are cleared again right after.
            _mainVM.ViewManager.SuppressShowHideTreeItems = true;
            addingSurfaceInfo = true;

            doc.SelectEntity(newItem, false);

            addingSurfaceInfo = false;
            _mainVM.ViewManager.SuppressShowHideTreeItems = false;
            _mainVM.ViewManager.SelectionEnabled = false;

            return newItem;
        }

        /// <summary>
        /// Records or clears one tag of the given type on a piece. The piece is skipped if its
        /// object type is hidden, and nothing happens if no data item has both its mark and its
        /// code. The tag is stored with cWS as CenterModelSpace, and every entity sharing the mark
        /// is then redrawn at its closest similar face.
        /// </summary>
        private void AddSurfaceInfo(string type, XcEntity me, XcVector3 cWS, XcVector3 cMS, float area, XcDoc doc, bool clear)
        {
            bool vis = false;
            foreach (ObjTypeItem objType in _mainVM.ViewManager.ObjectTypes)
            {
                // A piece whose object type isn't in ObjectTypes is treated as hidden too, since
                // vis stays false.
                if (me.ObjectType == objType.ObjectType)
                {
                    vis = objType.IsVisible;
                    break;
                }
            }

            if (!vis)
            {
                return;
            }

            string code = me.GetCode();

            PieceSurfaceData data = null;

            string mark = me.MarkNumber;

            // Data is matched on mark and code together. A mark that exists under another code
            // gets no tag here.
            foreach (PieceSurfaceData d2 in doc.SurfaceInfoDataItems.Values)
            {
                if (d2.Mark == mark && d2.Code == code)
                {
                    data = d2;
                    break;
                }
            }

            if (data == null)
            {
                return;
            }

            // An existing item at a similar center and area is replaced only if it is in the same
            // mark-end category. For example, tagging a face that already has a mark-end item with
            // a non-mark-end type keeps the mark-end item and adds the new one.
            for (int i = 0; i < data.SurfaceItems.Count; i++) // Remove last added of same orientation
            {
                if (GeomUtils.AreFacesSimilar(cWS, data.SurfaceItems[i].CenterModelSpace, area, data.SurfaceItems[i].Area))
                {
                    if ((XcUtils.IsMarkEnd(type) && XcUtils.IsMarkEnd(data.SurfaceItems[i].Type)) ||
                        (!XcUtils.IsMarkEnd(type) && !XcUtils.IsMarkEnd(data.SurfaceItems[i].Type)))
                    {
                        data.SurfaceItems.RemoveAt(i);
                        i--;
                    }
                }
            }

            // If the type isn't found in the settings, the item is stored gray with an empty
            // finish.
            XcColor c = XcColor.Gray;
            string drawColor = c.ToString();
            string finish = String.Empty;
            SurfaceInfo item = _mainVM.Settings.SurfaceInfoSettings.SurfaceInfos.FirstOrDefault(s => s.Name == type);

            if (item != null)
            {
                drawColor = item.Color.ToString();
                finish = item.Finish;
            }

            // In a clear pass the loop above has already removed the old items, and nothing is
            // added.
            if (!clear)
            {
                SurfaceItem surfaceItem = new SurfaceItem()
                {
                    CenterModelSpace = cWS,
                    Type = type,
                    DrawColor = drawColor,
                    Finish = finish,
                    Area = area
                };

                data.SurfaceItems.Add(surfaceItem);
            }

            foreach (XcEntity surfEnt in entities)
            {
                // Every entity with this mark is updated, not just the clicked one, so pieces
                // sharing a mark always show the same tags.
                if (surfEnt.MarkNumber == me.MarkNumber)
                {
                    XcFace surfaceFace = _mainVM.SurfaceInfoManager.GetClosestSimilarFace(cWS, area, faceDictionary[surfEnt.Guid]);

                    if (surfaceFace != null)
                    {
                        UpdateGeometry(surfaceFace, type, drawColor, surfEnt, clear);
                    }
                }
            }

            FirePropertyChanged(nameof(CanClearAll));
            doc.IsModified = true;
        }

        /// <summary>
        /// Works out which faces a structure-document click should tag, using the grouping type and
        /// the coplanar option, and passes each one to AddSurfaceInfo. Finishes by notifying
        /// CanClearAll and SurfaceDataItems and refreshing the view.
        /// </summary>
        public void NewStructureSurfaceInfos(string type, XcEntity clickedEnt, XcModel clickedModel, XcMesh clickedMeshWS, XcFace clickedFaceWS, bool clear, XcDoc doc)
        {
            if (clickedModel?.Meshes == null || clickedModel.Meshes.Count <= 0 || doc.ActiveTree == null) return;

            // The clicked face is cloned and moved by the mesh's inverted transform. Centers and
            // facing directions are read from both the original face and this clone, with the
            // extents flag false.
            XcFace clickedFaceMS = clickedFaceWS.Clone();
            clickedFaceMS.TransformBy(clickedMeshWS.InvertedTransform);

            float area = clickedFaceWS.Area;

            XcVector3 clickedCenterMS = clickedFaceWS.GetExtents(false).GetCenterPoint();
            XcVector3 clickedCenterWS = clickedFaceMS.GetExtents(false).GetCenterPoint();
            XcVector3 clickedFacingMS = clickedFaceWS.GetFacingDirection(false);
            XcVector3 clickedFacingWS = clickedFaceMS.GetFacingDirection(false);

            // A piece with no cached faces, meaning its geometry wasn't an XcModel when
            // GetEntities ran, can't be tagged.
            if (!faceDictionary.ContainsKey(clickedEnt.Guid))
            {
                return;
            }

            var faces = faceDictionary[clickedEnt.Guid];

            bool useCoplanar = groupingType == eGroupingType.Coplanar;

            // Coplanar matching is switched on automatically when any cached face of the clicked
            // piece has a facing direction equal to clickedFacingWS.
            if (GetCoplanarFaces && !useCoplanar)
            {
                foreach (XcFace face in faces)
                {
                    if (GeomUtils.VectorEquals(face.GetFacingDirection(false), clickedFacingWS))
                    {
                        useCoplanar = true;
                        break;
                    }
                }
            }

            // Tolerance passed to every coplanarity test below.
            float conformRange = 0.0005f;

            if (useCoplanar) // Add Similar Coplanar
            {
                // Each cached face of the clicked piece that lies in the clicked face's plane is
                // tagged, so one click can cover a surface split into several faces.
                foreach (XcFace meFace in faces)
                {
                    if (GeomUtils.AreFacesCoplanar(clickedFaceMS, meFace, false, conformRange))
                    {
                        XcVector3 meCenterMS = meFace.GetExtents(false).GetCenterPoint();
                        XcVector3 meCenterWS = XcVector3.TransformPosition(meCenterMS, meFace.Transform);

                        float meArea = meFace.Area;

                        AddSurfaceInfo(type, clickedEnt, meCenterMS, meCenterWS, meArea, doc, clear);

                        if (groupingType == eGroupingType.ProductCode || groupingType == eGroupingType.Coplanar)
                        {
                            // Under ProductCode or Coplanar grouping, the tag is also spread to
                            // one entity per mark among pieces with the clicked piece's code. One
                            // entity per mark is enough because AddSurfaceInfo redraws every
                            // entity with that mark.
                            var ents = entities.Where(e => e.GetCode() == clickedEnt.GetCode()).GroupBy(e => e.MarkNumber).Select(e => e.First());

                            foreach (var ent in ents)
                            {
                                if (ent.Geometry is XcModel me && me.Meshes != null && me.Meshes.Count > 0)
                                {
                                    List<XcFace> closestFaces = faceDictionary[ent.Guid];
                                    XcFace closestFace = _mainVM.SurfaceInfoManager.GetClosestSimilarFace(meCenterMS, meArea, closestFaces);

                                    if (closestFace != null)
                                    {
                                        XcVector3 closestMS = closestFace.GetExtents(false).GetCenterPoint();
                                        XcVector3 closestWS = closestFace.GetExtents(true).GetCenterPoint();

                                        AddSurfaceInfo(type, ent, closestMS, closestWS, closestFace.Area, doc, clear);
                                    }
                                }
                            }
                        }
                    }
                }

                // Coplanar grouping goes further: every mark's faces are tested against the
                // clicked plane, whatever their code.
                if (groupingType == eGroupingType.Coplanar)
                {
                    var flEnts = entities.GroupBy(e => e.MarkNumber).Select(e => e.First());

                    foreach (var ent in flEnts)
                    {
                        if (ent.Geometry is XcModel me && me.Meshes != null && me.Meshes.Count > 0)
                        {
                            List<XcFace> faces2 = faceDictionary[ent.Guid];
                            // The first mesh's transform turns each model-space facing direction
                            // into a world direction before the plane test.
                            XcMatrix mWS = me.Meshes[0].Transform;

                            foreach (XcFace face in faces2)
                            {
                                XcVector3 worldFacing = XcVector3.TransformVector(face.GetFacingDirection(false), mWS);
                                XcVector3 centerMS = face.GetExtents(false).GetCenterPoint();
                                XcVector3 centerWS = face.GetExtents(true).GetCenterPoint();

                                if (GeomUtils.AreFacesCoplanar(clickedFacingMS, worldFacing, clickedCenterMS, centerWS, conformRange))
                                {
                                    AddSurfaceInfo(type, ent, centerMS, centerWS, face.Area, doc, clear);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Without coplanar matching, only the clicked face is tagged. ProductCode grouping
                // also spreads it to one piece per mark with the same code, at each piece's
                // closest similar face. MarkNumber grouping stops at the clicked mark.
                AddSurfaceInfo(type, clickedEnt, clickedCenterWS, clickedCenterMS, area, doc, clear);

                if (groupingType == eGroupingType.ProductCode)
                {
                    var ents = entities.Where(e => e.GetCode() == clickedEnt.GetCode()).GroupBy(e => e.MarkNumber).Select(e => e.First());

                    foreach (var ent in ents)
                    {
                        if (ent.Geometry is XcModel me && me.Meshes != null && me.Meshes.Count > 0)
                        {
                            List<XcFace> closestFaces = faceDictionary[ent.Guid];
                            XcFace closestFace = _mainVM.SurfaceInfoManager.GetClosestSimilarFace(clickedCenterWS, area, closestFaces);

                            if (closestFace != null)
                            {
                                XcVector3 clMS = closestFace.GetExtents(true).GetCenterPoint();

                                AddSurfaceInfo(type, ent, clickedCenterWS, clMS, closestFace.Area, doc, clear);
                            }
                        }
                    }
                }
            }

            FirePropertyChanged(nameof(CanClearAll));
            FirePropertyChanged(nameof(SurfaceDataItems));
            _mainVM.Refresh();
        }

        /// <summary>
        /// Exposes the face cache built by GetEntities for other code that needs the same
        /// per-entity faces.
        /// </summary>
        public Dictionary<Guid, List<XcFace>> SimpleFaceDictionary => faceDictionary;

        private void SetAllConcreteToColor()
        {
            // Manipulation is turned off while every entity's visibility is reset to that of its
            // object type, and turned on again afterwards.
            _mainVM.ViewManager.ManipulationEnabled = false;

            foreach (ObjTypeItem item in _mainVM.ViewManager.ObjectTypes)
            {
                foreach (XcEntity ent in item.Entities)
                {
                    ent.IsVisible = item.IsVisible;
                }
            }

            _mainVM.ViewManager.ManipulationEnabled = true;
            _mainVM.Refresh();
        }

        public void ClearAllSurfaceInfoGeometry()
        {
            // Faces are only hidden. They stay on the layer with their layerFaces flag unchanged,
            // so UpdateGeometry can show them again without adding them twice.
            foreach (XcFace face in layerFaces.Keys)
            {
                face.IsVisible = false;
            }
        }

        public void UpdateSurfaceInfoPieces(XcDoc doc)
        {
            // Hides every tracked face first, then redraws the tags of every cached entity, so
            // faces whose tags were removed don't stay visible.
            if (doc.ActiveTree == null) return;

            ClearAllSurfaceInfoGeometry();

            foreach (XcEntity ent in entities)
            {
                UpdateSurfaceInfoPieces(ent, doc);
            }

            FirePropertyChanged(nameof(CanClearAll));
            _mainVM.Refresh();
        }

        private void UpdateSurfaceInfoPieces(XcEntity ent, XcDoc doc)
        {
            // A piece whose object type is hidden is hidden itself and gets no tags drawn.
            var meObjTypeItem = _mainVM.ViewManager.ObjectTypes.First(o => o.ObjectType == ent.ObjectType);

            if (meObjTypeItem == null || !meObjTypeItem.IsVisible)
            {
                ent.IsVisible = false;
                return;
            }

            var objGeom = ent.Geometry as XcModel;
            // Only pieces with meshes are drawn, and nothing is drawn before the face cache is
            // filled.
            if (objGeom?.Meshes == null || objGeom.Meshes.Count <= 0 || faceDictionary.Count <= 0) return;

            var faces = faceDictionary[ent.Guid];

            foreach (var dict in doc.SurfaceInfoDataItems.Values)
            {
                // Marks are compared trimmed and upper-cased, so " a1" matches "A1".
                if (ent.MarkNumber.Trim().ToUpper() != dict.Mark.Trim().ToUpper())
                {
                    continue;
                }

                foreach (var surface in dict.SurfaceItems)
                {
                    XcVector3 pos = surface.CenterModelSpace;
                    float area = surface.Area;
                    XcFace face = _mainVM.SurfaceInfoManager.GetClosestSimilarFace(pos, area, faces);

                    if (face != null)
                    {
                        // Only tags in the selected type's mark-end category are drawn. With a
                        // mark-end type selected, only mark-end tags appear.
                        if (MarkEndMatch(surface.Type))
                        {
                            UpdateGeometry(face, surface.Type, surface.DrawColor, ent);
                        }
                    }
                }
            }
        }

        public void UpdateSurfaceInfoPieces()
        {
            XcDoc doc = _mainVM.ActiveDoc;
            if (doc == null) return;
            UpdateSurfaceInfoPieces(doc);
        }

        /// <summary>
        /// True when the selected surface info and the given type are both mark-end or both not;
        /// false when no surface info is selected. For example, a selected mark-end info with a
        /// non-mark-end type gives false.
        /// </summary>
        private bool MarkEndMatch(string type)
        {
            SurfaceInfo info = _mainVM.Settings.SurfaceInfoSettings.SelectedSurfaceInfo;
            if (info == null) return false;

            if (XcUtils.IsMarkEnd(info.Name) && !XcUtils.IsMarkEnd(type))
            {
                return false;
            }

            if (!XcUtils.IsMarkEnd(info.Name) && XcUtils.IsMarkEnd(type))
            {
                return false;
            }

            return true;
        }

        private bool UpdateGeometry(XcFace face, string type, string color, XcEntity concreteEnt, bool remove = false)
        {
            // In remove mode the face is hidden and taken off the layer if its flag says it is
            // there. This always returns true.
            if (remove)
            {
                face.IsVisible = false;
                if (layerFaces[face])
                {
                    surfaceInfoLayer.Geometry.Remove(face);
                    layerFaces[face] = false;
                }

                return true;
            }

            SurfaceInfo surfData = _mainVM.Settings.SurfaceInfoSettings.SurfaceInfos.FirstOrDefault(s => s.Name == type);
            XcModel objGeom = concreteEnt.Geometry as XcModel;

            // Returns false only when the piece has no meshes; no face is changed then.
            if (objGeom?.Meshes == null || objGeom.Meshes.Count <= 0) return false;

            // The piece's first mesh transform is applied so the cached face draws at the piece's
            // position.
            XcMatrix m = objGeom.Meshes.First().Transform;
            face.Transform = m;
            face.IsVisible = true;
            face.TopMostPriority = eTopMostPriority.High;

            // The color from the settings entry for the type wins. The stored color string is
            // parsed only when the type is no longer in the settings.
            if (surfData != null)
            {
                face.DrawColor = surfData.Color;
            }
            else
            {
                face.DrawColor = new XcColor(color);
            }

            // The flag makes sure each face is added to the layer once, however often it is
            // redrawn.
            if (!layerFaces[face])
            {
                surfaceInfoLayer.Geometry.Add(face);
                layerFaces[face] = true;
            }

            return true;
        }

        public bool IsSurfaceInfoPieceSelected
        {
            get
            {
                XcDoc doc = _mainVM.ActiveDoc;
                if (doc == null) return false;

                // True when the selected entity's mark has a surface data item, compared
                // case-sensitively.
                if (doc.SelectedEntity != null)
                {
                    foreach (var data in doc.SurfaceInfoDataItems.Values)
                    {
                        if (data.Mark == doc.SelectedEntity.MarkNumber)
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
        }

        public bool IsAddingSurfaces
        {
            get => appendingSurfaceInfo;
            set
            {
                // Setting the mode raises notifications for both button visibilities, which are
                // always opposite.
                appendingSurfaceInfo = value;

                FirePropertyChanged(nameof(AddSurfacesVisibility));
                FirePropertyChanged(nameof(RemoveSurfacesVisibility));
                FirePropertyChanged(nameof(IsAddingSurfaces));
            }
        }

        public Visibility AddSurfacesVisibility => appendingSurfaceInfo ? Visibility.Visible : Visibility.Collapsed;
        public Visibility RemoveSurfacesVisibility => appendingSurfaceInfo ? Visibility.Collapsed : Visibility.Visible;
        public ObservableCollection<PieceSurfaceData> SurfaceDataItems => GetSurfaceData(true);

        /// <summary>
        /// Also sets each entity's visibility to that of its object type. Marks are collected per
        /// visible or hidden type and keyed by mark number, so duplicates collapse. For example, 3
        /// visible marks and 2 hidden ones give TotalMarks 5 and EvaluatedMarks 3, and the method
        /// returns the data of the 3 visible marks (or of the 2 hidden ones when visible is false),
        /// sorted by mark.
        /// </summary>
        public ObservableCollection<PieceSurfaceData> GetSurfaceData(bool visible)
        {
            ObservableCollection<PieceSurfaceData> data = new ObservableCollection<PieceSurfaceData>();

            if (_mainVM.ActiveDoc == null) return data;
            ObservableCollection<ObjTypeItem> types = _mainVM.ViewManager.ObjectTypes;

            var vis = new Dictionary<string, XcEntity>();
            var invis = new Dictionary<string, XcEntity>();

            foreach (var type in types)
            {
                if (type.IsVisible)
                {
                    foreach (var e in type.Entities)
                    {
                        e.IsVisible = true;
                        vis[e.MarkNumber] = e;
                    }
                }
                else
                {
                    foreach (var e in type.Entities)
                    {
                        e.IsVisible = false;
                        invis[e.MarkNumber] = e;
                    }
                }
            }

            TotalMarks = vis.Count + invis.Count;
            EvaluatedMarks = vis.Count;

            // Data is ordered by its Mark string in ascending order before filtering.
            var sortedDict = from pair in _mainVM.ActiveDoc.SurfaceInfoDataItems orderby pair.Value.Mark ascending select pair;

            foreach (PieceSurfaceData d in sortedDict.Select(pair => pair.Value))
            {
                if (vis.ContainsKey(d.Mark) && visible)
                {
                    data.Add(d);
                }
                else if (invis.ContainsKey(d.Mark) && !visible)
                {
                    data.Add(d);
                }
            }

            return data;
        }

        public PieceSurfaceData SelectedSurfaceData
        {
            get => selectedSurfaceData;
            set
            {
                selectedSurfaceData = value;
                // Clearing the selected data sets SelectedMark to null, which takes the show-all
                // path in UpdateSelectedMark.
                SelectedMark = selectedSurfaceData?.Mark;
            }
        }

        public SurfaceInfo SelectedSurfaceInfo
        {
            get => _mainVM.Settings.SurfaceInfoSettings.SelectedSurfaceInfo;
            set
            {
                // Stored in the settings, where MarkEndMatch and OnMouseClick read it.
                _mainVM.Settings.SurfaceInfoSettings.SelectedSurfaceInfo = value;
                FirePropertyChanged(nameof(SelectedSurfaceInfo));
            }
        }

        public ObservableCollection<SurfaceInfo> SurfaceInfos => _mainVM.Settings.SurfaceInfoSettings.SurfaceInfos;

        private void UpdateSelectedMark()
        {
            XcDoc doc = _mainVM.ActiveDoc;
            if (doc?.GetTree() == null) return;
            // With no mark selected, everything is shown opaque, all tags are redrawn and the view
            // goes isometric. Otherwise all concrete turns transparent and UpdateVisibilities
            // brings the selected mark forward.
            if (string.IsNullOrEmpty(selectedMark))
            {
                doc.ShowAll();
                doc.SetAllConcreteTransparency(false);
                UpdateSurfaceInfoPieces(doc);
                _mainVM.ViewManager.ViewIsometric();
            }
            else
            {
                doc.SetAllConcreteTransparency(true);
                UpdateVisibilities();
            }
        }

        public void UpdateVisibilities()
        {
            // Entities are picked by exact mark equality. If none match, nothing changes.
            List<XcEntity> markEnts = entities.Where(HighlightMarkNumber).ToList();

            if (markEnts.Count <= 0) return;

            // In show-only-selected mode everything else is hidden. Otherwise each entity's
            // visibility is reset to its object type's.
            if (showOnlySelected)
            {
                _mainVM.ActiveDoc.HideAll();
            }
            else
            {
                SetAllConcreteToColor();
            }

            foreach (XcEntity markEnt in markEnts)
            {
                markEnt.IsVisible = true;
                markEnt.IsTransparent = false;
            }

            if (zoomInToIndividual)
            {
                // The view zooms to the first matching entity only, with a factor of 0.5.
                _mainVM.ViewManager.ZoomToObject(markEnts.First(), true, 0.5f);
            }

            if (showOnlySelected)
            {
                // In show-only-selected mode only the selected mark's tags are redrawn; otherwise
                // all are.
                ClearAllSurfaceInfoGeometry();

                foreach (XcEntity ent in markEnts)
                {
                    UpdateSurfaceInfoPieces(ent, _mainVM.ActiveDoc);
                }
            }
            else
            {
                UpdateSurfaceInfoPieces(_mainVM.ActiveDoc);
            }
        }

        public bool ZoomInToIndividual
        {
            get => zoomInToIndividual;
            set
            {
                zoomInToIndividual = value;
                FirePropertyChanged(nameof(ZoomInToIndividual));
                // Changing the flag re-runs the selected-mark view at once.
                UpdateSelectedMark();
            }
        }

        public bool ShowOnlySelected
        {
            get => showOnlySelected;
            set
            {
                showOnlySelected = value;
                FirePropertyChanged(nameof(ShowOnlySelected));
                UpdateSelectedMark();
            }
        }

        public bool? CheckAllCodes
        {
            get => checkAllCodes;
            set
            {
                checkAllCodes = value;

                // Setting null, the mixed state, leaves the product codes as they are; true or
                // false is applied to every code.
                if (value != null)
                {
                    foreach (ProductCodeItem item in _mainVM.ViewManager.ProductCodes)
                    {
                        item.IsVisible = (bool)value;
                    }
                }

                FirePropertyChanged(nameof(CheckAllCodes));
            }
        }

        public void UpdateCheckAllCodesBool()
        {
            int count = _mainVM.ViewManager.ProductCodes.Count;

            // An empty code list leaves the flag unchanged. For example, with 5 codes: 5 visible
            // gives true, 0 gives false, and 2 gives null.
            if (count <= 0) return;

            if (count == _mainVM.ViewManager.ProductCodes.Count(s => s.IsVisible))
            {
                CheckAllCodes = true;
            }
            else if (!_mainVM.ViewManager.ProductCodes.Any(s => s.IsVisible))
            {
                CheckAllCodes = false;
            }
            else
            {
                CheckAllCodes = null;
            }
        }

        public int TotalMarks
        {
            get => totalMarks;
            set
            {
                totalMarks = value;
                FirePropertyChanged(nameof(TotalMarks));
                FirePropertyChanged(nameof(ExcludedMarks));
                FirePropertyChanged(nameof(ExcludedMarksVisibility));
            }
        }

        public int EvaluatedMarks
        {
            get => evaluatedMarks;
            set
            {
                evaluatedMarks = value;
                FirePropertyChanged(nameof(EvaluatedMarks));
                FirePropertyChanged(nameof(ExcludedMarks));
                FirePropertyChanged(nameof(ExcludedMarksVisibility));
            }
        }

        /// <summary>
        /// With TotalMarks 5 and EvaluatedMarks 3 this gives 2, and the excluded-marks label is
        /// shown. It is collapsed only when the two totals are equal.
        /// </summary>
        public int ExcludedMarks => TotalMarks - EvaluatedMarks;
        public Visibility ExcludedMarksVisibility => TotalMarks == EvaluatedMarks ? Visibility.Collapsed : Visibility.Visible;

        public void OpenReport(bool changes)
        {
            if (Application.Current == null) return;
            // Any open report window is closed before a new one is opened. The changes flag is
            // passed to the new window.
            surfaceReportWindow?.Close();
            surfaceReportWindow = new SurfaceReportWindow(this, changes);
            surfaceReportWindow.Owner = Application.Current.MainWindow;
            _mainVM.SnapWindowLocation(surfaceReportWindow);
            surfaceReportWindow.Show();
        }

        public void OpenReport()
        {
            OpenReport(false);
        }

        /// <summary>
        /// Reconciles stored data with the pieces now in the tree by piece GUID. GUIDs whose piece
        /// is gone, or whose piece now has another mark, are removed from the old mark. A
        /// reassigned GUID creates data for the new mark carrying the old mark's SurfaceItems and
        /// Faces. Returns how many existing marks received such data.
        /// </summary>
        private int UpdateCodeItems()
        {
            XcDoc doc = _mainVM.ActiveDoc;
            if (doc == null) return 0;
            List<XcEntity> ents = doc.GetTree().GetFlatTreeItems();

            if (ents.Count <= 0) return 0;

            // If two entities share a piece GUID, the later one in the flat list wins.
            var pieceGuidDict = new Dictionary<string, XcEntity>();

            foreach (XcEntity ent in ents)
            {
                string pGuid = ent.GetPieceGuid();

                if (!String.IsNullOrEmpty(pGuid))
                {
                    pieceGuidDict[pGuid] = ent;
                }
            }

            int overridesAdded = 0;
            var newDataItems = new Dictionary<string, PieceSurfaceData>();

            for (int j = 0; j < doc.SurfaceInfoDataItems.Count; j++)
            {
                var d = doc.SurfaceInfoDataItems.ElementAt(j);
                PieceSurfaceData data = d.Value;

                for (int i = 0; i < data.PieceGuids.Count; i++)
                {
                    string pieceGuid = data.PieceGuids.ElementAt(i);

                    if (pieceGuid == null) continue;

                    // A GUID with no piece in the tree is dropped. Stepping i back keeps the next
                    // GUID from being skipped.
                    if (!pieceGuidDict.ContainsKey(pieceGuid))
                    {
                        data.PieceGuids.Remove(pieceGuid);
                        i--;
                        continue;
                    }
                    
                    XcEntity pEnt = pieceGuidDict[pieceGuid];

                    // Example: mark "A" lists g1, but the piece with g1 is now mark "B". g1 leaves
                    // "A", both marks are logged in markChanges, and new data for "B" is built
                    // with A's SurfaceItems and Faces plus g1. Further GUIDs that moved to "B" are
                    // added to the same new data.
                    if (pEnt.MarkNumber != data.Mark)
                    {
                        data.PieceGuids.Remove(pieceGuid);
                        i--;

                        XcMarkNumberChange mAdded = new XcMarkNumberChange(data.Mark);
                        if (!markChanges.ContainsKey(data.Mark)) markChanges[data.Mark] = mAdded;

                        if (newDataItems.ContainsKey(pEnt.MarkNumber))
                        {
                            newDataItems[pEnt.MarkNumber].PieceGuids.Add(pieceGuid);
                        }
                        else
                        {
                            PieceSurfaceData d2 = new PieceSurfaceData()
                            {
                                Mark = pEnt.MarkNumber,
                                Code = pEnt.GetCode(),
                                ObjectType = pEnt.ObjectType,
                                SurfaceItems = data.SurfaceItems,
                                Faces = data.Faces
                            };

                            d2.PieceGuids.Add(pieceGuid);
                            newDataItems[pEnt.MarkNumber] = d2;

                            mAdded = new XcMarkNumberChange(pEnt.MarkNumber);
                            if (!markChanges.ContainsKey(pEnt.MarkNumber)) markChanges[pEnt.MarkNumber] = mAdded;
                        }
                    }
                }
            }

            // The carried data is written only into marks that already exist in the document and
            // have no surface infos yet. Existing tags on a mark are never overwritten, and each
            // write counts as one override.
            foreach (var k in newDataItems)
            {
                if (doc.SurfaceInfoDataItems.ContainsKey(k.Key) && doc.SurfaceInfoDataItems[k.Key].SurfaceInfos <= 0)
                {
                    doc.SurfaceInfoDataItems[k.Key].SurfaceItems = k.Value.SurfaceItems;
                    doc.SurfaceInfoDataItems[k.Key].Faces = k.Value.Faces;
                    overridesAdded++;
                }
            }

            foreach (var d in doc.SurfaceInfoDataItems)
            {
                // A mark left with no piece GUIDs is logged under its key, replacing any record
                // already there.
                if (!d.Value.PieceGuids.Any())
                {
                    XcMarkNumberChange mRemoved = new XcMarkNumberChange(d.Key);
                    markChanges[d.Key] = mRemoved;
                }

                // The new piece and surface counts fill slots 1 and 3 next to the old counts that
                // GetEntities stored in slots 0 and 2.
                if (markChangeCounts.ContainsKey(d.Value.Mark))
                {
                    markChangeCounts[d.Value.Mark][1] = d.Value.PieceGuids.Count;
                    markChangeCounts[d.Value.Mark][3] = d.Value.SurfaceInfos;
                }
                else
                {
                    markChangeCounts[d.Value.Mark] = new int[4];
                    markChangeCounts[d.Value.Mark][1] = d.Value.PieceGuids.Count;
                    markChangeCounts[d.Value.Mark][3] = d.Value.SurfaceInfos;
                }
            }

            var added = new List<KeyValuePair<string, XcMarkNumberChange>>();
            var changed = new List<KeyValuePair<string, XcMarkNumberChange>>();
            var removed = new List<KeyValuePair<string, XcMarkNumberChange>>();

            // Only changes whose mark has counts are kept; each gets its four counts and is sorted
            // by change type.
            foreach (var k in markChanges)
            {
                if (markChangeCounts.ContainsKey(k.Key))
                {
                    k.Value.OldCount = markChangeCounts[k.Key][0];
                    k.Value.NewCount = markChangeCounts[k.Key][1];
                    k.Value.OldSurfaceCount = markChangeCounts[k.Key][2];
                    k.Value.NewSurfaceCount = markChangeCounts[k.Key][3];

                    if (k.Value.Change == XcMarkNumberChange.eMarkChangeType.Added) { added.Add(k); }
                    if (k.Value.Change == XcMarkNumberChange.eMarkChangeType.Changed) { changed.Add(k); }
                    if (k.Value.Change == XcMarkNumberChange.eMarkChangeType.Removed) { removed.Add(k); }
                }
            }

            // The same dictionary is cleared and refilled through the MarkChangeItems getter, so
            // the order is added, then changed, then removed. Assigning by indexer doesn't call
            // the property setter, so no change notifications are raised here.
            markChanges.Clear();

            foreach (var k in added) { MarkChangeItems[k.Key] = k.Value; }
            foreach (var k in changed) { MarkChangeItems[k.Key] = k.Value; }
            foreach (var k in removed) { MarkChangeItems[k.Key] = k.Value; }

            return overridesAdded;
        }

        public Dictionary<string, XcMarkNumberChange> MarkChangeItems
        {
            get => markChanges;
            set
            {
                // Only replacing the whole dictionary raises notifications for the list and its
                // three counts.
                markChanges = value;
                FirePropertyChanged(nameof(MarkChangeItems));
                FirePropertyChanged(nameof(MarksAdded));
                FirePropertyChanged(nameof(MarksRemoved));
                FirePropertyChanged(nameof(MarksChanged));
            }
        }

        public KeyValuePair<string, XcMarkNumberChange> SelectedMarkChangeItem
        {
            get => selectedMarkChangeItem;
            set
            {
                selectedMarkChangeItem = value;
                // The mark of the picked change becomes SelectedMark, which triggers the highlight
                // path.
                SelectedMark = value.Key;
            }
        }

        public string SelectedMark
        {
            get => selectedMark;
            set
            {
                selectedMark = value;
                UpdateSelectedMark();
                FirePropertyChanged(nameof(SelectedMark));
            }
        }

        public int MarksAdded => MarkChangeItems.Count(s => s.Value.Change == XcMarkNumberChange.eMarkChangeType.Added);
        public int MarksRemoved => MarkChangeItems.Count(s => s.Value.Change == XcMarkNumberChange.eMarkChangeType.Removed);
        public int MarksChanged => MarkChangeItems.Count(s => s.Value.Change == XcMarkNumberChange.eMarkChangeType.Changed);
        public int TotalMarkChanges
        {
            get => totalMarkChanges;
            set
            {
                // The notification for AnyMarkChanges is raised here, but that value is computed
                // from MarkChangeItems, not from this count.
                totalMarkChanges = value;
                FirePropertyChanged(nameof(TotalMarkChanges));
                FirePropertyChanged(nameof(AnyMarkChanges));
            }
        }

        public bool AnyMarkChanges => (MarksAdded + MarksRemoved + MarksChanged) > 0;

        public XcSettings Settings => _mainVM.Settings;
        public SurfaceInfoManager SurfaceInfoManager => _mainVM.SurfaceInfoManager;

        private void ProgressChanged(int progress, string message)
        {
            // Sets the main progress value and the status text together.
            _mainVM.Progress = progress;
            _mainVM.SetStatusMessage(message);
        }

        /// <summary>
        /// Prepares the tool each time it is activated. Concrete data is gathered first, then the
        /// document is handled as a production assembly, a structure document, or rejected. Each
        /// failure path sets IsActive false. Show states saved here are restored in OnClose.
        /// </summary>
        protected override async void OnStart()
        {
            _mainVM.StateManager.SaveShowStates();

            if (_mainVM.IsUnitTesting)
            {
                // Under unit testing the gathering runs synchronously without progress updates.
                GetEntities(false);
            }
            else
            {
                _mainVM.SetStatusMessage("Gathering concrete info...");
                _mainVM.ProgressVisibility = Visibility.Visible;
                _mainVM.IsRibbonEnabled = false;
                // Gathering runs on a worker thread through the progress-reporting overload. The
                // ribbon stays disabled and the progress bar visible until it finishes.
                await Task.Factory.StartNew(GetEntities);

                _mainVM.IsRibbonEnabled = true;
                _mainVM.ClearStatusMessage();
                _mainVM.ProgressVisibility = Visibility.Collapsed;
            }

            XcDoc doc = _mainVM.ActiveDoc;
            XcTree tree = doc.ActiveTree;

            if (doc.IsProductionAssembly())
            {
                if (tree.Style != eTreeStyle.PreCast)
                {
                    _mainVM.DisplayMessage("Haulmark concrete document is not formatted in the Geometry style. Unable to start surface info.");
                    IsActive = false;
                    return;
                }

                // Production assemblies need a selected step and the concrete entity.
                GetStepEnts();

                if (step == null || concreteEnt == null)
                {
                    IsActive = false;
                    return;
                }

                _mainVM.ViewManager.SelectionEnabled = false;
                // Everything is hidden, then only the concrete is shown, shaded and dark gray.
                doc.HideAll(); // Hard to select faces, etc.
                XcModel concrete = concreteEnt.Geometry as XcModel;

                if (concrete != null)
                {
                    concrete.ShadingMode = eShadingMode.Shaded;
                    concreteEnt.Geometry.DrawColor = XcColor.DarkGray;
                    concreteEnt.IsVisible = true;
                }
            }
            else if (doc.GetDocType() == eDocType.Structure)
            {
                // Structure documents are accepted only when the IFC application name starts with
                // the prefix checked here.
                if (!doc.IfcDoc.IfcApplication.StartsWith("Tekla"))
                {
                    _mainVM.DisplayMessage("This structure design document currently does not support surface infos. Please use a Tekla IFC exported file.");
                    IsActive = false;
                    return;
                }

                // With an entity selected, the tool deselects everything and restarts itself by
                // toggling IsActive, then leaves this pass.
                if (doc.SelectedEntity != null)
                {
                    doc.DeselectAll();
                    IsActive = false;
                    IsActive = true;
                    return;
                }

                // Every cached face is added to its object type's SurfaceFaces and registered in
                // layerFaces as not yet on the layer, which UpdateGeometry requires.
                layerFaces.Clear();

                foreach (var ent in entities)
                {
                    if (ent.Geometry != null && ent.Geometry is XcModel)
                    {
                        ObjTypeItem objType = _mainVM.ViewManager.ObjectTypes.First(o => o.ObjectType == ent.ObjectType);
                        var ff = faceDictionary[ent.Guid];

                        foreach (var f in ff)
                        {
                            objType?.SurfaceFaces.Add(f);
                            layerFaces[f] = false;
                        }
                    }
                }

                // Any override found by reconciliation marks the document modified and opens the
                // report in changes mode.
                var count = UpdateCodeItems();
                TotalMarkChanges = count;
                if (TotalMarkChanges > 0) // They changed something
                {
                    doc.IsModified = true;

                    OpenReport(true);
                }

                _mainVM.SetCursor(System.Windows.Input.Cursors.Wait, true);
                surfaceInfoLayer.IsVisible = true;
                _mainVM.ViewManager.SelectionEnabled = false;
                // Tags are drawn before everything is hidden. The concrete is then set white and
                // every object type made visible, with braces, foundations, the persistent crane
                // view and lifting points turned off.
                UpdateSurfaceInfoPieces(doc);
                doc.HideAll(); // Hard to select faces, etc.
                GraphicsOptionsManager.SetConcreteWhite(doc);

                foreach (ObjTypeItem objType in _mainVM.ViewManager.ObjectTypes)
                {
                    objType.IsVisible = true;
                }

                _mainVM.BracingManager.ShowBraces = false; // Hard to select faces, etc.
                _mainVM.ViewManager.ShowFoundations = false; // Hard to select faces, etc.

                _mainVM.Settings.UserSettings.PersistantCraneViewState = false;

                foreach (XcEntity ent in doc.ActiveTree.GetFlatTreeItems())
                {
                    if (ent.ImgSource == "LiftPointLifting.ico")
                    {
                        ent.IsVisible = false;
                    }
                }

                _mainVM.SetCursor(System.Windows.Input.Cursors.Arrow, true);
            }
            else
            {
                string message = "Document must be a precast detailing/structures haulmark model or a structure design model.";
                _mainVM.DisplayMessage(message);
                IsActive = false;
            }
        }

        protected override void OnClose()
        {
            // The caches are emptied first, so any later click or redraw finds no faces until
            // OnStart runs again.
            faceDictionary.Clear();
            layerFaces.Clear();
            entities.Clear();

            foreach (var item in _mainVM.ViewManager.ObjectTypes)
            {
                item.SurfaceFaces.Clear();
            }

            if (concreteEnt != null)
            {
                if (concreteEnt.Geometry is XcModel model)
                {
                    // The concrete goes back to wireframe in the user's wireframe color.
                    model.ShadingMode = eShadingMode.Wireframe;
                    model.DrawColor = _mainVM.Settings.UserSettings.ConcreteWireframeColor;
                    _mainVM.Refresh();
                }
            }

            concreteEnt = null;
            step = null;

            _mainVM.ViewManager.SelectionEnabled = true;
            XcDoc doc = _mainVM.ActiveDoc;

            // In structure documents the layer is cleared and hidden, all entities are shown, and
            // concrete colors are reapplied from the settings.
            if (doc != null && doc.GetDocType() == eDocType.Structure && doc.ActiveTree != null)
            {
                surfaceInfoLayer.Clear();
                surfaceInfoLayer.IsVisible = false;
                _mainVM.ViewManager.ShowAll();
                GraphicsOptionsManager.SetConcreteColors(doc, _mainVM.Settings);
            }

            surfaceReportWindow?.Close();

            // Restores the show states saved at the start of OnStart.
            _mainVM.StateManager.RestoreShowStates();
        }

        private void UpdateProgress(double val, double total)
        {
            // Converts a count to a percentage; 25 of 200 gives 12.5.
            _mainVM.Progress = (val / total) * 100d;
        }

        // Used to quickly evaluate concrete entities.
        private void GetEntities(bool updateProgress)
        {
            // Caches are cleared before the document checks, so a call with no tree leaves them
            // empty. On the worker thread, progress goes through Dispatcher.BeginInvoke, starting
            // at 0.
            faceDictionary.Clear();
            entities.Clear();

            if (updateProgress)
            {
                Application.Current.Dispatcher.BeginInvoke(new Action(UpdateProgress));
            }

            if (_mainVM.ActiveDoc?.Trees == null || _mainVM.ActiveDoc.Trees.Count <= 0) return;
            XcTree tree = _mainVM.ActiveDoc.GetTree();

            if (tree == null) return;
            // Only concrete entities with geometry are kept.
            entities = tree.GetFlatTreeItems(true).Where(e => e.IsConcreteEntity() && e.Geometry != null).ToList();

            if (_mainVM.ActiveDoc.GetDocType() == eDocType.Structure)
            {
                // Structure documents restart change tracking. Slots 0 and 2 of markChangeCounts
                // get each mark's piece and surface counts before this scan adds anything.
                MarkChangeItems.Clear();
                markChangeCounts.Clear();

                foreach (var data in _mainVM.ActiveDoc.SurfaceInfoDataItems)
                {
                    if (markChangeCounts.ContainsKey(data.Value.Mark))
                    {
                        markChangeCounts[data.Value.Mark][0] = data.Value.PieceGuids.Count;
                        markChangeCounts[data.Value.Mark][2] = data.Value.SurfaceInfos;
                    }
                    else
                    {
                        markChangeCounts[data.Value.Mark] = new int[4];
                        markChangeCounts[data.Value.Mark][0] = data.Value.PieceGuids.Count;
                        markChangeCounts[data.Value.Mark][2] = data.Value.SurfaceInfos;
                    }
                }

                float progress = 0;
                float total = entities.Count;

                // Entities are visited in mark order and their simple faces are cached, but only
                // for XcModel geometry.
                foreach (var g in entities.OrderBy(e => e.MarkNumber))
                {
                    progress++;
                    if (updateProgress)
                    {
                        Application.Current.Dispatcher.BeginInvoke(new Action(() => UpdateProgress(progress, total)));
                    }

                    string pGuid = g.GetPieceGuid();

                    bool isModel = false;

                    if (g.Geometry != null)
                    {
                        if (g.Geometry is XcModel part)
                        {
                            isModel = true;
                            faceDictionary[g.Guid] = part.GetSimpleFaces(false);
                        }
                    }

                    // Existing data for the mark gets this piece's GUID and the current code and
                    // object type. A mark seen for the first time gets new data, but only when the
                    // entity is a model.
                    if (_mainVM.ActiveDoc.SurfaceInfoDataItems.ContainsKey(g.MarkNumber))
                    {
                        if (pGuid != null)
                        {
                            _mainVM.ActiveDoc.SurfaceInfoDataItems[g.MarkNumber].PieceGuids.Add(pGuid);
                        }

                        _mainVM.ActiveDoc.SurfaceInfoDataItems[g.MarkNumber].Code = g.GetCode();
                        _mainVM.ActiveDoc.SurfaceInfoDataItems[g.MarkNumber].ObjectType = g.ObjectType;
                    }
                    else if (isModel)
                    {
                        var dFaces = faceDictionary[g.Guid];

                        if (dFaces != null)
                        {
                            // Faces counts only cached faces with positive area.
                            PieceSurfaceData data = new PieceSurfaceData()
                            {
                                Mark = g.MarkNumber,
                                Code = g.GetCode(),
                                ObjectType = g.ObjectType,
                                Faces = dFaces.Count(f => f.Area > 0f)
                            };

                            if (pGuid != null)
                            {
                                data.PieceGuids.Add(pGuid);
                            }

                            _mainVM.ActiveDoc.SurfaceInfoDataItems[g.MarkNumber] = data;
                            XcMarkNumberChange mAdded = new XcMarkNumberChange(g.MarkNumber);
                            // A newly created mark is logged as a change under its own key.
                            markChanges[g.MarkNumber] = mAdded;
                        }
                    }
                }
            }
        }

        bool sectionCubeOpen = false;
        public bool SectionCubeOpen
        {
            get => sectionCubeOpen;
            set
            {
                // The jig is started or ended only on a real change. Opening needs a document and
                // visible extents, from which the section cube is sized.
                if (sectionCubeOpen != value)
                {
                    var jig = GetJig("SectionCubeJig") as SectionCubeJig;
                    sectionCubeOpen = value;

                    if (sectionCubeOpen)
                    {
                        if (_mainVM.ActiveDoc == null) return;
                        var ext = _mainVM.GetGeometryLayer()?.GetVisibleExtents();
                        if (ext == null) return;
                        jig.SectionCube = new XcSectionCube(ext);
                        jig.Start();
                    }
                    else
                    {
                        jig.End();
                    }
                }

                FirePropertyChanged(nameof(SectionCubeOpen));
            }
        }

        public override void OnJigEnd(JigBase jig)
        {
            // Compares the jig's type name with the namespace prefix removed. Setting the property
            // keeps the bound checkbox in step when the jig ends by itself.
            if (jig.GetType().ToString().Replace("DravoVia.", "") == nameof(SectionCubeJig))
            {
                SectionCubeOpen = false; // Set this false make sure the checkbox updates accordingly
            }
        }

        private bool HighlightMarkNumber(XcEntity ent)
        {
            // Exact, case-sensitive match, unlike the trimmed, upper-cased comparison in
            // UpdateSurfaceInfoPieces.
            return ent.MarkNumber == selectedMark;
        }

        // For threading
        private void GetEntities()
        {
            // Parameterless overload handed to Task.Factory.StartNew in OnStart, with progress
            // reporting turned on.
            GetEntities(true);
        }

        // For threading
        private void UpdateProgress()
        {
            // Parameterless overload for the dispatcher; 0 of 1 resets progress to 0.
            UpdateProgress(0, 1);
        }

        /// <summary>
        /// Coplanar tags every face in the clicked plane across all marks. ProductCode spreads the
        /// tag to pieces with the same code. MarkNumber keeps it to the clicked mark, whose
        /// entities all share the tag through AddSurfaceInfo.
        /// </summary>
        public enum eGroupingType
        {
            Coplanar,
            ProductCode,
            MarkNumber
        }
    }
}
