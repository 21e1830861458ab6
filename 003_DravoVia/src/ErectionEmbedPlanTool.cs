/*
 * Runs an interactive plan-view tool. It switches the viewer to a top-down display of the lowest
 * grid and the building proxy entities, builds or refreshes an embed plan folder of chain
 * dimensions in the model tree, and restores the saved display when it closes. Each Is-prefixed
 * mode property stops every running jig, raises a change notification, and starts or ends one jig
 * registered under a string key in the constructor. When a jig ends, a shared handler clears the
 * mode flag of every jig that has stopped and is not continuous. Line and box-select jigs feed
 * ProcessLineJig and CreateCallout_OnJigEnd, which add new dimension or callout entities under
 * tree folders that GetFolder and FindPlane find by name.
 */
namespace DravoVia
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Input;
    using DravoVia.Core;
    using DravoVia.Geometry;

    /// <summary>
    /// Tool for drawing and editing an erection embed plan over a document's model tree, driven
    /// through its mode properties, commands and the mouse and selection events it overrides.
    /// </summary>
    public class ErectionEmbedPlanTool : ToolBase
    {
        /// <summary>
        /// Backing flags for the mode properties. Each is assigned only inside its property setter,
        /// so the matching jig is started or ended along with the flag.
        /// </summary>
        private bool isDimensioning = false;
        private bool isAngling = false;
        private bool isCreatingElevation = false;
        private bool isCreatingAnnotation = false;
        private bool isFreeMeasuring = false;
        private bool isLineDimensioning = false;
        private bool isCreatingCallout = false;
        private bool ordinate = false;

        /// <summary>
        /// The same instance is registered under the "Elevation" key. It is kept as a field so the
        /// constructor can set its continuous mode and direction overrides directly.
        /// </summary>
        private AnnotationJig annotationJig;
        /// <summary>
        /// Entities that have geometry and an IfcClass of IfcBuildingElementProxy, collected in
        /// OnStart. The elevation and annotation setters re-shade their models, and they skip
        /// shading while this is still null.
        /// </summary>
        private List<XcEntity> currentEntities;
        /// <summary>
        /// Captured in OnStart so that OnClose turns each viewer flag back on only if it was on
        /// before the tool started.
        /// </summary>
        private bool prevShowSurfaceInfos;
        private bool prevShowMarkEnds;
        /// <summary>
        /// Commands created in the constructor. The first three toggle a mode property, and the
        /// reset command deselects everything and toggles IsActive.
        /// </summary>
        private Command createElevationCommand;
        private Command createAnnotationCommand;
        private Command createCalloutCommand;
        private Command resetViewCommand;

        public Command CreateElevationCommand { get => this.createElevationCommand; set => this.createElevationCommand = value; }

        public Command CreateAnnotationCommand { get => this.createAnnotationCommand; set => this.createAnnotationCommand = value; }

        public Command CreateCalloutCommand { get => this.createCalloutCommand; set => this.createCalloutCommand = value; }

        public Command ResetViewCommand { get => this.resetViewCommand; set => this.resetViewCommand = value; }

        private List<XcGeometry> selectedGeometry = new List<XcGeometry>();
        /// <summary>
        /// Chain dimensions from the selected embed-plan dimension entities, refilled in
        /// OnActiveDocPropertyChanged on selection changes.
        /// </summary>
        private List<XcChainDimension> selectedDims = new List<XcChainDimension>();


        /// <summary>
        /// Turning this on starts the "Dimension" jig, with new dimensions parented under the embed
        /// plan folder. Turning it off ends the jig and clears that parent override.
        /// </summary>
        public bool IsDimensioning
        {
            get => this.isDimensioning;
            set
            {
                if (this.isDimensioning != value)
                {
                    // Every other jig is stopped first, so at most one interactive mode has a live
                    // jig.
                    JigBase.StopAllJigs();
                    this.isDimensioning = value;
                    this.FirePropertyChanged("IsDimensioning");
                    DimensionJig jig = this.GetJig("Dimension") as DimensionJig;
                    if (this.isDimensioning)
                    {
                        // With no active document the flag stays true and the jig is not started,
                        // because GetFolder reads the document's model tree.
                        if (this._mainVM.ActiveDoc == null) { return; }
                        jig.ParentEntityOverride = GetFolder();
                        jig.Start();
                    }
                    else
                    {
                        jig.End();
                        jig.ParentEntityOverride = null;
                    }
                }
            }
        }
        /// <summary>
        /// Follows the same pattern as IsDimensioning for the "Angle" jig. Z height differences are
        /// ignored only while this mode is on, and that setting is reset when the mode ends.
        /// </summary>
        public bool IsAngling
        {
            get => this.isAngling;
            set
            {
                if (this.isAngling != value)
                {
                    JigBase.StopAllJigs();
                    this.isAngling = value;
                    this.FirePropertyChanged("IsAngling");
                    AngleDimensionJig jig = this.GetJig("Angle") as AngleDimensionJig;
                    if (this.isAngling)
                    {
                        if (this._mainVM.ActiveDoc == null) { return; }
                        jig.ParentEntityOverride = GetFolder();
                        jig.IgnoreZHeightDifferences = true;
                        jig.Start();
                    }
                    else
                    {
                        jig.End();
                        jig.IgnoreZHeightDifferences = false;
                        jig.ParentEntityOverride = null;
                    }
                }
            }
        }
        /// <summary>
        /// Places elevation annotations through the continuous "Elevation" jig. While the mode is
        /// on, the collected proxy models are drawn midtone. When it is off they are forced
        /// unshaded again, and the view is refreshed in both cases.
        /// </summary>
        public bool IsCreatingElevation
        {
            get => this.isCreatingElevation;
            set
            {
                if (this.isCreatingElevation == value) { return; }
                JigBase.StopAllJigs();
                this.isCreatingElevation = value;
                this.FirePropertyChanged(nameof(this.IsCreatingElevation));
                // Before OnStart has collected entities, the flag changes and jigs are stopped,
                // but no shading or jig start happens.
                if (this.currentEntities == null) { return; }

                foreach (XcEntity entity in this.currentEntities)
                {
                    if (entity.Geometry is XcModel model)
                    {
                        model.ShadingMode = value ? eShadingMode.Midtone : eShadingMode.ForceOff;
                    }
                }

                this._mainVM.Refresh();
                if (value)
                {
                    // The parent override is set through the field, which is the same object as
                    // the "Elevation" jig.
                    this.annotationJig.ParentEntityOverride = GetFolder();
                    this.GetJig("Elevation").Start();
                }
                else
                {
                    // SuppressContinuous is raised only for the duration of End and then cleared,
                    // so the jig keeps its continuous behavior for the next Start.
                    this.GetJig("Elevation").SuppressContinuous = true;
                    this.GetJig("Elevation").End();
                    this.GetJig("Elevation").SuppressContinuous = false;
                }
            }
        }
        /// <summary>
        /// Has the same shading and null-entity behavior as IsCreatingElevation, but uses the
        /// non-continuous "Annotation" jig and needs no SuppressContinuous step.
        /// </summary>
        public bool IsCreatingAnnotation
        {
            get => this.isCreatingAnnotation;
            set
            {
                if (this.isCreatingAnnotation == value) { return; }
                JigBase.StopAllJigs();
                this.isCreatingAnnotation = value;
                this.FirePropertyChanged(nameof(this.IsCreatingAnnotation));

                if (this.currentEntities == null) { return; }
                foreach (XcEntity entity in this.currentEntities)
                {
                    if (entity.Geometry is XcModel model)
                    {
                        model.ShadingMode = value ? eShadingMode.Midtone : eShadingMode.ForceOff;
                    }
                }

                this._mainVM.Refresh();
                if (value)
                {
                    (this.GetJig("Annotation") as AnnotationJig).ParentEntityOverride = GetFolder();
                    this.GetJig("Annotation").Start();
                }
                else
                {
                    this.GetJig("Annotation").End();
                }
            }
        }
        /// <summary>
        /// Only starts the "FreeMeasure" jig. Turning the mode off relies on StopAllJigs rather
        /// than an explicit End call.
        /// </summary>
        public bool IsFreeMeasuring
        {
            get => this.isFreeMeasuring;
            set
            {
                if (this.isFreeMeasuring != value)
                {
                    JigBase.StopAllJigs();
                    this.isFreeMeasuring = value;
                    this.FirePropertyChanged("IsFreeMeasuring");
                    MeasureJig jig = this.GetJig("FreeMeasure") as MeasureJig;
                    if (this.isFreeMeasuring)
                    {
                        jig.Start();
                    }
                }
            }
        }
        /// <summary>
        /// Starts the "Line" jig. When that jig ends, AddLineDimension turns the drawn line into a
        /// chain dimension.
        /// </summary>
        public bool IsLineDimensioning
        {
            get => this.isLineDimensioning;
            set
            {
                if (this.isLineDimensioning == value) { return; }
                JigBase.StopAllJigs();
                this.isLineDimensioning = value;
                this.FirePropertyChanged("IsLineDimensioning");
                if (this.isLineDimensioning) { this.GetJig("Line").Start(); }
            }
        }
        /// <summary>
        /// With nothing selected, the user drags a box with the "BoxSelect" jig, and
        /// CreateCallout_OnJigEnd builds the callout from it. With a selection, the callout is
        /// built and added immediately.
        /// </summary>
        public bool IsCreatingCallout
        {
            get => this.isCreatingCallout;
            set
            {
                if (this.isCreatingCallout == value) { return; }
                JigBase.StopAllJigs();
                this.isCreatingCallout = value;
                this.FirePropertyChanged("IsCreatingCallout");
                if (this.isCreatingCallout)
                {
                    if (this._mainVM.ActiveDoc.SelectedEntities.Count == 0)
                    {
                        this.GetJig("BoxSelect").Start();
                    }
                    else
                    {
                        // Null is passed as the outline because no box was drawn on this path.
                        XcGeometryGroup callout = CalloutBuilder.CreateCallout(null, this._mainVM);
                        this.SetupCallout(callout);
                    }
                }
            }
        }
        /// <summary>
        /// Unlike the other mode properties, this setter has no equality guard. It restyles every
        /// chain dimension under the embed plan folder to Ordinate or Normal, then re-orients text
        /// and refreshes.
        /// </summary>
        public bool Ordinate
        {
            get => this.ordinate;
            set
            {
                this.ordinate = value;
                this.FirePropertyChanged("Ordinate");

                // Only the direct children of the embed plan folder are walked, and
                // XcUtils.GetDims supplies the chain dimensions within each one.
                foreach (XcEntity item in GetFolder().Children)
                {
                    foreach (XcChainDimension dim in XcUtils.GetDims(item))
                    {
                        if (value)
                        {
                            dim.Style = eDimensionStyle.Ordinate;
                        }
                        else
                        {
                            dim.Style = eDimensionStyle.Normal;
                        }
                    }
                }

                this._mainVM.ViewManager.SetTextOrientation();
                this._mainVM.Refresh();
            }
        }

        /// <summary>
        /// Registers the jigs under the string keys that GetJig and ToolBase_OnJigFinishedHandler
        /// use, and hooks their end events. The license, document type, tree style, name and
        /// command location are passed to ToolBase.
        /// </summary>
        public ErectionEmbedPlanTool(MainWindowViewModel mainVM) : base(mainVM, eLicenseTypes.Standard, eDocType.PlanMark, eTreeStyle.ErectionPlan, "Erection Plan Tool", eCommandLocation.LeftCommandBar)
        {
            this.OptionsBar = new EmbedPlanOptionsBar(this);
            this.CreateElevationCommand = Command.CreateNew(this.CreateElevation, "Dimension Mark Ends");
            this.CreateAnnotationCommand = Command.CreateNew(this.CreateAnnotation, "Create Annotation");
            this.CreateCalloutCommand = Command.CreateNew(this.CreateCallout, "Create Callout");
            this.ResetViewCommand = Command.CreateNew(this.ResetView, "Reset View");

            // Each jig that backs a mode property subscribes ToolBase_OnJigFinishedHandler, so its
            // mode flag is cleared once the jig stops.
            this.AddJig("Dimension", new DimensionJig(mainVM));
            this.GetJig("Dimension").OnJigEnd += this.ToolBase_OnJigFinishedHandler;
            this.AddJig("Angle", new AngleDimensionJig(mainVM));
            this.GetJig("Angle").OnJigEnd += this.ToolBase_OnJigFinishedHandler;
            // The elevation jig keeps its measure coordinate and is continuous, which also makes
            // ToolBase_OnJigFinishedHandler skip it. IsCreatingElevation is therefore cleared only
            // by the setter or the command. Its down and right directions are fixed to -Y and +X.
            this.annotationJig = new AnnotationJig(mainVM, true);
            this.AddJig("Elevation", this.annotationJig);
            this.annotationJig.KeepMeasureCoordinate = true;
            this.annotationJig.Continuous = true;
            this.annotationJig.DirectionDownOverride = -XcVector3.UnitY;
            this.annotationJig.DirectionRightOverride = XcVector3.UnitX;
            this.annotationJig.OnJigEnd += this.ToolBase_OnJigFinishedHandler;
            // The annotation jig uses the same fixed -Y and +X directions but is not continuous,
            // so the finish handler clears its mode when it stops.
            this.AddJig("Annotation", new AnnotationJig(mainVM, false) { DirectionDownOverride = -XcVector3.UnitY, DirectionRightOverride = XcVector3.UnitX });
            this.GetJig("Annotation").OnJigEnd += this.ToolBase_OnJigFinishedHandler;

            // The box-select jig draws a dashed blue rectangle at twice the normal line width.
            // CreateCallout_OnJigEnd is subscribed before the shared finish handler, so C# event
            // order runs the callout builder first.
            ShapeJig boxSelectJig = new ShapeJig(this._mainVM);
            XcRectangle rect = new XcRectangle();
            rect.DrawColor = XcColor.DodgerBlue;
            rect.LineWidthMultiplier = 2f;
            rect.IsDashed = true;
            boxSelectJig.Shape = rect;
            boxSelectJig.OnJigEnd += this.CreateCallout_OnJigEnd;
            boxSelectJig.OnJigEnd += this.ToolBase_OnJigFinishedHandler;
            this.AddJig("BoxSelect", boxSelectJig);
            this.AddJig("FreeMeasure", new MeasureJig(_mainVM));
            this.GetJig("FreeMeasure").OnJigEnd += this.ToolBase_OnJigFinishedHandler;
            // MapViewJig is registered without any end handler.
            this.AddJig("MapViewJig", new MapViewJig(this._mainVM));


            // The line jig draws on the Z = 0 plane, so both picked points lie in plan.
            this.AddJig("Line", new LineJig(this._mainVM)
            {
                DrawingPlane = new XcPlane() { Normal = XcVector3.UnitZ, Origin = XcVector3.Zero },
                LineWidthMultiplier = 2,
                LineColor = XcColor.DarkGreen
            });
            // AddLineDimension is subscribed before the finish handler, so the dimension is built
            // before IsLineDimensioning is reset.
            this.GetJig("Line").OnJigEnd += this.AddLineDimension;
            this.GetJig("Line").OnJigEnd += this.ToolBase_OnJigFinishedHandler;

            // This subscription is made once per tool instance, independently of OnStart and
            // OnClose.
            this._mainVM.ViewManager.ViewEventFired += this.MainVM_ViewEventFired;
        }

        /// <summary>
        /// Before an area is shown for a structure document, this hides any model tree item that
        /// uses the folder image and is named "Miscellaneous Geometry".
        /// </summary>
        private void MainVM_ViewEventFired(object sender, ViewEventArgs e)
        {
            if (this._mainVM.ActiveDoc == null) { return; }
            if ((e.Event == "PreShowArea") && XcUtils.IsStructure(this._mainVM.ActiveDoc))
            {
                XcEntity structureFolder = this._mainVM.ActiveDoc.GetTree(eTreeStyle.ModelTree).GetFlatTreeItems().FirstOrDefault(a => a.ImgSource == "Img_Folder" && a.TreeName == "Miscellaneous Geometry");
                if (structureFolder != null)
                {
                    structureFolder.IsVisible = false;
                }
            }
        }

        /// <summary>
        /// Runs after any hooked jig ends. It scans all jigs rather than just the sender, and
        /// clears the flag of every jig that has stopped and is not continuous. Each flag setter
        /// returns early when its flag is already false, so clearing an idle mode does nothing.
        /// BoxSelect and MapViewJig have no case and are ignored.
        /// </summary>
        private void ToolBase_OnJigFinishedHandler(object sender, EventArgs e)
        {
            // This is set before the flags are cleared. OnClose is the only place in this class
            // that turns it back off.
            this._mainVM.ViewManager.SuppressShowHideTreeItems = true;
            foreach (KeyValuePair<string, JigBase> item in this._jigs)
            {
                if (!item.Value.Running && !item.Value.Continuous)
                {
                    switch (item.Key)
                    {
                        case "Elevation":
                            this.IsCreatingElevation = false;
                            break;
                        case "Dimension":
                            this.IsDimensioning = false;
                            break;
                        case "Angle":
                            this.IsAngling = false;
                            break;
                        case "Annotation":
                            this.IsCreatingAnnotation = false;
                            break;
                        case "CreateCallout":
                            this.IsCreatingCallout = false;
                            break;
                        case "FreeMeasure":
                            this.IsFreeMeasuring = false;
                            break;
                        case "Line":
                            this.IsLineDimensioning = false;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Shows the *whole* plan with the current view. Useful if anything is hidden
        /// </summary>
        private void ResetView()
        {
            XcDoc doc = this._mainVM.ActiveDoc;
            // Without an active document, nothing is deselected and the tool is not toggled.
            if (doc == null)
            {
                return;
            }
            // Selection is cleared first, so the IsActive toggle below starts from an unselected
            // document.
            doc.DeselectAll();

            // Refresh in a weird way to make it work
            this.IsActive = false;
            this.IsActive = true;
        }


        /// <summary>
        /// Sets up the plan view in a fixed order. It remembers and turns off surface infos and
        /// mark ends, then validates the document and saves show states. Next it switches to a top
        /// view of only the lowest grid and reveals the proxy entities and their siblings. Finally
        /// it either updates the existing embed plan folder or builds a new one.
        /// </summary>
        protected override void OnStart()
        {
            // These two flags are captured and turned off before the document checks, so they are
            // already changed when any early return below runs.
            this.prevShowSurfaceInfos = this._mainVM.ViewManager.ShowSurfaceInfos;
            if (this.prevShowSurfaceInfos)
            {
                this._mainVM.ViewManager.ShowSurfaceInfos = false;
            }

            this.prevShowMarkEnds = this._mainVM.ViewManager.ShowMarkEnds;
            if (this.prevShowMarkEnds)
            {
                this._mainVM.ViewManager.ShowMarkEnds = false;
            }

            // Each failed check sets IsActive to false and shows a message before any event
            // subscription or show-state save happens.
            XcDoc doc = this._mainVM.ActiveDoc;
            if (doc == null)
            {
                this.IsActive = false;
                this._mainVM.DisplayMessage("No Document Loaded");
                return;
            }

            if (doc.GetDocType() != eDocType.Unknown)
            {
                this.IsActive = false;
                this._mainVM.DisplayMessage("No Document Loaded");
                return;
            }

            if (doc.GetApplcationType() != eDocApplication.General)
            {
                this.IsActive = false;
                this._mainVM.DisplayMessage("No Document Loaded");
                return;
            }

            // At least one model tree item must use the folder image; otherwise the tool reports
            // that no structures were found.
            if (!doc.GetTree(eTreeStyle.ModelTree).GetFlatTreeItems().Any(a => a.ImgSource == "Img_Folder"))
            {
                this.IsActive = false;
                this._mainVM.DisplayMessage("Could not find any structures");
                return;
            }

            // Subscribed here and removed again in OnClose.
            this._mainVM.ErectionManager.PropertyChanged += this.ErectionManager_PropertyChanged;
            this._mainVM.ViewManager.SuppressShowHideTreeItems = true;
            // Show states are saved before any of the visibility changes below, so
            // RestoreShowStates in OnClose can return to the earlier view.
            this._mainVM.StateManager.SaveShowStates();
            this._mainVM.ViewManager.ShowImages = false;
            this._mainVM.ViewManager.ShowObjs = false;
            this._mainVM.GridManager.ShowGrid = true;
            this._mainVM.BracingManager.ShowBraces = false;
            // Only the lowest grid is shown. ProcessLineJig also intersects drawn lines with this
            // same grid's lines.
            this._mainVM.GridManager.ShowOnlyGrid = this._mainVM.GridManager.LowestGrid;
            this._mainVM.Refresh();
            this._mainVM.FencingManager.ShowFences = false;
            this._mainVM.DimensionManager.DimensionType = eDimensionType.DoNotMove;
            this._mainVM.ActiveDoc.SetTree(eTreeStyle.ModelTree);
            XcTree tree = this._mainVM.ActiveDoc.ActiveTree;
            this._mainVM.ViewManager.ViewTop();
            this._mainVM.ViewManager.HideAll();
            this._mainVM.GridManager.ShowGridDimensions = true;
            this._mainVM.ViewManager.LevelOfDetailOverride = eLevelOfDetail.Medium;
            this._mainVM.ViewManager.UseLevelOfDetailOverride = true;
            // Whether the folder existed is recorded before it may be created further down. That
            // decides between updating the plan and building a new one.
            bool embedPlanExists = this.GetFolder() != null;
            if (this._mainVM.GridManager.DatumZLevel == null)
            {
                this._mainVM.ErectionManager.MeasureFromIndex = 1;
            }
            else
            {
                this._mainVM.ErectionManager.MeasureFromIndex = 0;
            }

            this._mainVM.DimensionManager.DimensionLayer.Clear();
            List<XcEntity> flatTree = tree.GetFlatTreeItems(true);
            // Only items with geometry and an IfcClass of IfcBuildingElementProxy are kept. They
            // are drawn unshaded now and re-shaded later by the elevation and annotation modes.
            this.currentEntities = flatTree.Where(u => u.Geometry != null && u.IfcClass == "IfcBuildingElementProxy").ToList();
            HashSet<XcEntity> parents = new HashSet<XcEntity>();
            foreach (XcEntity item in this.currentEntities)
            {
                item.IsVisible = true;
                if (item.Geometry is XcModel model)
                {
                    model.ShadingMode = eShadingMode.ForceOff;
                }
                // Distinct parents are gathered in the set, so every sibling of a proxy entity is
                // also made visible below.
                if (!parents.Contains(item.Parent) && item.Parent != null)
                {
                    parents.Add(item.Parent);
                }
            }
            foreach (XcEntity parent in parents)
            {
                foreach (XcEntity child in parent.Children)
                {
                    child.IsVisible = true;
                }
            }

            // Creates the top-level embed plan folder on first use with a read-only name, because
            // GetFolder finds it only by that exact name.
            XcEntity folder = this.GetFolder();
            if (folder == null)
            {
                folder = new XcEntity(this._mainVM.ActiveDoc);
                folder.IsTreeNameReadOnly = true;
                folder.TreeName = "Embed Plan (Job Sheet)";
                folder.ImgSource = "Img_ErectionPlan";
                tree.Items.Add(folder);
            }
            folder.IsVisible = true;
            // FindPlane creates the Miscellaneous Geometry folder when it is missing. That folder
            // and its CALLOUT-tagged children are shown.
            XcEntity plane = this.FindPlane();
            plane.IsVisible = true;
            plane.Children.Where(a => a.CustomData.ContainsKey("CALLOUT")).ForEach(a => a.IsVisible = true);
            if (embedPlanExists)
            {
                // Apply Updates
                Dictionary<string, XcEntity> dict = this._mainVM.ActiveDoc.GetTree(eTreeStyle.General).GetDictionary();
                // Only chain dimensions directly inside geometry groups of the folder's direct
                // children are updated. Each one is passed to ApplyUpdates together with the
                // General tree's dictionary.
                foreach (XcEntity entity in folder.Children)
                {
                    if (entity.Geometry is XcGeometryGroup group)
                    {
                        foreach (XcGeometry geo in group.Geometry)
                        {
                            if (geo is XcChainDimension dim)
                            {
                                this.ApplyUpdates(dim, dict);
                            }
                        }
                    }
                }
            }
            else
            {
                // A new folder is filled by ErectionPlanBuilder from the flat model tree and the
                // erection manager's measure coordinate.
                ErectionPlanBuilder.BuildEmbedPlan(flatTree, this._mainVM.ErectionManager.MeasureCoordinate, this._mainVM, folder);
            }
            this._mainVM.ViewManager.SetTextOrientation();
        }

        /// <summary>
        /// Refreshes mark end texts and the view whenever the erection manager's
        /// IsCreatingAnnotations property changes.
        /// </summary>
        private void ErectionManager_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsCreatingAnnotations")
            {
                this.UpdateMarkEnds();
                this._mainVM.Refresh();
            }
        }



        /// <summary>
        /// Reverses OnStart. It unsubscribes, ends the dimension and elevation modes through their
        /// setters, and shades plate models midtone. It then restores the saved show states, clears
        /// the temporary dimension and node layers, and drops the viewer overrides.
        /// </summary>
        protected override void OnClose()
        {
            this._mainVM.ErectionManager.PropertyChanged -= this.ErectionManager_PropertyChanged;
            this.IsDimensioning = false;
            this.IsCreatingElevation = false;
            // Every IfcPlate entity with geometry in the active tree is shaded midtone. The cast
            // requires that geometry to be an XcModel.
            foreach (XcEntity item in this._mainVM.ActiveDoc.ActiveTree.GetFlatTreeItems(true).Where(u => u.Geometry != null && u.IfcClass == "IfcPlate").ToList())
            {
                (item.Geometry as XcModel).ShadingMode = eShadingMode.Midtone;
            }
            this._mainVM.StateManager.RestoreShowStates();
            this._mainVM.ViewManager.ShowAll();
            this._mainVM.DimensionManager.DimensionLayer.Clear();
            this._mainVM.ViewManager.NodeLayer.Clear();
            this._mainVM.ViewManager.SuppressShowHideTreeItems = false;
            this._mainVM.ViewManager.UseLevelOfDetailOverride = false;
            this._mainVM.ViewManager.SuppressHitTesting = false;
            // Each flag is set back on only if it was on when the tool started.
            if (this.prevShowSurfaceInfos)
            {
                this._mainVM.ViewManager.ShowSurfaceInfos = true;
            }
            if (this.prevShowMarkEnds)
            {
                this._mainVM.ViewManager.ShowMarkEnds = true;
            }
        }

        /// <summary>
        /// Saves only the tool's type name; no mode flags or selection are stored.
        /// </summary>
        public override ToolState GetToolState()
        {
            return new ToolState() { ToolName = this.GetType().Name };
        }

        /// <summary>
        /// Restoration is delegated to ToolState.RestoreProperties, applied to this tool.
        /// </summary>
        public override void RestoreToolState(ToolState ts)
        {
            ts.RestoreProperties(this);
        }

        /// <summary>
        /// When no document is active, this only clears temporary dimensions. Otherwise it hides
        /// the document's embed plan folder, if any, and recolors its chain dimensions with the
        /// user's erection dimension color.
        /// </summary>
        protected override void OnActiveDocChanged(XcDoc doc)
        {
            if (doc == null)
            {
                this._mainVM.DimensionManager.DimensionLayer.Clear();
                return;
            }

            XcEntity folder = this.GetFolder();
            if (folder == null)
            {
                return;
            }
            folder.IsVisible = false;
            foreach (XcEntity item in folder.Children)
            {
                foreach (XcChainDimension dim in XcUtils.GetDims(item))
                {
                    dim.DrawColor = this._mainVM.Settings.UserSettings.ErectionDrawDim;
                }
            }
        }

        /// <summary>
        /// Ignored while the tool is inactive. Keeps selectedDims in step with the selection, using
        /// dimension entities whose parent uses the folder image.
        /// </summary>
        protected override void OnActiveDocPropertyChanged(string propertyName)
        {
            if (!this.IsActive) { return; }

            // An empty multi-selection leaves selectedDims unchanged.
            if (propertyName == "SelectedEntities" && this._mainVM.ActiveDoc.SelectedEntities.Count > 0)
            {
                this.selectedDims.Clear();
                foreach (XcEntity entity in this._mainVM.ActiveDoc.SelectedEntities)
                {
                    // A dimension counts only when its entity uses the dimension image and its
                    // parent uses the folder image.
                    if (entity.ImgSource == "Img_Dimension" && entity.Parent.ImgSource == "Img_Folder")
                    {
                        this.selectedDims.AddRange(XcUtils.GetDims(entity));
                    }
                }
            }

            if (propertyName == "SelectedEntity")
            {
                // For a single selection, selectedDims is cleared first, so a non-dimension
                // selection leaves it empty.
                this.selectedDims.Clear();
                XcEntity entity = this._mainVM.ActiveDoc.SelectedEntity;
                if (entity == null) { return; }
                if (entity.ImgSource == "Img_Dimension" && entity.Parent.ImgSource == "Img_Folder")
                {
                    this.selectedDims.AddRange(XcUtils.GetDims(entity));
                    entity.IsVisible = true;
                }
                else if (entity == this.FindPlane())
                {
                    this.FindPlane().IsVisible = true;
                }

                // For any non-null selection, non-callout children of the Miscellaneous Geometry
                // folder are hidden and callout children are shown.
                foreach (XcEntity plane in this.FindPlane().Children)
                {
                    plane.IsVisible = plane.CustomData.ContainsKey("CALLOUT");
                }
            }
        }

        /// <summary>
        /// Handles left clicks only. Clicking a chain dimension selects its entity, and clicking an
        /// annotation inside a group selects the group. Clicking a shaded model swaps the plan
        /// dimensions for temporary plate dimensions, while clicking empty space without dragging
        /// restores the plan. Pan is re-enabled after every left click.
        /// </summary>
        public override void OnMouseClick(int x, int y, MouseButton changedButton, int clickCount)
        {
            if (changedButton != MouseButton.Left) { return; }
            if (this._mainVM.ViewManager.MouseOverHit != null)
            {
                if (this._mainVM.ViewManager.MouseOverHit.Geometry is XcChainDimension dim)
                {
                    // The dimension's tag is shown as the status message.
                    this._mainVM.SetStatusMessage(this._mainVM.ViewManager.MouseOverHit.Geometry.Tag);
                    this._mainVM.ActiveDoc.SelectedEntity = this._mainVM.ActiveDoc.GetEntity(dim);
                    // If the clicked dimension is not in the temporary dimension layer, the embed
                    // plan folder is made visible.
                    if (!this._mainVM.DimensionManager.DimensionLayer.Geometry.Contains(dim))
                    {
                        this.GetFolder().IsVisible = true;
                    }
                }
                else if (this._mainVM.ViewManager.MouseOverHit.Geometry is XcGeometryGroup group)
                {
                    if (this._mainVM.ViewManager.MouseOverHit.InnerHitInfo?.Geometry is XcAnnotation anno)
                    {
                        XcEntity entity = this._mainVM.ActiveDoc.GetEntity(group);
                        this._mainVM.ActiveDoc.SelectedEntity = entity;
                        // Critical notes are shown only when the viewer has them enabled.
                        if (this._mainVM.ViewManager.CriticalNotesEnabled)
                        {
                            this._mainVM.ShowCriticalNotes();
                        }
                    }
                }
                else if (this._mainVM.ViewManager.MouseOverHit.Geometry is XcModel model && (model.ShadingMode == eShadingMode.Midtone || model.ShadingMode == eShadingMode.Default || model.ShadingMode == eShadingMode.Wireframe))
                {
                    // Only models drawn midtone, default or wireframe reach this point; models
                    // with ForceOff shading, as set for proxies in OnStart, are skipped. The plan
                    // folder is hidden so that only this plate's dimensions show.
                    this._mainVM.DimensionManager.DimensionLayer.Clear();
                    this.GetFolder().IsVisible = false;
                    ErectionPlanBuilder.BuildPlateDims(model, this._mainVM);
                }
            }
            else if (!this._mainVM.ViewManager.IsDragging)
            {
                // A click on empty space that does not end a drag clears the plate dimensions and
                // shows the plan folder again.
                this._mainVM.DimensionManager.DimensionLayer.Clear();
                this.GetFolder().IsVisible = true;
            }
            this._mainVM.ViewManager.PanEnabled = true;
        }

        /// <summary>
        /// Handler for the line jig's end event. It builds the dimension, then re-orients dimension
        /// text, as Ordinate does after restyling.
        /// </summary>
        private void AddLineDimension(object sender, EventArgs e)
        {
            this.ProcessLineJig();
            this._mainVM.ViewManager.SetTextOrientation();
        }

        /// <summary>
        /// Turns the two picked points into a chain dimension across foundation embeds. Embeds
        /// whose extents the picked line crosses in plan are selected. The one whose origin is
        /// nearest the first pick becomes the start, and the selected embed farthest from the start
        /// sets the direction. Points for the other embeds and for each lowest-grid crossing are
        /// added, and the dimension goes into the geometry layer and under the embed plan folder.
        /// </summary>
        private void ProcessLineJig()
        {
            if (this._mainVM.ActiveDoc == null) { return; }

            List<XcEntity> embeds = ErectionPlanBuilder.GetFoundationEmbeds(this._mainVM.ActiveDoc.GetTree(eTreeStyle.General).GetFlatTreeItems());
            List<XcEntity> selectedEmbeds = new List<XcEntity>();

            LineJig lineJig = this.GetJig("Line") as LineJig;

            // Fewer than two points means no full line was drawn, so nothing is created.
            if (lineJig.Points.Count < 2)
            {
                return;
            }

            XcEntity startEmbed = null;
            // Example: picks at (0,0) and (10,0) that cross embeds with origins (1,0) and (6,0)
            // give distances 1 and 6, so the embed at (1,0) becomes the start.
            float min = float.MaxValue;

            foreach (var embed in embeds)
            {
                var extents = embed.Geometry.GetExtents();
                if (GeomUtils.LineBoxIntersect2d(new XcLine(lineJig.Points[0], lineJig.Points[1]), extents))
                {
                    selectedEmbeds.Add(embed);
                    XcVector3 diff = lineJig.Points[0] - embed.Origin;
                    float length = diff.Length;
                    if (length < min)
                    {
                        startEmbed = embed;
                        min = length;
                    }
                }
            }

            // If no embed is crossed, no dimension is created.
            if (startEmbed == null)
            {
                return;
            }

            this._mainVM.ViewManager.SuppressHitTesting = false;

            XcChainDimension dim = new XcChainDimension();
            dim.AddPoint(startEmbed.Origin);
            XcEntity endEmbed = null;
            // max starts at 0 and the comparison is strict, so an embed at the start origin never
            // becomes the end. Continuing the example, the embed at (6,0) is 5 away and becomes
            // the end.
            float max = 0f;

            foreach (XcEntity embed in selectedEmbeds)
            {
                XcVector3 diff = embed.Origin - startEmbed.Origin;
                float distance = diff.Length;
                if (distance > max)
                {
                    max = distance;
                    endEmbed = embed;
                }
            }

            // endEmbed stays null only when every selected embed shares the start origin.
            if (endEmbed == null)
            {
                // With a single embed, the direction comes from the drawn line flattened to Z = 0,
                // and the points are that embed plus the grid crossings. When several embeds share
                // one origin, nothing is created.
                if (selectedEmbeds.Count == 1)
                {
                    XcVector3 lineDirection = lineJig.Points[1] - lineJig.Points[0];
                    lineDirection.Z = 0;

                    dim.DimensionDirection = lineDirection.Normalized();
                    // The extension direction is the cross product with +Z, a perpendicular in
                    // plan; for a dimension direction of +X it is -Y.
                    dim.ExtensionDirection = XcVector3.Cross(dim.DimensionDirection, XcVector3.UnitZ);

                    foreach (var line in this._mainVM.GridManager.LowestGrid.GridLines)
                    {
                        // Each grid line is taken from its first point to its last, and only the
                        // crossings returned by LineLineIntersection2d are added.
                        XcVector3? intersection = GeomUtils.LineLineIntersection2d(new XcLine(line.Points[0], line.Points.Last()), new XcLine(lineJig.Points[0], lineJig.Points[1]));
                        if (intersection != null)
                        {
                            dim.AddPoint(intersection.Value);
                        }
                    }
                    dim.DrawColor = this._mainVM.Settings.UserSettings.ErectionDrawDim;
                    dim.IsVisible = true;
                    dim.NeedsRebuild = true;
                    this._mainVM.GetGeometryLayer().Geometry.Add(dim);

                    XcEntity xcDim = new XcEntity(this._mainVM.ActiveDoc);
                    xcDim.Geometry = dim;
                    xcDim.TreeName = "Line dimension";
                    xcDim.ImgSource = "Img_Dimension";
                    XcEntity folder = this.GetFolder();
                    if (folder != null)
                    {
                        folder.AddMoveChild(xcDim);
                        folder.IsExpanded = true;
                    }
                }
                return;
            }

            // The direction is flattened to Z = 0 before normalizing, so embeds at different
            // heights still give a plan direction. Here the extension direction is normalized as
            // well.
            XcVector3 dimensionDirection = endEmbed.Origin - startEmbed.Origin;
            dimensionDirection.Z = 0;
            dim.DimensionDirection = dimensionDirection.Normalized();
            dim.ExtensionDirection = XcVector3.Cross(dim.DimensionDirection, XcVector3.UnitZ).Normalized();

            // Embeds at the start origin are skipped because that point was already added; in the
            // example only (6,0) is added.
            foreach (XcEntity embed in selectedEmbeds)
            {
                if (!GeomUtils.VectorEquals(embed.Origin, startEmbed.Origin))
                {
                    dim.AddPoint(embed.Origin);
                }
            }

            foreach (var line in this._mainVM.GridManager.LowestGrid.GridLines)
            {
                XcVector3? intersection = GeomUtils.LineLineIntersection2d(new XcLine(line.Points[0], line.Points.Last()), new XcLine(lineJig.Points[0], lineJig.Points[1]));
                if (intersection != null)
                {
                    dim.AddPoint(intersection.Value);
                }
            }

            dim.DrawColor = this._mainVM.Settings.UserSettings.ErectionDrawDim;
            dim.IsVisible = true;
            dim.NeedsRebuild = true;
            // Extension line settings are applied from the application settings through
            // GraphicsOptionsManager.
            GraphicsOptionsManager.SetDimensionExtentionSettings(dim, this._mainVM.Settings);
            this._mainVM.GetGeometryLayer().Geometry.Add(dim);

            // The start text is the code shared by all crossed embeds, falling back to SEE_DWGS if
            // any code differs. selectedEmbeds is non-empty here because it holds at least the
            // start embed.
            string startText = selectedEmbeds[0].GetCode();
            if (!selectedEmbeds.TrueForAll(a => a.GetCode() == startText))
            {
                startText = "SEE_DWGS";
            }
            dim.StartText = startText;
            // The new entity is moved into the embed plan folder only when that folder exists. The
            // dimension is in the geometry layer either way.
            XcEntity x = new XcEntity(this._mainVM.ActiveDoc);
            x.Geometry = dim;
            x.TreeName = "Line dimension";
            x.ImgSource = "Img_Dimension";
            XcEntity fold = this.GetFolder();
            if (fold != null)
            {
                fold.AddMoveChild(x);
                fold.IsExpanded = true;
            }
        }

        /// <summary>
        /// Recomputes the heights shown on round annotations under the folder returned by
        /// GetFolder, creating a folder when none is found. The height is the leader's Z minus the
        /// erection measure coordinate, converted from meters to inches and formatted as an
        /// imperial string at the document's rounding. Only the text part flagged as a measurement
        /// is rewritten, and the top part is checked before the bottom.
        /// </summary>
        private void UpdateMarkEnds()
        {
            XcEntity folder = this.GetFolder();
            if (folder == null)
            {
                folder = new XcEntity(this._mainVM.ActiveDoc);
                folder.IsTreeNameReadOnly = true;
                folder.TreeName = "Mark ends (scaled sizes, DO NOT USE FOR CUTTING)";
                folder.ImgSource = "Img_ElevationPlan";
                this._mainVM.ActiveDoc.GetTree(eTreeStyle.ModelTree).Items.Add(folder);
            }

            float measureCoordinate = this._mainVM.ErectionManager.MeasureCoordinate;

            foreach (XcEntity markEnd in folder.Children)
            {
                if (markEnd.Geometry is XcAnnotation annotation && annotation.AnnotationOutlineType == eAnnotationOutlineType.Round)
                {
                    // Example: a leader at Z = 3.0 m with a measure coordinate of 0.5 m gives 2.5
                    // m, about 98.4 in, before imperial formatting.
                    float height = annotation.LeaderPosition.Z - measureCoordinate;
                    if (annotation.TopXcText.IsMeasurement)
                    {
                        annotation.TopText = UnitConverter.GetImperialString(height.MetersToInches(), this._mainVM.ActiveDoc.MeasurementRounding);
                        // The flag is set again after the text is replaced, so the same part is
                        // still found as the measurement next time.
                        annotation.TopXcText.IsMeasurement = true;
                    }
                    else if (annotation.BotXcText.IsMeasurement)
                    {
                        annotation.BotText = UnitConverter.GetImperialString(height.MetersToInches(), this._mainVM.ActiveDoc.MeasurementRounding);
                        annotation.BotXcText.IsMeasurement = true;
                    }
                }
            }
        }

        /// <summary>
        /// Create an erection elevation annotation
        /// </summary>
        public void CreateElevation()
        {
            // Each command invocation flips the mode, so one command both starts and stops
            // elevation placement.
            this.IsCreatingElevation = !this.IsCreatingElevation;
        }

        private void CreateAnnotation()
        {
            this.IsCreatingAnnotation = !this.IsCreatingAnnotation;
        }

        private void CreateCallout()
        {
            this.IsCreatingCallout = !this.IsCreatingCallout;
        }

        /// <summary>
        /// Builds a closed four-corner outline from the dragged box and creates a callout from it.
        /// The two remaining corners come from projecting the diagonal onto the shape's right and
        /// down directions. For example, with start (0,0), end (4,-3), right +X and down -Y, point2
        /// is (4,0) and point4 is (0,-3), and the start is repeated to close the outline.
        /// </summary>
        private void CreateCallout_OnJigEnd(object sender, EventArgs e)
        {
            ShapeJig jig = this.GetJig("BoxSelect") as ShapeJig;
            XcShapeBase shape = jig.Shape;
            XcPolyLine result = new XcPolyLine();

            // A zero-size box or a canceled jig creates nothing and leaves IsCreatingCallout
            // unchanged.
            if (GeomUtils.VectorEquals(shape.StartPoint, shape.EndPoint) || jig.Canceled) { return; }

            XcVector3 startPoint = shape.StartPoint;
            XcVector3 endPoint = shape.EndPoint;
            XcVector3 point2 = startPoint + shape.DirectionRight * XcVector3.Dot(endPoint - startPoint, shape.DirectionRight);
            XcVector3 point4 = startPoint + shape.DirectionDown * XcVector3.Dot(endPoint - startPoint, shape.DirectionDown);
            result.Points.Add(startPoint);
            result.Points.Add(point2);
            result.Points.Add(endPoint);
            result.Points.Add(point4);
            result.Points.Add(startPoint);

            XcGeometryGroup callout = CalloutBuilder.CreateCallout(result, this._mainVM);
            this.SetupCallout(callout);
            // The mode is cleared here because the shared finish handler has no case for the
            // BoxSelect key.
            this.IsCreatingCallout = false;
        }

        /// <summary>
        /// Wraps a callout group in a tree entity named after its first annotation's top text. The
        /// entity is tagged with the CALLOUT key that the visibility code checks, the group is
        /// added to the callout layer, and the entity is moved under the Miscellaneous Geometry
        /// folder.
        /// </summary>
        private void SetupCallout(XcGeometryGroup callout)
        {
            // A null callout from CalloutBuilder is ignored.
            if (callout == null) { return; }
            // Extents are computed before the group is stored, and the return value is discarded.
            callout.GetExtents();

            // The group must contain an XcAnnotation, because its top text becomes the entity's
            // tree name.
            XcAnnotation ann = (XcAnnotation)callout.Geometry.FirstOrDefault(a => a is XcAnnotation);

            XcEntity entity = new XcEntity(this._mainVM.ActiveDoc);
            entity.Geometry = callout;
            entity.TreeName = ann.TopText;
            entity.ImgSource = "NoteImage";
            entity.CustomData.Add("CALLOUT", "");
            XcEntity folder = this.FindPlane();
            this._mainVM.AnnotationManager.CalloutLayer.Geometry.Add(callout);
            folder.AddMoveChild(entity);
        }

        /// <summary>
        /// Looks up the embed plan folder by exact tree name among the top-level model tree items.
        /// Returns null when the tree or the folder is absent and never creates the folder.
        /// </summary>
        private XcEntity GetFolder()
        {
            XcTree tree = this._mainVM.ActiveDoc.GetTree(eTreeStyle.ModelTree);
            if (tree == null)
            {
                return null;
            }
            return tree.Items.FirstOrDefault(a => a.TreeName == "Embed Plan (Job Sheet)");
        }
        /// <summary>
        /// Returns the top-level Miscellaneous Geometry folder, creating and adding it with a
        /// read-only name when missing. Callers get null only when the model tree itself is absent.
        /// </summary>
        private XcEntity FindPlane()
        {
            XcTree tree = this._mainVM.ActiveDoc.GetTree(eTreeStyle.ModelTree);
            if (tree == null)
            {
                return null;
            }
            XcEntity folder = tree.Items.FirstOrDefault(a => a.TreeName == "Miscellaneous Geometry");
            if (folder == null)
            {
                folder = new XcEntity(this._mainVM.ActiveDoc);
                folder.TreeName = "Miscellaneous Geometry";
                folder.IsTreeNameReadOnly = true;
                folder.ImgSource = "NoteImage";
                this._mainVM.ActiveDoc.GetTree(eTreeStyle.ModelTree).Items.Add(folder);
            }
            return folder;
        }

        private void ApplyUpdates(XcChainDimension dim, Dictionary<string, XcEntity> dict)
        {
            if (!dim.IsAutoGenerated)
            {
                return;
            }

            for (int i = 0; i < dim.Points.Count; i++)
            {
                XcVector3 point = dim.Points[i];
                PointInfo info = dim.PointInfos[i];
                if (!string.IsNullOrEmpty(info.FullHierarchy))
                {
                    if (dict.ContainsKey(info.FullHierarchy))
                    {
                        XcVector3 newPoint = dict[info.FullHierarchy].Origin;
                        // Only a point whose origin actually changed is replaced and flags the
                        // dimension for rebuild.
                        if (!GeomUtils.VectorEquals(newPoint, point))
                        {
                            dim.ChangePoint(newPoint, i);
                            dim.NeedsRebuild = true;
                        }
                    }
                    else
                    {
                        // The point is removed by its value rather than by index.
                        dim.RemovePoint(point);
                        dim.NeedsRebuild = true;
                    }
                }
            }
        }
    }
}
