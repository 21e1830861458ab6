/*
 * Loads a second IFC model into this tool's layer, over the open document, so the two can be
 * compared both on screen and one entity at a time. Opening a file sizes the shift sliders from
 * the main model's concrete extents. It then paints main meshes red and overlay meshes lime green,
 * and paints black each overlay mesh whose extents match a same-named main entity. The shift
 * properties move every overlay mesh from a stored original transform, and the only-different
 * toggle hides matched pairs. Hovering draws highlight copies in a separate measurement layer, and
 * a click writes a comparison with the entity's namesake into Summary. OnStart records the main
 * model's mesh colors and OnClose restores them, so these two calls must wrap every comparison.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Win32;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.IFC.IFC2x3;

namespace DravoVia;

/// <summary>
/// Works with two layers: the base tool layer, which holds the overlay models, and _measureLayer,
/// which holds hover highlights.
/// </summary>
public class IfcOverlayTool : ToolBase
{
    /// <summary>
    /// Each command wraps one method of this tool and is created in the constructor.
    /// </summary>
    public Command OpenIFCCommand { get; set; }
    public Command ToggleOverlayCommand { get; set; }
    public Command OnlyDifferentCommand { get; set; }
    public Command ResetCommand { get; set; }
    public Command ResetXCommand { get; set; }
    public Command ResetYCommand { get; set; }
    public Command ResetZCommand { get; set; }

    /// <summary>
    /// Set only by the parameterless OpenIFC after the dialog returns a file.
    /// </summary>
    private string _filePath = string.Empty;
    private IfcOverlayWindow _ifcOverlayWindow;
    /// <summary>
    /// Holds temporary highlight copies only; it is cleared before every hover hit test, so nothing
    /// in it lasts past the next mouse move.
    /// </summary>
    private XcLayer _measureLayer = new XcLayer();
    private NLog.Logger _logger { get; set; } = NLog.LogManager.GetCurrentClassLogger();
    /// <summary>
    /// Becomes true only at the end of a load that passed the production assembly check. It decides
    /// whether a new load must discard the previous overlay and whether OnClose must restore main
    /// model colors.
    /// </summary>
    private bool _overlayDisplayed { get; set; }
    /// <summary>
    /// Flipped only inside DisplayCompare in ToggleOnlyDifferent mode. OpenIFC and OnClose call
    /// OnlyDifferent while it is set, so hidden pairs become visible again before the state is
    /// discarded.
    /// </summary>
    private bool _onlyDifferent { get; set; }

    public bool Diff
    {
        get { return _onlyDifferent; }
    }

    /// <summary>
    /// Set to zero by OpenIFC and raised by DisplayCompare. _totalOverlayCt counts meshes of the
    /// main tree, _totalCompareCt counts meshes of the overlay tree, and _countNotDisplayed counts
    /// overlay meshes painted black as matching.
    /// </summary>
    private int _countNotDisplayed;
    private int _totalOverlayCt;
    private int _totalCompareCt;

    /// <summary>
    /// MouseClick builds this text with +=, so every append raises its own change notification.
    /// </summary>
    public string Summary
    {
        get { return _summary; }
        set
        {
            _summary = value;
            FirePropertyChanged("Summary");
        }
    }

    /// <summary>
    /// Each shift is held in display units (meters, or inches for inch settings). Setting it
    /// re-transforms every overlay mesh through Update at once, before the notification is raised.
    /// </summary>
    public float ShiftX
    {
        get { return _shiftX; }
        set
        {
            _shiftX = value;
            Update();
            FirePropertyChanged("ShiftX");
        }
    }

    public float ShiftY
    {
        get { return _shiftY; }
        set
        {
            _shiftY = value;
            Update();
            FirePropertyChanged("ShiftY");
        }
    }

    public float ShiftZ
    {
        get { return _shiftZ; }
        set
        {
            _shiftZ = value;
            Update();
            FirePropertyChanged("ShiftZ");
        }
    }

    /// <summary>
    /// Slider bounds start at plus or minus 10 and are recomputed from the main model's size on
    /// each load.
    /// </summary>
    public float MinX
    {
        get { return _minX; }
        set
        {
            _minX = value;
            FirePropertyChanged("MinX");
        }
    }

    public float MaxX
    {
        get { return _maxX; }
        set
        {
            _maxX = value;
            FirePropertyChanged("MaxX");
        }
    }

    public float MinY
    {
        get { return _minY; }
        set
        {
            _minY = value;
            FirePropertyChanged("MinY");
        }
    }

    public float MaxY
    {
        get { return _maxY; }
        set
        {
            _maxY = value;
            FirePropertyChanged("MaxY");
        }
    }

    public float MinZ
    {
        get { return _minZ; }
        set
        {
            _minZ = value;
            FirePropertyChanged("MinZ");
        }
    }

    public float MaxZ
    {
        get { return _maxZ; }
        set
        {
            _maxZ = value;
            FirePropertyChanged("MaxZ");
        }
    }

    /// <summary>
    /// Only Meters and Centimeters give "m"; any other setting, including an unknown string, falls
    /// through to "in".
    /// </summary>
    public string UnitLabel
    {
        get
        {
            switch (_mainVM.Settings.UserSettings.SelectedMeasurementUnits)
            {
                case "Meters":
                case "Centimeters":
                    return "m";
                case "Millimeters":
                case "Feet and Inches":
                case "Inches":
                default:
                    return "in";
            }
        }
    }

    /// <summary>
    /// Snap step follows the same split as UnitLabel: 1 for the two metric cases and 0.1 for
    /// everything else.
    /// </summary>
    public float SliderSnapTo
    {
        get
        {
            switch (_mainVM.Settings.UserSettings.SelectedMeasurementUnits)
            {
                case "Meters":
                case "Centimeters":
                    return 1;
                case "Millimeters":
                case "Feet and Inches":
                case "Inches":
                default:
                    return 0.1f;
            }
        }
    }

    /// <summary>
    /// This is the overlay document, not the main document, which is reached through
    /// _mainVM.ActiveDoc everywhere in this class.
    /// </summary>
    public XcDoc ActiveDoc
    {
        get { return _ifcDoc; }
        set
        {
            _ifcDoc = value;
            FirePropertyChanged("ActiveDoc");
        }
    }

    public SolidColorBrush ThemeColor
    {
        get { return _mainVM.ThemeColor; }
    }

    private float _shiftX = 0;
    private float _shiftY = 0;
    private float _shiftZ = 0;
    private float _minX = -10f;
    private float _maxX = 10f;
    private float _minY = -10f;
    private float _maxY = 10f;
    private float _minZ = -10f;
    private float _maxZ = 10f;
    private string _summary = string.Empty;
    /// <summary>
    /// First hit on the overlay layer from the last mouse move; OnMouseClick reads it to find the
    /// overlay entity.
    /// </summary>
    private HitInfo? _hoverHit = null;

    private XcDoc _ifcDoc;
    /// <summary>
    /// Each overlay mesh's transform as it was before its first shift, so later shifts start again
    /// from that transform instead of adding up. OnStart and OnClose clear it.
    /// </summary>
    private Dictionary<XcMesh, XcMatrix> _reverseTransforms = new Dictionary<XcMesh, XcMatrix>();
    /// <summary>
    /// Keyed by EntityId. Each list is in mesh order, filled by FindColors and read back by index
    /// in ApplyColors.
    /// </summary>
    private Dictionary<int, List<XcColor>> MeshFaceColors = new Dictionary<int, List<XcColor>>();
    private Dictionary<int, List<XcColor>> MeshEdgeColors = new Dictionary<int, List<XcColor>>();

    public IfcOverlayTool(MainWindowViewModel mainVM) : base(mainVM, eLicenseTypes.ANALYZER,
        eDocType.IFC, eTreeStyle.Overlay,"Overlay Models", eCommandLocation.RIBBON, eCyteRelRequirements.None)
    {
        OpenIFCCommand = Command.CreateNew(OpenIFC, "OpenIFCCommand");
        ToggleOverlayCommand = Command.CreateNew(ToggleOverlay, "ToggleOverlayCommand");
        OnlyDifferentCommand = Command.CreateNew(OnlyDifferent, "OnlyDifferentCommand");

        ResetCommand = Command.CreateNew(ResetTranslation, "ResetCommand");
        ResetXCommand = Command.CreateNew(ResetX, "ResetXCommand");
        ResetYCommand = Command.CreateNew(ResetY, "ResetYCommand");
        ResetZCommand = Command.CreateNew(ResetZ, "ResetZCommand");

        // Gives the tool layer and the measurement layer the two highest Order values, with the
        // highlights one above the overlay.
        GetLayer().Order = int.MaxValue - 1;
        _measureLayer.Order = int.MaxValue;
        mainVM.Scene.AddLayer("Measurement", _measureLayer);
    }

    public override void OnMouseMove(int x, int y, XcVector3 delta, MouseButtonState left, MouseButtonState right, MouseButtonState middle, bool isTouchEvent)
    {
        // Hover tracking runs only while the main document is loaded.
        if (_mainVM.ActiveDoc != null && _mainVM.ActiveDoc.IsLoaded)
        {
            GetHoverGeometry(x, y);
        }
    }

    private void GetHoverGeometry(int x, int y)
    {
        // Without an overlay document, or while the overlay layer is hidden, no hit test runs and
        // _hoverHit keeps its previous value.
        if (ActiveDoc == null || !GetLayer().IsVisible)
        {
            return;
        }

        _hoverHit = null;
        _measureLayer.Clear();
        var transform = new TransformUtils(_mainVM);
        var hitResults = GetLayer().HitTest(x, y, transform, _mainVM.Scene.ActiveCamera.IsPerspective, false);

        // Only the first hit result is kept.
        _hoverHit = hitResults.FirstOrDefault();

        // When the main view already has its own hover hit, the overlay hit is still stored for a
        // click, but no highlight is drawn and no refresh is requested.
        if (_mainVM.ViewManager.MouseOverHit != null ) {
            return;
        }

        // With two levels of inner hits, the innermost geometry is drawn using the middle level's
        // transform. With one level, the inner geometry is drawn using the outer geometry's
        // transform. Otherwise the hit geometry is drawn on its own.
        if (_hoverHit != null)
        {
            if (_hoverHit.InnerHitInfo != null)
            {
                if (_hoverHit.InnerHitInfo.InnerHitInfo != null)
                {
                    DrawPreviewMeasurement(_hoverHit.InnerHitInfo.InnerHitInfo.Geometry, _hoverHit.InnerHitInfo.Geometry);
                }
                else
                {
                    DrawPreviewMeasurement(_hoverHit.InnerHitInfo.Geometry, _hoverHit.Geometry);
                }
            }
            else
            {
                DrawPreviewMeasurement(_hoverHit.Geometry);
            }
        }
        _mainVM.Refresh();
    }


    /// <summary>
    /// Adds a highlight-colored copy of the geometry to the measurement layer, leaving the
    /// original's colors untouched. The type checks run in order and the first match wins. Only the
    /// face branches apply parentGeom's transform, text adds nothing, planes count only when they
    /// carry bitmap bytes, and unmatched types add nothing.
    /// </summary>
    private void DrawPreviewMeasurement(XcGeometry geom, XcGeometry? parentGeom = null)
    {
        if (geom is WeFace)
        {
            var faceCopy = (geom as WeFace).GetFaceCopy();
            if (parentGeom != null)
            {
                faceCopy.TransformBy(parentGeom.Transform);
            }
            faceCopy.DrawColor = _mainVM.Settings.UserSettings.MouseOverHighlightColor;

            _measureLayer.Geometry.Add(faceCopy);
        }
        else if (geom is XcFace)
        {
            var face = (geom as XcFace).Clone();
            if (parentGeom != null)
            {
                face.TransformBy(parentGeom.Transform);
            }
            face.DrawColor = _mainVM.Settings.UserSettings.MouseOverHighlightColor;

            _measureLayer.Geometry.Add(face);
        }
        else if (geom is XcLine)
        {
            var lineCopy = ((geom as XcLine)).Clone();
            lineCopy.DrawColor = _mainVM.Settings.UserSettings.MouseOverHighlightColor;
            // Lines and line sets are drawn four times thicker so the highlight stands out from
            // the original.
            lineCopy.LineWidthMultiplier = 4f;

            _measureLayer.Geometry.Add(lineCopy);
        }
        else if (geom is XcLines)
        {
                var linesCopy = ((geom as XcLines)).Clone();
            linesCopy.DrawColor = _mainVM.Settings.UserSettings.MouseOverHighlightColor;
            linesCopy.LineWidthMultiplier = 4f;

            _measureLayer.Geometry.Add(linesCopy);
        }
        else if (geom is XcText3d)
        {
        }
        else if (geom is XcPlane && (geom as XcPlane).BitmapImageBytes != null)
        {
            var face = (geom as XcPlane).GetFace();
            face.DrawColor = _mainVM.Settings.UserSettings.MouseOverHighlightColor;
            // The plane highlight is transparent, so the image under it stays visible.
            face.IsTransparent = true;

            _measureLayer.Geometry.Add(face);
        }
        else if (geom is XcMesh)
        {
                var meshCopy = (geom as XcMesh).Clone(true);
            meshCopy.DrawColor = _mainVM.Settings.UserSettings.MouseOverHighlightColor;

            _measureLayer.Geometry.Add(meshCopy);
        }
    }

    /// <summary>
    /// Resolves the overlay entity from the last hover hit and the main entity from the main view's
    /// hover hit. When both exist, the nearer hit decides which side is compared.
    /// </summary>
    public override void OnMouseClick(int x, int y, MouseButton changedButton, int clickCount)
    {
        if (ActiveDoc == null)
        {
            return;
        }

        XcEntity? overlayEnt = null;

        if (_hoverHit != null)
        {
            overlayEnt = ActiveDoc.GetEntity(_hoverHit.Geometry); // entity may not exist
        }

        XcEntity? mainEnt = null;
        if (_mainVM.ViewManager.MouseOverHit != null)
        {
            mainEnt = _mainVM.ActiveDoc.GetEntity(_mainVM.ViewManager.MouseOverHit.Geometry);
            // A smaller distance means nearer. For example, a main hit at 5 and an overlay hit at
            // 8 send only the main entity on. _hoverHit is not null here, because overlayEnt can
            // only be set from it.
            if (overlayEnt != null && _mainVM.ViewManager.MouseOverHit.Distance < _hoverHit.Distance)
            {
                MouseClick(null, mainEnt);
                return;
            }
        }

        MouseClick(overlayEnt, mainEnt);
    }

    /// <summary>
    /// The overlay entity, when given, takes priority over the main one. Its namesake in the other
    /// model is chosen as the last name match with equal extents, or the first name match if none
    /// has equal extents. Concrete entities and entities that are not models add no text. Equal
    /// extents also add nothing, so Summary ends as "No Differences Found". When both arguments are
    /// null, Summary is left as it was.
    /// </summary>
    public void MouseClick(XcEntity? overlayEnt, XcEntity? mainEnt)
    {
        bool overlayPresent = false;

        if (overlayEnt != null)
        {
            Summary = string.Empty;
            // Candidates come from the main document's root node tree, matched by exact name.
            var entitySameName = XcUtils.GetIfcGeometryEntities(_mainVM.ActiveDoc.Trees.Where(a => a.Style == eTreeStyle.RootNode).FirstOrDefault().Items).Where(a => a.Name == overlayEnt.Name);

            var sameEntity = entitySameName.FirstOrDefault();
            // Each name match with equal extents replaces the candidate, so the last such match
            // wins. This branch uses the tighter 0.0001 tolerance.
            foreach (var ent in entitySameName)
            {
                if (GeomUtils.ExtentsEquals(overlayEnt.Geometry.GetExtents(true), ent.Geometry.GetExtents(true), 0.0001f))
                {
                    sameEntity = ent;
                }
            }
            if (sameEntity != null)
            {
                XcModel? modelOverlay = overlayEnt.Geometry as XcModel;
                XcModel? modelFull = sameEntity.Geometry as XcModel;
                if (modelOverlay != null && modelFull != null && !XcUtils.IsConcreteEntity(overlayEnt))
                {
                    // Same center but different extents, both within the 0.003175 tolerance, means
                    // the models differ only in outline size.
                    if (GeomUtils.VectorEquals(modelOverlay.GetExtents(true).GetCenterPoint(), modelFull.GetExtents(true).GetCenterPoint(), 0.003175f) &&
                        !GeomUtils.ExtentsEquals(modelOverlay.GetExtents(true), modelFull.GetExtents(true), 0.003175f))
                    {
                        overlayPresent = true;
                        Summary += "Overlay Model outline not bigger than Full Model\n";
                    }
                    else
                    {
                        // Reached when the centers differ. If the extents also differ, the center
                        // offset is reported.
                        if (!GeomUtils.ExtentsEquals(modelOverlay.GetExtents(true), modelFull.GetExtents(true), 0.003175f))
                        {
                            var overlayCenterPoint = modelOverlay.GetExtents(true).GetCenterPoint();
                            var mainCenterPoint = modelFull.GetExtents(true).GetCenterPoint();
                            var diff = overlayCenterPoint - mainCenterPoint;
                            if (overlayPresent)
                            {
                                Summary += "\n";
                            }
                            // The offset is overlay minus main, in model units with no display
                            // unit conversion. For example, an overlay center of (1, 2, 0) against
                            // a main center of (0.5, 2, 0) gives "CenterPoint Offset: 0.5, 0, 0".
                            Summary += "CenterPoint Offset: " + diff.X + ", " + diff.Y + ", " + diff.Z;
                        }
                    }
                }
            }
            else
            {
                Summary += "Model Entity not found\n";
            }
        }
        else if (mainEnt != null)
        {
            Summary = string.Empty;
            // Mirror of the branch above: the clicked main entity is searched for in the overlay's
            // root tree, here with ExtentsEquals' default tolerance.
            var entitySameName = XcUtils.GetIfcGeometryEntities(ActiveDoc.Trees.Where(a => a.Style == eTreeStyle.RootNode).FirstOrDefault().Items).Where(a => a.Name == mainEnt.Name);

            var sameEntity = entitySameName.FirstOrDefault();
            foreach (var ent in entitySameName)
            {
                if (GeomUtils.ExtentsEquals(mainEnt.Geometry.GetExtents(true), ent.Geometry.GetExtents(true)))
                {
                    sameEntity = ent;
                }
            }
            if (sameEntity != null)
            {
                XcModel? modelFull = mainEnt.Geometry as XcModel;
                XcModel? modelOverlay = sameEntity.Geometry as XcModel;
                if (modelFull != null && modelOverlay != null && !XcUtils.IsConcreteEntity(mainEnt))
                {
                    if (GeomUtils.VectorEquals(modelFull.GetExtents(true).GetCenterPoint(), modelOverlay.GetExtents(true).GetCenterPoint(), 0.003175f) &&
                        !GeomUtils.ExtentsEquals(modelFull.GetExtents(true), modelOverlay.GetExtents(true), 0.003175f))
                    {
                        overlayPresent = true;
                        Summary += "Overlay Model outline not bigger than Full Model\n";
                    }
                    else
                    {
                        if (!GeomUtils.ExtentsEquals(modelFull.GetExtents(true), modelOverlay.GetExtents(true), 0.003175f))
                        {
                            var modelCenterPoint = modelFull.GetExtents(true).GetCenterPoint();
                            var overlayCenterPoint = modelOverlay.GetExtents(true).GetCenterPoint();
                            // Still overlay minus main, so both branches report the offset with
                            // the same sign.
                            var diff = overlayCenterPoint - modelCenterPoint;
                            if (overlayPresent)
                            {
                                Summary += "\n";
                            }
                            Summary += "CenterPoint Offset: " + diff.X + ", " + diff.Y + ", " + diff.Z;
                        }
                    }
                }
            }
            else
            {
                Summary += "Overlay Entity not found\n";
            }
        }
        else
        {
            return;
        }

        // Any case that appended nothing is reported as having no differences.
        if (Summary == string.Empty)
        {
            Summary += "No Differences Found";
        }
    }

    /// <summary>
    /// The dialog is limited to .ifc files; cancelling leaves the current overlay and _filePath
    /// unchanged.
    /// </summary>
    private void OpenIFC()
    {
        OpenFileDialog openFileDialog = new OpenFileDialog();
        openFileDialog.DefaultExt = ".ifc";
        openFileDialog.Filter = "IFC Files|*.ifc";
        var openFileDialogResult = openFileDialog.ShowDialog();

        if (openFileDialogResult != true)
        {
            return;
        }
        _filePath = openFileDialog.FileName;
        OpenIFC(_filePath);
    }

    /// <summary>
    /// Steps run in this order: show hidden pairs again, discard any previous overlay, size the
    /// sliders, clear the shift, load and check the file, fill the layer, color it, attach it to
    /// the tree, then run the full comparison.
    /// </summary>
    public void OpenIFC(string _filepath)
    {
        // Toggling only-different off before the old document closes makes the main model's hidden
        // matched entities visible again.
        if (_onlyDifferent)
        {
            OnlyDifferent();
        }
        if (_overlayDisplayed)
        {
            GetLayer().Clear();
            ActiveDoc.Close();
        }

        // Slider ranges come from the extents of the concrete entity in the main document's active
        // tree.
        var sceneBounds = XcUtils.GetPAConcreteEntity(_mainVM.ActiveDoc.ActiveTree.Items)
            .Geometry.GetExtents(true);

        // The slider bounds are in display units, so inch settings scale meters by about 39.37.
        float conversion = 1.0f;
        if (_mainVM.Settings.UserSettings.SelectedMeasurementUnits == "Feet and Inches" ||
            _mainVM.Settings.UserSettings.SelectedMeasurementUnits == "Inches")
        {
            conversion = (float)UnitConverter.ConvertMetersToInches(1);
        }

        // The bounds are 1.2 times the model length, rounded outward. For example, a LengthX of 5
        // m in metric gives -6 to 6, and in inches 5 × 1.2 × 39.37 ≈ 236.2 gives -237 to 237.
        MinX = (float)Math.Floor(-1f * sceneBounds.LengthX * 1.2f * conversion);
        MaxX = (float)Math.Ceiling(sceneBounds.LengthX * 1.2f * conversion);
        MinY = (float)Math.Floor(-1f * sceneBounds.LengthY * 1.2f * conversion);
        MaxY = (float)Math.Ceiling(sceneBounds.LengthY * 1.2f * conversion);
        MinZ = (float)Math.Floor(-1f * sceneBounds.LengthZ * 1.2f * conversion);
        MaxZ = (float)Math.Ceiling(sceneBounds.LengthZ * 1.2f * conversion);

        // Sets the shift to zero before the new geometry arrives, so the new overlay starts
        // unshifted and extents matching starts with no offset.
        ResetTranslation();

        // These counters must be zero before DisplayCompare adds to them, or the "nothing to
        // compare" test below would see totals from earlier loads.
        _totalCompareCt = 0;
        _totalOverlayCt = 0;
        _countNotDisplayed = 0;

        ActiveDoc = new XcDoc();
        FirePropertyChanged("ActiveDoc");

        // Any property change on the overlay document refreshes the main view.
        _ifcDoc.PropertyChanged += OnPropertyChange;

        _ifcDoc.Load(_filepath, false, null, _mainVM.Settings.UniversalIfcSettings.GetMergePropertyString());
        // A rejected file is closed and the method returns before any geometry reaches the layer,
        // so _overlayDisplayed stays false.
        if (XcUtils.IsProductionAssembly(ActiveDoc) == false)
        {
            _mainVM.DisplayMessage("Not Production assembly");
            ActiveDoc.Close();
            return;
        }

        // Every model of the overlay document is added to the tool layer, which Update and hit
        // testing walk later.
        foreach (XcModel model in _ifcDoc.IfcDoc.Geometry.Values)
        {
            GetLayer().Geometry.Add(model);
        }

        GraphicsOptionsManager.SetGraphicsOptions(_ifcDoc, GetLayer(), this._mainVM.Settings);

        // Set ifcColor to mesh
        foreach (var product in ActiveDoc.IfcDoc.Products)
        {
            // Products without a geometry entry are skipped. A model gets the IFC color on each of
            // its meshes; other geometry gets it directly.
            if (ActiveDoc.IfcDoc.Geometry.ContainsKey(product.id))
            {
                XcGeometry geom = ActiveDoc.IfcDoc.Geometry[product.id];
                if (geom is XcModel)
                {
                    foreach (XcMesh mesh in (geom as XcModel).Meshes)
                    {
                        SetIfcColor(product, mesh);
                    }
                }
                else
                {
                    SetIfcColor(product, geom);
                }

                // The meshes of tendons, reinforcing meshes and cage rebar get their origin moved
                // to the center of their own extents.
                if (product is IfcTendon || product is IfcReinforcingMesh || XcUtils.IsCageRebar(product))
                {
                    if (geom is XcModel)
                    {
                        foreach (var item in (geom as XcModel).Meshes)
                        {
                            item.Origin = item.GetExtents(true).GetCenterPoint();
                        }
                    }
                }
            }
        }

        // update tree with found geometry entities
        TreeBuilder.AttachGeometry(ActiveDoc);

        // The full comparison repaints the meshes of entities found in the root trees red, green
        // or black, replacing the IFC colors set above.
        DisplayCompare(eSuperMultiFunction.CompareAll);
        _overlayDisplayed = true;
        _mainVM.Refresh();
        // All three counts are equal when every main mesh and every overlay mesh take part in a
        // full match, or when both are empty. For example, 40 main meshes, 40 overlay meshes and
        // 40 black meshes show this message.
        if (_totalCompareCt == _countNotDisplayed && _countNotDisplayed == _totalOverlayCt)
        {
            _mainVM.DisplayMessage("You don't seem to have anything to compare. Are you sure that you are looking two models?");
        }
        _logger.Info("Opened 2nd ifc model for comparison");
    }

    /// <summary>
    /// The color is looked up by the product's ObjectType value, which may be null, and by its IFC
    /// class name. A null result leaves the geometry's color unchanged.
    /// </summary>
    private void SetIfcColor(IfcProduct product, XcGeometry geom)
    {
        string? ifcType = null;
        if (product.ObjectType != null)
        {
            ifcType = product.ObjectType.Value;
        }
        DravoVia.Settings.IfcColor ifcColor = _mainVM.Settings.IfcColorSettings.GetColor(ifcType, product.GetType().Name);
        if (ifcColor != null)
        {
            geom.DrawColor = ifcColor.GetXcColor();
        }
    }

    /// <summary>
    /// Records the face and edge color of every main model mesh in mesh order, skipping entities
    /// with EntityId -1. OnStart clears both dictionaries first, because Add throws on a key that
    /// is already present.
    /// </summary>
    private void FindColors()
    {
        foreach (var item in _mainVM.ActiveDoc.ActiveTree.GetFlatTreeItems(true))
        {
            XcModel? geometry = item.Geometry as XcModel;
            if (geometry != null && item.Geometry.EntityId != -1)
            {
                List<XcColor> meshFaceColors = new();
                List<XcColor> meshEdgeColors = new();
                foreach (XcMesh mesh in geometry.Meshes)
                {
                    meshFaceColors.Add(mesh.DrawColor);
                    meshEdgeColors.Add(mesh.EdgeColor);
                }
                this.MeshFaceColors.Add(geometry.EntityId, meshFaceColors);
                this.MeshEdgeColors.Add(geometry.EntityId, meshEdgeColors);
            }
        }
    }

    /// <summary>
    /// Writes the recorded colors back by mesh index. It relies on the entries FindColors made for
    /// the same tree in OnStart.
    /// </summary>
    private void ApplyColors()
    {
        foreach (var item in _mainVM.ActiveDoc.ActiveTree.GetFlatTreeItems(true))
        {
            XcModel? geometry = item.Geometry as XcModel;
            if (geometry != null && geometry.EntityId != -1)
            {
                for (int i = 0; i<geometry.Meshes.Count; i++)
                {
                    var mesh = geometry.Meshes[i];
                    mesh.DrawColor = MeshFaceColors[geometry.EntityId][i];
                    mesh.EdgeColor = MeshEdgeColors[geometry.EntityId][i];
                }
            }
        }
    }

    /// <summary>
    /// Layer visibility flips only once an overlay document exists. While the layer is hidden,
    /// hover highlighting stops.
    /// </summary>
    public void ToggleOverlay()
    {
        if (_ifcDoc != null)
        {
            GetLayer().IsVisible = !GetLayer().IsVisible;
        }

        _mainVM.Refresh();
        _logger.Info("Toggle overlayed model");
    }

    /// <summary>
    /// Does nothing until an overlay has been displayed.
    /// </summary>
    public void OnlyDifferent()
    {
        if (_overlayDisplayed == false)
        {
            return;
        }
        DisplayCompare(eSuperMultiFunction.ToggleOnlyDifferent);
        _logger.Info("Toggle showing only different parts of overlayed model");
    }

    void OnPropertyChange(object sender, PropertyChangedEventArgs e)
    {
        _mainVM.Refresh();
    }

    /// <summary>
    /// The first call records the mesh's current transform, and every call sets the transform to
    /// that recorded value times the given matrix. Moving ShiftX to 2 and then to 3 therefore
    /// leaves the mesh at the X = 3 result, not 5.
    /// </summary>
    private void TransformMesh(XcMesh mesh, XcMatrix transform)
    {
        if (!_reverseTransforms.ContainsKey(mesh))
        {
            _reverseTransforms.Add(mesh, mesh.Transform);
        }
        mesh.Transform = _reverseTransforms[mesh] * transform;
    }

    /// <summary>
    /// For each top-level geometry, the matrix is its own translation plus the three shifts
    /// converted to meters, and it is applied to each mesh of a model. Other geometry is not moved.
    /// For example, ShiftX = 10 with inch settings adds 10 × 0.0254 = 0.254 along X.
    /// </summary>
    private void Update()
    {
        var unitConversion = GetDistanceUnitConversion();

        foreach (var geom in GetLayer().Geometry)
        {
            var matrix = XcMatrix.CreateTranslation(geom.Transform.ExtractTranslation()
                                                    + XcVector3.UnitX * (_shiftX * unitConversion)
                                                    + XcVector3.UnitY * (_shiftY * unitConversion)
                                                    + XcVector3.UnitZ * (_shiftZ * unitConversion));

            if (geom is XcModel)
            {
                foreach (XcMesh mesh in (geom as XcModel).Meshes)
                {
                    TransformMesh(mesh, matrix);
                }
            }
        }

        _mainVM.Refresh();
    }

    /// <summary>
    /// Each setter runs Update, so a full reset re-transforms the overlay three times.
    /// </summary>
    public void ResetTranslation()
    {
        ShiftX = 0;
        ShiftY = 0;
        ShiftZ = 0;
    }

    public void ResetX()
    {
        ShiftX = 0;
    }

    public void ResetY()
    {
        ShiftY = 0;
    }

    public void ResetZ()
    {
        ShiftZ = 0;
    }

    /// <summary>
    /// Mesh colors are recorded before any overlay paints over them. Selection is turned off and
    /// linked markup is suppressed while the tool is open. The window is owned by the application's
    /// main window.
    /// </summary>
    protected override void OnStart()
    {
        ResetTranslation();
        MeshFaceColors.Clear();
        MeshEdgeColors.Clear();
        FindColors();
        _summary = string.Empty;

        _mainVM.ViewManager.ShowAll();
        _ifcOverlayWindow = new IfcOverlayWindow(_mainVM);
        _ifcOverlayWindow.Closed += IfcOverlayWindow_Closed;
        _ifcOverlayWindow.Owner = System.Windows.Application.Current.MainWindow;

        _ifcOverlayWindow.Show();

        _mainVM.ViewManager.SelectionEnabled = false;
        _reverseTransforms.Clear();
        _mainVM.MarkupManager.LinkedMarkupSuppressed = true;

        _logger.Info("Started overlay tool");
    }


    /// <summary>
    /// The CloseReset pass runs only while the tool is still active, and IsActive is cleared after
    /// it.
    /// </summary>
    public void IfcOverlayWindow_Closed(object sender, EventArgs e)
    {
        if (IsActive)
        {
            DisplayCompare(eSuperMultiFunction.CloseReset);
        }
        IsActive = false;
    }

    /// <summary>
    /// Steps run in this order: show hidden pairs, restore the main colors, close the window and
    /// the overlay document, clear both layers, then reset every flag and cache and turn selection
    /// and linked markup back on.
    /// </summary>
    protected override void OnClose()
    {
        if (_onlyDifferent)
        {
            OnlyDifferent();
        }
        if (_overlayDisplayed)
        {
            // Colors need restoring only when DisplayCompare has actually repainted the main
            // model.
            ApplyColors();
        }
        _ifcOverlayWindow?.Close();
        if (ActiveDoc != null)
        {
                ActiveDoc.Close();
            ActiveDoc = null;
        }
        GetLayer().Clear();
        _measureLayer.Clear();
        _mainVM.Refresh();
        _ifcOverlayWindow = null;
        _overlayDisplayed = false;
        _onlyDifferent = false;
        _mainVM.ViewManager.SelectionEnabled = true;
        _reverseTransforms.Clear();
        MeshFaceColors.Clear();
        MeshEdgeColors.Clear();
        _mainVM.MarkupManager.LinkedMarkupSuppressed = false;
        _logger.Info("Closed overlay tool");
    }

    /// <summary>
    /// Handles three modes. CompareAll and CloseReset repaint both models, CompareAll also paints
    /// matching overlay meshes black, and ToggleOnlyDifferent flips the visibility of matching
    /// pairs. It returns without changes when either root tree or entity list is missing.
    /// </summary>
    private void DisplayCompare(eSuperMultiFunction displayType)
    {
        XcTree mainTree = _mainVM.ActiveDoc.Trees.Where(a => a.Style == eTreeStyle.RootNode).FirstOrDefault();

        XcTree overlayTree = null;
        if (ActiveDoc != null)
        {
            overlayTree = ActiveDoc.Trees.Where(a => a.Style == eTreeStyle.RootNode).FirstOrDefault();
        }

        if (mainTree == null || overlayTree == null)
        {
            return;
        }

        var geometryEnts = XcUtils.GetIfcGeometryEntities(mainTree.Items);
        var geometryEntsCompare = XcUtils.GetIfcGeometryEntities(overlayTree.Items);
        if (geometryEnts == null || geometryEntsCompare == null)
        {
            return;
        }

        // The flag flips even if no pair matches below.
        if (displayType == eSuperMultiFunction.ToggleOnlyDifferent)
        {
            _onlyDifferent = !_onlyDifferent;
        }

        // turn on switch to show both  IFCs
        if (displayType == eSuperMultiFunction.CompareAll || displayType == eSuperMultiFunction.CloseReset)
        {
            foreach (var ent in geometryEnts)
            {
                XcModel? modelMain = ent.Geometry as XcModel;
                // Main concrete entities get flat shading for CompareAll and flat shading with
                // edges for CloseReset, with red edges in both cases.
                if (XcUtils.IsConcreteEntity(ent))
                {
                    if (displayType == eSuperMultiFunction.CompareAll)
                    {
                        modelMain.ShadingMode = eShadingMode.Flat;
                        modelMain.EdgeColor = XcColor.Red;
                    }
                    else
                    {
                        modelMain.ShadingMode = eShadingMode.FlatWithEdge;
                        modelMain.EdgeColor = XcColor.Red;
                    }
                }
                // The counters also go up during CloseReset; only OpenIFC's check reads them.
                foreach (var mesh in modelMain.Meshes)
                {
                    _totalOverlayCt++;
                    mesh.DrawColor = XcColor.Red;
                }
            }
            foreach (var ent in geometryEntsCompare)
            {
                XcModel? modelCompare = ent.Geometry as XcModel;
                if (XcUtils.IsConcreteEntity(ent))
                {
                    modelCompare.ShadingMode = eShadingMode.Flat;
                    modelCompare.EdgeColor = XcColor.LimeGreen;
                }
                foreach (var mesh in modelCompare.Meshes)
                {
                    _totalCompareCt++;
                    mesh.DrawColor = XcColor.LimeGreen;
                }
            }
        }

        // Each overlay entity is paired with a same-named main entity, preferring the last whose
        // extents match once the user's shift is undone, or else the first name match.
        foreach (var compareEnt in geometryEntsCompare)
        {
            var entitySameName = geometryEnts.Where(a => a.Name == compareEnt.Name);

            var sameEntity = entitySameName.FirstOrDefault();
            float unitConversion = GetDistanceUnitConversion();

            // The inverse shift undoes the slider offset before extents are compared. For example,
            // ShiftX = 10 with inch settings gives a translation of -0.254 along X.
            XcMatrix transform = XcMatrix.CreateTranslation(-this.ShiftX * unitConversion, -this.ShiftY * unitConversion, -this.ShiftZ * unitConversion);

            foreach (var ent in entitySameName)
            {
                XcExtents extents = compareEnt.Geometry.GetExtents(true);
                extents.TransformBy(transform);

                if (GeomUtils.ExtentsEquals(extents, ent.Geometry.GetExtents(true)))
                {
                    sameEntity = ent;
                }
            }
            if (sameEntity != null)
            {
                XcModel? modelCompare = compareEnt.Geometry as XcModel;
                XcModel? modelMain = sameEntity.Geometry as XcModel;
                if (modelCompare != null && modelMain != null)
                {
                    XcExtents extents = compareEnt.Geometry.GetExtents(true);
                    extents.TransformBy(transform);

                    // The chosen pair counts as matching only within the 0.003175 tolerance. A
                    // first name match picked without equal extents can fail here and keep its
                    // green color.
                    if (GeomUtils.ExtentsEquals(extents, modelMain.GetExtents(true), 0.003175f))
                    {
                        if (displayType == eSuperMultiFunction.CompareAll)
                        {
                            if (XcUtils.IsConcreteEntity(compareEnt))
                            {
                                modelCompare.ShadingMode = eShadingMode.Flat;
                                modelCompare.EdgeColor = XcColor.Black;
                            }
                            foreach (var mesh in modelCompare.Meshes)
                            {
                                _countNotDisplayed++;
                                mesh.DrawColor = XcColor.Black;
                            }
                        }
                        if (displayType == eSuperMultiFunction.ToggleOnlyDifferent)
                        {
                            // Flipping each pair's visibility means a second toggle restores what
                            // the first one hid. A refresh is requested for every flipped pair.
                            compareEnt.Geometry.IsVisible = !compareEnt.Geometry.IsVisible;
                            sameEntity.Geometry.IsVisible = !sameEntity.Geometry.IsVisible;
                            _mainVM.Refresh();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Converts display units to meters. Only "Feet and Inches" and "Inches" change the factor, to
    /// 1 / 39.37 ≈ 0.0254, so 10 inches become 0.254; every other setting returns 1.
    /// </summary>
    public float GetDistanceUnitConversion()
    {
        float result = 1;

        if (_mainVM.Settings.UserSettings.SelectedMeasurementUnits == "Feet and Inches" ||
            _mainVM.Settings.UserSettings.SelectedMeasurementUnits == "Inches")
        {
            result = (float)(1d / UnitConverter.ConvertMetersToInches(1d));
        }

        return result;
    }
}
