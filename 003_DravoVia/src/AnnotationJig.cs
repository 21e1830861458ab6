/*
 * Places and edits keynote annotations in the 3D view, and can run as an elevation variant that
 * fills in a height value by itself. Start either creates a new annotation that follows the mouse,
 * or takes over the selected keynote as ActiveEntity and opens its properties window at once.
 * During placement, OnMouseMove snaps the leader end to the face, plane or edge under the cursor.
 * With a leader, the first left click parents the annotation to the hit entity and starts dragging
 * the text, and the second click fixes it and opens the editor. The bound properties read and
 * write straight through to ActiveEntity's geometry and refresh the view, and End discards an
 * unanchored annotation and restores the selection settings that Start changed.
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
    // Annotation Jig (This is used when you create a Keynote)
    public class AnnotationJig : JigBase
    {
        /// <summary>
        /// Placement phase flag: false while the leader point is still being chosen, true after the
        /// first click while the text is dragged on a plane. End reads it to decide whether an
        /// unfinished annotation is discarded, and OnMouseMove reads it to choose between snapping
        /// and dragging.
        /// </summary>
        private bool ReOrient = false;
        /// <summary>
        /// The annotation that is still following the mouse. It is non-null only during placement
        /// or after a reorientation click. The second click clears it and hands the entity over to
        /// ActiveEntity.
        /// </summary>
        private XcEntity CurrentAnnotationEntity;

        /// <summary>
        /// Entity that every bound property reads and writes. While it is null or holds other
        /// geometry, the getters return null, false or zero and the setters do nothing.
        /// </summary>
        private XcEntity ActiveEntity;

        /// <summary>
        /// Properties window. CreateWindow closes any previous one before opening a new one, and
        /// End closes it.
        /// </summary>
        private AnnotationPropertiesWindow _view;

        /// <summary>
        /// Face under the cursor at the last hover or reorientation click, or a two-triangle face
        /// built from a hovered plane. SetDirections falls back to it only when _plane is null.
        /// </summary>
        private XcFace _face = null;
        /// <summary>
        /// Backing values for SelectedTopText and SelectedBottomText. Start resets both to empty
        /// strings, and SwapText exchanges them.
        /// </summary>
        private string _text;
        private string _text2;
        /// <summary>
        /// Plane through the last hit point. It faces out of the hit face, or towards the camera
        /// for an edge hit. It becomes the drag plane after the first click and the fallback plane
        /// when nothing is hit, and End resets it to null.
        /// </summary>
        private XcPlane _plane;
        private string _windowTitle;
        private bool _isReorientating;

        // For commands to swap text
        private Command _swapTextCommand;
        public string WindowTitle { get { return _windowTitle; } set { _windowTitle = value; } }
        public Command SwapTextCommand { get => _swapTextCommand; set => _swapTextCommand = value; }

        /// <summary>
        /// Applies only to an elevation jig that has a datum Z level: then true leaves the
        /// measure-from index unchanged. Without a datum, Start forces the index to 1 whatever this
        /// says.
        /// </summary>
        public bool KeepMeasureCoordinate { get; set; } = false;

        /// <summary>
        /// Names of the configured annotation settings, in their stored order. A new array is built
        /// on every read, so repeated bindings get separate copies.
        /// </summary>
        public string[] AnnotationSettings
        {
            get
            {
                List<string> setting = new List<string>();
                foreach (AnnotationSetting set in _mainVM.Settings.ErectionDimensionSettings.Annotations)
                {
                    setting.Add(set.Name);
                }

                return setting.ToArray();
            }
        }

        // MVVM
        public string SelectedTopText
        {
            get { return _text; }
            set
            {
                // The stored choice is pushed into the geometry through Text. Text ignores the
                // write when no annotation is active, so this field can then differ from what is
                // drawn.
                _text = value;
                Text = _text;
                FirePropertyChanged("SelectedTopText");
            }
        }

        public string SelectedBottomText
        {
            get { return _text2; }
            set
            {
                // Same pattern for the bottom line: the field is kept, and BotText writes it only
                // when an annotation is active.
                _text2 = value;
                BotText = _text2;
                FirePropertyChanged("SelectedBottomText");
            }
        }

        public string[] TextSizes
        {
            get
            {
                // Shared size labels. SelectedTextSize holds one of these strings, and Constants
                // converts it to and from the geometry's height multiplier.
                return Constants.TEXT_SIZES;
            }
        }

        /// <summary>
        /// Defaults to the first label until Start reads the real multiplier from the annotation
        /// being created or edited.
        /// </summary>
        private string _selectedTextSize = Constants.TEXT_SIZES[0];

        public string SelectedTextSize
        {
            get { return _selectedTextSize; }
            set
            {
                _selectedTextSize = value;
                // Only leadered geometry has a multiplier. With no active entity the label is only
                // stored and nothing is redrawn, so during placement the choice stays in this
                // field.
                if (ActiveEntity?.Geometry is XcLeaderedGeometry leader)
                {
                    leader.TextHeightMultiplier = Constants.GetValueFromTextSize(_selectedTextSize);

                    _mainVM.Refresh();
                }
                FirePropertyChanged("SelectedTextSize");
            }
        }

        /// <summary>
        /// Prompt shown to the user. IsReorientating sets it when the mode starts and clears it
        /// when the mode ends, and a reorientation click also clears it.
        /// </summary>
        private string _message = "";


        /// <summary>
        /// isElevation is fixed for the jig's lifetime. It sets the window title and decides
        /// whether placement writes a height value and an ELEV_RIGHT outline.
        /// </summary>
        public AnnotationJig(MainWindowViewModel mainVM, bool isElevation) : base(mainVM)
        {
            IsElevation = isElevation;
            if (IsElevation)
            {
                WindowTitle = "Edit Elevation Annotation";
            }
            else
            {
                WindowTitle = "Edit Annotation";
            }
            SwapTextCommand = Command.CreateNew(SwapText, "Swap Text");
        }

        /// <summary>
        /// Exchanges top and bottom text at three levels: the geometry strings through Text and
        /// BotText, the backing fields of the selection properties, and the measurement flags.
        /// Swapping the flags keeps an auto-filled elevation marked as a measurement in its new
        /// line.
        /// </summary>
        private void SwapText()
        {
            // The flags are captured before any text changes so they can be crossed over
            // afterwards. Without an active annotation both stay false and no flags are written.
            bool topMeasure = false;
            bool botMeasure = false;
            if (ActiveEntity?.Geometry is XcAnnotation ann)
            {
                topMeasure = ann.TopXcText.IsMeasurement;
                botMeasure = ann.BotXcText.IsMeasurement;
            }

            // Swap texts
            string temp1 = BotText;
            // Both geometry strings are read before either is written; assigning Text first would
            // overwrite the old top value.
            string temp2 = Text;
            Text = temp1;
            BotText = temp2;

            temp1 = _text;
            // Empty strings become null before the exchange. For example, top "" and bottom "A"
            // end as top "A" and bottom null.
            if (string.IsNullOrEmpty(temp1)) { temp1 = null; }
            if (string.IsNullOrEmpty(_text2)) { _text2 = null; }
            _text = _text2;
            _text2 = temp1;

            if (ActiveEntity?.Geometry is XcAnnotation ann2)
            {
                ann2.TopXcText.IsMeasurement = botMeasure;
                ann2.BotXcText.IsMeasurement = topMeasure;
            }
            // The backing fields were changed directly rather than through the setters, so the
            // bindings are notified by hand here.
            FirePropertyChanged("SelectedTopText");
            FirePropertyChanged("SelectedBottomText");
        }

        /// <summary>
        /// Set when "Add Text" is used to add to a keynote. This makes sure that when using the jig it knows the parent is the newly created Keynote.
        /// </summary>
        public XcEntity ParentEntityOverride { get; set; } = null;
        /// <summary>
        /// End does not clear ActiveEntity, so callers can still read the placed or edited entity
        /// after the jig finishes.
        /// </summary>
        public XcEntity LastEntity { get { return ActiveEntity; } }
        public bool IsElevation { get; private set; } = false;
        /// <summary>
        /// Top line of the active annotation. The setter only refreshes and notifies when the
        /// active geometry is an XcAnnotation; in every other case it is silently ignored.
        /// </summary>
        public string Text
        {
            get
            {
                if (ActiveEntity != null)
                {
                    if (ActiveEntity.Geometry is XcAnnotation annotation)
                    {
                        return annotation.TopText;
                    }
                }
                return null;
            }
            set
            {
                if (ActiveEntity != null)
                {
                    if (ActiveEntity.Geometry is XcAnnotation annotation)
                    {
                        annotation.TopText = value;
                        _mainVM.Refresh();
                        FirePropertyChanged("Text");
                    }
                }
            }
        }

        /// <summary>
        /// When both overrides are set, SetDirections copies them instead of deriving directions,
        /// and the drag in OnMouseMove uses their cross product as the plane normal. Leaving
        /// reorientation clears both.
        /// </summary>
        public XcVector3? DirectionRightOverride { get; set; } = null;

        public XcVector3? DirectionDownOverride { get; set; } = null;

        public string Message
        {
            get
            {
                return _message;
            }
            set
            {
                _message = value;
                FirePropertyChanged("Message");
            }
        }

        /// <summary>
        /// Bottom line of the active annotation, with the same null-and-ignore behaviour as Text.
        /// </summary>
        public string BotText
        {
            get
            {
                if (ActiveEntity?.Geometry is XcAnnotation annotation)
                {
                    return annotation.BotText;
                }
                return null;
            }
            set
            {
                if (ActiveEntity?.Geometry is XcAnnotation annotation)
                {
                    annotation.BotText = value;
                    _mainVM.Refresh();
                    FirePropertyChanged("BotText");
                }
            }
        }

        /// <summary>
        /// Reads 0 when nothing annotatable is active.
        /// </summary>
        public float TextHeight
        {
            get
            {
                if (ActiveEntity != null)
                {
                    if (ActiveEntity.Geometry is XcAnnotation annotation)
                    {
                        return annotation.TextHeight;
                    }
                }
                return 0f;
            }
            set
            {
                if (ActiveEntity != null)
                {
                    if (ActiveEntity.Geometry is XcAnnotation annotation)
                    {
                        annotation.TextHeight = value;
                        // The current Transform is assigned back to itself after the height
                        // change. End and the final placement click run the same self-assignment.
                        annotation.Transform = annotation.Transform;
                        _mainVM.Refresh();
                        FirePropertyChanged("TextHeight");
                    }
                }
            }
        }

        /// <summary>
        /// Exposes the outline type as its enum member name. The setter parses case-insensitively,
        /// so "circle" and "CIRCLE" both give CIRCLE; Enum.Parse throws for a name that matches no
        /// member.
        /// </summary>
        public string SelectedBorderValue
        {
            get
            {
                if (ActiveEntity?.Geometry is XcAnnotation annotation)
                {
                    return annotation.AnnotationOutlineType.ToString();
                }
                return null;
            }
            set
            {
                if (ActiveEntity?.Geometry is XcAnnotation annotation)
                {
                    eAnnotationOutlineType border = (eAnnotationOutlineType)Enum.Parse(typeof(eAnnotationOutlineType), value, true);
                    annotation.AnnotationOutlineType = border;
                    _mainVM.Refresh();
                    FirePropertyChanged("SelectedBorderValue");
                }
            }
        }

        /// <summary>
        /// Only leadered geometry has this flag; anything else reads as false and ignores writes.
        /// </summary>
        public bool HasLeader
        {
            get
            {
                if (ActiveEntity?.Geometry is XcLeaderedGeometry leader)
                {
                    return leader.HasLeader;
                }
                return false;
            }
            set
            {
                if (ActiveEntity?.Geometry is XcLeaderedGeometry leader)
                {
                    leader.HasLeader = value;
                    _mainVM.Refresh();
                    FirePropertyChanged("HasLeader");
                }
            }
        }


        /// <summary>
        /// Reduces the outline type to yes or no: any type other than NONE counts as a border.
        /// Turning it on sets CIRCLE, which also replaces an ELEV_RIGHT outline. Both properties
        /// are notified because they read the same field.
        /// </summary>
        public bool HasBorder
        {
            get
            {
                XcAnnotation annotation = ActiveEntity?.Geometry as XcAnnotation;
                return annotation != null && annotation.AnnotationOutlineType != eAnnotationOutlineType.NONE;
            }
            set
            {
                if (ActiveEntity?.Geometry is XcAnnotation annotation)
                {
                    if (value == true)
                    {
                        annotation.AnnotationOutlineType = eAnnotationOutlineType.CIRCLE;
                    }
                    else
                    {
                        annotation.AnnotationOutlineType = eAnnotationOutlineType.NONE;
                    }
                    _mainVM.Refresh();
                    FirePropertyChanged(nameof(HasBorder));
                    FirePropertyChanged(nameof(SelectedBorderValue));
                }
            }
        }

        /// <summary>
        /// Entering the mode only changes the prompt; the work happens in OnMouseMove and in a
        /// later face click. Leaving it removes geometry tagged "preview" from the jig layer, turns
        /// off hit testing on that layer and drops both direction overrides, so later placements
        /// derive their own directions.
        /// </summary>
        public bool IsReorientating
        {
            get
            {
                return _isReorientating;
            }
            set
            {
                // Assigning the current value again returns early, so cleanup, notification and
                // refresh run only on a real change.
                if (_isReorientating == value)
                {
                    return;
                }

                _isReorientating = value;
                FirePropertyChanged("IsReorientating");

                if (value)
                {
                    Message = "Click Surface to move to ...";
                }
                else
                {
                    // remove old preview faces
                    foreach (XcGeometry f in Layer.Geometry.Where(a => a.Tag == "preview"))
                    {
                        Layer.Geometry.Remove(f);
                    }

                    // reset to HoverText
                    Message = "";
                    Layer.HitTestEnabled = false;
                    DirectionDownOverride = null;
                    DirectionRightOverride = null;
                }

                _mainVM.Refresh();
            }
        }


        /// <summary>
        /// Decides between creating and editing. No selection, or anything other than a keynote
        /// entity holding an XcAnnotation, creates a new annotation that follows the mouse.
        /// Otherwise the selection becomes ActiveEntity and the properties window opens straight
        /// away.
        /// </summary>
        public override void Start()
        {
            _mainVM.ViewManager.SuppressShowHideTreeItems = true;
            if (IsElevation)
            {
                // Without a datum Z level the measure-from index is forced to 1. With a datum it
                // is reset to 0, unless KeepMeasureCoordinate keeps the current choice.
                if (!_mainVM.GridManager.DatumZLevel.HasValue)
                {
                    _mainVM.ErectionManager.MeasureFromIndex = 1;
                }
                else if (!KeepMeasureCoordinate)
                {
                    _mainVM.ErectionManager.MeasureFromIndex = 0;
                }
                FirePropertyChanged("MeasureFromItems");
                FirePropertyChanged("CurrentMeasureFrom");
            }
            _text = "";
            _text2 = "";
            XcDoc doc = _mainVM.ActiveDoc;
            ReOrient = false;
            XcEntity ent = doc.SelectedEntity;
            if (ent == null || ent.ImgSource != ImageCatalog.KEYNOTE || !(ent.Geometry is XcAnnotation))
            {
                // The new annotation is marked not hit-testable, and OnMouseMove also skips hits
                // on it, so the annotation under the cursor is never its own target. Entity
                // selection stays off until End.
                CurrentAnnotationEntity = _mainVM.BracingManager.CreateAnnotation(IsElevation);
                // The label is derived from the new annotation's starting multiplier, so the size
                // shown matches what is drawn.
                string size = Constants.GetTextSizeFromValue((CurrentAnnotationEntity.Geometry as XcLeaderedGeometry).TextHeightMultiplier);
                _selectedTextSize = size;
                CurrentAnnotationEntity.Geometry.HitTestable = false;
                _mainVM.ViewManager.SelectionEnabled = false;           // Selection disables whilst moving annotation
            }
            else if (ent.Geometry is XcAnnotation annotation)
            {
                ActiveEntity = ent;
                string size = Constants.GetTextSizeFromValue(annotation.TextHeightMultiplier);
                _selectedTextSize = size;
                CreateWindow(ent);
            }

            FirePropertyChanged("SelectedBorderValue");

            base.Start();
        }

        /// <summary>
        /// Returns at once unless the jig is running, so a second End does nothing.
        /// </summary>
        public override void End()
        {
            if (!Running)
            {
                return;
            }

            // Before the first click the annotation was never anchored, so it is removed from the
            // annotation layer and from its parent's children or the tree root. After the first
            // click it stays where it was dragged.
            if (!ReOrient)
            {
                if (CurrentAnnotationEntity != null)
                {
                    _mainVM.AnnotationManager.AnnotationLayer.Geometry.Remove(CurrentAnnotationEntity.Geometry);
                    if (CurrentAnnotationEntity.Parent != null)
                    {
                        CurrentAnnotationEntity.Parent.Children.Remove(CurrentAnnotationEntity);
                    }
                    else
                    {
                        _mainVM.ActiveDoc?.ActiveTree.Items.Remove(CurrentAnnotationEntity);
                    }
                }
            }

            // Undoes what Start changed: the suppression of tree show and hide, and the disabled
            // entity selection.
            _mainVM.ActiveDoc?.DeselectAll();
            _mainVM.ViewManager.SuppressShowHideTreeItems = false;
            _mainVM.ViewManager.SelectionEnabled = true;

            ReOrient = false;
            _plane = null;
            // A placed or edited annotation is made visible and hit-testable again, which reverses
            // the non-hit-testable state a new annotation starts with.
            if (ActiveEntity?.Geometry is XcAnnotation annotation)
            {
                ActiveEntity.IsVisible = true;
                annotation.HitTestable = true;
                annotation.Transform = annotation.Transform;
            }
            _view?.Close();
            base.End();
        }

        /// <summary>
        /// Acts on left clicks only. For an annotation with a leader, the first click anchors it
        /// under the entity under the cursor and the second click finishes it. In reorientation
        /// mode, a click on a face moves the active annotation onto that face and returns it to the
        /// drag phase.
        /// </summary>
        public override void OnMouseClick(int x, int y, MouseButton changedButton, int clickCount)
        {
            if (changedButton == MouseButton.Left)
            {
                if (CurrentAnnotationEntity != null)
                {
                    // A leaderless annotation, floating over empty space, ignores clicks, so a
                    // surface or edge must be hovered before placement can start.
                    if (CurrentAnnotationEntity.Geometry is XcAnnotation annotation && annotation.HasLeader == true)
                    {
                        XcDoc doc = _mainVM.ActiveDoc;
                        XcTree tree = doc.ActiveTree;
                        if (!ReOrient)
                        {
                            // ReOrient is set even when no parent entity is found. In that case
                            // the drag phase still starts and the annotation stays in the tree
                            // where it already was.
                            ReOrient = true;
                            XcEntity parent = doc.GetEntity(_mainVM.ViewManager.MouseOverHit.Geometry);
                            if (parent != null)
                            {
                                // ParentEntityOverride, when set, takes the annotation instead of
                                // the hit entity. The entity is then moved out of the tree root
                                // into that parent's children.
                                if (ParentEntityOverride == null)
                                {
                                    parent.AddMoveChild(CurrentAnnotationEntity);
                                }
                                else
                                {
                                    ParentEntityOverride.AddMoveChild(CurrentAnnotationEntity);
                                }
                                tree.Items.Remove(CurrentAnnotationEntity);
                            }
                        }
                        else
                        {
                            // Second click: the annotation becomes ActiveEntity and is selected.
                            // Clearing CurrentAnnotationEntity stops mouse moves from dragging it.
                            // CreateWindow returns early while IsReorientating is still true, so
                            // finishing a reorientation does not reopen the editor.
                            CurrentAnnotationEntity.Geometry.Transform = CurrentAnnotationEntity.Geometry.Transform;
                            doc.SelectEntity(CurrentAnnotationEntity, false);
                            ActiveEntity = CurrentAnnotationEntity;
                            CurrentAnnotationEntity = null;
                            CreateWindow(ActiveEntity);
                            IsReorientating = false;
                        }
                    }
                }

                // This check runs after the placement branch. A click that finishes a
                // reorientation has already cleared IsReorientating above, so it does not start
                // another one.
                if (IsReorientating == true && _mainVM.ViewManager.MouseOverHit != null)
                {
                    // Either a "default"-tagged hit or a face two levels down the hit chain
                    // qualifies. Only the face case moves the annotation; the other case just
                    // redraws.
                    if (_mainVM.ViewManager.MouseOverHit.Geometry.Tag == "default" ||
                        _mainVM.ViewManager.MouseOverHit.InnerHitInfo?.InnerHitInfo?.Geometry is XcFace)
                    {
                        XcAnnotation keynote = ActiveEntity.Geometry as XcAnnotation;

                        if (_mainVM.ViewManager.MouseOverHit.InnerHitInfo?.InnerHitInfo?.Geometry is XcFace face)
                        {
                            _face = face;
                            SetDirections(keynote);
                            // The new base plane passes through the existing leader point and
                            // faces out of the clicked face. Setting ReOrient and
                            // CurrentAnnotationEntity hands the annotation to the drag branch of
                            // OnMouseMove.
                            keynote.BasePlane = new XcPlane(keynote.LeaderPosition, face.GetFacingDirection());
                            Message = "";
                            ReOrient = true;
                            CurrentAnnotationEntity = ActiveEntity;
                        }
                        else
                        {
                            _mainVM.Refresh();
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Works in three modes. In the drag phase, the text follows the cursor on a plane through
        /// the leader point. While placing, the leader end snaps to what is under the cursor and
        /// the text is offset from it; with no hit, the annotation floats without a leader. With
        /// nothing being placed but reorientation active, it only records the hovered face's plane
        /// for the next click.
        /// </summary>
        public override void OnMouseMove(int x, int y, XcVector3 delta, MouseButtonState left, MouseButtonState right, MouseButtonState middle, bool isTouchEvent)
        {
            if (CurrentAnnotationEntity?.Geometry is XcAnnotation annotation)
            {
                if (ReOrient)
                {
                    _mainVM.ViewManager.MouseOverLayer.Clear();
                    if (_plane != null)
                    {
                        XcRay ray = _mainVM.Scene.ActiveCamera.GetRay(x, y);
                        XcVector3 normal = _plane.Normal;

                        // With both overrides set, the drag normal is DirectionDown ×
                        // DirectionRight instead of the hovered face normal, so an existing text
                        // keeps its own orientation while it is dragged.
                        if (DirectionDownOverride != null && DirectionRightOverride != null)
                        {
                            normal = XcVector3.Cross(DirectionDownOverride.Value, DirectionRightOverride.Value).Normalized();
                        }

                        // The camera ray becomes a segment 1000 units long before it is
                        // intersected with the plane through the leader point. The result is then
                        // moved 0.0254 along the normal, off that plane.
                        XcVector3 pos = GeomUtils.isect_line_plane_v3(ray.Origin, ray.Origin + (ray.Direction * 1000), annotation.LeaderPosition, normal);
                        pos += normal * 0.0254f;
                        annotation.Position = pos;      // will be the leader line end point but reset below

                        // Directions and the base plane are rebuilt at the new position on every
                        // move. ELEV_RIGHT outlines also have their left/right layout recomputed
                        // by GeomUtils.
                        SetDirections(annotation);
                        annotation.BasePlane = new XcPlane(pos, normal);

                        if (annotation.AnnotationOutlineType == eAnnotationOutlineType.ELEV_RIGHT)
                        {
                            GeomUtils.SetElevationLeftRight(annotation);
                        }
                    }
                }
                else
                {
                    // Faces take priority. A plane hit stands in for a face when no face is found,
                    // and edges are used only when neither is present.
                    HitInfo hitFace = XcUtils.GetHitInfoByType(typeof(XcFace), _mainVM.ViewManager.MouseOverHit);       // first top most hit
                
                    HitInfo hitEdge = XcUtils.GetHitInfoByType(typeof(XcLine), _mainVM.ViewManager.MouseOverHit);     // drawn test line visible from all sides
                    
                    // if a face not found look for other surfaces (Planes) too
                    if (hitFace == null)
                    {
                        hitFace = XcUtils.GetHitInfoByType(typeof(XcPlane), _mainVM.ViewManager.MouseOverHit);       // first top most hit
                    }

                    // Hits on the annotation itself are skipped, so it never snaps to its own
                    // geometry.
                    if (hitFace != null && _mainVM.ViewManager.MouseOverHit.Geometry != annotation)
                    {
                        _face = hitFace.Geometry as XcFace;
                        if (_face == null)
                        {
                            // keynote plane
                            if (hitFace.Geometry is XcPlane plane)
                            {
                                // A hovered plane becomes a temporary face of two triangles,
                                // corners 0-1-2 and 2-3-0, so its facing direction is read the
                                // same way as a real face's.
                                XcVector3[] pts = plane.GetCornerPoints();
                                XcTriangle tri1 = new XcTriangle();
                                tri1.Vertex1 = pts[0];
                                tri1.Vertex2 = pts[1];
                                tri1.Vertex3 = pts[2];
                                XcTriangle tri2 = new XcTriangle();
                                tri2.Vertex1 = pts[2];
                                tri2.Vertex2 = pts[3];
                                tri2.Vertex3 = pts[0];
                                _face = new XcFace();
                                _face.Triangles.Add(tri1);
                                _face.Triangles.Add(tri2);
                            }
                        }

                        if (_face != null)
                        {
                            XcVector3 pos = _mainVM.ViewManager.MouseOverHit.HitPoint;
                            // Rebuilt on every face hover. It later serves as the drag plane, and
                            // as the fallback plane when the cursor leaves all geometry.
                            _plane = new XcPlane(pos, _face.GetFacingDirection());      // Note only used when !lock
                            bool snapped = false;
                            // Modifier snapping is tried in the order Ctrl, Shift, Alt, and
                            // `snapped` lets the first one that applies win. Ctrl and Shift also
                            // need the hit geometry to be an XcModel, and Ctrl needs at least one
                            // mesh.
                            if (Keyboard.IsKeyDown(System.Windows.Input.Key.LeftCtrl) || Keyboard.IsKeyDown(System.Windows.Input.Key.RightCtrl))
                            {
                                XcModel model = _mainVM.ViewManager.MouseOverHit.Geometry as XcModel;
                                if ( (model != null) && (model.Meshes.Count > 0) )
                                {
                                    // Ctrl snaps to the nearest point on the face's polygon edges.
                                    // Points are read in pairs (0-1, 2-3, …) as separate segments,
                                    // so a trailing odd point is skipped. The
                                    // FloatComparison-keyed dictionary keeps only the first point
                                    // for distances it treats as equal.
                                    Dictionary<float, XcVector3> points = new Dictionary<float, XcVector3>(new FloatComparison());
                                    foreach (XcLines poly in _face.Polygons)
                                    {
                                        for(int i = 1; i < poly.Points.Count; i+=2)
                                        {
                                            XcVector3 edge1 = poly.Points[i - 1];
                                            XcVector3 edge2 = poly.Points[i];
                                            XcVector3 closestPt = GeomUtils.GetClosestToSegment(edge1, edge2, pos);
                                            float length = (pos - closestPt).Length;
                                            if (!points.ContainsKey(length))
                                            {
                                                points.Add(length, closestPt);
                                            }
                                        }

                                    }
                                    // The smallest distance key selects its closest point; for
                                    // example, distances 0.3 and 0.1 give the point found at 0.1.
                                    pos = points[points.Min(a => a.Key)];
                                    snapped = true;
                                }
                            }
                            if (!snapped && (Keyboard.IsKeyDown(System.Windows.Input.Key.LeftShift) || Keyboard.IsKeyDown(System.Windows.Input.Key.RightShift)))
                            {
                                // we need the closest edge end point to the mouse position
                                XcModel model = _mainVM.ViewManager.MouseOverHit.Geometry as XcModel;
                                if (model != null)
                                {
                                    // Shift snaps to the nearest edge endpoint of the hovered
                                    // model, with each distinct endpoint entered once. Aggregate
                                    // switches only on a strictly smaller distance, so the earlier
                                    // entry wins a tie.
                                    List<XcLine> edges = model.GetSimpleEdges();
                                    Dictionary<XcVector3, float> edgeVector = new Dictionary<XcVector3, float>();
                                    foreach (XcLine edge in edges)
                                    {
                                        if (!edgeVector.ContainsKey(edge.StartPoint))
                                        {
                                            float dist = Math.Abs((edge.StartPoint - pos).Length);
                                            edgeVector.Add(edge.StartPoint, dist);
                                        }
                                        if (!edgeVector.ContainsKey(edge.EndPoint))
                                        {
                                            float dist = Math.Abs((edge.EndPoint - pos).Length);
                                            edgeVector.Add(edge.EndPoint, dist);
                                        }
                                    }
                                    pos = edgeVector.Aggregate((x, y) => x.Value < y.Value ? x : y).Key;
                                    snapped = true;
                                }
                            }
                            if (!snapped && (Keyboard.IsKeyDown(System.Windows.Input.Key.LeftAlt) || Keyboard.IsKeyDown(System.Windows.Input.Key.RightAlt)))
                            {
                                // we need the closest edge mid point to the mouse position
                                XcModel model = _mainVM.ViewManager.MouseOverHit.Geometry as XcModel;
                                if (model != null)
                                {
                                    // Alt applies the same nearest search to edge midpoints.
                                    // Nothing follows it, so it does not set `snapped`.
                                    List<XcLine> edges = model.GetSimpleEdges();
                                    Dictionary<XcVector3, float> edgeVector = new Dictionary<XcVector3, float>();
                                    foreach (XcLine edge in edges)
                                    {
                                        XcVector3 edgeMidPt = edge.GetMidPoint();
                                        if (!edgeVector.ContainsKey(edgeMidPt))
                                        {
                                            float dist = Math.Abs((edgeMidPt - pos).Length);
                                            edgeVector.Add(edgeMidPt, dist);
                                        }
                                    }
                                    pos = edgeVector.Aggregate((x, y) => x.Value < y.Value ? x : y).Key;
                                }
                            }

                            // Directions are set before the position because the text offset below
                            // is built from DirectionDown and DirectionRight.
                            SetDirections(annotation);
                            annotation.HasLeader = true;
                            annotation.LeaderPosition = pos;        // Repeated later to get correct position

                            // Default position for text 2 times the text height
                            annotation.Position = (annotation.LeaderPosition + (-annotation.DirectionDown * annotation.TextHeight * 2)) + (annotation.DirectionRight * annotation.TextHeight * 2);
                            annotation.Position += (_face.GetFacingDirection() * 0.0254f);

                            // Elevations automatically input DZ value
                            if (IsElevation == true)
                            {
                                // The height is the leader point's Z minus the measure coordinate;
                                // for example, Z 12.5 over 2.5 gives 10 before unit conversion and
                                // rounding. A user setting picks the line for it, the other line
                                // is emptied, and only the filled line is marked as a measurement,
                                // which SwapText later carries across.
                                float value = annotation.LeaderPosition.Z - _mainVM.ErectionManager.MeasureCoordinate;
                                if (_mainVM.Settings.UserSettings.ElevationsOnBottom == true)
                                {
                                    annotation.BotText = UnitConverter.Convert(value, _mainVM.Settings.UserSettings.SelectedMeasurementUnits, _mainVM.ActiveDoc.MeasurementRounding) ?? "";
                                    annotation.BotXcText.IsMeasurement = true;
                                    annotation.TopText = "";
                                    annotation.TopXcText.IsMeasurement = false;
                                }
                                else
                                {
                                    annotation.TopText = UnitConverter.Convert(value, _mainVM.Settings.UserSettings.SelectedMeasurementUnits, _mainVM.ActiveDoc.MeasurementRounding) ?? "";
                                    annotation.TopXcText.IsMeasurement = true;
                                    annotation.BotText = "";
                                    annotation.BotXcText.IsMeasurement = false;
                                }
                                // Elevation annotations get the ELEV_RIGHT outline on every hover,
                                // replacing any other outline.
                                annotation.AnnotationOutlineType = eAnnotationOutlineType.ELEV_RIGHT;
                            }
                        }
                    }
                    else if (hitEdge != null && _mainVM.ViewManager.MouseOverHit.Geometry != annotation)
                    {
                        // An edge hit has no face normal, so the plane faces the camera, and the
                        // text offset below uses that plane's normal.
                        XcVector3 pos = _mainVM.ViewManager.MouseOverHit.HitPoint;
                        _plane = new XcPlane(pos, -_mainVM.Scene.ActiveCamera.GetViewDirection());
                        // Shift takes whichever end of the hit line is nearer; when both are
                        // equally near, the end point is chosen.
                        if (Keyboard.IsKeyDown(System.Windows.Input.Key.LeftShift) || Keyboard.IsKeyDown(System.Windows.Input.Key.RightShift))
                        {
                            if (_mainVM.ViewManager.MouseOverHit.Geometry is XcModel)
                            {
                                XcLine line = (XcLine)hitEdge.Geometry;
                                float dist1 = Math.Abs((line.StartPoint - pos).Length);
                                float dist2 = Math.Abs((line.EndPoint - pos).Length);
                                if (dist1 < dist2)
                                {
                                    pos = line.StartPoint;
                                }
                                else
                                {
                                    pos = line.EndPoint;
                                }
                            }
                        }

                        SetDirections(annotation);
                        annotation.HasLeader = true;
                        annotation.LeaderPosition = pos;        // Repeated later to get correct position

                        // Default position for text 2 times the text height
                        annotation.Position = (annotation.LeaderPosition + (-annotation.DirectionDown * annotation.TextHeight * 2)) + (annotation.DirectionRight * annotation.TextHeight * 2);
                        annotation.Position += (_plane.Normal * 0.0254f);

                        // Elevations automatically input elevation value
                        if (IsElevation == true)
                        {
                            // Same elevation fill as in the face branch, measured from this leader
                            // point.
                            float value = annotation.LeaderPosition.Z - _mainVM.ErectionManager.MeasureCoordinate;
                            if (_mainVM.Settings.UserSettings.ElevationsOnBottom == true)
                            {
                                annotation.BotText = UnitConverter.Convert(value, _mainVM.Settings.UserSettings.SelectedMeasurementUnits, _mainVM.ActiveDoc.MeasurementRounding) ?? "";
                                annotation.BotXcText.IsMeasurement = true;
                                annotation.TopText = "";
                                annotation.TopXcText.IsMeasurement = false;
                            }
                            else
                            {
                                annotation.TopText = UnitConverter.Convert(value, _mainVM.Settings.UserSettings.SelectedMeasurementUnits, _mainVM.ActiveDoc.MeasurementRounding) ?? "";
                                annotation.TopXcText.IsMeasurement = true;
                                annotation.BotText = "";
                                annotation.BotXcText.IsMeasurement = false;
                            }
                            annotation.AnnotationOutlineType = eAnnotationOutlineType.ELEV_RIGHT;
                        }
                    }
                    else
                    {
                        // With nothing under the cursor, the annotation floats without a leader.
                        // Until a surface has been hovered it sits on the scene base plane with a
                        // Z normal; after that it sits on the last hovered plane.
                        XcVector3 proposedPos;
                        // No hit so add to base plane or where clicked
                        if (_plane == null)
                        {
                            XcRay ray = _mainVM.Scene.ActiveCamera.GetRay(x, y);
                            proposedPos = GeomUtils.isect_line_plane_v3(ray.Origin, ray.Origin + (ray.Direction * 1000), _mainVM.Scene.BasePlane.Position, XcVector3.UnitZ);
                        }
                        else
                        {
                            XcRay ray = _mainVM.Scene.ActiveCamera.GetRay(x, y);
                            proposedPos = GeomUtils.isect_line_plane_v3(ray.Origin, ray.Origin + (ray.Direction * 1000), _plane.Origin, _plane.Normal);
                        }
                        annotation.HasLeader = false;
                        annotation.Position = proposedPos;
                        SetDirections(annotation);

                        if (IsElevation == true)
                        {
                            // With no leader point there is no height to show, so an elevation
                            // shows a placeholder and no outline; clicks ignore leaderless
                            // annotations.
                            annotation.TopText = "+?.??";        // Temporary, wont be selectable
                            annotation.AnnotationOutlineType = eAnnotationOutlineType.NONE;
                            annotation.BotText = "";
                        }
                    }
                }
            }
            else
            {
                // Nothing is being moved here. In reorientation mode only the hovered face's plane
                // is kept, for the drag after the next click.
                if (IsReorientating == true)
                {
                    HitInfo hitFace = XcUtils.GetHitInfoByType(typeof(XcFace), _mainVM.ViewManager.MouseOverHit);       // first top most hit
                    if (hitFace != null)
                    {
                        XcVector3 pos = _mainVM.ViewManager.MouseOverHit.HitPoint;
                        if (hitFace.Geometry is XcFace face)
                        {
                            _plane = new XcPlane(pos, face.GetFacingDirection());      // Note only used when !lock
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Picks the annotation's down and right vectors in this order of priority: both overrides,
        /// then _plane's normal, then _face's facing direction; with none of these it leaves them
        /// unchanged. Down is world -Z, unless the normal is mostly vertical (|Z| strictly greater
        /// than |X| and |Y|), in which case it is -X. Right is normal × down. For example, normal
        /// (0,0,1) gives down (-1,0,0) and right (0,-1,0); normal (1,0,0) gives down (0,0,-1) and
        /// right (0,1,0).
        /// </summary>
        private void SetDirections(XcAnnotation a)
        {
            // this should be used if moving an existing text 
            if (DirectionDownOverride != null && DirectionRightOverride != null)
            {
                a.DirectionDown = DirectionDownOverride.Value;
                a.DirectionRight = DirectionRightOverride.Value;
                return;
            }

            // _plane wins over _face, so after any hover that set a plane its normal is used even
            // when _face is also set.
            if (_plane == null)
            {
                if (_face == null)
                {
                    return;
                }
                XcVector3 faceDir = _face.GetFacingDirection();
                XcVector3 down = -XcVector3.UnitZ;
                // this sorts out the annotation placement issue when hovering on surfaces other than the top
                if (Math.Abs(faceDir.Z) > Math.Abs(faceDir.X) && Math.Abs(faceDir.Z) > Math.Abs(faceDir.Y))
                {
                    down = -XcVector3.UnitX;
                }
                a.DirectionDown = down;
                a.DirectionRight = XcVector3.Cross(faceDir, down);
                return;
            }

            // The plane branch applies the same mostly-vertical test as the face branch; a
            // diagonal normal such as (0.7,0,0.7) is a tie and keeps -Z.
            XcVector3 planeDir = _plane.Normal;
            XcVector3 planeDown = -XcVector3.UnitZ;
            // this sorts out the annotation placement issue when hovering on surfaces other than the top
            if (Math.Abs(planeDir.Z) > Math.Abs(planeDir.X) && Math.Abs(planeDir.Z) > Math.Abs(planeDir.Y))
            {
                planeDown = -XcVector3.UnitX;
            }
            a.DirectionDown = planeDown;
            a.DirectionRight = XcVector3.Cross(planeDir, planeDown);

        }

        /// <summary>
        /// Opens the properties window for the given entity, replacing any open one, and parents it
        /// to the main window. With no open document it shows a message instead. In reorientation
        /// mode, or without a WPF application, it does nothing.
        /// </summary>
        public void CreateWindow(XcEntity activeEnt)
        {
            if (_mainVM.ActiveDoc == null)
            {
                _mainVM.DisplayMessage("No project is currently open.");
                return;
            }

            if (Application.Current == null || IsReorientating)
            {
                return;
            }

            _view?.Close();
            _view = new AnnotationPropertiesWindow(_mainVM, activeEnt, this);
            _view.Owner = Application.Current.MainWindow;
            _view.Show();
        }

        /// <summary>
        /// Builds a keynote entity whose leadered annotation shows text on the top line. It applies
        /// the active document's graphics options, registers the geometry on the annotation layer
        /// and attaches the entity under parent. parent must be non-null, since AddMoveChild is
        /// called on it directly.
        /// </summary>
        public static XcEntity NewAnnotation(string name, string text, XcDoc doc, XcTree tree, XcEntity parent, MainWindowViewModel mainVM)
        {
            XcEntity entity = new XcEntity(doc);
            // Set up model
            entity.TreeName = name;
            entity.IsTreeNameReadOnly = false;
            entity.ImgSource = ImageCatalog.KEYNOTE;
            XcAnnotation assembly = new XcAnnotation();
            GraphicsOptionsManager.SetGraphicsOptions(mainVM.ActiveDoc, assembly, mainVM.Settings);
            assembly.TopText = text;
            assembly.HasLeader = true;
            entity.Geometry = assembly;
            mainVM.AnnotationManager.AnnotationLayer.Geometry.Add(assembly);
            // Add it to the tree
            parent.AddMoveChild(entity);
            return entity;

        }
    }
}
