/*
 * Builds survey linework for a tower model and can write it into a copy of a chosen DXF. On start
 * it sorts the default tree's entities into models, embed plates and concrete, then fills one tool
 * layer with geometry. That geometry is upward level faces, plate base edges and center points,
 * concrete underside edges projected down onto the levels, and grid intersections projected the
 * same way. The concrete faces list is the shared state: PickConcreteFaces switches into a pick
 * mode where left clicks add or remove faces, and switching back redraws everything from that
 * list. GenerateDxf then converts every line and point on the layer to DXF entities, placing each
 * on the template layer named by its Tag and offsetting Z by the chosen elevation.
 */
using Fluent;
using netDxf;
using netDxf.Tables;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Input;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    public class SurveyTool : ToolBase
    {
        /// <summary>
        /// True while pick mode is active; PickConcreteFaces flips it on each call and OnMouseClick
        /// ignores clicks while it is false.
        /// </summary>
        private bool _firstPick = false;
        /// <summary>
        /// Offset added to every exported Z after unit conversion; reset to 0 on each start and set
        /// only by an accepted elevation dialog.
        /// </summary>
        private double _dxfElevation = 0;

        public Command PickConcreteFacesCommand { get; set; }
        public Command SetElevationCommand { get; set; }
        public Command GenerateDxfCommand { get; set; }

        /// <summary>
        /// Every item of the default tree, flattened; the other entity lists are subsets of it
        /// built by GetTreeEntities.
        /// </summary>
        private List<XcEntity> _towerEntities = new List<XcEntity>();
        private List<XcEntity> _modelEntities = new List<XcEntity>();
        /// <summary>
        /// Concrete entities that own at least one face kept by GetConcreteFaces; shown alone
        /// during pick mode.
        /// </summary>
        private List<XcEntity> _concreteFaceEntities = new List<XcEntity>();
        private List<XcEntity> _plateEntities = new List<XcEntity>();
        private List<XcEntity> _concreteEntities = new List<XcEntity>();
        /// <summary>
        /// Upward-facing model faces that every downward projection is hit-tested against, so this
        /// must be filled before any drawing that projects.
        /// </summary>
        private List<XcFace> _levelFaces = new List<XcFace>();
        /// <summary>
        /// Concrete undersides used for the purple lines; seeded by GetConcreteFaces and then
        /// edited by clicks in pick mode.
        /// </summary>
        private List<XcFace> _concreteFaces = new List<XcFace>();

        public SurveyTool(MainWindowViewModel mainVM) : base(mainVM, eLicenseTypes.ObvanixTools, eDocType.Piece, 
            eTreeStyle.WpcByType, "Survey Tool", eCommandLocation.RibbonOnly, eCyteRelRequirements.None)
        {
            // Assigned only when none exists yet, so an options bar set up beforehand is kept.
            if (OptionsBar == null) OptionsBar = new SurveyOptionsBar(this);
            PickConcreteFacesCommand = Command.CreateNew(PickConcreteFaces, "Pick Concrete Faces");
            SetElevationCommand = Command.CreateNew(SelElevation, "Set Elevation");
            GenerateDxfCommand = Command.CreateNew(GenerateDxf, "Generate DXF");
        }

        private void SelElevation()
        {
            // Accepts values from 0 upward with no upper bound.
            FloatInput floatInput = new FloatInput("Select Elevation", 0, double.PositiveInfinity, 0, true);
            floatInput.ShowDialog();
            // A cancelled dialog leaves the previous elevation unchanged.
            if (floatInput.DialogResult == true)
            {
                _dxfElevation = floatInput.Result;
            }
        }

        /// <summary>
        /// The chosen DXF acts as a template: its layers and entities are kept and the survey
        /// geometry is appended before saving under a new name.
        /// </summary>
        private void GenerateDxf()
        {
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog
            {
                Filter = "*.dxf |*.dxf",
                Title = "Select DXF To Create From"
            };

            if (dlg.ShowDialog() == true)
            {
                FileInfo fileInfo = new FileInfo(_mainVM.ActiveDoc.Filename);
                // The output goes beside the active document, with its extension text replaced, so
                // "Tower.ext" becomes "Tower_SurveyLines.dxf".
                string surveyDxf = fileInfo.FullName.Replace(fileInfo.Extension, "_SurveyLines.dxf");
                try
                {
                    // An old output file is deleted first; a failed delete is taken to mean the
                    // file is open elsewhere and the export stops.
                    if (File.Exists(surveyDxf))
                    {
                        File.Delete(surveyDxf);
                    }
                }
                catch
                {
                    _mainVM.DisplayMessage("The file is in use, close it");
                    return;
                }

                DxfDocument doc = DxfDocument.Load(dlg.FileName);

                // Keys are upper-cased and the comparer ignores case, so a Tag such as "Level"
                // finds a template layer named "LEVEL" or "level".
                Dictionary<string, Layer> layers = new Dictionary<string, Layer>(StringComparer.OrdinalIgnoreCase);
                foreach (Layer layer in doc.Layers)
                {
                    layers.Add(layer.Name.ToUpper(), layer);
                }

                var newItems = GetLayer().Geometry;
                // Only lines and points are exported, and any other geometry type on the layer is
                // skipped. An item whose Tag names no template layer keeps the entity's default
                // layer.
                foreach (XcGeometry geom in newItems)
                {
                    if (geom is XcLine xcLine)
                    {
                        Vector3 startPoint = ConvertVector(xcLine.StartPoint);
                        Vector3 end = ConvertVector(xcLine.EndPoint);
                        netDxf.Entities.Line line = new netDxf.Entities.Line(startPoint, end);
                        if (layers.ContainsKey(xcLine.Tag))
                        {
                            line.Layer = layers[xcLine.Tag];
                        }
                        doc.Entities.Add(line);
                    }
                    else if (geom is XcPoint xcPoint)
                    {
                        netDxf.Entities.Point point = new netDxf.Entities.Point(ConvertVector(xcPoint.Position));
                        if (layers.ContainsKey(xcPoint.Tag))
                        {
                            point.Layer = layers[xcPoint.Tag];
                        }
                        doc.Entities.Add(point);
                    }
                }
                doc.Save(surveyDxf);
                // The file is opened with its shell-associated program; if that launch throws, the
                // user is instead told where the file was saved.
                try
                {
                    Process p = new Process()
                    {
                        StartInfo = new ProcessStartInfo(surveyDxf)
                        {
                            UseShellExecute = true
                        }
                    };
                    p.Start();
                }
                catch 
                {
                    _mainVM.DisplayMessage("DXF created at: " + surveyDxf);
                }
            }
        }

        /// <summary>
        /// Each coordinate goes through GeomUtils.MetersToFeet, and the elevation is added after
        /// conversion, so it is in output units and is never scaled.
        /// </summary>
        private Vector3 ConvertVector(XcVector3 xcVector3)
        {
            XcVector3D unscaled = new XcVector3D(xcVector3.X, xcVector3.Y, xcVector3.Z);
            return new Vector3((GeomUtils.MetersToFeet(unscaled.X)), (GeomUtils.MetersToFeet(unscaled.Y)), (GeomUtils.MetersToFeet(unscaled.Z) + _dxfElevation));
        }

        /// <summary>
        /// Toggles pick mode. Both branches clear the layer first, so each call rebuilds all the
        /// visible tool geometry from scratch.
        /// </summary>
        private void PickConcreteFaces()
        {
            var layer = GetLayer();
            layer.Clear();
            if (_firstPick)
            {
                // Leaving pick mode redraws from the edited concrete face list. This branch calls
                // DrawCenterLines before GetLevelFaces, so the plate projections use the level
                // faces already collected during OnStart.
                _firstPick = false;
                _mainVM.ViewManager.SelectionEnabled = true;
                DrawCenterLines();
                GetLevelFaces();
                DrawConcreteLines();
                GetPointIntersections();
                // The tower is hidden and then only models and embed plates are shown again, which
                // matches the visibility GetTreeEntities sets on start.
                foreach (var item in _towerEntities)
                {
                    item.IsVisible = false;
                }
                foreach (var item in _modelEntities)
                {
                    item.IsVisible = true;
                }
                foreach (var item in _plateEntities)
                {
                    item.IsVisible = true;
                }
            }
            else
            {
                // Entering pick mode turns off normal selection so that left clicks reach
                // OnMouseClick as face picks instead.
                _firstPick = true;
                _mainVM.ViewManager.SelectionEnabled = false;
                foreach (var item in _towerEntities)
                {
                    item.IsVisible = false;
                }
                // Each qualifying concrete entity is shown while all of its children are hidden,
                // which leaves its own faces exposed for picking.
                foreach (var ent in _concreteFaceEntities)
                {
                    ent.IsVisible = true;
                    foreach (var child in ent.GetAllChildren())
                    {
                        child.IsVisible = false;
                    }
                }
                // Only the current picks are drawn, so the user sees which faces are selected.
                foreach (var face in _concreteFaces)
                {
                    face.DrawColor = XcColor.RebeccaPurple;
                    layer.Geometry.Add(face);
                }
            }
        }

        /// <summary>
        /// In pick mode a left click toggles a face in the selection. A face counts as already
        /// picked when its extents center matches that of a face in the list.
        /// </summary>
        public override void OnMouseClick(int x, int y, MouseButton changedButton, int clickCount)
        {
            if (changedButton == MouseButton.Left && _firstPick)
            {
                var hit = _mainVM.ViewManager.MouseOverHit;
                // The face is two InnerHitInfo levels below the top hit; a click on anything that
                // is not a face is ignored.
                if (hit != null && hit.InnerHitInfo != null && hit.InnerHitInfo.InnerHitInfo != null && hit.InnerHitInfo.InnerHitInfo.Geometry is XcFace clickedFace)
                {
                    // The list and layer get a clone instead of the hit geometry itself, and faces
                    // are matched by extents center rather than by reference.
                    clickedFace = clickedFace.Clone();
                    var clickPoint = clickedFace.GetExtents(true).GetCenterPoint();
                    List<XcFace> facesToRemove = new List<XcFace>();
                    foreach (var face in _concreteFaces)
                    {
                        var center = face.GetExtents(true).GetCenterPoint();
                        if (GeomUtils.VectorEquals(clickPoint, center))
                        {
                            facesToRemove.Add(face);
                        }
                    }
                    // No match adds the face; otherwise every matching face is removed, so a
                    // second click on the same face deselects it.
                    if (facesToRemove.Count == 0)
                    {
                        clickedFace.DrawColor = XcColor.RebeccaPurple;
                        GetLayer().Geometry.Add(clickedFace);
                        _concreteFaces.Add(clickedFace);
                    }
                    else
                    {
                        foreach (var face in facesToRemove)
                        {
                            GetLayer().Geometry.Remove(face);
                            _concreteFaces.Remove(face);
                        }
                    }
                    _mainVM.Refresh();
                }
            }
        }

        /// <summary>
        /// Needs an open document of the default type; otherwise it reports the problem,
        /// deactivates the tool and does no work.
        /// </summary>
        protected override void OnStart()
        {
            if (_mainVM.ActiveDoc == null || _mainVM.ActiveDoc.GetDocType() != eDocType.Default)
            {
                _mainVM.DisplayMessage("Open a valid WPC document for this tool");
                IsActive = false;
                return;
            }
            // The tree is switched to the default style because GetTreeEntities reads the default
            // tree.
            if (_mainVM.ActiveDoc.ActiveTree.Style != eTreeStyle.Default)
            {
                _mainVM.ActiveDoc.SetTree(eTreeStyle.Default);
            }
            // All state is reset so that a restart does not carry over entities, faces or
            // elevation from an earlier run.
            _towerEntities.Clear();
            _modelEntities.Clear();
            _concreteFaceEntities.Clear();
            _plateEntities.Clear();
            _concreteEntities.Clear();
            _levelFaces.Clear();
            _concreteFaces.Clear();
            _dxfElevation = 0;
            GetLayer().Clear();
            GetTreeEntities();
            GetDrawingInfo();
        }

        /// <summary>
        /// Classifies each tree item and sets its visibility. Models are shown. Embed plates and
        /// embed models are shown only when their parent is an assembly. Concrete is collected but
        /// hidden, and everything else is hidden too.
        /// </summary>
        private void GetTreeEntities()
        {
            _towerEntities = _mainVM.ActiveDoc.GetTree(eTreeStyle.Default).GetFlatTreeItems(true);
            _modelEntities = new List<XcEntity>();
            _plateEntities = new List<XcEntity>();
            _concreteEntities = new List<XcEntity>();
            foreach (var entity in _towerEntities)
            {
                bool visible = false;
                if (entity.EntityType == eStWpcEEntityType.eModel)
                {
                    _modelEntities.Add(entity);
                    visible = true;
                }
                else if ((entity.EntityType == eStWpcEEntityType.eEmbedPlate || entity.EntityType == eStWpcEEntityType.eEmbedModel) &&
                    entity.Parent != null && entity.Parent.EntityType == eStWpcEEntityType.eAssembly)
                {
                    _plateEntities.Add(entity);
                    visible = true;
                }
                else if (XcUtils.IsConcreteEntity(entity))
                {
                    _concreteEntities.Add(entity);
                }
                entity.IsVisible = visible;
            }
        }

        /// <summary>
        /// Order matters here. Level faces come first because every later step projects onto them,
        /// and concrete faces must exist before their lines are drawn.
        /// </summary>
        private void GetDrawingInfo()
        {
            GetLevelFaces();
            DrawCenterLines();
            _concreteFaces = GetConcreteFaces();
            DrawConcreteLines();
            GetPointIntersections();
        }

        /// <summary>
        /// Each pair of consecutive polygon points on a concrete face becomes one segment, so
        /// points P0..P3 give P0P1, P1P2 and P2P3. Both ends are cast straight down and the line is
        /// drawn between the hit points on the levels.
        /// </summary>
        private void DrawConcreteLines()
        {
            List<XcLine> concreteLines = new List<XcLine>();
            TransformUtils transformUtils = new TransformUtils(_mainVM);
            foreach (var face in _concreteFaces)
            {
                foreach (var polygon in face.Polygons)
                {
                    for (int i = 1; i < polygon.Points.Count; i++)
                    {
                        XcVector3 start = polygon.Points[i - 1];
                        XcVector3 end = polygon.Points[i];

                        HitInfo hitBasedStart = null;
                        HitInfo hitBasedEnd = null;

                        // The nearest hit over all level faces is kept. A level the ray misses
                        // returns null and is skipped, because a null slot is filled by the next
                        // non-null hit.
                        foreach (var polyModel in _levelFaces)
                        {
                            HitInfo intersectHitInfoStart = polyModel.HitTest(0, 0, new XcRay(start, -XcVector3.UnitZ), transformUtils);
                            HitInfo intersectHitInfoEnd = polyModel.HitTest(0, 0, new XcRay(end, -XcVector3.UnitZ), transformUtils);
                            if (hitBasedStart != null && intersectHitInfoStart != null && intersectHitInfoStart.Distance < hitBasedStart.Distance)
                            {
                                hitBasedStart = intersectHitInfoStart;
                            }
                            if (hitBasedEnd != null && intersectHitInfoEnd != null && intersectHitInfoEnd.Distance < hitBasedEnd.Distance)
                            {
                                hitBasedEnd = intersectHitInfoEnd;
                            }
                            if (hitBasedStart == null)
                            {
                                hitBasedStart = intersectHitInfoStart;
                            }
                            if (hitBasedEnd == null)
                            {
                                hitBasedEnd = intersectHitInfoEnd;
                            }
                        }
                        // A segment is dropped unless both of its ends land on some level face.
                        if (hitBasedStart != null && hitBasedEnd != null)
                        {
                            XcLine line = new XcLine(hitBasedStart.HitPoint, hitBasedEnd.HitPoint);
                            concreteLines.Add(line);
                        }
                    }
                }
            }
            foreach (var line in concreteLines)
            {
                line.DrawColor = XcColor.RebeccaPurple;
                line.LineWidthMultiplier = 5;
                line.Tag = "Concrete";
                GetLayer().Geometry.Add(line);
            }
        }

        /// <summary>
        /// Takes the model faces whose facing Z lies within 0.25 of 1 as level faces and draws
        /// their outlines in green.
        /// </summary>
        private void GetLevelFaces()
        {
            foreach (XcEntity entity in _modelEntities)
            {
                XcModel model = entity.Geometry as XcModel;
                if (model != null)
                {
                    List<XcFace> geomFaces = model.GetSimpleFaces(true);
                    foreach (var geomFace in geomFaces)
                    {
                        if (geomFace.Polygons.Count > 0 && GeomUtils.FloatEquals(geomFace.GetFacingDirection(false).Z, 1f, 0.25f))
                        {
                            _levelFaces.Add(geomFace);
                            foreach (var polygon in geomFace.Polygons)
                            {
                                // Points are read as separate pairs (0,1), (2,3) and so on, unlike
                                // the consecutive segments in DrawConcreteLines. A five-point
                                // polygon therefore gives two lines and its last point is ignored.
                                for (int i = 0; i < polygon.Points.Count - 1; i += 2)
                                {
                                    XcVector3 start = polygon.Points[i];
                                    XcVector3 end = polygon.Points[i + 1];
                                    XcLine line = new XcLine(start, end)
                                    {
                                        DrawColor = XcColor.LimeGreen,
                                        LineWidthMultiplier = 3,
                                        Tag = "Level",
                                    };
                                    GetLayer().Geometry.Add(line);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the downward-facing faces of concrete models whose center height lies within
        /// 0.1524 of the center height of any level face. It also records which entities
        /// contributed faces.
        /// </summary>
        private List<XcFace> GetConcreteFaces()
        {
            List<XcFace> concreteFaces = new List<XcFace>();
            foreach (XcEntity entity in _concreteEntities)
            {
                // Dimension elements, drawing notes and formwork marks are skipped even when they
                // were classified as concrete.
                if (entity.EntityType != eStWpcEEntityType.eDimensionElement &&
                    entity.EntityType != eStWpcEEntityType.eDrawingNote &&
                    entity.EntityType != eStWpcEEntityType.eFormworkElemMark)
                {
                    XcModel model = entity.Geometry as XcModel;
                    if (model != null)
                    {
                        List<XcFace> geomFaces = model.GetSimpleFaces(true);
                        List<XcFace> faces = new List<XcFace>();
                        foreach (var geomFace in geomFaces)
                        {
                            // Downward means within 0.1 of -Z, so these are the undersides that
                            // sit on the levels.
                            if (GeomUtils.VectorEquals(geomFace.GetFacingDirection(false), -XcVector3.UnitZ, 0.1f))
                            {
                                faces.Add(geomFace);
                            }
                        }
                        bool foundFaces = false;
                        foreach (var face in faces)
                        {
                            var facePoint = face.GetExtents(true).GetCenterPoint();
                            foreach (var level in _levelFaces)
                            {
                                if (Math.Abs(level.GetExtents(true).GetCenterPoint().Z - facePoint.Z) < 0.1524f)
                                {
                                    concreteFaces.Add(face);
                                    foundFaces = true;
                                    // The break stops at the first level that matches, so a face
                                    // is added at most once even when several levels are close.
                                    break;
                                }
                            }
                        }
                        if (foundFaces)
                        {
                            _concreteFaceEntities.Add(entity);
                        }
                    }
                }
            }
            return concreteFaces;
        }

        /// <summary>
        /// Draws base edges and a center point for each embed plate. A single-mesh plate is dropped
        /// to level height by projection. A plate with more than one mesh uses its plate face at
        /// its own height.
        /// </summary>
        private void DrawCenterLines()
        {
            foreach (XcEntity entity in _plateEntities)
            {
                if (entity.Geometry == null)
                {
                    continue;
                }
                XcModel model = entity.Geometry as XcModel;
                if (model == null)
                {
                    continue;
                }
                List<XcFace> geomFaces = model.GetSimpleFaces(true);
                // For a single mesh, the top face is the upward face with the highest extents
                // center Z.
                if (model.Meshes.Count == 1)
                {
                    List<XcFace> upFaces = new List<XcFace>();
                    foreach (var geomFace in geomFaces)
                    {
                        if (GeomUtils.VectorEquals(geomFace.GetFacingDirection(false), XcVector3.UnitZ, 0.1f))
                        {
                            upFaces.Add(geomFace);
                        }
                    }
                    float topZ = float.NegativeInfinity;
                    XcFace topFace = null;
                    foreach (var face in upFaces)
                    {
                        float z = face.GetExtents(false).GetCenterPoint().Z;
                        if (z > topZ)
                        {
                            topZ = z;
                            topFace = face;
                        }
                    }
                    if (topFace != null && topFace.Polygons.Count > 0)
                    {
                        List<XcLine> edges = new List<XcLine>();
                        XcVector3 center = topFace.GetExtents(false).GetCenterPoint();
                        // Edges are built from point pairs (0,1), (2,3) and so on of the first
                        // polygon only.
                        for (int i = 1; i < topFace.Polygons[0].Points.Count; i += 2)
                        {
                            edges.Add(new XcLine(topFace.Polygons[0].Points[i - 1], topFace.Polygons[0].Points[i]));
                        }
                        if (edges.Count > 0)
                        {
                            HitInfo hit = null;
                            foreach (var level in _levelFaces)
                            {
                                // Only the first edge's start point is projected. Its hit height
                                // is then used for every edge and for the center point, which
                                // gives a flat outline at that height.
                                HitInfo intersectHit = level.HitTest(0, 0, new XcRay(edges[0].StartPoint, -XcVector3.UnitZ), new TransformUtils(_mainVM));
                                if (hit != null && intersectHit != null && intersectHit.Distance < hit.Distance)
                                {
                                    hit = intersectHit;
                                }
                                if (hit == null)
                                {
                                    hit = intersectHit;
                                }
                            }
                            // A plate whose projection misses every level face gets no lines or
                            // point.
                            if (hit != null)
                            {
                                foreach (var edge in edges)
                                {
                                    XcLine line = new XcLine(new XcVector3(edge.StartPoint.X, edge.StartPoint.Y, hit.HitPoint.Z), new XcVector3(edge.EndPoint.X, edge.EndPoint.Y, hit.HitPoint.Z))
                                    {
                                        DrawColor = XcColor.DeepSkyBlue,
                                        LineWidthMultiplier = 2,
                                        Tag = "Base",
                                    };
                                    GetLayer().Geometry.Add(line);
                                }
                                XcPoint point = new XcPoint
                                {
                                    ScreenRadius = 5,
                                    DrawColor = XcColor.Yellow,
                                    Position = new XcVector3(center.X, center.Y, hit.HitPoint.Z),
                                    Tag = "Center",
                                };
                                GetLayer().Geometry.Add(point);
                            }
                        }
                    }
                }
                else
                {
                    // Plates with more than one mesh take their face from
                    // DimensionPoints.GetPlateFace. This face is drawn where it lies, without
                    // projection.
                    XcFace plateFace = DimensionPoints.GetPlateFace(geomFaces);
                    if (plateFace != null)
                    {
                        XcVector3 center = plateFace.GetExtents(false).GetCenterPoint();
                        XcPoint point = new XcPoint
                        {
                            ScreenRadius = 5,
                            DrawColor = XcColor.Yellow,
                            Position = center,
                            Tag = "Center",
                        };
                        GetLayer().Geometry.Add(point);
                        if (plateFace.Polygons.Count > 0)
                        {
                            XcLines polygon = plateFace.Polygons[0];
                            for (int i = 1; i < polygon.Points.Count; i += 2)
                            {
                                XcLine line = new XcLine
                                {
                                    StartPoint = polygon.Points[i - 1],
                                    EndPoint = polygon.Points[i],
                                    DrawColor = XcColor.DeepSkyBlue,
                                    LineWidthMultiplier = 2,
                                    Tag = "Base",
                                };
                                GetLayer().Geometry.Add(line);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Drops each grid intersection onto the nearest level face below it and marks the hit with
        /// a blue point tagged "Second"; intersections that miss every level are skipped.
        /// </summary>
        private void GetPointIntersections()
        {
            foreach (var intersection in GetGridLineIntersections().Values)
            {
                HitInfo hit = null;
                foreach (var line in _levelFaces)
                {
                    HitInfo intersectHit = line.HitTest(0, 0, new XcRay(intersection, -XcVector3.UnitZ), new TransformUtils(_mainVM));
                    if (hit != null && intersectHit != null && intersectHit.Distance < hit.Distance)
                    {
                        hit = intersectHit;
                    }
                    if (hit == null)
                    {
                        hit = intersectHit;
                    }
                }
                if (hit != null)
                {
                    XcPoint point = new XcPoint
                    {
                        Position = hit.HitPoint,
                        DrawColor = XcColor.DodgerBlue,
                        ScreenRadius = 5,
                        Tag = "Second",
                    };
                    GetLayer().Geometry.Add(point);
                }
            }
        }

        /// <summary>
        /// Returns grid line crossings keyed "name/name". As a side effect it draws every grid line
        /// on the tool layer each time it is called.
        /// </summary>
        public Dictionary<string, XcVector3> GetGridLineIntersections()
        {
            XcGrid grid = _mainVM.GridManager.LowestGrid;
            Dictionary<string, XcLine> gridLines = new Dictionary<string, XcLine>();
            Dictionary<string, XcVector3> flattenedIntersects = new Dictionary<string, XcVector3>();
            // When there is no lowest grid the result is empty, so GetPointIntersections draws
            // nothing.
            if (grid == null)
            {
                return flattenedIntersects;
            }
            foreach (var gridLine in grid.GridLines)
            {
                // Each grid line becomes one straight segment from its first point to its last, so
                // any middle points are ignored.
                XcLine line = new XcLine();
                line.StartPoint = gridLine.Points.First();
                line.EndPoint = gridLine.Points.Last();
                // Dictionary.Add throws on a duplicate key, so grid line names must be unique.
                gridLines.Add(gridLine.Name, line);
            }

            foreach (var line in gridLines.Values)
            {
                line.DrawColor = XcColor.OrangeRed;
                line.LineWidthMultiplier = 2;
                line.Tag = "Base";
                GetLayer().Geometry.Add(line);
            }

            // Every ordered pair is tested, and a line is never paired with itself.
            foreach (var gridLine1 in gridLines)
            {
                foreach (var gridLine2 in gridLines)
                {
                    XcLine line1 = gridLine1.Value;
                    XcLine line2 = gridLine2.Value;
                    if (line1 != line2)
                    {
                        // The line is intersected with the vertical plane through the other line's
                        // start point, whose normal is that line's direction crossed with Z.
                        XcVector3 intersect = GeomUtils.isect_line_plane_v3(line1.StartPoint, line1.EndPoint, line2.StartPoint, XcVector3.Cross((line2.EndPoint - line2.StartPoint).Normalized(), XcVector3.UnitZ).Normalized(), false);
                        // Results with any NaN coordinate are treated as no intersection.
                        if (!float.IsNaN(intersect.X) && !float.IsNaN(intersect.Y) && !float.IsNaN(intersect.Z))
                        {
                            // Each pair is tested in both orders and the first order found wins.
                            // If A and 1 cross, "A/1" is stored and the same point from "1/A" is
                            // skipped as a duplicate.
                            if (!flattenedIntersects.Values.Any(a => GeomUtils.VectorEquals(a, intersect)))
                            {
                                flattenedIntersects.Add(gridLine1.Key + "/" + gridLine2.Key, intersect);
                            }
                        }
                    }
                }
            }
            return flattenedIntersects;
        }

        /// <summary>
        /// Only the tool layer is cleared on close; the entity visibility set during the session is
        /// not restored here.
        /// </summary>
        protected override void OnClose()
        {
            GetLayer().Clear();
        }
    }
}
