/*
 * Builds and manages a hit-testable scene layer of connection number annotations for IFC
 * documents. When the main view model raises a "ShowConnections" property change, the layer is
 * cleared and rebuilt. Hole-type descendants of each piece are grouped by the text inside braces
 * in their names, indexed by piece ID and by connection number, and each plate with geometry gets
 * one leader annotation. The ShowConnections toggle shows or hides the layer and syncs each
 * annotation with its entity's visibility, and document "Visibility" events keep that sync while
 * the layer is shown. A left click on one of these annotations opens the PDF for its number, and
 * settings changes update the text height.
 */
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.Settings;
using NLog;
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;

namespace DravoVia
{
    public class ConnectionManager : ManagerBase
    {
        #region Fields

        
        /// <summary>
        /// Piece entity ID to that piece's connections, sorted by connection number.
        /// GetAllConnections fills it with one entry per input entity, even when the list is empty,
        /// so BuildConnections can index every entity without a key check.
        /// </summary>
        private Dictionary<int, List<XcPlateConnection>> _connectionsByPiece = new Dictionary<int, List<XcPlateConnection>>();
        /// <summary>
        /// One record per connection number across all pieces. The first piece that uses a number
        /// stores a clone, and later pieces append their plates to that stored record.
        /// </summary>
        private SortedDictionary<string, XcPlateConnection> _connectionsByNumber = new SortedDictionary<string, XcPlateConnection>();
        /// <summary>
        /// Holds every generated annotation. IsAnnotationConnection and the click handler treat
        /// membership in this layer as the test for "is a connection label".
        /// </summary>
        private XcLayer _connectionLayer = new XcLayer();
        
        #endregion //Fields

        #region Constructors

        /// <summary>
        /// Subscribes to view model property and settings events, registers the layer with the
        /// scene, and creates the toggle command bound to ShowConnectionsToggle. The layer is not
        /// filled here; content appears only after a "ShowConnections" change on the view model.
        /// </summary>
        public ConnectionManager(MainWindowViewModel mainVM)
            : base(mainVM)
        {
            _mainVM.PropertyChanged += OnMainVMPropertyChanged;
            _mainVM.SettingsChanged += OnSettingsChanged;

            // The layer starts hidden but hit-testable, so clicks can reach annotations once
            // ShowConnections turns it on.
            _connectionLayer.HitTestEnabled = true;
            _connectionLayer.IsVisible = false;
            _mainVM.Scene.AddLayer(ConnectionDropDownMenu.STR025, _connectionLayer);
            _showConnectionsCommand = Command.CreateNew(ShowConnectionsToggle, ConnectionDropDownMenu.STR025, ConnectionDropDownMenu.STR057, "CONNECTION", ConnectionDropDownMenu.STR022, eCommandLocation.Both);
        }

        #endregion //Constructors

        #region Properties

        private bool _showConnections = false;
        private bool _suppressConnectionManager = false;
        private readonly Command _showConnectionsCommand;
       /// <summary>
       /// While true, VisibilityPropertyChanged ignores every event, so a caller can change many
       /// entities' visibility without a sync and refresh per entity.
       /// </summary>
       public bool SuppressConnectionManager
        {
            get { return _suppressConnectionManager; }
            set { _suppressConnectionManager = value; }
        }

        public Command ShowConnectionsCommand
        {
            get { return _showConnectionsCommand; }
        }

        /// <summary>
        /// Turning on walks the concrete entities of the active tree and re-syncs annotation
        /// visibility, because visibility events are ignored while the layer is hidden and
        /// annotations may be stale. Turning off only hides the layer and leaves each annotation's
        /// flag as it was. The event raised is "IsVisible", not "ShowConnections".
        /// </summary>
        public bool ShowConnections
        {
            get { return _showConnections; }
            set
            {
                _showConnections = value;
                _connectionLayer.IsVisible = value;

                if (value)
                {
                    foreach (XcEntity ent in _mainVM.ActiveDoc.ActiveTree.GetFlatTreeItems().Where(XcUtils.IsConcreteEntity))
                    {
                        this.SetConnectionsVisibility(ent, ent.IsVisible);
                    }
                }
                this.FirePropertyChanged("IsVisible");
            }
        }

        public Dictionary<int, List<XcPlateConnection>> ConnectionsByPiece
        {
            get { return _connectionsByPiece; }
        }

        public SortedDictionary<string, XcPlateConnection> ConnectionsByNumber
        {
            get { return _connectionsByNumber; }
        }

        public XcLayer ConnectionLayer
        {
            get { return _connectionLayer; }
        }

        #endregion //Properties

        #region Methods

        /// <summary>
        /// Only left clicks are handled. Each one first clears the highlight on every layer
        /// annotation, then uses the view manager's current mouse-over hit rather than the x and y
        /// arguments.
        /// </summary>
        public override void OnMouseClick(int x, int y, MouseButton changedButton, int clickCount)
        {
            if (changedButton != MouseButton.Left)
            {
                return;
            }

            // Clear connection highlight
            foreach (XcGeometry g in _connectionLayer.Geometry)
            {
                g.IsHighlighted = false;
            }

            HitInfo hit = XcUtils.GetHitInfoByType(typeof(XcAnnotation), _mainVM.ViewManager.MouseOverHit);
            if (hit != null)
            {
                XcAnnotation anno = hit.Geometry as XcAnnotation;
                if (anno != null)
                {
                    // An annotation from another layer is ignored. For ours, TopText is the
                    // connection number that BuildConnections assigned, and it selects the PDF.
                    if (IsAnnotationConnection(anno))
                    {
                        ConnectionTool.OpenPDF(anno.TopText, _mainVM);
                    }
                }
            }
        }
        
        /// <summary>
        /// Pushes the user text height, converted by InchesToMeters, to every annotation in the
        /// layer. Non-annotation geometry is skipped by the type check.
        /// </summary>
        private void OnSettingsChanged(object sender, EventArgs e)
        {
            foreach (XcGeometry g in _connectionLayer.Geometry)
            {
                 XcAnnotation a = g as XcAnnotation;
                 if (a != null)
                 {
                     a.TextHeight = GeomUtils.InchesToMeters(_mainVM.Settings.UserSettings.TextHeight);
                 }
            }
        }

        /// <summary>
        /// Responds only to the view model's "ShowConnections" property. The layer is always
        /// emptied first, so non-IFC documents, or no document, end with an empty layer and empty
        /// maps.
        /// </summary>
        private void OnMainVMPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ShowConnections")
            {
                _connectionLayer.Clear();
                if(_mainVM.ActiveDoc != null && _mainVM.ActiveDoc.GetDocType() == eDocType.IFC)
                {
                    Stopwatch watch = new Stopwatch();
                    watch.Start();
                    // Starts from the top-level items of the Normal-style tree.
                    // GetConnectionableEntities flattens them, so nested pieces are included.
                    var ents = GetConnectionableEntities(_mainVM.ActiveDoc.GetTree(eTreeStyle.Normal).Items.ToList());
                    BuildConnections(ents);
                    watch.Stop();
                    var mem = Math.Round(GC.GetTotalMemory(false)/1000000.0, 2);
                    // After each rebuild this handler is added to the active document, so later
                    // entity visibility changes flow to VisibilityPropertyChanged.
                    _mainVM.ActiveDoc.PropertyChanged += VisibilityPropertyChanged;
                }
                else
                {
                    _connectionsByPiece.Clear();
                    _connectionsByNumber.Clear();
                }
            }
        }

        /// <summary>
        /// Acts only on "Visibility" events whose sender is an XcEntity, and only while the layer
        /// is shown. It syncs that entity's subtree and refreshes the view once per event.
        /// </summary>
        private void VisibilityPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_suppressConnectionManager)
                return;
            if (e.PropertyName == "Visibility")
            {
                XcEntity ent = sender as XcEntity;
                if ((ent != null) && _connectionLayer.IsVisible)
                {
                    SetConnectionsVisibility(ent, ent.IsVisible);
                    _mainVM.Refresh();
                }
            }
        }

        /// <summary>
        /// Keeps concrete entities plus the two raw entity type codes compared here. The result is
        /// the piece list passed to BuildConnections.
        /// </summary>
        public List<XcEntity> GetConnectionableEntities(List<XcEntity> ents)
        {
            return XcUtils.GetFlattenedEntities(ents).Where(x => XcUtils.IsConcreteEntity(x) || (int)x.EntityType == 302 || (int)x.EntityType == 301).ToList();
        }

        /// <summary>
        /// Linear search of the layer's geometry, so cost grows with the number of annotations.
        /// </summary>
        public bool IsAnnotationConnection(XcAnnotation annotation)
        {
            return _connectionLayer.Geometry.Contains(annotation);
        }

        /// <summary>
        /// Recurses through ent and all its descendants. Wherever an entity has connections, every
        /// layer geometry whose EntityId equals one of its plate IDs gets the given visibility.
        /// This matches because BuildConnections sets each annotation's EntityId to its plate's ID.
        /// Each plate scans the whole layer.
        /// </summary>
        public void SetConnectionsVisibility(XcEntity ent, bool visibility)
        {
            if (_connectionsByPiece.ContainsKey(ent.ID))
            {
                foreach (var c in _connectionsByPiece[ent.ID])
                {
                    foreach (var e in c.ConnectionPlates)
                    {
                        GeomUtils.ForEach(_connectionLayer.Geometry.Where(g => g.EntityId == e.ID), g => g.IsVisible = visibility);
                    }
                }
            }
            foreach (XcEntity e in ent.Children)
            {
                SetConnectionsVisibility(e, visibility);
            }
        }
        
        private void ShowConnectionsToggle()
        {
            ShowConnections = !ShowConnections;
        }

        /// <summary>
        /// Resets both maps, then builds them per entity from its non-concrete descendants that
        /// pass IsConnection. A name must be non-empty, geometry must be present, and the name must
        /// contain both braces. "{EMBEDDED ANGLE}" is excluded in any letter case.
        /// </summary>
        private void GetAllConnections(IEnumerable<XcEntity> ents)
        {
            _connectionsByPiece.Clear();
            _connectionsByNumber.Clear();
            foreach (XcEntity entity in ents)
            {
                Dictionary<string, List<XcEntity>> dict = new Dictionary<string, List<XcEntity>>();
                var children = GetNonConcreteChildren(entity);
                foreach (XcEntity child in children.Where(IsConnection))
                {
                    if (!String.IsNullOrEmpty(child.Name) && (child.Geometry != null))
                    {
                        if (child.Name.Contains('{') && child.Name.Contains('}') && child.Name.ToUpper() != @"{EMBEDDED ANGLE}")
                        {
                            // The key is the trimmed text between the first '{' and the next '}'.
                            // For example, "Plate { C12 }" gives "C12", and plates sharing that
                            // text in one piece form one connection.
                            string str = (child.Name.Split('{')[1].Split('}')[0]).Trim();
                            if (dict.ContainsKey(str))
                            {
                                dict[str].Add(child);
                            }
                            else
                            {
                                dict[str] = new List<XcEntity>();
                                dict[str].Add(child);
                            }
                        }
                    }
                }
                List<XcPlateConnection> lst = new List<XcPlateConnection>();
                foreach (var kvp in dict)
                {
                    XcPlateConnection pc = new XcPlateConnection();
                    pc.ConnectionNumber = kvp.Key;
                    pc.ConnectionPlates = kvp.Value;
                    // The PDF flag is set only when the document resources hold a key
                    // "ConnectionPDF_" plus the number.
                    if (_mainVM.ActiveDoc.Resources.ContainsKey("ConnectionPDF_" + pc.ConnectionNumber))
                    {
                        pc.EmbeddedPDF = true;
                    }
                    lst.Add(pc);
                    if (_connectionsByNumber.ContainsKey(kvp.Key))
                    {
                        _connectionsByNumber[kvp.Key].ConnectionPlates.AddRange(pc.ConnectionPlates);
                    }
                    else
                    {
                        _connectionsByNumber.Add(kvp.Key, pc.Clone());
                    }
                }
                // OrderBy uses default string comparison, so "C10" sorts before "C2".
                // Dictionary.Add throws if the same entity ID appears twice in ents.
                _connectionsByPiece.Add(entity.ID, lst.OrderBy(x=>x.ConnectionNumber).ToList());
            }
        }

        /// <summary>
        /// Depth-first, pre-order collection. A concrete child is neither included nor descended
        /// into, so anything under it is left out. A leaf returns an empty list.
        /// </summary>
        public List<XcEntity> GetNonConcreteChildren(XcEntity entity)
        {
            List<XcEntity> lst = new List<XcEntity>();
            foreach (XcEntity child in entity.Children)
            {
                if (!XcUtils.IsConcreteEntity(child))
                {
                    lst.Add(child);
                    lst.AddRange(GetNonConcreteChildren(child));
                }
            }
            return lst;
        }

        /// <summary>
        /// A name of "FULL CONNECTION" in any case is excluded first, and a null name passes
        /// through the ?. check. After that, only the two hole entity types count as connections.
        /// </summary>
        public static bool IsConnection(XcEntity ent)
        {
            if (ent.Name?.ToUpper() == "FULL CONNECTION")
                return false;
            return ((int)ent.EntityType == (int)eStWpcEEntityType.HolesBelow1550 || (int)ent.EntityType == (int)eStWpcEEntityType.HolesAbove1550);
        }
        
        /// <summary>
        /// Calls GetAllConnections itself, then indexes _connectionsByPiece for every entity. The
        /// ents sequence is enumerated twice and must yield the same entities both times. Offset
        /// sides are judged against the scene extents' center.
        /// </summary>
        public void BuildConnections(IEnumerable<XcEntity> ents)
        {
            GetAllConnections(ents);
            XcVector3 docCenter = _mainVM.Scene.GetExtents().GetCenterPoint();

            Dictionary<XcVector3,XcVector3> docPositions = null;
            if (_mainVM.ActiveDoc.CustomData.ContainsKey(Strings.VW_AnnotationPositionCustomData))
            {
                // Saved annotation positions from the document's custom data, keyed by leader
                // point. A saved key matching a new leader position within 1e-5 overrides the
                // computed placement.
                docPositions = CustomDataUtils.DeserializeAnnotationPostions(_mainVM.ActiveDoc.CustomData[Strings.VW_AnnotationPositionCustomData], Strings.VW_PosKeyIdentifier);
            }


            foreach (XcEntity entity in ents)
            {
                List<XcAnnotation> annoLst = new List<XcAnnotation>();
                foreach (XcPlateConnection pc in _connectionsByPiece[entity.ID])
                {
                    foreach (XcEntity plate in pc.ConnectionPlates)
                    {
                        if (plate.Geometry != null)
                        {
                            // The annotation is oriented and sized by the IFC parent of the
                            // plate's parent. If that parent has no geometry, the direct parent is
                            // used, and the plate is skipped if neither has geometry.
                            XcEntity parent = XcUtils.FindIfcParent(plate.Parent);
                            if (parent.Geometry == null)
                            {
                                parent = plate.Parent;
                            }
                            if (parent.Geometry != null)
                            {
                                XcVector3 plateCenter = plate.Geometry.GetExtents().GetCenterPoint();
                                XcAnnotation a = new XcAnnotation();
                                a.IsAutoGenerated = true;
                                // Overwritten with the plate ID once the annotation is complete.
                                a.EntityId = -2;
                                GraphicsOptionsManager.SetGraphicsOptions(_mainVM.ActiveDoc, a, _mainVM.Settings);
                                a.TopText = pc.ConnectionNumber;
                                a.IsHitPriority = true;
                                a.HasLeader = true;

                                // ext1 supplies the offset distance for assembly parents, while
                                // ext2 decides orientation for other applications.
                                XcExtents ext1 = MarkNumbersManager.GetEntityXcExtents(parent, false);
                                XcExtents ext2 = MarkNumbersManager.GetEntityXcExtents(parent, true);
                                // Defaults: direction1 is the text's right axis, direction2 the
                                // sideways offset axis, and direction3 the vertical offset axis.
                                // direction3 is never reassigned, so it stays UnitZ.
                                XcVector3 direction1 = XcVector3.UnitX;
                                XcVector3 direction2 = XcVector3.UnitY;
                                XcVector3 direction3 = XcVector3.UnitZ;

                                // Orientation changes only when the parent geometry is a model
                                // with at least one mesh.
                                if (parent.Geometry is XcModel model && model.Meshes is { Count: > 0 })
                                {
                                    // For IFC files whose application name starts with this
                                    // prefix, the first mesh's transform supplies the axes.
                                    // Transformed X becomes the right axis, and negated
                                    // transformed Z becomes the offset axis.
                                    if (_mainVM.ActiveDoc.IfcDoc.IfcApplication.StartsWith("XELEBIM"))
                                    {
                                        XcMatrix transform = model.Meshes[0].Transform;
                                        var temp1 = XcVector3.TransformVector(direction1, transform);
                                        direction1 = temp1.Normalized();
                                        var temp3 = XcVector3.TransformVector(direction3, transform);
                                        var vDir3 = temp3.Normalized();
                                        direction1 = direction1;
                                        direction2 = -vDir3;
                                    }
                                    else
                                    {
                                        // Otherwise, a parent longer in Y than in X turns the axes
                                        // 90 degrees so text runs along the member.
                                        if (ext2.LengthY > ext2.LengthX)
                                        {
                                            direction1 = XcVector3.UnitY;
                                            direction2 = -XcVector3.UnitX;
                                        }
                                    }
                                }

                                // For these assembly types the label sits beside the plate. Of the
                                // two points half of ext1's smallest length away on either side
                                // along direction2, the one farther from the scene center is used.
                                // For example, plate (0,0,0), direction2 (0,1,0), MinLength 0.4
                                // and center (0,1,0) give candidates (0,-0.2,0) at distance 1.2
                                // and (0,0.2,0) at distance 0.8. The first wins and moves to
                                // (0,-0.53,0).
                                if (parent.EntityType == eStWpcEEntityType.SpliceBarAssembly
                                    || parent.EntityType == eStWpcEEntityType.EmbeddedAssembly
                                    || parent.EntityType == eStWpcEEntityType.BeamPieceMark)
                                {
                                    a.DirectionDown = -XcVector3.UnitZ;
                                    XcVector3 closeAway1 =
                                        plateCenter + -direction2 * (ext1.MinLength / 2f);
                                    XcVector3 closeAway2 =
                                        plateCenter + direction2 * (ext1.MinLength / 2f);

                                    var delta1 = closeAway1 - plateCenter;
                                    var vDir1 = delta1.Normalized();
                                    var delta2 = closeAway2 - plateCenter;
                                    var vDir2 = delta2.Normalized();

                                    var differenceVector1 = closeAway1 - docCenter;
                                    var closeAway1DocCenter = differenceVector1.Length; // Returns the magnitude, not the vector
                                    var differenceVector2 = closeAway2 - docCenter;
                                    var closeAway2DocCenter = differenceVector2.Length; // Returns the magnitude, not the vector

                                    a.LeaderPosition = plateCenter;
                                    if (closeAway1DocCenter > closeAway2DocCenter)
                                    {
                                        if (docPositions != null)
                                        {
                                            // Only the first matching saved key is used, since the
                                            // loop breaks after one hit. Without a match the
                                            // computed offset point applies.
                                            var queryDocResults = docPositions.Keys.Where(xvPieceCenter => GeomUtils.VectorEquals(xvPieceCenter, a.LeaderPosition, 1e-5f));
                                            var found = false;
                                            foreach (var vAnnotation in queryDocResults)
                                            {
                                                a.Position = docPositions[vAnnotation];
                                                found = true;
                                                break;
                                            }

                                            if (!found)
                                            {
                                                closeAway1 = closeAway1 + (-direction2 * 0.33f);
                                                a.Position = closeAway1;
                                            }
                                        }
                                        else
                                        {
                                            closeAway1 = closeAway1 + (-direction2 * 0.33f);
                                            a.Position = closeAway1;
                                        }

                                        // The right axis flips with the chosen side, direction1
                                        // here and -direction1 below.
                                        a.DirectionRight = direction1;
                                    }
                                    else
                                    {
                                        if (docPositions != null)
                                        {
                                            var queryDocResults = docPositions.Keys.Where(xvPieceCenter => GeomUtils.VectorEquals(xvPieceCenter, a.LeaderPosition, 1e-5f));
                                            var found = false;
                                            foreach (var vAnnotation in queryDocResults)
                                            {
                                                a.Position = docPositions[vAnnotation];
                                                found = true;
                                                break;
                                            }

                                            if (!found)
                                            {
                                                closeAway2 = closeAway2 + (direction2 * 0.33f);
                                                a.Position = closeAway2;
                                            }
                                        }
                                        else
                                        {
                                            closeAway2 = closeAway2 + (direction2 * 0.33f);
                                            a.Position = closeAway2; // moving this away from member axis 
                                        }

                                        a.DirectionRight = -direction1;
                                    }
                                }
                                else
                                {
                                    // For other parents the label goes straight above the plate.
                                    // It is raised by half the plate's smallest extent plus 0.1,
                                    // and X and Y are reset to the plate center. For example,
                                    // center (2,3,5) and MinLength 0.3 give (2,3,5.25).
                                    XcExtents platext = plate.Geometry.GetExtents();
                                    XcVector3 plateCenter2 = platext.GetCenterPoint();
                                    XcVector3 closeAway = plateCenter2 + direction3 * (platext.MinLength / 2f); //the length between the top and bottom are the same as the member, so using minLength gives us half the member depth.
                                    closeAway = closeAway + direction3 * 0.1f; // moving this away from member axis to about plate thickness from the edge of the plate is fine
                                    // try to keep this directly above and below the plate so that elevations don't shift too much
                                    closeAway.X = plateCenter2.X;
                                    closeAway.Y = plateCenter2.Y;
                                    a.LeaderPosition = plateCenter2;

                                    if (docPositions != null)
                                    {
                                        var queryDocResults = docPositions.Keys.Where(xvPieceCenter => GeomUtils.VectorEquals(xvPieceCenter, a.LeaderPosition, 1e-5f));
                                        var found = false;
                                        foreach (var vAnnotation in queryDocResults)
                                        {
                                            a.Position = docPositions[vAnnotation];
                                            found = true;
                                            break;
                                        }
                                        if (!found)
                                        {
                                            a.Position = closeAway;
                                        }
                                    }
                                    else
                                    {
                                        a.Position = closeAway;
                                    }

                                    // The text plane is spanned by direction1 and -direction2.
                                    // Deck panels swap these so the text turns a quarter turn.
                                    a.DirectionRight = direction1;
                                    a.DirectionDown = -direction2;

                                    //For deck panels, switch the annotation directions
                                    if (parent.EntityType == eStWpcEEntityType.DeckPanel)
                                    {
                                        a.DirectionRight = -direction2;
                                        a.DirectionDown = direction1;
                                    }
                                }

                                // The base plane passes through the final position, with normal
                                // Cross(DirectionDown, DirectionRight), so both directions must be
                                // final here.
                                a.BasePlane = new XcPlane(a.Position, XcVector3.Cross(a.DirectionDown, a.DirectionRight));
                                // This will keep the elevations closer to 000.
                                // Call this after the axis has been set on the all the Annotation properties.
                                a.Rebuild();
                                a.CenterOnTopText();

                                //so Dim Strings are not jumped to odd values
                                GeomUtils.SetElevationLeftRight(a);

                                // Setting EntityId to the plate ID is what lets
                                // SetConnectionsVisibility find this annotation. Each piece's
                                // annotations are added to the layer together after all its
                                // connections are processed.
                                a.DrawColor = _mainVM.Settings.UserSettings.ErectionDrawConnection;
                                a.EntityId = plate.ID;
                                annoLst.Add(a);
                            }
                        } // end if plate.Geometry
                    }
                } // end foreach pc

                (annoLst).ForEach(_connectionLayer.Geometry.Add);
            }
        }

        /// <summary>
        /// Sets the flag on every layer geometry. BuildConnections creates annotations with it set
        /// to true.
        /// </summary>
        public void SetHitPriority(bool value)
        {
            GeomUtils.ForEach(_connectionLayer.Geometry, g => g.IsHitPriority = value);
        }

        #endregion //Methods
    }
} // namespace XceleRAYtor
