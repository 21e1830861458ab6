/*
 * Runs the dimensioning tool for a step entity: it owns five jigs (auto dimensions, distance,
 * reference line, work point and angle), and a boolean property switches each one on or off. Every
 * setter first stops all running jigs, so turning one mode on ends whatever was running before.
 * Starting the tool needs an active dimension set. If there is none, one is created under the
 * first selected step, filled with candidate points from the part and its form features, and then
 * selected. While the tool runs, view selection is off and auto-dimensioning starts. A jig
 * finishing, or the active dimension set changing from outside, turns the matching mode or the
 * whole tool off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DravoVia.Commands;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    /// <summary>
    /// Create dimensions tool
    /// </summary>
    public class DimensionSetTool : ToolBase
    {
        #region private Members

        NLog.Logger _log = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Set only while OnStart selects the set it just created, so that any ActiveDimSet change
        /// raised by that selection does not make Dimensions_ActiveDimSet_PropertyChanged shut the
        /// tool down.
        /// </summary>
        private bool _resetActiveTree = false; // flag indicating whether to reset the active tree

        #endregion

        #region Public properties

        /// <summary>
        /// Switches the auto-dimension jig; the other four mode properties below follow the same
        /// pattern. Nothing happens unless the value really changes. Listeners are notified before
        /// the jig starts, and when no document is open the flag still becomes true but the jig is
        /// not started.
        /// </summary>
        public bool IsCreatingAutoDimensions
        {
            get => _isCreatingAutoDimensions;
            set
            {
                if (_isCreatingAutoDimensions != value)
                {
                    // All jigs are stopped before the flag changes, so at most this property's jig
                    // is started afterwards.
                    JigBase.StopAllJigs();
                    _isCreatingAutoDimensions = value;
                    FirePropertyChanged();

                    var j = GetJig(Loc.AutoDims) as AutoDimensionJig;
                    if (_isCreatingAutoDimensions)
                    {
                        if (_mainVM.ActiveDoc == null) return;
                        j.Start();
                    }
                    else
                    {
                        j.End();
                    }
                }
            }
        }
        private bool _isCreatingAutoDimensions = false;

        public bool IsCreatingDimensions
        {
            get => _isCreatingDimensions;
            set
            {
                if (_isCreatingDimensions != value)
                {
                    JigBase.StopAllJigs();
                    _isCreatingDimensions = value;
                    FirePropertyChanged();

                    var j = GetJig(Loc.Distance) as DimensionJig;
                    if (_isCreatingDimensions)
                    {
                        if (_mainVM.ActiveDoc == null) return;
                        // The jig is given the active dimension set as its parent override before
                        // it starts, and the override is cleared again when the mode is switched
                        // off.
                        j.ParentEntityOverride = _mainVM.DimensionManager.ActiveDimSet;
                        j.Start();
                    }
                    else
                    {
                        j.End();
                        j.ParentEntityOverride = null;
                    }
                }
            }
        }
        private bool _isCreatingDimensions = false;

        public bool IsCreatingReferenceLines
        {
            get => _isCreatingReferenceLines;
            set
            {
                if (_isCreatingReferenceLines != value)
                {
                    JigBase.StopAllJigs();
                    _isCreatingReferenceLines = value;
                    FirePropertyChanged();

                    var j = GetJig(Loc.ReferenceLine) as ReferenceLineJig;
                    if (_isCreatingReferenceLines)
                    {
                        if (_mainVM.ActiveDoc == null) return;
                        j.Start();
                    }
                    else
                    {
                        j.End();
                    }
                }
            }
        }
        private bool _isCreatingReferenceLines = false;

        public bool IsCreatingWorkPoints
        {
            get => _isCreatingWorkPoints;
            set
            {
                if (_isCreatingWorkPoints != value)
                {
                    JigBase.StopAllJigs();
                    _isCreatingWorkPoints = value;
                    FirePropertyChanged();

                    var j = GetJig(Loc.WorkPoint) as WorkPointJig;
                    if (_isCreatingWorkPoints)
                    {
                        if (_mainVM.ActiveDoc == null) return;
                        j.Start();
                    }
                    else
                    {
                        j.End();
                    }
                }
            }
        }
        private bool _isCreatingWorkPoints = false;

        public bool IsCreatingAngles
        {
            get => _isCreatingAngles;
            set
            {
                if (_isCreatingAngles != value)
                {
                    JigBase.StopAllJigs();
                    _isCreatingAngles = value;
                    FirePropertyChanged();

                    var j = GetJig(Loc.Angle) as AngleDimensionJig;
                    if (_isCreatingAngles)
                    {
                        if (_mainVM.ActiveDoc == null) return;
                        j.ParentEntityOverride = _mainVM.DimensionManager.ActiveDimSet;
                        j.Start();
                    }
                    else
                    {
                        // Here the override is cleared before End, while the distance mode clears
                        // it after End.
                        j.ParentEntityOverride = null;
                        j.End();
                    }
                }
            }
        }
        private bool _isCreatingAngles = false;
        #endregion

        #region Constructor

        public DimensionSetTool(MainWindowViewModel mainVM) :
            base(mainVM, eLicenseTypes.Advanced, eDocType.Node3D, eTreeStyle.DimensionSet, Loc.DimensionTool, eCommandLocation.Graphics)
        {
            // An options bar is created only when the base class has not already provided one.
            if (OptionsBar == null)
                OptionsBar = new DimensionSetOptionsBar(this);

            //custom jigs
            AddJig(Loc.AutoDims, new AutoDimensionJig(mainVM));
            // Each jig's end event goes to jig_ended, which maps the finished jig back to its mode
            // property.
            GetJig(Loc.AutoDims).OnJigEnd += jig_ended;
            AddJig(Loc.Distance, new DimensionJig(mainVM));
            GetJig(Loc.Distance).OnJigEnd += jig_ended;
            AddJig(Loc.ReferenceLine, new ReferenceLineJig(mainVM));
            GetJig(Loc.ReferenceLine).OnJigEnd += jig_ended;
            AddJig(Loc.WorkPoint, new WorkPointJig(mainVM));
            GetJig(Loc.WorkPoint).OnJigEnd += jig_ended;
            AddJig(Loc.Angle, new AngleDimensionJig(mainVM));
            GetJig(Loc.Angle).OnJigEnd += jig_ended;

            // The tool watches the dimension manager for the whole of its life so that it can
            // react when the active set changes.
            _mainVM.DimensionManager.PropertyChanged += Dimensions_ActiveDimSet_PropertyChanged;
        }
        #endregion

        #region Events

        private void Dimensions_ActiveDimSet_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Changes are ignored while the tool is inactive or while it is selecting its own new
            // set. Any other change of ActiveDimSet ends the command.
            if (!IsActive) return;
            if (_resetActiveTree) return;
            if (e.PropertyName == nameof(DimensionManager.ActiveDimSet))
            {
                IsActive = false; // stop dimension command
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Needs an open document, because ActiveDoc is used directly when no dimension set is
        /// active. On every failure path the tool deactivates itself and returns before selection
        /// is disabled.
        /// </summary>
        protected override void OnStart()
        {
            if (_mainVM.DimensionManager.ActiveDimSet == null)
            {
                // Only the first selected entity whose IsStep is true is used. Other selected
                // steps are ignored.
                var active = _mainVM.ActiveDoc.GetSelectedEntities()
                    .Where(e => e.IsStep).FirstOrDefault();
                if (active == null)
                {
                    _mainVM.DisplayMessage(Loc.DimensionSelectionWarning);
                    IsActive = false;
                    return;
                }

                var dimSet = GetDimensionSet(active);
                if (dimSet != null)
                {
                    // The flag is raised only around the selection call, so the property-change
                    // handler lets this one change through.
                    _resetActiveTree = true;
                    _mainVM.ActiveDoc.SelectEntity(dimSet, false);
                    _resetActiveTree = false;
                }
                else
                {
                    IsActive = false;
                    return;
                }
            }

            // View selection stays disabled until OnClose turns it back on.
            _mainVM.ViewManager.SelectionEnabled = false;
            _mainVM.DimensionManager.UpdateDimensionSet();

            // Auto-dimensioning is the mode that is on when the tool starts.
            IsCreatingAutoDimensions = true;
        }

        /// <summary>
        /// Turns view selection back on and ends the auto, distance, reference-line and work-point
        /// modes. Each setter stops its own jig.
        /// </summary>
        protected override void OnClose()
        {
            _mainVM.ViewManager.SelectionEnabled = true;
            IsCreatingAutoDimensions = false;
            IsCreatingDimensions = false;
            IsCreatingReferenceLines = false;
            IsCreatingWorkPoints = false;
        }

        /// <summary>
        /// Returns null when no document is open or when the active tree has no concrete part
        /// entity; in the second case a message is also logged and shown. Otherwise it adds a new
        /// tree item under the step and fills its dimension set with points.
        /// </summary>
        private XcEntity GetDimensionSet(XcEntity step)
        {
            var doc = _mainVM.ActiveDoc;
            if (doc == null) return null;

            // get the pa
            var pa = XcUtils.GetPAConcreteEntity(doc.ActiveTree.Items);
            if (pa == null)
            {
                _log.Error(Loc.NoPartInLibrary);
                _mainVM.DisplayMessage(Loc.NoPartInLibrary);
                return null;
            }

            // The command is executed first and then recorded in the undo history, so creating the
            // set can be undone.
            var addCmd = new NewTreeItemCommand(step, doc);
            addCmd.Execute();
            doc.InsertUndoCommand(addCmd);
            var dimSet = addCmd.TreeItem;
            dimSet.TreeName = "Dimensions";
            dimSet.IsTreeNameReadOnly = false;
            dimSet.ImgSource = "Dim";

            // get all the form-features
            var feats = new List<XcEntity>();
            // Only direct children of the step count as features: those with an IfcObj, or whose
            // image source is Hole, Notch, Cutout or BoreCut. The part entity itself is never
            // counted.
            foreach (var item in step.Children)
            {
                if (item.IfcObj != null || item.ImgSource == "Hole" || item.ImgSource == "Notch"
                    || item.ImgSource == "Cutout" || item.ImgSource == "BoreCut")
                {
                    if (item != pa) feats.Add(item);
                }
            }

            var geo = pa.Geometry as XcModel;
            // only a box
            if (feats.Count == 0)
            {
                dimSet.DimensionSet.AddRange(DimensionPoints.GetAllConcretePoints(geo));
            }
            else
            {
                var formExt = DimensionPoints.GetFormExtents(pa);
                dimSet.DimensionSet.AddRange(formExt.GetPoints());
            }
            foreach (var feat in feats)
            {
                var points =  DimensionPoints.Get(feat, true);
                dimSet.DimensionSet.AddRange(points);
            }
            return dimSet;
        }

        /// <summary>
        /// Checks every jig, not only the sender. The mode is cleared for any jig that is neither
        /// running nor continuous, so a continuous jig keeps its mode on after finishing a pass.
        /// Clearing a mode that is already off does nothing, because each setter ignores unchanged
        /// values.
        /// </summary>
        private void jig_ended(object sender, EventArgs e)
        {
            foreach (var keyPair in _jigs)
            {
                if (!keyPair.Value.Running && !keyPair.Value.Continuous)
                {
                    switch (keyPair.Key)
                    {
                        case Loc.AutoDims:
                            IsCreatingAutoDimensions = false;
                            break;
                        case Loc.Distance:
                            IsCreatingDimensions = false;
                            break;
                        case Loc.ReferenceLine:
                            IsCreatingReferenceLines = false;
                            break;
                        case Loc.WorkPoint:
                            IsCreatingWorkPoints = false;
                            break;
                        case Loc.Angle:
                            IsCreatingAngles = false;
                            break;
                    }
                }
            }
        }
        #endregion

    }
}
