/*
 * Runs an interactive tool for placing and editing table annotations. Start either creates a new
 * annotation that follows the mouse, or, when the selected entity already is a table annotation,
 * skips placement and opens the properties window on it. While placing, OnMouseMove attaches the
 * annotation with a leader to the face or plane under the cursor, optionally snapping. The first
 * left click fixes the leader and parents the entity, later moves slide the text over a plane
 * through the leader, and the second click completes it and opens the window. Table edits flow
 * from the DataView through ColumnChanged into CurrentTable, which pushes the table into the
 * annotation geometry, and End undoes a placement that never got its first click and restores
 * selection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Input;

using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;
using DravoVia.Settings;

namespace DravoVia;

public class TableAnnotationJig : JigBase 
{
    /// <summary>
    /// When set, this becomes the parent of the placed annotation on the first click instead of the
    /// entity under the cursor, including when nothing is under the cursor.
    /// </summary>
    public XcEntity ParentEntityOverride { get; set; } = null;
    /// <summary>
    /// SetDirections applies these only when both overrides are set; one alone is ignored.
    /// </summary>
    public XcVector3? DirectionDownOverride { get; set; } = null;
    public XcVector3? DirectionRightOverride { get; set; } = null;
    /// <summary>
    /// Holds the annotation being edited: the selected one in edit mode, or the placed one after
    /// the second click; End makes it visible and hit-testable.
    /// </summary>
    public XcEntity CreatedEntity { get => _completedEntity; }
    //
    private bool _finalized;
    /// <summary>
    /// The annotation being placed. Start assigns it only when creating a new annotation, and the
    /// second click clears it, so the mouse handlers act only during placement.
    /// </summary>
    private XcEntity _activeEnt;
    private XcEntity _completedEntity;
    /// <summary>
    /// Plane through the last hover hit point, with the face's facing direction. When the cursor
    /// leaves every face, the text follows this plane, or the scene base plane if it is null.
    /// SetDirections prefers its normal over the anchor face.
    /// </summary>
    private XcPlane _basePlane;
    /// <summary>
    /// Face under the cursor at the last hover; planes are turned into a two-triangle face so both
    /// cases share GetFacingDirection.
    /// </summary>
    private XcFace _anchorFace;

    private DataView _dataView;
    public DataView DataView
    {
        get => _dataView;
        set
        {
            _dataView = value;
            // Removing the handler before adding it keeps a single subscription when the same
            // table is assigned again.
            _dataView.Table.ColumnChanged -= TableDataView_ColumnChanged;
            _dataView.Table.ColumnChanged += TableDataView_ColumnChanged;
            // Rebuilds the annotation's table from the new view at once, so the geometry matches
            // what the window shows.
            CurrentTable = GeomUtils.GetTableFromView(_dataView);
            FirePropertyChanged("DataView");
        }
    }

    private XcTable _table;
    public XcTable CurrentTable
    {
        get => _table;
        set
        {
            _table = value;
            // Pushes the table into both the annotation being placed and the completed one,
            // whichever exist, then redraws.
            if (_activeEnt?.Geometry is XcTableAnnotation tableGeom)
            {
                tableGeom.Table = _table;
            }
            if (_completedEntity?.Geometry is XcTableAnnotation tableGeom2)
            {
                tableGeom2.Table = _table;
            }
            _mainVM.Refresh();
            FirePropertyChanged("CurrentTable");
        }
    }

    public ObservableCollection<TableAnnotationSetting> TableAnnotationSettings { get => _mainVM.Settings.ErectionDimensionSettings.TableAnnotations; }

    private TableAnnotationSetting _selectedTableAnnotationSetting;
    public TableAnnotationSetting SelectedTableAnnotationSetting
    {
        get => _selectedTableAnnotationSetting;
        set
        {
            _selectedTableAnnotationSetting = value;
            // Choosing a setting replaces the whole DataView with one built from the setting's
            // table, which through the DataView setter also rebuilds CurrentTable; a null choice
            // keeps the current view.
            if (_selectedTableAnnotationSetting != null)
            {
                DataView = new DataView(DravoVia.Geometry.GeomUtils.GetCreateDataTable(_selectedTableAnnotationSetting.Table));
            }
            FirePropertyChanged("SelectedTableAnnotationSetting");
        }
    }

    public string[] TextSizes { get => Constants.TEXT_SIZES; }

    private string _selectedTextSize = Constants.TEXT_SIZES[0];
    public string SelectedTextSize
    {
        get => _selectedTextSize;
        set
        {
            _selectedTextSize = value;
            // Only the completed annotation receives the new size here; during placement the value
            // is just stored.
            if (_completedEntity?.Geometry is XcLeaderedGeometry leadered)
            {
                leadered.TextHeightMultiplier = Constants.GetValueFromTextSize(_selectedTextSize);
                _mainVM.Refresh();
            }
            FirePropertyChanged("SelectedTextSize");
        }
    }

    //
    //  Constructor
    //

    public TableAnnotationJig(MainWindowViewModel mainVM) : base(mainVM) { }

    public override void Start()
    {
        // Assigned to the field so no change notification is raised; each run starts with no
        // setting chosen.
        _selectedTableAnnotationSetting = null;

        _mainVM.ViewManager.SuppressShowHideTreeItems = true;
        XcDoc activeDoc = _mainVM.ActiveDoc;
        _finalized = false;
        XcEntity activeEnt = activeDoc.SelectedEntity;
        // Starts a new placement unless the selection is an entity with the TblEnt image source
        // and table annotation geometry.
        if (activeEnt == null || activeEnt.ImgSource != "TblEnt" || !(activeEnt.Geometry is XcTableAnnotation tableGeom))
        {
            _activeEnt = _mainVM.AnnotationManager.CreateTableAnnotation();
            // Reads back the new annotation's default multiplier so the size list shows it; the
            // field is set directly because the setter would act on the completed entity.
            string textSizeString = Constants.GetTextSizeFromValue((_activeEnt.Geometry as XcLeaderedGeometry).TextHeightMultiplier);
            _selectedTextSize = textSizeString;
            // Keeps cursor hits on the surfaces beneath the annotation instead of on the
            // annotation itself, and disables selection so clicks only drive placement.
            _activeEnt.Geometry.HitTestable = false;
            _mainVM.ViewManager.SelectionEnabled = false;
            DataView = new DataView(DravoVia.Geometry.GeomUtils.GetCreateDataTable((_activeEnt.Geometry as XcTableAnnotation).Table));
        }
        else
        {
            if (activeEnt.Geometry is XcTableAnnotation table)
            {
                // Edit mode: the existing entity becomes the completed one and _activeEnt is not
                // assigned, so the mouse handlers do not move it.
                _completedEntity = activeEnt;
                string textSizeString = Constants.GetTextSizeFromValue(table.TextHeightMultiplier);
                _selectedTextSize = textSizeString;
                DataView = new DataView(DravoVia.Geometry.GeomUtils.GetCreateDataTable(table.Table));
                CreateWindow(activeEnt);
            }
        }
        base.Start();
    }

    public override void End()
    {
        // Guards against ending twice or ending a jig that never started.
        if (!Running)
        { return; }
        if (!_finalized)    // isCanceled
        {
            // Cancel path: the placement never got its first click, so the new annotation is taken
            // out of the annotation layer and out of its parent or the top of the tree.
            if (_activeEnt != null)
            {
                _mainVM.AnnotationManager.AnnotationLayer.Geometry.Remove(_activeEnt.Geometry);
                if (_activeEnt.Parent != null)
                {
                    _activeEnt.Parent.Children.Remove(_activeEnt);
                }
                else
                {
                    _mainVM.ActiveDoc?.ActiveTree.Items.Remove(_activeEnt);
                }
            }
        }
        _mainVM.ActiveDoc?.DeselectAll();
        _mainVM.ViewManager.SuppressShowHideTreeItems = false;
        _mainVM.ViewManager.SelectionEnabled = true;
        // Resetting these lets the next Start begin again with hover placement on the scene base
        // plane.
        _finalized = false;
        _basePlane = null;
        if (_completedEntity?.Geometry is XcTableAnnotation geom)
        {
            _completedEntity.IsVisible = true;
            geom.HitTestable = true;
            geom.Transform = geom.Transform;    // recalc draw entities
        }
        // Closing the properties window ends any edit session together with the jig.
        _tableWindow?.Close();

        base.End();
    }

    public override void OnMouseMove(int x, int y, XcVector3 delta, MouseButtonState left, MouseButtonState right, MouseButtonState middle, bool isTouchEvent)
    {
        if (_activeEnt?.Geometry is XcTableAnnotation geom)
        {
            // After the first click the leader stays fixed and only the text moves.
            if (_finalized)
            {
                if (_anchorFace != null)  // positioning
                {
                    // Intersects the cursor ray, taken as a segment 1000 units long along its
                    // direction, with the plane through the leader point that faces along the face
                    // normal, so the text slides parallel to the face.
                    XcRay ray = _mainVM.Scene.ActiveCamera.GetRay(x, y);
                    XcVector3 anchorFaceNormal = _anchorFace.GetFacingDirection();
                    XcVector3 pos = GeomUtils.isect_line_plane_v3(ray.Origin, ray.Origin + (ray.Direction * 1000f), geom.LeaderPosition, anchorFaceNormal, false);
                    // Lifts the text off the surface along the normal so it sits slightly in front
                    // of the face.
                    pos += anchorFaceNormal * 0.0254f;
                    geom.Position = pos;
                    SetDirections(geom);
                    geom.BasePlane = new XcPlane(pos, anchorFaceNormal);
                }
            }
            else
            {
                // Prefers a face hit and falls back to a plane hit.
                HitInfo face = XcUtils.GetHitInfoByType(typeof(XcFace), _mainVM.ViewManager.MouseOverHit);
                if (face == null)
                {
                    face = XcUtils.GetHitInfoByType(typeof(XcPlane), _mainVM.ViewManager.MouseOverHit);
                }
                // Ignores hits on the annotation itself.
                if (face != null && _mainVM.ViewManager.MouseOverHit.Geometry != geom)
                {
                    _anchorFace = face.Geometry as XcFace;
                    if (_anchorFace == null)
                    {
                        if (face.Geometry is XcPlane plane)
                        {
                            // Splits the plane's four corners into triangles 0-1-2 and 2-3-0 so it
                            // can serve as a face.
                            XcVector3[] pl = plane.GetCornerPoints();
                            XcTriangle tri1 = new XcTriangle
                            {
                                Vertex1 = pl[0],
                                Vertex2 = pl[1],
                                Vertex3 = pl[2]
                            };
                            XcTriangle tri2 = new XcTriangle
                            {
                                Vertex1 = pl[2],
                                Vertex2 = pl[3],
                                Vertex3 = pl[0]
                            };
                            _anchorFace = new XcFace();
                            _anchorFace.Triangles.Add(tri1);
                            _anchorFace.Triangles.Add(tri2);
                        }
                    }
                    if (_anchorFace != null)
                    {
                        XcVector3 pos = _mainVM.ViewManager.MouseOverHit.HitPoint;
                        _basePlane = new XcPlane(pos, _anchorFace.GetFacingDirection());
                        // Ctrl snaps to the nearest point on the face's polygon edges, but only
                        // when the hit is a model with at least one mesh.
                        if ((Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                            && _mainVM.ViewManager.MouseOverHit.Geometry is XcModel model && model.Meshes.Count > 0)   // Line
                        {
                            // Keyed by distance with FloatComparison, so when two edges give an
                            // equal distance the first one found is kept.
                            Dictionary<float, XcVector3> dc = new Dictionary<float, XcVector3>(new FloatComparison());
                            foreach (XcLines lp in _anchorFace.Polygons)
                            {
                                // Points are read in pairs 0-1, 2-3 and so on, each pair forming
                                // one segment; an odd last point is skipped.
                                for (int i = 1; i < lp.Points.Count; i += 2)
                                {
                                    XcVector3 start = lp.Points[i - 1];
                                    XcVector3 end = lp.Points[i];
                                    XcVector3 closest = GeomUtils.GetClosestToSegment(start, end, pos);
                                    XcVector3 vec = pos - closest;
                                    float key = vec.Length;
                                    if (!dc.ContainsKey(key))
                                    {
                                        dc.Add(key, closest);
                                    }
                                }
                            }
                            // Takes the point whose distance key is smallest.
                            pos = dc[dc.Min(q => q.Key)];
                        }
                        else if ((Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
                            && _mainVM.ViewManager.MouseOverHit.Geometry is XcModel vertexModel) // Vertex
                        {
                            // Shift snaps to the nearest vertex among the model's simple edges;
                            // each shared endpoint is measured once.
                            List<XcLine> simpleEdges = vertexModel.GetSimpleEdges(true);
                            Dictionary<XcVector3, float> vertDistances = new Dictionary<XcVector3, float>();
                            foreach (XcLine line in simpleEdges)
                            {
                                if (!vertDistances.ContainsKey(line.StartPoint))
                                {
                                    XcVector3 startVec = line.StartPoint - pos;
                                    float startDist = Math.Abs(startVec.Length);
                                    vertDistances.Add(line.StartPoint, startDist);
                                }
                                if (!vertDistances.ContainsKey(line.EndPoint))
                                {

                                    XcVector3 endVec = line.EndPoint - pos;
                                    float endDist = Math.Abs(endVec.Length);
                                    vertDistances.Add(line.EndPoint, endDist);
                                }
                            }
                            // On equal distances Aggregate keeps the later entry, since a is
                            // returned only when strictly closer.
                            pos = vertDistances.Aggregate((a, b) => (a.Value < b.Value) ? a : b).Key;
                        }
                        else if ((Keyboard.IsKeyDown(Key.LeftAlt) || Keyboard.IsKeyDown(Key.RightAlt))
                            && _mainVM.ViewManager.MouseOverHit.Geometry is XcModel midPointModel) // Midpoint
                        {
                            // Alt snaps to the nearest edge midpoint, measured the same way as
                            // vertices.
                            List<XcLine> simpleEdges = midPointModel.GetSimpleEdges(true);
                            Dictionary<XcVector3, float> midPointDistances = new Dictionary<XcVector3, float>();
                            foreach (XcLine line in simpleEdges)
                            {
                                XcVector3 mp = line.GetMidPoint(false);
                                if (!midPointDistances.ContainsKey(mp))
                                {
                                    XcVector3 startVec = mp - pos;
                                    float midPointDist = Math.Abs(startVec.Length);
                                    midPointDistances.Add(mp, midPointDist);
                                }
                            }
                            pos = midPointDistances.Aggregate((a, b) => (a.Value < b.Value) ? a : b).Key;
                        }
                        // Directions must be set before the position below, which is built from
                        // them.
                        SetDirections(geom);
                        geom.HasLeader = true;
                        geom.LeaderPosition = pos;
                        // Places the text two text heights against DirectionDown and two along
                        // DirectionRight from the leader point; for a text height of 0.1 the
                        // offset is 0.2 along each.
                        geom.Position = geom.LeaderPosition + (-geom.DirectionDown * geom.TextHeight * 2f) + (geom.DirectionRight * geom.TextHeight * 2f);
                        // Then nudges the text off the face along its normal by the same amount as
                        // in the positioning step.
                        XcVector3 mnv = (_anchorFace.GetFacingDirection() * .0254f);
                        geom.Position += mnv;
                    }
                }
                else
                {
                    // No face under the cursor: the annotation floats without a leader on the last
                    // hovered face's plane, or on the scene base plane with a +Z normal when no
                    // face has been hovered yet.
                    XcVector3 pos;
                    if (_basePlane == null)
                    {
                        XcRay ray = _mainVM.Scene.ActiveCamera.GetRay(x, y);
                        pos = GeomUtils.isect_line_plane_v3(ray.Origin, ray.Origin + (ray.Direction * 1000f), _mainVM.Scene.BasePlane.Position, XcVector3.UnitZ, false);
                    }
                    else
                    {
                        XcRay ray = _mainVM.Scene.ActiveCamera.GetRay(x, y);
                        pos = GeomUtils.isect_line_plane_v3(ray.Origin, ray.Origin + (ray.Direction * 1000f), _basePlane.Origin, _basePlane.Normal, false);
                    }
                    geom.HasLeader = false;
                    geom.Position = pos;
                    SetDirections(geom);
                }
            }
        }
    }

    public override void OnMouseClick(int x, int y, MouseButton changedButton, int clickCount)
    {
        if (changedButton == MouseButton.Left)
        {
            if (_activeEnt != null)
            {
                // Clicks do nothing until a leader exists, that is, until a face has been hovered.
                if (_activeEnt.Geometry is XcTableAnnotation geom && geom.HasLeader)
                {
                    XcDoc doc = _mainVM.ActiveDoc;
                    XcTree activeTree = doc.ActiveTree;
                    // Second click: completes the annotation, hands it over to _completedEntity
                    // and opens the properties window.
                    if (_finalized)
                    {
                        // Self-assigning the transform redraws the finished annotation before it
                        // is selected.
                        _activeEnt.Geometry.Transform = _activeEnt.Geometry.Transform;
                        doc.SelectEntity(_activeEnt, false);
                        _activeEnt.IsVisible = true;
                        _completedEntity = _activeEnt;
                        _activeEnt = null;
                        CreateWindow(_completedEntity);
                    }
                    else
                    {
                        // First click: fixes the leader and attaches the annotation as a move
                        // child of the hit entity, or of ParentEntityOverride when set, then
                        // removes it from the top tree level. With neither, it stays where it is.
                        _finalized = true;
                        XcEntity ent = doc.GetEntity(_mainVM.ViewManager.MouseOverHit.Geometry);
                        if (ent != null)
                        {
                            if (ParentEntityOverride == null)
                            {
                                ent.AddMoveChild(_activeEnt);
                            }
                            else
                            {
                                ParentEntityOverride.AddMoveChild(_activeEnt);
                            }
                            activeTree.Items.Remove(_activeEnt);
                        }
                        else if (ParentEntityOverride != null)
                        {
                            ParentEntityOverride.AddMoveChild(_activeEnt);
                            activeTree.Items.Remove(_activeEnt);
                        }
                    }
                }
            }
        }
    }

    //

    private void TableDataView_ColumnChanged(object sender, DataColumnChangeEventArgs e)
    {
        // Every column change rebuilds the whole table from the view and sends it through
        // CurrentTable, which redraws.
        CurrentTable = DravoVia.Geometry.GeomUtils.GetTableFromView(_dataView);
    }

    private TableAnnotationPropertiesWindow _tableWindow = null;
    public void CreateWindow(XcEntity activeEnt)
    {
        if (_mainVM.ActiveDoc == null)
        {
            _mainVM.DisplayMessage("Cannot edit the table because there is no active document.");
            return;
        }
        // Without a WPF application there is no main window to own the properties window.
        if (Application.Current == null)
        {
            return;
        }
        // Only one properties window stays open; a previous one is closed first.
        _tableWindow?.Close();
        _tableWindow = new TableAnnotationPropertiesWindow(this);
        _tableWindow.Owner = Application.Current.MainWindow;
        _tableWindow.Show();
    }

    /// <summary>
    /// Down is -Z unless the normal points mostly along Z, in which case down is -X, and right is
    /// the normal crossed with down. Z must be strictly larger in magnitude than both X and Y: for
    /// a normal of (0.6, 0, 0.6) down stays -Z. Leaves the geometry unchanged when there are no
    /// overrides, no base plane and no anchor face.
    /// </summary>
    private void SetDirections(XcTableAnnotation geom)
    {
        if (DirectionDownOverride != null && DirectionRightOverride != null)
        {
            geom.DirectionDown = DirectionDownOverride.Value;
            geom.DirectionRight = DirectionRightOverride.Value;
        }
        else
        {
            // The base plane, when present, wins over the anchor face.
            if (_basePlane == null)
            {
                if (_anchorFace == null)
                {
                    return;
                }
                XcVector3 normal = _anchorFace.GetFacingDirection();
                XcVector3 downDirection = -XcVector3.UnitZ;
                if (Math.Abs(normal.Z) > Math.Abs(normal.X) && Math.Abs(normal.Z) > Math.Abs(normal.Y))
                {
                    downDirection = -XcVector3.UnitX;
                }
                geom.DirectionDown = downDirection;
                geom.DirectionRight = XcVector3.Cross(normal, downDirection);
            }
            else
            {
                XcVector3 normal = _basePlane.Normal;
                XcVector3 downDirection = -XcVector3.UnitZ;
                if (Math.Abs(normal.Z) > Math.Abs(normal.X) && Math.Abs(normal.Z) > Math.Abs(normal.Y))
                {
                    downDirection = -XcVector3.UnitX;
                }
                geom.DirectionDown = downDirection;
                geom.DirectionRight = XcVector3.Cross(normal, downDirection);
            }
        }
    }
}
