using System;
using System.Collections.Generic;
using System.Linq;
using DravoVia.Core;
using DravoVia.Geometry;
using System.Windows.Input;
using DravoVia.Database;

namespace DravoVia
{
    public class AnnotationManager : ManagerBase
    {
        /// <summary>
        /// Callout being dragged; set in OnDragStart and cleared in OnDragEnd, and OnMouseMove does
        /// nothing while it is null.
        /// </summary>
        private XcLeaderedGeometry _selectedLeadered;
        public XcLayer CalloutLayer => _calloutLayer;
        public XcLayer AnnotationLayer => _annotationLayer;
        /// <summary>
        /// Set by any left-button move during a drag; OnDragEnd only saves a position when it is
        /// true.
        /// </summary>
        private bool _leaderMoved;
        /// <summary>
        /// Grab offset: the hit point minus the callout position at drag start, subtracted in
        /// OnMouseMove so the callout keeps its offset from the cursor instead of jumping to it.
        /// </summary>
        XcVector3 _origin = XcVector3.Zero;

        private readonly XcLayer _calloutLayer = new();
        private readonly XcLayer _annotationLayer = new();
        /// <summary>
        /// Part-callout group whose first polyline supplies the points the leader snaps to while
        /// dragging; null for plain leadered callouts.
        /// </summary>
        private XcGeometryGroup _partMovingGroup;

        public AnnotationManager(MainWindowViewModel mainVM) : base(mainVM)
        {
            // Unsubscribing first keeps a handler from being attached twice, since removing a
            // handler that was never added does nothing for ordinary events.
            RemoveEventHandlers();
            AddEventHandlers();
            _mainVM.Scene.AddLayer(Strings.VW_Annotation_Layer, AnnotationLayer);
            AnnotationLayer.HitTestEnabled = true;
            // With depth testing off, callouts draw without being hidden behind scene geometry,
            // and the raised Order moves this layer one step from its default place in the layer
            // ordering.
            _calloutLayer.IsDepthBufferEnabled = false;
            _calloutLayer.Order++;
            _mainVM.Scene.AddLayer(Strings.VW_Callout_Layer, _calloutLayer);
            _calloutLayer.HitTestEnabled = true;
        }

        private void RemoveEventHandlers()
        {
            _mainVM.PropertyChanged -= Any_PropertyChanged;
            _mainVM.SettingsChanged -= SettingsChanged;
        }

        private void AddEventHandlers()
        {
            _mainVM.PropertyChanged += Any_PropertyChanged;
            _mainVM.SettingsChanged += SettingsChanged;
        }

        private void SettingsChanged(object sender, EventArgs e)
        {
            GraphicsOptionsManager.SetGraphicsOptions(_mainVM.ActiveDoc, AnnotationLayer, _mainVM.Settings);
        }

        private void Any_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only an ActiveDoc change rebuilds; both layers are cleared first, so a null document
            // or one with no active tree leaves them empty.
            if(e.PropertyName == nameof(MainWindowViewModel.ActiveDoc))
            {
                AnnotationLayer.Clear();
                CalloutLayer.Clear();
                var doc = _mainVM.ActiveDoc;
                if (doc == null) return;
                var selectedTree = doc.ActiveTree;
                if (selectedTree == null) return;
                List<XcEntity> annotationEntities = new();
                // Annotations are collected from every tree of the document, not just the active
                // one.
                foreach (var t in doc.Trees)
                {
                    annotationEntities.AddRange(t.GetFlatTreeItems().Where(a => a.ImgSource == Strings.item_Annotation));
                }
                
                foreach(var annotationEntity in annotationEntities)
                {
                    
                    if (annotationEntity.Geometry is XcLeaderedGeometry)
                        AnnotationLayer.Geometry.Add(annotationEntity.Geometry);
                    else if (annotationEntity.Geometry is XcCloud cloud)
                    {
                        // Clouds are rebuilt and put in the views manager's layer rather than an
                        // annotation layer, and they start hidden.
                        cloud.Rebuild();
                        _mainVM.ViewsManager.Layer.Geometry.Add(cloud);
                        cloud.IsVisible = false;
                    }
                    else if(annotationEntity.Geometry is XcGeometryGroup group)
                    {
                        // Only the first XcAnnotation in the group is rebuilt, but the whole group
                        // goes to the callout layer.
                        var annotation = group.Geometry.FirstOrDefault(g => g is XcAnnotation) as XcAnnotation;
                        annotation?.Rebuild();
                        CalloutLayer.Geometry.Add(annotationEntity.Geometry);
                    }
                }

                // Graphics options with the extra true argument go only to children of the active
                // tree's cloud tree entry; the annotation layer then gets the ordinary options.
                var cloudTree = selectedTree.Items.FirstOrDefault(a => a.ImgSource == Strings.item_CloudTree && a.TreeName == Strings.vw_TreeName);
                if(cloudTree != null)
                {
                    foreach (var child in cloudTree.Children)
                    {
                        GraphicsOptionsManager.SetGraphicsOptions(doc, child.Geometry, _mainVM.Settings, true);
                    }
                }
                GraphicsOptionsManager.SetGraphicsOptions(doc, AnnotationLayer, _mainVM.Settings);
            }
        }

        public override void OnMouseMove(int x, int y, XcVector3 delta, MouseButtonState left, MouseButtonState right, MouseButtonState middle, bool isTouchEvent)
        {
            if (left == MouseButtonState.Pressed)
            {
                // Without a selection from OnDragStart the move is ignored and _leaderMoved stays
                // unchanged.
                if (_selectedLeadered == null) return;
                _leaderMoved = true;
                var ray = _mainVM.Scene.ActiveCamera.GetRay(x, y);
                XcVector3 normal = _selectedLeadered.BasePlane.Normal;
                // A point 1000 units along the ray gives a second point, so the ray can be
                // intersected with the base plane as a line.
                XcVector3 p5 = ray.Origin + (ray.Direction * 1000.0f);
                XcVector3 p6 = _selectedLeadered.BasePlane.Origin;
                XcVector3 pos = GeomUtils.isect_line_plane_v3(ray.Origin, p5, p6, normal, false);
                // The hit point is pushed a small fixed distance along the plane normal, off the
                // plane. Example: with _origin (2,0,0) and the pushed point at (10,0,0), Position
                // becomes (8,0,0), the same offset the callout had from the cursor when it was
                // grabbed.
                pos += normal * 0.0254f;
                _selectedLeadered.Position = pos - _origin;
                if (_partMovingGroup != null)
                {
                    // For part callouts the leader snaps to the vertex of the group's first
                    // polyline nearest the callout's new position; only vertices are compared,
                    // never points along the segments.
                    var leaderPointLine = _partMovingGroup.Geometry.FirstOrDefault(x => x is XcPolyLine) as XcPolyLine;
                    XcVector3 closestPoint = new XcVector3();
                    float closestDistance = float.MaxValue;
                    foreach(var point in leaderPointLine.Points)
                    {
                        if((_selectedLeadered.Position - point).Length < closestDistance)
                        {
                            closestDistance = (_selectedLeadered.Position - point).Length;
                            closestPoint = point;
                        }
                    }
                    _selectedLeadered.LeaderPosition = closestPoint;
                }
                if (this._selectedLeadered != null)
                {
                    var leadered = this._selectedLeadered;
                    // Assigning Transform to itself runs its setter again with the unchanged
                    // value.
                    leadered.Transform = leadered.Transform;
                }
                _mainVM.Refresh();
            }
        }

        public override void OnDragStart(int x, int y, MouseButton changedButton, HitInfo mouseOverHit)
        {
            if (changedButton == MouseButton.Left)
            {
                if (mouseOverHit != null)
                {
                    // The hit chain is searched for leadered geometry, but which case applies
                    // depends on what the view manager currently reports under the cursor.
                    var hit = Core.XcUtils.GetHitInfoByType(typeof(XcLeaderedGeometry), mouseOverHit);
                    if (hit != null)
                    {
                        if (hit.Geometry != null)
                        {
                            if (_mainVM.ViewManager.MouseOverHit.Geometry is XcLeaderedGeometry leadered) 
                            {
                                _selectedLeadered = leadered;
                            }
                            else if (_mainVM.ViewManager.MouseOverHit?.Geometry?.Tag == "partCallout")
                            {
                                // For a group tagged partCallout, the leadered geometry from the
                                // hit search is dragged and the group is kept for snapping.
                                if (_mainVM.ViewManager.MouseOverHit.Geometry is XcGeometryGroup group)
                                    _partMovingGroup = group;
                                _selectedLeadered = (XcLeaderedGeometry)hit.Geometry;
                            }
                        }
                        if ((_selectedLeadered != null) || (_partMovingGroup != null))
                        {
                            // Panning is turned off so the drag moves the callout rather than the
                            // camera; OnDragEnd turns it back on.
                            _mainVM.ViewManager.PanEnabled = false;
                            _mainVM.ViewManager.ClearMouseOverLayer();
                            // Example: a hit at (5,0,0) on a callout at (3,0,0) gives _origin
                            // (2,0,0).
                            _origin = _mainVM.ViewManager.MouseOverHit.HitPoint - _selectedLeadered.Position;
                        }
                    }
                }
            }
        }

        public override void OnMouseClick(int x, int y, MouseButton changedButton, int clickCount)
        {
            // Highlighting is exclusive: every leadered geometry in the annotation layer is
            // unhighlighted before the one under the cursor, if any, is highlighted. Callout layer
            // geometry is not touched, and the view refreshes only when something was hit.
            var leaders = AnnotationLayer.Geometry.Where(x => x is XcLeaderedGeometry);
            foreach(var leader in leaders)
                (leader as XcLeaderedGeometry).IsHighlighted = false;
            var hit = Core.XcUtils.GetHitInfoByType(typeof(XcLeaderedGeometry), _mainVM.ViewManager.MouseOverHit);
            if (hit != null)
            {
                if (hit.Geometry is XcLeaderedGeometry leadered)
                    leadered.IsHighlighted = true;
                _mainVM.Refresh();
            }
        }

        public override void OnDragEnd(int x, int y, MouseButton changedButton)
        {
            // Drag state and panning are reset whichever button ended the drag.
            if ((_selectedLeadered != null) || (_partMovingGroup != null))
            {
                _selectedLeadered = null;
                _partMovingGroup = null;
                _mainVM.ViewManager.PanEnabled = true;
            }
            if (changedButton == MouseButton.Left)
            {
                // Saving needs a real move and the cursor still over a leadered geometry at
                // release; that geometry, not the stored selection, is the one saved.
                if (_leaderMoved == true)
                {
                    if(_mainVM.ViewManager.MouseOverHit?.Geometry != null)
                    {
                        XcGeometry geometry = _mainVM.ViewManager.MouseOverHit.Geometry;
                        var callout = geometry as XcLeaderedGeometry;
                        if(callout != null)
                        {
                            callout.Transform = callout.Transform;
                            _leaderMoved = false;
                            if(!callout.IsAutoGenerated)
                                return;

                            if (!_mainVM.ActiveDoc.CustomData.ContainsKey(Strings.VW_AnnotationPositionCustomData))
                            {
                                // An empty entry is created so the indexed read below finds a
                                // value for a document that has never stored positions.
                                _mainVM.ActiveDoc.CustomData.Add(Strings.VW_AnnotationPositionCustomData, "");
                            }
                            // Saved positions form a map from leader position to callout position.
                            var calloutsDictionary = CustomDataUtils.DeserializeAnnotationPostions(_mainVM.ActiveDoc.CustomData[Strings.VW_AnnotationPositionCustomData], Strings.VW_PosKeyIdentifier);
                            // Keys match the leader position within a tolerance of 0.0001, so
                            // small float drift still finds the existing entry; the first match is
                            // updated, otherwise a new entry is added.
                            var keysToChange = calloutsDictionary.Keys.Where(a => GeomUtils.VectorEquals(a, callout.LeaderPosition, 0.0001f)).ToList();
                            if(keysToChange != null && keysToChange.Count > 0)
                            {
                                calloutsDictionary[keysToChange[0]] = callout.Position;
                            }
                            else
                            {
                                calloutsDictionary.Add(callout.LeaderPosition, callout.Position);
                            }
                            string calloutAnnotationResult = "";
                            // The whole map is written again on every save as one string. Each
                            // entry contributes the key identifier, the key, the pair identifier
                            // and the value, with nothing between entries, and the document is
                            // then marked modified.
                            foreach(var pair in calloutsDictionary)
                            {
                                calloutAnnotationResult += $"{Strings.VW_PosKeyIdentifier}{pair.Key.ToString()}{Strings.VW_PosPainIdentifier}{pair.Value.ToString()}";
                            }
                            _mainVM.ActiveDoc.CustomData[Strings.VW_AnnotationPositionCustomData] = calloutAnnotationResult;
                            _mainVM.ActiveDoc.IsModified = true;
                        }
                    }
                }
            }
        }

        

        public static void SetOrientation(XcLeaderedGeometry leadered, XcCamera camera)
        {
            // Projecting the world origin and the transformed right and down vectors, then
            // subtracting the origin's projection, gives the callout's right and down directions
            // in screen space.
            XcVector3 screenSpacePoint = camera.WorldToScreenPoint(XcVector3.Zero);
            XcVector3 rightScreenPoint = camera.WorldToScreenPoint(XcVector3.TransformVector(leadered.DirectionRight, leadered.Transform));
            XcVector3 downScreenPoint = camera.WorldToScreenPoint(XcVector3.TransformVector(leadered.DirectionDown, leadered.Transform));
            rightScreenPoint -= screenSpacePoint;
            downScreenPoint -= screenSpacePoint;
            
            // When the right direction counts as vertical on screen, the Y of right and the X of
            // down decide the flips; otherwise the X of right and the Y of down do.
            if (DimensionBuilder.IsVerticalVector(rightScreenPoint))
            {
                if (rightScreenPoint.Y < 0) leadered.FlipHorizontal();
                if (downScreenPoint.X > 0) leadered.FlipVertical();
            }
            else
            {
                if (rightScreenPoint.X < 0) leadered.FlipHorizontal();
                if (downScreenPoint.Y < 0) leadered.FlipVertical();
            }
        }

        public XcEntity CreateTableAnnotation()
        {
            var doc = _mainVM.ActiveDoc;
            // The tree item is created through an undoable command on the active tree and
            // registered with the document's undo history before its name, image source and
            // geometry are filled in.
            var command = new Commands.NewTreeItemCommand(doc.ActiveTree, doc);
            command.Execute();
            doc.InsertUndoCommand(command);
            var entity = command.TreeItem;
            entity.TreeName = Strings.Annotation_TableAnnotation;
            entity.IsTreeNameReadOnly = false;
            entity.ImgSource = "AddItemImgSource";
            // The table annotation starts with a leader and one untitled table holding a single
            // header row with one cell of the Left column type.
            var annotation = new XcTableAnnotation();
            GraphicsOptionsManager.SetGraphicsOptions(_mainVM.ActiveDoc, annotation, _mainVM.Settings);
            annotation.HasLeader = true;
            var table = new XcTable(Strings.Annotation_UnititledTable);
            XcRow row1 = new XcRow();
            row1.Cells.Add(new XcCell(Strings.Annotation_Header, eTableColumnType.Left.ToString(), Strings.Annotation_Annotation));
            table.Rows.Add(row1);
            annotation.Table = table;
            entity.Geometry = annotation;
            // Adding it to the annotation layer shows it at once, without waiting for the next
            // ActiveDoc rebuild.
            AnnotationLayer.Geometry.Add(annotation);
            return entity;
        }
    }
}
