/*
 * Creates fall-protection entities in a FallProtection tree. The constructor sets up an
 * extruded-profile jig with a closed rectangular profile on the Z=0 plane. When that jig ends,
 * each geometry group it holds becomes an entity taken from the FallProtectionManager.
 * SetEntityCustomData stores the entity's first and last jig lines as direction, midpoint, length
 * and start-point strings. Selecting an entity with the fall-protection image opens one properties
 * window, which closes when selection moves elsewhere or the tool closes. OnStart and OnClose
 * switch view selection and tree show/hide suppression off and back on as a pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia;

public partial class FallProtectionTool : ToolBase
{
    // custom-data keys of the two tubes' lines (nothing else reads them: each key is its name)
    private const string _dirStart = nameof(_dirStart), _dirEnd = nameof(_dirEnd), _mpEnd = nameof(_mpEnd), _lenEnd = nameof(_lenEnd),
        _startEndPIn = nameof(_startEndPIn), _startSpeEndPIn = nameof(_startSpeEndPIn), _lenStartToOrgPIn = nameof(_lenStartToOrgPIn),
        _dirStart2 = nameof(_dirStart2), _dirEnd2 = nameof(_dirEnd2), _mpEnd2 = nameof(_mpEnd2), _lenEnd2 = nameof(_lenEnd2),
        _startEndPIn2 = nameof(_startEndPIn2), _lenStartToOrgPIn2 = nameof(_lenStartToOrgPIn2);
    /// <summary>
    /// At most one properties window is kept; CreateWindow closes the previous one before replacing
    /// it.
    /// </summary>
    private FallProtectionPropertiesWindow? _fallProtectionPropertiesWindow;
    private FallProtectionManager _fallProtectionManager;
    private ExtrudedProfileJig? _fallProtectionJig;

    public FallProtectionTool(MainWindowViewModel mainVM) : base(mainVM,
        eLicenseTypes.Expert,
        eDocType.Any,
        eTreeStyle.FallProtection,
        "创建防坠落构件",
        eCommandLocation.Trees, 
        eCyteRelRequirements.Disabled)
    {
        _fallProtectionManager = _mainVM.FallProtectionManager;
        var plane = new XcPlane
        {
            Origin = XcVector3.Zero,
            Normal = XcVector3.UnitZ
        };
        // The jig is registered under a name and then read back; the null-forgiving access below
        // relies on GetJig returning an ExtrudedProfileJig for that name.
        AddJig("FallProtection", new ExtrudedProfileJig(_mainVM));
        _fallProtectionJig = GetJig("FallProtection") as ExtrudedProfileJig;
        _fallProtectionJig!.UniformZ = true;
        _fallProtectionJig.Continuous = true;
        _fallProtectionJig.SnapToLines = true;
        _fallProtectionJig.DrawingPlane = plane;
        _fallProtectionJig.DrawOutline = true;
        _fallProtectionJig.DrawUnder = true;
        _fallProtectionJig.DrawColor = XcColor.BurlyWood;

        // The profile is a closed rectangle (0,0), (0,0.0508), (0.1016,0.0508), (0.1016,0), with
        // p1 repeated at the end to close the loop.
        var points = new List<XcVector3>();
        var p1 = XcVector3.Zero;
        var p2 = p1 + new XcVector3(0, 0.0508f, 0);
        var p3 = p2 + new XcVector3(0.1016f, 0, 0);
        var p4 = p3 - new XcVector3(0, 0.0508f, 0);
        points.Add(p1);
        points.Add(p2);
        points.Add(p3);
        points.Add(p4);
        points.Add(p1);
        // Clearing before AddRange keeps any earlier profile points from being mixed in.
        _fallProtectionJig.ProfilePoints.Clear();
        _fallProtectionJig.ProfilePoints.AddRange(points);
    }

    protected override void OnActiveDocPropertyChanged(string propertyName)
    {
        // Reacts only while the tool is active, and only to SelectedEntity changes.
        if (!IsActive) return;
        var doc = _mainVM.ActiveDoc;
        if (doc == null) return;
        if (propertyName == "SelectedEntity")
        {
            var ent = doc.SelectedEntity;
            // Any other selection, including no selection, closes the properties window; a
            // fall-protection entity reopens it for that entity.
            if (ent == null || ent.ImgSource != FallProtectionManager.IMG_FALLPROTECTION)
            {
                _fallProtectionPropertiesWindow?.Close();
                return;
            }
            CreateWindow(ent);
        }
    }
    
    public override void OnMouseClick(int x, int y, MouseButton changedButton, int clickCount)
    {
        var doc = _mainVM.ActiveDoc;
        if (doc == null) 
            return;
        if (_fallProtectionJig!.Layer.Geometry.Any()) //if true we have already created at least one fallProtection entity
            return;
        // The hit is nested: the outer level is the model, and the second inner level tells
        // whether a face or a line was hit.
        var hitInfo = _mainVM.ViewManager.MouseOverHit;
        if (hitInfo != null)
        {
            var model = hitInfo.Geometry as XcModel;
            if (model != null && hitInfo.InnerHitInfo != null &&
                hitInfo.InnerHitInfo.InnerHitInfo != null)
            {
                // A face hit selects the model's entity only when it carries the overview image; a
                // line hit just closes the properties window.
                if (hitInfo.InnerHitInfo.InnerHitInfo.Geometry is XcFace)
                {
                    var ent = doc.GetEntity(model);
                    if (ent == null || ent.ImgSource != FallProtectionManager.IMG_FALLPROTOVERVIEW) return;
                    doc.SelectEntity(ent, false);
                }
                else if (hitInfo.InnerHitInfo.InnerHitInfo.Geometry is XcLine)
                {
                    _fallProtectionPropertiesWindow?.Close();
                }
            }
        }
    }

    public override void OnJigEnd(JigBase jig)
    {
        // Only extruded-profile jigs lead to entity creation; other jig types end with no effect
        // here.
        if (jig is ExtrudedProfileJig)
            CreateFallProtection();
    }

    private void CreateFallProtection()
    {
        var doc = _mainVM.ActiveDoc;
        if (doc == null) return;
        // Creation needs a FallProtection tree in the document and a geometry layer to receive the
        // new groups.
        if (doc.GetTree(eTreeStyle.FallProtection) == null)
            return;
        var layer = _mainVM.GetGeometryLayer();
        if (layer == null)
            return;

        XcEntity? createdEnt = null;
        // Each jig geometry group becomes one entity. If either jig endpoint is unset the loop
        // stops, and a null from the manager skips that group without adding it to the layer.
        foreach (XcGeometryGroup geom in _fallProtectionJig!.Layer.Geometry)
        {
            if (_fallProtectionJig.StartPoint == null) break;
            if (_fallProtectionJig.EndPoint == null) break;
            var ent = _mainVM.FallProtectionManager.GetCreateFallProtection();
            if (ent == null) continue;
            createdEnt = ent;
            createdEnt.Geometry = geom;
            geom.HitTestable = true;
            SetEntityCustomData(createdEnt);
            // The name is built from the level and orientation in CustomData; for example, level
            // "L1" and orientation "North" give "L1 North-Column".
            createdEnt.TreeName = ent.CustomData[FallProtectionManager.PROP_LEVEL] 
                                          + " " +
                                          ent.CustomData[FallProtectionManager.PROP_ORIENTATION] +
                                          $"-Column";
            layer.Geometry.Add(geom);
        }
        // Only the last entity created is selected after the refresh.
        _mainVM.Refresh();
        if (createdEnt != null)
            doc.SelectEntity(createdEnt, false);
    }
    
    public  void CreateWindow(XcEntity activeEnt)
    {
        // Without an active document a message is shown and no window opens; without a WPF
        // Application nothing happens.
        if (_mainVM.ActiveDoc == null)
        {
            _mainVM.DisplayMessage("没有找到洒水系统模型");
            return;
        }
        if (Application.Current != null)
        {
            // The old window is closed before the new one, owned by the main window, is shown
            // without blocking.
            _fallProtectionPropertiesWindow?.Close();
            _fallProtectionPropertiesWindow = new(activeEnt, _mainVM, this)
            {
                Owner = Application.Current.MainWindow
            };
            _fallProtectionPropertiesWindow.Show();
        }
    }

    /// <summary>
    /// Selects the given entity and then calls TreeManager.Delete; nothing happens unless a
    /// document, its active tree and the entity are all present.
    /// </summary>
    public void PickStartPoint(XcEntity fallProtection)
    {
        if (_mainVM.ActiveDoc != null &&
            _mainVM.ActiveDoc.ActiveTree != null &&
            fallProtection != null)
        {
            _mainVM.ActiveDoc.SelectEntity(fallProtection, false);
            _mainVM.TreeManager.Delete();
        }
    }
    
    private void SetEntityCustomData(XcEntity ent)
    {
        // At least two jig lines and two drawing points are required, or no custom data is
        // written. The first line and first point describe tube 1, and the last line and last
        // point describe tube 2.
        if (_fallProtectionJig!.Lines.Count < 2 ||
            _fallProtectionJig.DrawingPoints.Count < 2)
            return;
        var line1 = _fallProtectionJig.Lines.FirstOrDefault();
        var line2 = _fallProtectionJig.Lines.LastOrDefault();
        var orgP1 = _fallProtectionJig.DrawingPoints.FirstOrDefault();
        var orgP2 = _fallProtectionJig.DrawingPoints.LastOrDefault();
        if (line1 == null || line2 == null)
            return;
        
        // tube 1
        var line = line1;
        var startP = line.StartPoint;
        var endP = line.EndPoint;
        var dir = line.Direction;
        var stopP = orgP1;
        // The entity is checked only after the jig checks, but still before any key is written.
        if (ent == null) return;
        ent.CustomData[_dirStart] = dir.ToString();
        // The dominant axis of the direction must point positive, and ties go to Y. For example,
        // (-1,0.2,0) has |X| dominant with X<0, so the end point becomes the start and the
        // direction becomes (1,-0.2,0). (0.5,-0.5,0) is a tie with Y<0, so it flips too.
        if ((Math.Abs(dir.X) > Math.Abs(dir.Y) && dir.X < 0) ||
            (Math.Abs(dir.X) <= Math.Abs(dir.Y) && dir.Y < 0))
        {
            startP = endP;
            dir = -dir;
        }
        ent.CustomData[_dirEnd] = dir.ToString();
        // Midpoint and length come from the line itself, so the swap above does not change them.
        ent.CustomData[_mpEnd] = line.GetMidPoint().ToString();
        ent.CustomData[_lenEnd] = line.GetLength().ToString();
        // Stored in inches: the start point, its Z alone, and the distance from the first drawing
        // point to that start.
        ent.CustomData[_startEndPIn] = startP.MetersToInches().ToString();
        ent.CustomData[_startSpeEndPIn] = startP.Z.MetersToInches().ToString();
        ent.CustomData[_lenStartToOrgPIn]
            = GeomUtils.MetersToInches(GeomUtils.Distance(stopP, startP)).ToString();
        
        // tube 2
        line = line2;
        startP = line.StartPoint;
        endP = line.EndPoint;
        dir = line.Direction;
        stopP = orgP2;
        // Holding either Shift key snaps the last drawing point through GetSnapToPoint, with UnitZ
        // and the first drawing point, before tube 2's distance is measured.
        if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
            stopP = LaserUtils.GetSnapToPoint(stopP, XcVector3.UnitZ, orgP1);
        ent.CustomData[_dirStart2] = dir.ToString();
        // Same flip rule as tube 1; tube 2 stores no separate Z value.
        if ((Math.Abs(dir.X) > Math.Abs(dir.Y) && dir.X < 0) ||
            (Math.Abs(dir.X) <= Math.Abs(dir.Y) && dir.Y < 0))
        {
            startP = endP;
            dir = -dir;
        }
        ent.CustomData[_dirEnd2] = dir.ToString();
        ent.CustomData[_mpEnd2] = line.GetMidPoint().ToString();
        ent.CustomData[_lenEnd2] = line.GetLength().ToString();
        ent.CustomData[_startEndPIn2] = startP.MetersToInches().ToString();
        ent.CustomData[_lenStartToOrgPIn2]
            = GeomUtils.MetersToInches(GeomUtils.Distance(stopP, startP)).ToString();
    }

    protected override void OnActiveDocChanged(XcDoc doc)
    {
        // On a document switch the manager rebuilds its geometry first, then the active tree's
        // fall-protection models are set to wireframe shading.
        if (doc == null) return; 
            _fallProtectionManager.CreateGeometry();
            XcTree? tree = doc.ActiveTree;
            if (tree != null)
            {
                foreach (var ent in tree.GetFlatTreeItems().Where(a => 
                             a.ImgSource == FallProtectionManager.IMG_FALLPROTECTION))
                {
                    if (ent == null) continue;
                    if (ent.Geometry is XcModel model) //so that we only modify models not bb/betas
                        model.ShadingMode = eShadingMode.WireframeOnefaceGoraud;
                }
            }
    }
    
    private void UpdateJig()
    {
        var doc = _mainVM.ActiveDoc;
        // The jig starts only when a tree is active; a selected fall-protection entity is selected
        // again after the start.
        if (doc?.ActiveTree is null) return;
        _fallProtectionJig!.Start();
        var ent = doc.SelectedEntity;
        if (ent != null && ent.ImgSource == FallProtectionManager.IMG_FALLPROTECTION)
        {
            doc.SelectEntity(ent, false);
        }
    }

    protected override void OnStart()
    {
        // Assumes an active document exists. Outside a FallProtection tree the tool shows a
        // message and deactivates itself if it was active.
        var tree = _mainVM.ActiveDoc!.ActiveTree;
        if (tree == null || tree.Style != eTreeStyle.FallProtection)
        {
            if (IsActive)
            {
                _mainVM.DisplayMessage("在树中选择防坠落系统后，可以创建新的防坠落构件。");
                IsActive = false;
            }
            return;
        }
        // Selection stays off and tree show/hide stays suppressed while drawing, and OnClose
        // restores both. Tube entities, including invisible ones, are made visible.
        _mainVM.ViewManager.SelectionEnabled = false;
        _mainVM.ViewManager.SuppressShowHideTreeItems = true;
        UpdateJig();
        _mainVM.Refresh();
        foreach (var ent in tree.GetFlatTreeItems(includeInvisible:true)
                     .Where(a => a.ImgSource == FallProtectionManager.IMG_FALLPROTTUBE))
        {
            ent.IsVisible = true;
        }
    }

    protected override void OnClose()
    {
        // The view flags are restored before the early return, so this happens even when the
        // active tree is not a FallProtection tree; the window is closed only in that case.
        _mainVM.ViewManager.SelectionEnabled = true;
        _mainVM.ViewManager.SuppressShowHideTreeItems = false;
        var doc = _mainVM.ActiveDoc;
        var tree = doc?.ActiveTree;
        if (doc == null || tree == null || tree.Style != eTreeStyle.FallProtection) return;
        doc.DehighlightAll();
        _mainVM.Refresh();
        _fallProtectionPropertiesWindow?.Close();
        _fallProtectionPropertiesWindow = null;
    }
}
