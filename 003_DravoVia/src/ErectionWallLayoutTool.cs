/*
 * Provides an interactive plan-view tool for laying out erection walls: it draws wall outlines,
 * lets the user pick walls, and builds and filters dimensions for the picked walls. OnStart checks
 * the active model, saves viewer state, loads deleted-dimension hashes from the document's "dp"
 * custom data, and fills Lines and BotFaces. Clicks and tree selection both feed SelectedWalls and
 * then HighlightSelection, which rebuilds the dimension layer and drops anything recorded as
 * deleted. Four boolean modes (dimensioning, angling, free measuring, table annotation) are
 * mutually exclusive, and each starts or ends its own jig. OnClose restores the viewer state saved
 * at start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;

namespace DravoVia
{
    /// <summary>
    /// A ToolBase that keeps its per-wall geometry in two dictionaries keyed by wall entity, Lines
    /// and BotFaces, and treats SelectedWalls as a subset of their keys.
    /// </summary>
    public class ErectionWallLayoutTool : ToolBase
    {
        /// <summary>
        /// Backing fields for the four exclusive modes; each is assigned only after the matching
        /// property has switched the other three off.
        /// </summary>
        private bool isDimensioning = false;
        private bool isAngling = false;
        private bool isMeasuring = false;
        private bool isTableAnnotation = false;
        /// <summary>
        /// Viewer flags captured in OnStart and switched off while the tool runs; OnClose switches
        /// each back on only if it was on at start.
        /// </summary>
        private bool _showSurfaceInfos;
        private bool _showRightAngle;
        /// <summary>
        /// Walls picked by click or tree selection; every entry comes from BotFaces keys, so
        /// lookups like BotFaces[wall] in RunningDimension find an entry.
        /// </summary>
        private readonly List<XcEntity> selectedWalls;
        private readonly Command runningDimCommand;
        private readonly Command permanentDimCommand;
        /// <summary>
        /// Geometry returned by the most recent ErectionPlanBuilder.BuildDims call in
        /// HighlightSelection; PermanentDimension turns each item into a tree entity.
        /// </summary>
        private List<XcGeometryGroup> polylines = new List<XcGeometryGroup>();
        /// <summary>
        /// Hashes of chain dimensions the user deleted, loaded from "dp" in OnStart and extended by
        /// Delete; HighlightSelection removes rebuilt dimensions whose hash is listed here.
        /// </summary>
        private List<string> lineDimHashes = new List<string>();
        /// <summary>
        /// Leader positions of deleted annotations; HighlightSelection removes rebuilt annotations
        /// whose leader matches one of these within GeomUtils.VectorEquals.
        /// </summary>
        private List<XcVector3> removedAnnotationPositions = new List<XcVector3>();
        /// <summary>
        /// Outline per wall, produced by ErectionPlanBuilder.GenWallOutlines in OnStart; segments
        /// are stored as consecutive point pairs.
        /// </summary>
        public Dictionary<XcEntity, XcLines> Lines = new Dictionary<XcEntity, XcLines>();
        /// <summary>
        /// Face geometry per wall, used for hit-testing clicks (GetWall), highlighting, and extents
        /// in RunningDimension. This class only reads and clears it; it is read right after
        /// GenWallOutlines receives this tool.
        /// </summary>
        private readonly Dictionary<XcEntity, List<XcGeometry>> botFaces = new Dictionary<XcEntity, List<XcGeometry>>();
        public Dictionary<XcEntity, List<XcGeometry>> BotFaces
        {
            get { return botFaces; }
        }
        public List<XcEntity> SelectedWalls
        {
            get { return this.selectedWalls; }
        }
        public Command RunningDimCommand
        {
            get { return this.runningDimCommand; }
        }
        public Command PermanentDimCommand
        {
            get { return this.permanentDimCommand; }
        }

        /// <summary>
        /// Registers the five jigs by their Language.Tool keys, so the Is* properties and
        /// OnMouseClick can fetch them with GetJig. It then wraps RunningDimension and
        /// PermanentDimension as commands and creates the options bar. The Measure jig cast assumes
        /// that key maps to a MeasureJig, otherwise the event subscription throws.
        /// </summary>
        public ErectionWallLayoutTool(MainWindowViewModel mainVM)
            : base(mainVM, eLicenseTypes.Full, eDocType.All, eTreeStyle.Structure, "Erection Wall Layout Setup", eCommandLocation.Dims, eCyteRelRequirements.None)
        {
            this.AddJig(Language.Tool.Dimension, new DimensionJig(mainVM));
            this.AddJig(Language.Tool.Measure, new MeasureJig(_mainVM));
            this.AddJig(Language.Tool.MapAreaSelect, new MapViewJig(_mainVM));
            this.AddJig(Language.Tool.TableAnnotation, new TableAnnotationJig(_mainVM));
            this.AddJig(Language.Tool.AngleDimension, new AngleDimensionJig(_mainVM));
            this.runningDimCommand = Command.CreateNew(RunningDimension, Language.Viewer.Command_RunningDim);
            this.permanentDimCommand = Command.CreateNew(PermanentDimension, Language.Viewer.Command_PermanentDim);
            selectedWalls = new List<XcEntity>();
            this.OptionsBar = new WallLayoutOptionsBar(this);
            MeasureJig measureJig = this.GetJig(Language.Tool.Measure) as MeasureJig;
            measureJig.OnNodeUpdate += MeasureJig_OnNodeUpdate;
        }
        /// <summary>
        /// Stores the extension settings of a dragged chain dimension in the document's "ptd"
        /// custom data, keyed by the dimension's hash. Entries are parsed with the "ptd:" prefix,
        /// the one matching the hash is updated or a new one is appended, and the whole list is
        /// written back.
        /// </summary>
        private void DimensionManager_DimensionDragged(object sender, EventArgs e)
        {
            if (!IsActive)
            {
                return;
            }
            // The sender is expected to be an XcChainDimension; any other sender leaves cd null
            // and GetHash throws.
            XcChainDimension cd = sender as XcChainDimension;
            // Creating an empty "ptd" entry first lets the deserializer and the final assignment
            // assume the key exists.
            if (!_mainVM.ActiveDoc.CustomData.ContainsKey("ptd"))
            {
                _mainVM.ActiveDoc.CustomData.Add("ptd", "");
            }
            List<CustomDimensionPosition> parsed = CustomDataUtils.DeserializeCustomDimensions(_mainVM.ActiveDoc.CustomData["ptd"], "ptd:");
            // Only the first matching entry is updated; copying into a new list keeps the matched
            // objects shared with parsed, so edits to positions[0] appear in the serialized
            // output.
            List<CustomDimensionPosition> positions = new List<CustomDimensionPosition>(parsed.Where(a => a.Hash == cd.GetHash()));
            if (positions != null && positions.Count > 0)
            {
                positions[0].ExtensionDirection = cd.ExtensionDirection;
                positions[0].ExtensionLength = cd.ExtensionLength;
                positions[0].ExtensionStartOffset = cd.ExtensionStartOffset;
            }
            else
            {
                CustomDimensionPosition cdp = new CustomDimensionPosition();
                cdp.Hash = cd.GetHash();
                cdp.ExtensionDirection = cd.ExtensionDirection;
                cdp.ExtensionLength = cd.ExtensionLength;
                cdp.ExtensionStartOffset = cd.ExtensionStartOffset;
                parsed.Add(cdp);
            }
            // Rebuilds the full string from every entry in the format
            // "ptd:<hash>&<direction>&<length>&<offset>", with the entries joined without a
            // separator, and overwrites the stored value.
            string value = "";
            foreach (CustomDimensionPosition obj in parsed)
            {
                value += $"ptd:{obj.Hash}&{obj.ExtensionDirection}&{obj.ExtensionLength}&{obj.ExtensionStartOffset}";
            }
            _mainVM.ActiveDoc.CustomData["ptd"] = value;
        }

        /// <summary>
        /// Whenever the measure jig reports a node update, adds the center, vertex and midpoint
        /// nodes of every wall in Lines to the view's node layer, not just the selected walls.
        /// </summary>
        private void MeasureJig_OnNodeUpdate(object sender, EventArgs e)
        {
            if (!IsActive)
            {
                return;
            }
            foreach (XcEntity entity in this.Lines.Keys)
            {
                List<XcPoints> points = this.GetSelectionNodes(entity);
                foreach (XcPoints point in points)
                {
                    this._mainVM.ViewManager.NodeLayer.Geometry.Add(point);
                }
            }
        }

        private void OnDimensionJigEnd(object sender, EventArgs e)
        {
            this.IsDimensioning = false;
        }
        private void AngleDimensionJig_OnJigEnd(object sender, EventArgs e)
        {
            this.IsAngling = false;
        }
        /// <summary>
        /// Ending the table jig turns off the mode flag, then reapplies text orientation so new
        /// table text follows the view.
        /// </summary>
        private void TableJig_End(object sender, EventArgs e)
        {
            this.IsTableAnnotation = false;
            _mainVM.ViewManager.SetTextOrientation();
        }
        /// <summary>
        /// Table-annotation mode. Turning it on clears the other modes, then starts the table jig
        /// under the dimensions node with fixed directions: down is -Y and right is +X. Turning it
        /// off ends the jig and clears those overrides.
        /// </summary>
        public bool IsTableAnnotation
        {
            get
            {
                return isTableAnnotation;
            }
            set
            {
                // The inequality guard ends the chain of nested setter calls. Each setter clears
                // the others before assigning its own field, so a nested call back into this
                // setter sees an unchanged value and stops.
                if (isTableAnnotation != value)
                {
                    this.IsDimensioning = false;
                    IsAngling = false;
                    IsFreeMeasuring = false;
                    isTableAnnotation = value;
                    this.FirePropertyChanged(Language.Property.IsTableAnnotation);
                    TableAnnotationJig jig = this.GetJig(Language.Tool.TableAnnotation) as TableAnnotationJig;
                    if (isTableAnnotation)
                    {
                        // Table annotations are parented to the erection dimensions node, the same
                        // node GetDimensionsParent finds.
                        jig.ParentEntityOverride = GetDimensionsParent();
                        jig.OnJigEnd += TableJig_End;
                        jig.DirectionDownOverride = -XcVector3.UnitY;
                        jig.DirectionRightOverride = XcVector3.UnitX;
                        jig.Start();
                    }
                    else
                    {
                        jig.End();
                        jig.ParentEntityOverride = null;
                        jig.DirectionDownOverride = null;
                        jig.DirectionRightOverride = null;
                        jig.OnJigEnd -= TableJig_End;
                    }
                }
            }
        }
        /// <summary>
        /// Dimensioning mode: on, it starts the dimension jig parented to the erection "Dims" tree
        /// node and listens for its end; off, it ends the jig and removes the override and handler.
        /// </summary>
        public bool IsDimensioning
        {
            get
            {
                return isDimensioning;
            }
            set
            {
                // Example: with angling on, setting this to true first sets IsAngling false. That
                // setter calls IsDimensioning = false, which does nothing because isDimensioning
                // is still false at that point.
                if (this.isDimensioning != value)
                {
                    this.IsAngling = false;
                    this.IsFreeMeasuring = false;
                    IsTableAnnotation = false;
                    this.isDimensioning = value;
                    this.FirePropertyChanged(Language.Property.IsDimensioning);
                    DimensionJig jig = this.GetJig(Language.Viewer.Command_RunningDim) as DimensionJig;
                    if (this.isDimensioning)
                    {
                        XcDoc doc = _mainVM.ActiveDoc;
                        if (doc == null)
                        {
                            return;
                        }
                        // Same lookup as GetDimensionsParent: first flat tree item with the
                        // erection image and the Dims name, or null if none.
                        XcEntity parent = doc.GetTree(eTreeStyle.Structure).GetFlatTreeItems().FirstOrDefault(a => a.ImgSource == ImageManager.Erection && a.TreeName == Language.Text.Dims);
                        jig.OnJigEnd += OnDimensionJigEnd;
                        jig.ParentEntityOverride = parent;
                        jig.Start();
                    }
                    else
                    {
                        jig.End();
                        jig.ParentEntityOverride = null;
                        jig.OnJigEnd -= OnDimensionJigEnd;
                    }
                }
            }
        }
        /// <summary>
        /// Angle-dimension mode: mirrors IsDimensioning, but parents new angle dimensions to the
        /// tree item with the measurement-type image and the angle-dimension name.
        /// </summary>
        public bool IsAngling
        {
            get
            {
                return isAngling;
            }
            set
            {
                if (this.isAngling != value)
                {
                    this.IsDimensioning = false;
                    this.IsFreeMeasuring = false;
                    IsTableAnnotation = false;
                    this.isAngling = value;
                    this.FirePropertyChanged(Language.Property.IsAngling);
                    AngleDimensionJig jig = this.GetJig(Language.Tool.AngleDimension) as AngleDimensionJig;
                    if (this.isAngling)
                    {
                        XcDoc doc = _mainVM.ActiveDoc;
                        if (doc == null)
                        {
                            return;
                        }
                        XcEntity parent = doc.GetTree(eTreeStyle.Structure).GetFlatTreeItems().FirstOrDefault(a => a.ImgSource == ImageManager.MeasurementType && a.TreeName == Language.Property.AngleDimension);
                        jig.OnJigEnd += AngleDimensionJig_OnJigEnd;
                        jig.ParentEntityOverride = parent;
                        jig.Start();
                    }
                    else
                    {
                        jig.End();
                        jig.ParentEntityOverride = null;
                        jig.OnJigEnd -= AngleDimensionJig_OnJigEnd;
                    }
                }
            }
        }
        /// <summary>
        /// Free-measure mode only starts or ends the measure jig; node drawing for it happens in
        /// MeasureJig_OnNodeUpdate.
        /// </summary>
        public bool IsFreeMeasuring
        {
            get
            {
                return isMeasuring;
            }
            set
            {
                if (this.isMeasuring != value)
                {
                    this.IsDimensioning = false;
                    this.IsAngling = false;
                    IsTableAnnotation = false;
                    this.isMeasuring = value;
                    this.FirePropertyChanged(Language.Property.IsMeasuring);
                    if (this.isMeasuring)
                    {
                        this.GetJig(Language.Tool.Measure).Start();
                    }
                    else
                    {
                        this.GetJig(Language.Tool.Measure).End();
                    }
                }
            }
        }
        /// <summary>
        /// Prepares the view for wall layout and fills the wall geometry. Any failed document check
        /// sets IsActive false, shows a message and returns before any show state is saved.
        /// </summary>
        protected override void OnStart()
        {
            // Both viewer flags are captured before the document checks, so OnClose can restore
            // them however far this method got.
            this._showSurfaceInfos = this._mainVM.ViewManager.ShowSurfaceInfos;
            if (this._showSurfaceInfos)
            {
                this._mainVM.ViewManager.ShowSurfaceInfos = false;
            }
            this._showRightAngle = this._mainVM.ViewManager.ShowMarkEnds;
            if (this._showRightAngle)
            {
                this._mainVM.ViewManager.ShowMarkEnds = false;
            }
            // Requires a model document of the required application type that already has at least
            // one erection tree item.
            XcDoc doc = _mainVM.ActiveDoc;
            if (doc == null)
            {
                IsActive = false;
                _mainVM.DisplayMessage("Select a valid model before running this command.");
                return;
            }
            if (doc.GetDocType() != eDocType.Model)
            {
                IsActive = false;
                _mainVM.DisplayMessage("Select a valid model before running this command.");
                return;
            }
            if (doc.GetApplcationType() != eDocApplication.UltimateSteel)
            {
                IsActive = false;
                _mainVM.DisplayMessage("Select a valid model before running this command.");
                return;
            }
            if (!doc.GetTree(eTreeStyle.Structure).GetFlatTreeItems().Any(a => a.ImgSource == ImageManager.Erection))
            {
                IsActive = false;
                _mainVM.DisplayMessage("No erection items found. Set up erection before running this command.");
                return;
            }
            // Saves show states before this method hides everything; OnClose restores them with
            // RestoreShowStates.
            _mainVM.StateManager.SaveShowStates();
            _mainVM.DimensionManager.DimensionType = eDimensionType.Planes;
            _mainVM.ViewManager.ShowImages = false;
            _mainVM.ViewManager.ShowObjs = false;
            _mainVM.GridManager.ShowGrid = true;
            _mainVM.GridManager.ShowOnlyGrid = _mainVM.GridManager.LowestGrid;
            _mainVM.FencingManager.ShowFences = false;
            _mainVM.ViewManager.ShowFoundations = false;
            _mainVM.ViewManager.ViewTop();
            _mainVM.ViewManager.HideAll();
            _mainVM.GridManager.ShowGridDimensions = true;
            this._mainVM.SetInfoMessage(Language.Instruction.SelectWallsToEdit);
            // "dp" holds '&'-separated records. Only records starting with "dl:" are read back
            // here, so deleted chain dimensions survive a restart of the tool, while annotation
            // removals are not reloaded into removedAnnotationPositions.
            if (this._mainVM.ActiveDoc.CustomData.ContainsKey("dp"))
            {
                foreach (var item in this._mainVM.ActiveDoc.CustomData["dp"].Split('&').Where(a => a.StartsWith("dl:")))
                {
                    // Keeps the text after the first ':' and trims trailing '|' characters; for
                    // example "dl:A1||" yields "A1".
                    lineDimHashes.Add(item.Substring(item.IndexOf(':') + 1).TrimEnd('|'));
                }
            }
            XcLayer layer = this.GetLayer();
            layer.HitTestEnabled = true;
            // Builds outlines for all structure items, passing this tool so the builder can use
            // its members; each outline is added to the hit-testable tool layer.
            this.Lines = ErectionPlanBuilder.GenWallOutlines(this._mainVM.ActiveDoc.GetTree(eTreeStyle.Structure).GetFlatTreeItems(true), this);
            foreach (XcLines lines in this.Lines.Values)
            {
                layer.Geometry.Add(lines);
            }
            // Only XcFace entries are recolored dark gray; other geometry in the face lists keeps
            // its color.
            foreach (List<XcGeometry> fgs in this.BotFaces.Values)
            {
                foreach (XcFace face in fgs.Where(a => a is XcFace))
                {
                    face.DrawColor = XcColor.DarkGray;
                }
            }
            // An existing dimensions node is hidden and its dimensions are recolored with the
            // erection dimension color. When absent, one is created so later code that reads
            // dims.Children finds a node.
            XcEntity dims = GetDimensionsParent();
            if (dims != null)
            {
                dims.IsVisible = false;
                foreach (XcEntity dim in dims.Children)
                {
                    foreach (var cdim in dim.GetDims())
                    {
                        cdim.DrawColor = _mainVM.Settings.UserSettings.ErectionDrawDim;
                    }
                }
            }
            else
            {
                // The new node gets the Dims name and the erection image, which is what
                // GetDimensionsParent matches on.
                dims = new XcEntity(_mainVM.ActiveDoc);
                dims.TreeName = Language.Text.Dims;
                dims.IsTreeNameReadOnly = true;
                dims.ImgSource = ImageManager.Erection;
                _mainVM.ActiveDoc.GetTree(eTreeStyle.Structure).Items.Add(dims);
            }
            // If the document's current selection is already a wall, it becomes the initial
            // selection and its dimensions are built at once.
            if (_mainVM.ActiveDoc.SelectedEntity != null && this.BotFaces.ContainsKey(_mainVM.ActiveDoc.SelectedEntity))
            {
                this.SelectedWalls.Add(_mainVM.ActiveDoc.SelectedEntity);
                this.HighlightSelection();
            }
        }

        /// <summary>
        /// Gets the dimensions node of the erection tree.
        /// </summary>
        /// <returns></returns>
        private XcEntity GetDimensionsParent()
        {
            // Returns the first match in flat-tree order, or null if the tree has no such item.
            return _mainVM.ActiveDoc.GetTree(eTreeStyle.Structure).GetFlatTreeItems().FirstOrDefault(a => a.ImgSource == ImageManager.Erection && a.TreeName == Language.Text.Dims);
        }

        /// <summary>
        /// Undoes OnStart: it drops the wall geometry, stops dimensioning, makes the iso grids
        /// hit-testable, clears the selection and restores the saved viewer states.
        /// </summary>
        protected override void OnClose()
        {
            this.Lines.Clear();
            this.BotFaces.Clear();
            this.IsDimensioning = false;
            // Every iso grid is made hit-testable again on close.
            foreach (XcGrid grid in this._mainVM.GridManager.IsoGrids)
            {
                grid.HitTestable = true;
            }
            // Matches the erection node by literal image path and name rather than the
            // ImageManager and Language constants used elsewhere; the null-conditional guards a
            // closed document.
            XcEntity stManager = _mainVM.ActiveDoc?.GetTree(eTreeStyle.Structure).GetFlatTreeItems().FirstOrDefault(a => a.ImgSource == "resx:DravoVia.Resources.Images.erection.png" && a.TreeName == "Erection");
            if (stManager != null)
            {
                stManager.IsVisible = false;
            }
            this.SelectedWalls.Clear();
            this._mainVM.GridManager.ShowOnlyGrid = null;
            // Critical notes are switched off while show states are restored and everything is
            // shown, then set back to their previous value.
            bool b = this._mainVM.ViewManager.CriticalNotesEnabled;
            this._mainVM.ViewManager.CriticalNotesEnabled = false;
            this._mainVM.StateManager.RestoreShowStates();
            this._mainVM.ViewManager.ShowAll();
            this._mainVM.ViewManager.CriticalNotesEnabled = b;
            this._mainVM.DimensionManager.DimensionLayer.Clear();
            this._mainVM.ClearInfoMessage();
            // Only flags that were on at start are switched back on; flags that were already off
            // stay as the user left them.
            if (this._showSurfaceInfos)
            {
                this._mainVM.ViewManager.ShowSurfaceInfos = true;
            }
            if (this._showRightAngle)
            {
                this._mainVM.ViewManager.ShowMarkEnds = true;
            }
            // Notifies listeners that the first erection item changed to the Show state.
            XcEntity trackedParent = _mainVM.ActiveDoc?.GetTree(eTreeStyle.Structure).GetFlatTreeItems().FirstOrDefault(a => a.ImgSource == ImageManager.Erection);
            if (trackedParent != null)
            {
                _mainVM.FirePieceChanged(new List<XcEntity>() { trackedParent }, eDocState.Show, eCyteRelRequirements.None);
            }
        }
        /// <summary>
        /// Saves only the tool's type name; none of the mode flags or the selection are saved.
        /// </summary>
        public override ToolState GetToolState()
        {
            ToolState ts = new ToolState()
            {
                ToolName = this.GetType().Name
            };

            return ts;
        }

        public override void RestoreToolState(ToolState ts)
        {
            ts.RestoreProperties(this);
        }

        /// <summary>
        /// Deletes the highlighted chain dimension or annotation from the dimension layer and
        /// appends a removal record to the document's "dp" data.
        /// </summary>
        public override bool Delete()
        {
            XcGeometry selectedGeometry = ErectionDimensionTool.GetHighlightedGeometry(this._mainVM.DimensionManager.DimensionLayer);
            // With nothing highlighted it returns true without touching the document; once a
            // deletion is handled it returns false.
            if (selectedGeometry == null)
            {
                return true;
            }
            string result = string.Empty;
            XcChainDimension cd = selectedGeometry as XcChainDimension;
            if (cd != null)
            {
                // Records the removal as the remove-element prefix, the hash and "||"; adding the
                // hash to lineDimHashes keeps HighlightSelection from re-adding the dimension when
                // it rebuilds.
                result += $"{CSMarkupInfo.RemoveElement}{cd.GetHash()}||";
                lineDimHashes.Add(cd.GetHash());
                this._mainVM.DimensionManager.DimensionLayer.Geometry.Remove(selectedGeometry);
                this._mainVM.DimensionManager.ClearSelectionGeometry();
            }
            else
            {
                XcAnnotation an = selectedGeometry as XcAnnotation;
                if (an != null)
                {
                    result += GetAnnotationHash(an);
                    // Annotations are matched by leader position when filtered, so the position is
                    // remembered rather than a hash.
                    removedAnnotationPositions.Add(an.LeaderPosition);
                    this._mainVM.DimensionManager.DimensionLayer.Geometry.Remove(selectedGeometry);
                    this._mainVM.DimensionManager.ClearSelectionGeometry();
                }
            }
            // This runs even when the highlighted geometry is neither a chain dimension nor an
            // annotation; in that case an empty string is appended and the document is still
            // marked modified.
            _mainVM.ActiveDoc.IsModified = true;
            if (!_mainVM.ActiveDoc.CustomData.ContainsKey("dp"))
            {
                _mainVM.ActiveDoc.CustomData.Add("dp", "");
            }
            _mainVM.ActiveDoc.CustomData["dp"] += result;
            this._mainVM.Refresh();
            return false;
        }

        /// <summary>
        /// Removal lists belong to one model. A newly active model clears them, clears the
        /// dimension layer and stops dimensioning.
        /// </summary>
        protected override void OnActiveDocChanged(XcDoc doc)
        {
            if (doc == null)
            {
                return;
            }
            // Drag tracking is subscribed for model documents and unsubscribed for laser
            // documents; other document types leave the subscription as it is.
            if (doc.GetDocType() == eDocType.Model)
            {
                this.removedAnnotationPositions.Clear();
                this.lineDimHashes.Clear();
                this._mainVM.DimensionManager.DimensionLayer.Clear();
                this.IsDimensioning = false;
                this._mainVM.DimensionManager.DimensionDragged += DimensionManager_DimensionDragged;
            }
            else if (doc.GetDocType() == eDocType.Laser)
            {
                this._mainVM.DimensionManager.DimensionDragged -= DimensionManager_DimensionDragged;
            }
        }

        /// <summary>
        /// Set by HighlightSelection while it changes the document selection, so its own changes do
        /// not re-enter the handler below and reset SelectedWalls.
        /// </summary>
        bool suppressPropertyChange = false;
        /// <summary>
        /// Syncs the tool's selection with tree selection. When the selected entity matches a wall
        /// by ID, that wall becomes the only selection and is highlighted; otherwise the dimension
        /// layer is cleared.
        /// </summary>
        protected override void OnActiveDocPropertyChanged(string propertyName)
        {
            if (suppressPropertyChange)
            {
                return;
            }
            if (propertyName == Language.Property.SelectedEntity)
            {
                if (this.IsActive)
                {
                    XcEntity se = _mainVM.ActiveDoc.SelectedEntity;
                    if (se == null)
                    {
                        return;
                    }
                    // HideAll runs before matching, so stakeout and callout items are made visible
                    // again at the end.
                    this._mainVM.ViewManager.HideAll();
                    foreach (var list in this.BotFaces.Values)
                    {
                        // Only the first geometry of each wall is unhighlighted here, which
                        // assumes every BotFaces list has at least one entry.
                        list[0].IsHighlighted = false;
                    }
                    this.SelectedWalls.Clear();
                    // Matching is by ID rather than by reference, so an entity instance that
                    // differs from the dictionary key still finds its wall.
                    XcEntity wall = BotFaces.Keys.FirstOrDefault(a => a.ID == se.ID);
                    if (wall != null)
                    {
                        this.SelectedWalls.Add(wall);
                        this.BotFaces[wall][0].IsHighlighted = true;
                        this.HighlightSelection();
                    }
                    else
                    {
                        this._mainVM.DimensionManager.DimensionLayer.Clear();
                    }
                    // Stakeout markups and callout items keep showing when selected; callouts are
                    // also unhighlighted.
                    if (se.ImgSource == ImageManager.SelectModelViewer && se.TreeName == MarkupTypes.Stakeout)
                    {
                        se.IsVisible = true;
                    }
                    if (se.ImgSource.StartsWith(ImageManager.Callouts))
                    {
                        se.IsVisible = true;
                        se.IsHighlighted = false;
                    }
                }
            }
        }

        /// <summary>
        /// Highlights selection and shows it in the planning tool.
        /// </summary>
        private void HighlightSelection()
        {
            // Replacing the document selection with SelectedWalls would raise SelectedEntity
            // changes; the suppress flag keeps OnActiveDocPropertyChanged from clearing
            // SelectedWalls in the middle.
            this.suppressPropertyChange = true;
            this._mainVM.ActiveDoc.SelectedEntity = null;
            this._mainVM.ActiveDoc.SelectEntities(SelectedWalls);
            this._mainVM.ViewManager.HideAll();
            this.suppressPropertyChange = false;

            this._mainVM.DimensionManager.DimensionLayer.Clear();
            // BuildDims fills the freshly cleared dimension layer, which the next loop reads, and
            // returns geometry kept in polylines for PermanentDimension.
            this.polylines = ErectionPlanBuilder.BuildDims(this.SelectedWalls, this.Lines, this._mainVM);

            // Deleted items are collected first and removed after the loop, because the loop
            // enumerates the same geometry collection.
            List<XcGeometry> removeThese = new List<XcGeometry>();
            foreach (XcGeometry geometry in this._mainVM.DimensionManager.DimensionLayer.Geometry)
            {
                if (geometry is XcChainDimension && this.lineDimHashes.Contains((geometry as XcChainDimension).GetHash()))
                {
                    removeThese.Add(geometry);
                }
                if (geometry is XcAnnotation && this.removedAnnotationPositions.Any(r => GeomUtils.VectorEquals((geometry as XcAnnotation).LeaderPosition, r)))
                {
                    removeThese.Add(geometry);
                }
            }
            foreach (XcGeometry geom in removeThese)
            {
                this._mainVM.DimensionManager.DimensionLayer.Geometry.Remove(geom);
            }

            // All stored custom and angle dimensions are hidden first; only those touching a
            // selected wall are shown again below.
            List<XcEntity> customDims = GetCustomDimensions();
            customDims.ForEach(a => a.IsVisible = false);
            List<XcEntity> angleDims = GetAngleDimensions();
            angleDims.ForEach(a => a.IsVisible = false);

            // A custom dimension is shown when its chain contains any selection node of a selected
            // wall; an angle dimension when its extents overlap the wall's extents within 0.1. The
            // list can hold duplicates, which only sets visibility twice.
            List<XcEntity> toShow = new List<XcEntity>();
            foreach (XcEntity entity in this.SelectedWalls)
            {
                List<XcPoints> points = this.GetSelectionNodes(entity);
                XcExtents extents = entity.Geometry.GetExtents();
                foreach (XcPoints px in points)
                {
                    foreach (XcVector3 p in px.Points)
                    {
                        foreach (XcEntity entity2 in customDims)
                        {
                            if (entity2.Geometry != null)
                            {
                                XcChainDimension dim = entity2.Geometry as XcChainDimension;
                                if (dim != null && dim.ContainsPoint(p))
                                {
                                    toShow.Add(entity2);
                                }
                            }
                        }
                    }
                }
                foreach (XcEntity entity2 in angleDims)
                {
                    if (entity2.Geometry != null)
                    {
                        XcExtents exten = entity2.Geometry.GetExtents();
                        if (exten != null && extents.IntersectsWith(exten, 0.1f))
                        {
                            toShow.Add(entity2);
                        }
                    }
                }
            }
            foreach (XcEntity entity in toShow)
            {
                entity.IsVisible = true;
            }
            _mainVM.ViewManager.SetTextOrientation();
        }

        /// <summary>
        /// Gets Custom Dimension entities under the dimensions node Non-Aggregate.
        /// </summary>
        /// <returns></returns>
        private List<XcEntity> GetCustomDimensions()
        {
            // Expects the dimensions node to exist, which OnStart ensures; only direct children
            // with the callouts image are returned.
            List<XcEntity> results = new List<XcEntity>();
            XcEntity dims = GetDimensionsParent();
            foreach (XcEntity entity in dims.Children)
            {
                if (entity.ImgSource == ImageManager.Callouts)
                {
                    results.Add(entity);
                }
            }
            return results;
        }

        /// <summary>
        /// Gets Angle Dimension entities under the dimensions node Non-Aggregate.
        /// </summary>
        /// <returns></returns>
        private List<XcEntity> GetAngleDimensions()
        {
            List<XcEntity> results = new List<XcEntity>();
            XcEntity dims = GetDimensionsParent();
            foreach (XcEntity entity in dims.Children)
            {
                if (entity.ImgSource == ImageManager.AngleDimension)
                {
                    results.Add(entity);
                }
            }
            return results;
        }

        /// <summary>
        /// Gets graphics items for selecting a wall.
        /// </summary>
        /// <param name="wall"></param>
        /// <returns></returns>
        public List<XcPoints> GetSelectionNodes(XcEntity wall, bool highlightCurrentDims = false)
        {
            // Builds three point sets for a wall, in this order: the outline center, the start of
            // each segment, and each segment's midpoint. Each set has its own color from user
            // settings and a radius of half the node diameter.
            List<XcPoints> xpgList = new List<XcPoints>();
            XcPoints gitm1 = new XcPoints();
            gitm1.DrawColor = _mainVM.Settings.UserSettings.FaceCenterNodeColor;
            gitm1.ScreenRadius = _mainVM.Settings.UserSettings.SelectionNodeDiameter / 2f;
            XcPoints gitm2 = new XcPoints();
            gitm2.DrawColor = _mainVM.Settings.UserSettings.ConcreteNodeColor;
            gitm2.ScreenRadius = _mainVM.Settings.UserSettings.SelectionNodeDiameter / 2f;
            XcPoints gitmmid = new XcPoints();
            gitmmid.DrawColor = _mainVM.Settings.UserSettings.MidpointNodeColor;
            gitmmid.ScreenRadius = _mainVM.Settings.UserSettings.SelectionNodeDiameter / 2f;
            // A wall without an outline yields an empty list instead of the three empty point
            // sets.
            if (!this.Lines.ContainsKey(wall))
            {
                return xpgList;
            }
            XcLines lines = this.Lines[wall];
            // Every node is raised by 0.01 in Z above the outline geometry.
            var wallCenter = lines.GetExtents().GetCenterPoint();
            wallCenter += new XcVector3(0, 0, 0.01f);
            gitm1.Points.Add(wallCenter);
            // Points are read in pairs (0,1), (2,3) and so on, each pair one segment, transformed
            // by the outline's transform; an odd trailing point is ignored.
            for (int i = 1; i < lines.Points.Count; i += 2)
            {
                XcVector3 point1 = XcVector3.TransformPosition(lines.Points[i - 1], lines.Transform);
                XcVector3 point2 = XcVector3.TransformPosition(lines.Points[i], lines.Transform);
                var dist = (point2 - point1).Length;
                // Segments shorter than 0.0762 get no nodes. Example: a segment from (0,0,0) to
                // (2,0,0) gives a midpoint node at (1,0,0.01) and a vertex node at (0,0,0.01).
                if (dist < 0.0762)
                {
                    continue;
                }
                XcVector3 p = (point1 + point2) / 2;
                p += new XcVector3(0, 0, 0.01f);
                gitmmid.Points.Add(p);
                
                // Only each segment's start point becomes a vertex node; an end point shows up
                // only if it starts another segment.
                XcVector3 p2 = point1;
                p2 += new XcVector3(0, 0, 0.01f);

                gitm2.Points.Add(p2);
            }
            xpgList.Add(gitm1);
            xpgList.Add(gitm2);
            xpgList.Add(gitmmid);

            // Optionally marks nodes that coincide with points of the currently selected
            // dimension, checking every point against all three sets.
            if (highlightCurrentDims && this._mainVM.DimensionManager.SelectedDimension != null)
            {
                foreach (XcVector3 point in this._mainVM.DimensionManager.SelectedDimension.Points)
                {
                    foreach (XcPoints points2 in xpgList)
                    {
                        points2.Highlight(point);
                    }
                }
            }

            return xpgList;
        }

        /// <summary>
        /// Selects walls by clicking their faces. Without Ctrl the previous selection is replaced,
        /// with Ctrl the clicked wall is added; a chain dimension hit only shows its tag.
        /// </summary>
        public override void OnMouseClick(int x, int y, MouseButton changedButton, int clickCount)
        {
            if (!IsActive)
            {
                return;
            }

            //Clear selection
            foreach (var list in this.BotFaces.Values)
            {
                foreach (var geo in list)
                {
                    geo.IsHighlighted = false;
                }
            }

            // Highlights are cleared before this check, so they are redrawn below for every
            // selected wall.
            if ((Keyboard.Modifiers & ModifierKeys.Control) == 0)
            {
                this.SelectedWalls.Clear();
            }

            HitInfo hit = _mainVM.ViewManager.MouseOverHit;
            if (hit != null)
            {
                XcChainDimension cd = hit.Geometry as XcChainDimension;
                if (cd != null)
                {
                    // A chain dimension hit shows its Tag in the status bar and leaves the
                    // now-empty or unchanged selection without rebuilding dimensions.
                    this._mainVM.SetStatusMessage(cd.Tag);
                }
                else if (hit.Geometry is XcFace)
                {
                    XcFace face = hit.Geometry as XcFace;
                    XcEntity wall = GetWall(face);
                    if (wall != null)
                    {
                        this.SelectedWalls.Add(wall);
                        // All selected walls are re-highlighted, not just the new one, because
                        // every face highlight was cleared at the start of the click.
                        foreach (XcEntity sel in this.SelectedWalls)
                        {
                            if (this.BotFaces.ContainsKey(sel))
                            {
                                foreach (XcGeometry geo in this.BotFaces[sel])
                                {
                                    (geo as XcFace).IsHighlighted = true;
                                }
                            }
                        }
                    }
                    // Runs for any face hit, even one that belongs to no wall, so the dimension
                    // layer is rebuilt for the current selection.
                    this.HighlightSelection();
                }
            }
        }
        /// <summary>
        /// Finds the owning wall by reference comparison against every wall's face list; returns
        /// null if the face belongs to none.
        /// </summary>
        private XcEntity GetWall(XcFace face)
        {
            foreach (KeyValuePair<XcEntity, List<XcGeometry>> line in this.BotFaces)
            {
                foreach (XcGeometry geometry in line.Value)
                {
                    var face2 = geometry as XcFace;
                    if (face2 != null && face2 == face)
                    {
                        return line.Key;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Builds one chain dimension across the selected walls, adds nearby grid lines to it, and
        /// stores it as an entity under the dimensions node. It does nothing when no wall is
        /// selected.
        /// </summary>
        private void RunningDimension()
        {
            if (SelectedWalls.Count == 0)
            {
                return;
            }

            _mainVM.DimensionManager.DimensionLayer.Clear();
            List<XcVector3> allPoints = new List<XcVector3>();
            List<XcExtents> extents = new List<XcExtents>();
            XcExtents final = new XcExtents();
            //calculate what info we need
            foreach (var wall in SelectedWalls)
            {
                // Each wall's extents come from all of its faces; the minimum and maximum corners
                // become chain points, and the union of all walls goes into final.
                List<XcGeometry> faces = BotFaces[wall];
                XcExtents ext = new XcExtents();
                foreach (var face in faces)
                {
                    ext.AddExtents(face.GetExtents());
                }
                allPoints.Add(ext.GetMinPoint());
                allPoints.Add(ext.GetMaxPoint());
                extents.Add(ext);
                final.AddExtents(ext);
            }
            XcChainDimension chain = new XcChainDimension();

            // The chain runs along the longer side of the combined extents. For a union 10 long in
            // X and 4 in Y the direction is +X; equal lengths choose +Y.
            if (final.LengthX > final.LengthY)
            {
                chain.DimensionDirection = XcVector3.UnitX;
            }
            else
            {
                chain.DimensionDirection = XcVector3.UnitY;
            }

            // With a standard cross product, X cross Z gives (0,-1,0) and Y cross Z gives (1,0,0),
            // so extensions go toward -Y for an X chain and toward +X for a Y chain.
            chain.ExtensionDirection = XcVector3.Cross(chain.DimensionDirection, XcVector3.UnitZ);
            chain.AddPoints(allPoints);

            #region Merge with Gridlines
            // Grid lines that are not parallel or antiparallel to the chain and cross the combined
            // box in 2D add their first point to the chain.
            foreach (var gl in _mainVM.GridManager.LowestGrid.GridLines)
            {
                XcVector3 first = gl.Points[0];
                if (!GeomUtils.VectorEqualsOrOpposite((gl.Points.Last() - first).Normalized(), chain.DimensionDirection))
                {
                    if (GeomUtils.LineBoxIntersect2d(new XcLine(gl.Points[0], gl.Points.Last()), final))
                    {
                        chain.AddPoint(gl.Points[0]);
                    }
                }
            }

            // Finds the non-parallel grid lines nearest to the chain's first and last ordered
            // points; ties keep the earlier line because the comparison is strict.
            XcGridLine line1 = null;
            XcGridLine line2 = null;
            float dist1 = float.MaxValue;
            float dist2 = float.MaxValue;
            foreach (var gl in _mainVM.GridManager.LowestGrid.GridLines)
            {
                XcVector3 p1 = gl.Points[0];
                XcVector3 p2 = gl.Points.Last();
                if (!GeomUtils.VectorEqualsOrOpposite((p2 - p1).Normalized(), chain.DimensionDirection))
                {
                    // The ordered points are recomputed on every iteration, but the chain does not
                    // change inside this loop, so the first and last points stay the same.
                    var d1 = GeomUtils.dist_to_line_segment_v2(chain.GetOrderedPoints()[0], p1, p2);
                    if (d1 < dist1)
                    {
                        dist1 = d1;
                        line1 = gl;
                    }
                    var d2 = GeomUtils.dist_to_line_segment_v2(chain.GetOrderedPoints().Last(), p1, p2);
                    if (d2 < dist2)
                    {
                        dist2 = d2;
                        line2 = gl;
                    }
                }
            }
            // The nearest lines' first points are added only when both exist; with no non-parallel
            // grid lines neither is added.
            if (line1 != null && line2 != null)
            {
                chain.AddPoint(line1.Points[0]);
                chain.AddPoint(line2.Points[0]);
            }
            #endregion

            GraphicsOptionsManager.SetGraphicsOptions(_mainVM.ActiveDoc, chain, _mainVM.Settings);
            GraphicsOptionsManager.SetDimensionExtentionSettings(chain, _mainVM.Settings);
            this._mainVM.GetGeometryLayer().Geometry.Add(chain);

            // The dimension is stored as a tree entity with the empty-callout image under the
            // dimensions node, in addition to being drawn on the geometry layer.
            XcEntity entity = new XcEntity(_mainVM.ActiveDoc);
            entity.Geometry = chain;
            entity.TreeName = Language.Label.ErectionDimension;
            entity.ImgSource = ImageManager.CalloutEmpty;
            GetDimensionsParent().AddMoveChild(entity);
            _mainVM.Refresh();
        }

        /// <summary>
        /// Saves the geometry from the last HighlightSelection as plank entities under the
        /// dimensions node. It does nothing when that node is missing.
        /// </summary>
        private void PermanentDimension()
        {
            XcEntity parent = GetDimensionsParent();
            if (parent == null)
            {
                return;
            }
            this._mainVM.DimensionManager.DimensionLayer.Clear();
            // Each item in polylines is added to the geometry layer and parented to the dimensions
            // node; if nothing was highlighted yet, the list is empty and only the dimension layer
            // is cleared.
            foreach (XcGeometry geometry in this.polylines)
            {
                XcEntity entity = new XcEntity(_mainVM.ActiveDoc);
                entity.ImgSource = ImageManager.PlaneJoints;
                entity.TreeName = Language.Label.Plank;
                entity.Geometry = geometry;
                this._mainVM.GetGeometryLayer().Geometry.Add(geometry);
                parent.AddMoveChild(entity);
            }
        }

        /// <summary>
        /// Builds the removal record for an annotation from the remove-annotation prefix, the
        /// leader position's string form and "||", in the same shape as chain dimension records.
        /// </summary>
        private string GetAnnotationHash(XcAnnotation an)
        {
            return $"{CSMarkupInfo.RemoveAnnotation}{an.LeaderPosition}||";
        }
    }
}
