/*
 * Lets the user pick which candidate points on the model feed the active dimension set, while
 * showing those picks live. Start opens a tool window, turns off normal selection, fills the node
 * layer with candidate points, then highlights those already in the active set's DimensionSet.
 * Mouse clicks toggle single points, while the select-all and deselect-all commands rebuild
 * DimensionSet from the highlight state of every node; both paths then ask DimensionManager to
 * regenerate. End undoes Start's view changes. ConvertToCustom copies chain dimensions tagged as
 * automatic into the tree as their own entities.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.Settings;

namespace DravoVia
{
    /// <summary>
    ///  Jig for Automatic Dimensions
    /// </summary>
    public class AutoDimensionJig : JigBase
    {
        #region Class Variables

        /// <summary>
        /// Jig Window
        /// </summary>
        private AutoDimensionJigWindow window;

        /// <summary>
        /// Saved command from dialog
        /// </summary>
        private Command selectAllNodesCommand;

        /// <summary>
        /// Saved command from dialog
        /// </summary>
        private Command deselectAllNodesCommand;

        /// <summary>
        /// Saved command from dialog
        /// </summary>
        private Command convertToCustomCommand;

        #endregion

        #region Public Properties

        /// <summary>
        /// Saved command from dialog
        /// </summary>
        public Command SelectAllNodesCommand
        {
            // Assigned once in the constructor; the setter lets other code swap in a different
            // command object.
            get => selectAllNodesCommand;
            set => selectAllNodesCommand = value;
        }

        /// <summary>
        /// Saved command from dialog
        /// </summary>
        public Command DeselectAllNodesCommand
        {
            get => deselectAllNodesCommand;
            set => deselectAllNodesCommand = value;
        }

        /// <summary>
        /// Saved command from dialog
        /// </summary>
        public Command ConvertToCustomCommand
        {
            get => convertToCustomCommand;
            set => convertToCustomCommand = value;
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="mainVM">Main ViewModel</param>
        public AutoDimensionJig(MainWindowViewModel mainVM) : base(mainVM)
        {
            // Each command is bound to one of this jig's public methods and placed in quick
            // access, gated on the same license type and with no key modifiers.
            SelectAllNodesCommand = Command.CreateNew(SelectAllNodes,
                Strings.Command_SelectAllNodes_Text,
                Strings.Command_SelectAllNodes_Desc,
                "Pack://Application:,,,/Resources/Icon/tagger_select.png",
                IconSource.GetIconSource("tagger_select"),
                eCommandLocation.QuickAccess,
                eLicenseTypes.DravoViaADV,
                eKeyModifiers.None,
                eKeyModifiers.None,
                "");

            DeselectAllNodesCommand = Command.CreateNew(DeselectAllNodes,
                Strings.Command_DeselectAllNodes_Text,
                Strings.Command_DeselectAllNodes_Desc,
                "Pack://Application:,,,/Resources/Icon/untag.png",
                IconSource.GetIconSource("untag"),
                eCommandLocation.QuickAccess,
                eLicenseTypes.DravoViaADV,
                eKeyModifiers.None,
                eKeyModifiers.None,
                "");

            ConvertToCustomCommand = Command.CreateNew(ConvertToCustom,
                Strings.Command_ConvertToCustom_Text,
                Strings.Command_DeselectAllNodes_Desc,
                "Pack://Application:,,,/Resources/Icon/cogs.png",
                IconSource.GetIconSource("cogs"),
                eCommandLocation.QuickAccess,
                eLicenseTypes.DravoViaADV,
                eKeyModifiers.None,
                eKeyModifiers.None,
                "");
        }

        #endregion

        #region Jig Processes

        /// <summary>
        /// Called from MainWindowViewModel start function
        /// <para>Will begin the jig</para>
        /// </summary>
        public override void Start()
        {
            // Any window left over from an earlier Start is closed first, so restarting the jig
            // does not leave two windows open.
            base.Start();

            if (window != null)
            {
                window.Close();
            }
            // Without a running WPF Application no window is created, but the view and node setup
            // below still runs.
            if (Application.Current != null)
            {
                window = new AutoDimensionJigWindow(_mainVM, this);
                window.Owner = Application.Current.MainWindow;
                window.Show();
            }

            // Order matters: UpdateNodes must fill the node layer before ShowAllMarkedNodes reads
            // it, and UpdateDimensionSet runs last so it sees the marked set.
            _mainVM.ViewManager.SelectionEnabled = false;
            _mainVM.ViewManager.ShowNodeLayer();
            UpdateNodes();
            ShowAllMarkedNodes();
            _mainVM.DimensionManager.UpdateDimensionSet();
        }

        /// <summary>
        /// Called from MainWindowViewModel end functions
        /// <para>Ends the jig</para>
        /// <para>Ends all active processes associated with this jig</para>
        /// </summary>
        public override void End()
        {
            // The window is closed and the field set to null so the next Start builds a fresh one.
            base.End();

            if (window != null)
            {
                window.Close();
                window = null;
            }

            _mainVM.ViewManager.SelectionEnabled = true;
            _mainVM.ViewManager.HideNodeLayer();
            // The candidate nodes are dropped here, and Start rebuilds them from scratch next
            // time.
            _mainVM.ViewManager.NodeLayer.Clear();
        }

        /// <summary>
        /// Updates all dimension nodes on the screen
        /// </summary>
        void UpdateNodes()
        {
            // These entities are the source for every candidate point; the settings flags below
            // choose which kinds of points the builder produces.
            List<XcEntity> dimensions = _mainVM.DimensionManager.GetEntitiesToDimension(true, false, null, null);
            List<XcPoints> nodes;
            // Building will vary if there are Dimension sets or not
            var dimSets = _mainVM.DimensionManager.ActiveDimSet.Children.Where(a => a.ImgSource == "Pack://Application:,,,/Resources/Icon/dimensions.png").ToList();
            // Children are counted as dimension sets by their icon path. Only when more than one
            // exists is that list given to the builder, so a tree with a single dimension set
            // takes the else branch.
            if (dimSets.Count > 1)
            {
                nodes = SelectionNodeBuilder.CreateSelectionNodes(dimensions, dimSets,
                _mainVM.Settings.UserSettings.MeasureEmbeds,
                _mainVM.Settings.UserSettings.MeasureOrigins,
                _mainVM.Settings.UserSettings.MeasureMidpoints,
                _mainVM.Settings.UserSettings.MeasureApparentIntersections,
                _mainVM.Settings.UserSettings.MeasurePlatePoints,
                _mainVM.Settings.UserSettings.MeasureFaceCenters,
                _mainVM.Settings.UserSettings.MeasureConcrete,
                false);
            } else
            {
                nodes = SelectionNodeBuilder.CreateSelectionNodes(dimensions,
                _mainVM.Settings.UserSettings.MeasureEmbeds,
                _mainVM.Settings.UserSettings.MeasureOrigins,
                _mainVM.Settings.UserSettings.MeasureMidpoints,
                _mainVM.Settings.UserSettings.MeasureApparentIntersections,
                _mainVM.Settings.UserSettings.MeasurePlatePoints,
                _mainVM.Settings.UserSettings.MeasureFaceCenters,
                _mainVM.Settings.UserSettings.MeasureConcrete,
                false);
            }

            // The layer is cleared before adding, so nodes from an earlier call do not pile up.
            _mainVM.ViewManager.NodeLayer.Clear();
            foreach (var node in nodes)
            {
                _mainVM.ViewManager.NodeLayer.Geometry.Add(node);
            }
        }

        /// <summary>
        /// Shows all the marked nodes on the screen
        /// </summary>
        void ShowAllMarkedNodes()
        {
            // With no active set there is nothing to compare against, so highlights are left as
            // they are.
            XcEntity entity = _mainVM.DimensionManager.ActiveDimSet;
            if (entity == null)
                return;

            // Mark single points
            foreach (XcPoint point in _mainVM.ViewManager.NodeLayer.Geometry.Where(a => a is XcPoint))
            {
                // Each single point is reset before matching, so a point no longer in DimensionSet
                // loses its highlight. Matching uses GeomUtils.VectorEquals rather than reference
                // equality.
                point.IsHighlighted = false;
                foreach (XcVector3 pointNode in entity.DimensionSet)
                {
                    if (GeomUtils.VectorEquals(point.Position, pointNode))
                    {
                        point.IsHighlighted = true;
                        break;
                    }
                }
            }

            // Mark multi-points
            foreach (XcPoints pointsNode in _mainVM.ViewManager.NodeLayer.Geometry.Where(a => a is XcPoints))
            {
                // Multi-point nodes are not reset here; each DimensionSet vector found among the
                // node's points is highlighted. For example, a set of 3 vectors where 2 lie in one
                // node gives 2 Highlight calls on it.
                foreach (XcVector3 pointNode in entity.DimensionSet)
                {
                    if (pointsNode.Points.Any(a => GeomUtils.VectorEquals(a, pointNode)))
                    {
                        pointsNode.Highlight(pointNode);
                    }
                }
            }
        }

        /// <summary>
        /// Called from MainWindowViewModel OnMouseDown
        /// </summary>
        /// <param name="x">X coordinate in Screen Space</param>
        /// <param name="y">Y coordinate in Screen Space</param>
        /// <param name="changedButton">Mouse Button</param>
        /// <param name="clickCount">Number of clicks</param>
        public override void OnMouseClick(int x, int y, MouseButton changedButton, int clickCount)
        {
            // Only the left button is handled; any other button does nothing.
            if (changedButton == MouseButton.Left)
            {
                // Find and set the hover over button to selected.
                HitInfo hitInfo = _mainVM.ViewManager.MouseOverHit;
                // A click that hits no geometry returns before the document is marked modified.
                if (hitInfo == null)
                    return;

                XcGeometry geometry = hitInfo.Geometry;
                if (geometry == null)
                    return;

                if (geometry is XcPoint singleNode)
                {
                    // The highlight is flipped first, and its new value decides whether the
                    // position is added to DimensionSet or removed from it.
                    singleNode.IsHighlighted = !singleNode.IsHighlighted;

                    if (singleNode.IsHighlighted)
                    {
                        _mainVM.DimensionManager.ActiveDimSet.DimensionSet.Add(singleNode.Position);
                    }
                    else
                    {
                        GeomUtils.RemovePoint(singleNode.Position, _mainVM.DimensionManager.ActiveDimSet.DimensionSet);
                    }
                }
                else if (geometry is XcPoints multiNode)
                {
                    // Highlighted holds indices, so the sub index is found from the hit position
                    // before it is checked and toggled.
                    hitInfo.SubIndex = multiNode.Points.IndexOf(hitInfo.HitPoint);

                    if (multiNode.Highlighted.Contains(hitInfo.SubIndex))
                    {
                        multiNode.Dehighlight(hitInfo.SubIndex);
                        GeomUtils.RemovePoint(hitInfo.HitPoint, _mainVM.DimensionManager.ActiveDimSet.DimensionSet);
                    }
                    else
                    {
                        multiNode.Highlight(hitInfo.SubIndex);
                        _mainVM.DimensionManager.ActiveDimSet.DimensionSet.Add(hitInfo.HitPoint);
                    }   
                }

                // Reached for any hit geometry, even one that is neither point type, and then the
                // dimensions are regenerated.
                _mainVM.ActiveDoc.IsModified = true;
                _mainVM.DimensionManager.UpdateDimensionSet();
            }
        }

        /// <summary>
        /// Clicking of the Select All Button
        /// </summary>
        public void SelectAllNodes()
        {
            // Every node is marked, including each index of every multi-point node.
            // SetDimensionSets then rebuilds the set from scratch, so points already in it are not
            // added a second time.
            foreach (XcGeometry node in _mainVM.ViewManager.NodeLayer.Geometry)
            {
                node.IsHighlighted = true;
                if (node is XcPoints multiNode)
                {
                    for (int i = 0; i < multiNode.Points.Count; i++)
                    {
                        multiNode.Highlight(i);
                    }
                }
            }
            SetDimensionSets();
            _mainVM.DimensionManager.UpdateDimensionSet();
        }

        /// <summary>
        /// Clicking of the Deselect All Button
        /// </summary>
        public void DeselectAllNodes()
        {
            // The parameterless Dehighlight is used for multi-point nodes, whereas selecting
            // highlights each index in turn.
            foreach (XcGeometry node in _mainVM.ViewManager.NodeLayer.Geometry)
            {
                node.IsHighlighted = false;
                if (node is XcPoints multiNode)
                {
                    multiNode.Dehighlight();
                }
            }
            // The rebuild reads whatever highlight state remains, so after this pass it collects
            // only positions still marked.
            SetDimensionSets();
            _mainVM.DimensionManager.UpdateDimensionSet();
        }

        /// <summary>
        /// Converts marked but automatic dimensions to custom dimension
        /// </summary>
        public void ConvertToCustom()
        {
            // Both the document, which owns the new entities, and the active set, which becomes
            // their parent, are required; if either is missing nothing changes.
            var doc = _mainVM.ActiveDoc;
            if (doc is null)
                return;
            var dimSet = _mainVM.DimensionManager.ActiveDimSet;
            if (dimSet is null)
                return;

            foreach (XcGeometry geom in _mainVM.DimensionManager.DimensionLayer.Geometry)
            {
                // Only chain dimensions whose Tag ends in "-Auto" are converted, and the tag
                // becomes the tree name. For example, Tag "Grid-Auto" gives an entity named
                // "Grid-Auto".
                if (geom is XcChainDimension dim && dim.Tag.EndsWith("-Auto"))
                {
                    // The dimension takes the annotation color unless the user setting asks to
                    // keep its current color.
                    if (!_mainVM.Settings.UserSettings.KeepConvertedDimColors)
                        dim.DrawColor = _mainVM.Settings.UserSettings.AnnotationColor;
                    XcEntity newDim = new(doc);
                    newDim.TreeName = dim.Tag;
                    newDim.ImgSource = "Pack://Application:,,,/Resources/Icon/cogs.png";
                    newDim.Geometry = dim;
                    // The same dimension object becomes the entity's geometry and is also added to
                    // the main geometry layer.
                    dimSet.AddMoveChild(newDim);
                    _mainVM.GetGeometryLayer().Geometry.Add(dim);
                }
            }

            // Clearing every node afterwards rebuilds the set from the cleared highlights and
            // regenerates the dimensions.
            DeselectAllNodes();
        }

        /// <summary>
        /// Sets the Dimension Set from all selected points.
        /// </summary>
        private void SetDimensionSets()
        {
            // Without an active set there is nowhere to store points, so the node highlights are
            // left unsynced.
            if (_mainVM.DimensionManager.ActiveDimSet is null)
                return;
            // The set is cleared first, so afterwards it mirrors the current highlights exactly.
            _mainVM.DimensionManager.ActiveDimSet.DimensionSet.Clear();

            // Single Points
            foreach (XcPoint singleNode in _mainVM.ViewManager.NodeLayer.Geometry.Where(a => a is XcPoint))
            {
                if (singleNode.IsHighlighted)
                {
                    _mainVM.DimensionManager.ActiveDimSet.DimensionSet.Add(singleNode.Position);
                }
            }

            // Multi Points
            foreach (XcPoints multiNode in _mainVM.ViewManager.NodeLayer.Geometry.Where(a => a is XcPoints))
            {
                // Each highlighted index picks a position from Points. For example, Highlighted
                // {0, 2} on a node with 4 points adds Points[0] and Points[2].
                if (multiNode.Highlighted.Count > 0)
                {
                    foreach (var index in multiNode.Highlighted)
                    {
                        _mainVM.DimensionManager.ActiveDimSet.DimensionSet.Add(multiNode.Points[index]);
                    }
                }
            }
        }

        #endregion
    }
}
