/*
 * While the tool is active, it highlights one part of the selected model at a time in its own
 * scene layer and writes details about that part to the heads-up text. The selected face type
 * decides what is shown: simple faces, triangles, polygon outlines, groups of coplanar faces with
 * their placement frame, or the form's min and max faces. Previous and Next move a shared index
 * and rebuild the display. The index-based builders wrap an index that runs past either end.
 * Selecting a model saves its shading mode, the builders change it, and deselecting on a selection
 * change or on close puts the saved mode back.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Input;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.Laser;
using DravoVia.UI;
namespace DravoVia;
public class FacesTool : ToolBase
{
    #region Fields

    /// <summary>
    /// Model whose shading mode is currently overridden by this tool; null when none is held, which
    /// makes Update draw nothing.
    /// </summary>
    private XcModel _selectedModel;
    /// <summary>
    /// Shared by every face type and reset only in OnClose, so switching types keeps the number and
    /// the builder wraps it. For example, index 7 from triangles becomes 0 when switching to Face
    /// with 5 faces.
    /// </summary>
    private int _index;

    #endregion

    #region Properties

    /// <summary>
    /// Enum member names; SelectedFaceType is parsed back against these in Update, so it must hold
    /// one of them.
    /// </summary>
    public string[] FaceTypes => System.Enum.GetNames(typeof(eFaceType));

    /// <summary>
    /// The setter calls Update, so choosing a new type redraws at once.
    /// </summary>
    public string SelectedFaceType
    {
        get { return this._selectedFaceType; }
        set
        {
            this._selectedFaceType = value;
            FirePropertyChanged("SelectedFaceType");
            Update();
        }
    }

    public Command PreviousCommand
    {
        get => _previousCommand;
        set => _previousCommand = value;
    }

    public Command NextCommand
    {
        get => _nextCommand;
        set => _nextCommand = value;
    }
    #endregion

    #region Private Fields

    private XcLayer _faceLayer = new XcLayer();
    private string _selectedFaceType = eFaceType.Face.ToString();
    /// <summary>
    /// Captured by SelectModel and written back by DeselectModel.
    /// </summary>
    private eShadingMode _previousShadingMode = eShadingMode.Solid;

    #endregion
    #region CommandHandlers

    private Command _previousCommand;
    private Command _nextCommand;

    #endregion
    #region Constructors

    /// <summary>
    /// The layer is registered once for the tool's lifetime, and each builder only clears and
    /// refills it. The options bar is created here only if none is set already.
    /// </summary>
    public FacesTool(MainWindowViewModel mainVM) : base(mainVM)
    {

        _mainVM.Scene.AddLayer("FaceLayer", this._faceLayer);
        PreviousCommand = Command.CreateNew(Previous, "Previous");
        NextCommand = Command.CreateNew(Next, "Next");
        if (OptionsBar == null) OptionsBar = new FacesOptionsBar(this);
    }

    #endregion
    #region Event handlers

    protected override void OnActiveDocPropertyChanged(string propertyName)
    {
        // Document changes made while another tool is active are ignored, so shading is not
        // touched then.
        if (!IsActive) return;

        if (propertyName == "SelectedEntity")
        {
            // Remove shading mode of previous model
            DeselectModel();


            // Apply shading mode of new model
            XcDoc doc = _mainVM.ActiveDoc;
            // DeselectModel has already run, so returning here with no document or with a
            // non-model selection leaves no model overridden.
            if (doc == null) return;

            XcEntity entity = doc.SelectedEntity;
            if (entity == null || entity.Geometry == null) return;

            XcModel model = entity.Geometry as XcModel;
            if (model == null) return;
            SelectModel(model);
            Update();
        }
    }

    /// <summary>
    /// Must run before any builder changes ShadingMode, because it records the value that will be
    /// restored later.
    /// </summary>
    private void SelectModel(XcModel model)
    {
        _selectedModel = model;
        _previousShadingMode = model.ShadingMode;
    }

    private void DeselectModel()
    {
        if (_selectedModel != null)
        {
            _selectedModel.ShadingMode = _previousShadingMode;
            _selectedModel = null;
        }
    }

    /// <summary>
    /// Picks up whatever was selected when the tool was activated, using the same model checks as a
    /// selection change.
    /// </summary>
    protected override void OnStart()
    {
        // Apply shading mode of new model
        XcEntity entity = _mainVM.ActiveDoc.SelectedEntity;
        if (entity == null || entity.Geometry == null) return;

        XcModel model = entity.Geometry as XcModel;
        if (model == null) return;
        SelectModel(model);
        Update();
    }

    /// <summary>
    /// Undoes everything the tool shows: the highlight, the index, the HUD text and the shading
    /// override, then redraws.
    /// </summary>
    protected override void OnClose()
    {
        _faceLayer.Clear();

        _index = 0;
        _mainVM.Scene.HUDText = null;

        // Remove shading mode selection
        DeselectModel();
        _mainVM.Refresh();
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// The layer is cleared before the null check, so losing the model also removes the old
    /// highlight.
    /// </summary>
    private void Update()
    {
        _faceLayer.Clear();

        if (_selectedModel == null) return;

        object o = System.Enum.Parse(typeof(eFaceType), SelectedFaceType);
        if (o is not eFaceType) return;
        switch ((eFaceType)o)
        {
            case eFaceType.Face:
                UpdateFaces();
                break;
            case eFaceType.Triangle:
                UpdateTriangles();
                break;
            case eFaceType.Vertex:
                UpdateVertices();
                break;
            case eFaceType.FormMinMax:
                UpdateFormMinMax();
                break;
            case eFaceType.Placement:
                UpdateDimensions();
                break;
        }
    }

    /// <summary>
    /// Wraps the index over the simple faces. With 5 faces, Next from 4 gives 5, which becomes 0;
    /// Previous from 0 gives -1, which becomes 4. The chosen face is drawn yellow over the shaded
    /// model.
    /// </summary>
    private void UpdateFaces()
    {
        var faces = _selectedModel.GetSimpleFaces(true);
        _selectedModel.ShadingMode = eShadingMode.Shaded;

        if (_index >= faces.Count)
            _index = 0;
        else if (_index < 0)
            _index = faces.Count - 1;
        XcFace face = faces[_index];
        face.DrawColor = XcColor.Yellow;
        _faceLayer.Clear();


        _faceLayer.Geometry.Add(face);
        var p = face.Polygons[0];


        // Polygon 0 is treated as the outer boundary and the rest as holes, so a face with 3
        // polygons reports 2 holes.
        int hc = face.Polygons.Count - 1;

        _mainVM.Scene.HUDText = $"Total Faces: {faces.Count}\tFace: {_index} has {hc} holes and {face.Triangles.Count} triangles\tOuter Vertices: {face.Polygons[0].Points.Count / 2}\tArea: {face.Area}\tFacing Direction: {face.GetFacingDirection(false)}\tCenter: {face.GetExtents(true).GetCenterPoint()}\tDistance from Center of Form: {GeomUtils.Distance(face.GetExtents(true).GetCenterPoint(), _selectedModel.GetExtents(true).GetCenterPoint())}\tPerimeter: {face.Perimeter}";
        _mainVM.Refresh();
    }

    /// <summary>
    /// The model switches to triangle shading so the mesh is visible. The picked triangle is drawn
    /// solid red on top of it.
    /// </summary>
    private void UpdateTriangles()
    {
        List<XcTriangle> triangles = _selectedModel.GetTriangles(true);

        _selectedModel.ShadingMode = eShadingMode.Triangles;

        if (_index >= triangles.Count)
            _index = 0;
        if (_index < 0)
            _index = triangles.Count - 1;

        XcTriangle triangle = triangles[_index];
        triangle.ShadingMode = eShadingMode.Solid;
        triangle.DrawColor = XcColor.Red;
        _faceLayer.Clear();

        _faceLayer.Geometry.Add(triangle);
        _mainVM.Scene.HUDText = $"Total triangles: {triangles.Count}\tTriangle: {_index}\tFacing Direction: {triangles[_index].GetFacingDirection(false)}";
        _mainVM.Refresh();
    }

    /// <summary>
    /// Flattens every polygon of every face into one list, so the index counts outlines across
    /// faces. For faces with 1 and 3 polygons, index 2 is the second polygon of the second face.
    /// </summary>
    private void UpdateVertices()
    {
        var faces = _selectedModel.GetSimpleFaces(true);


        var lines = new List<XcLines>();
        foreach (var face in faces)
        {
            lines.AddRange(face.Polygons);
        }

        _selectedModel.ShadingMode = eShadingMode.Shaded;

        if (_index >= lines.Count)
            _index = 0;
        else if (_index < 0)
            _index = lines.Count - 1;
        var polygon = lines[_index];
        polygon.DrawColor = XcColor.Red;
        // Widened so the outline stands out against the shaded model.
        polygon.LineWidthMultiplier = 4;
        _faceLayer.Clear();

        _faceLayer.Geometry.Add(polygon);

        _mainVM.Scene.HUDText = $"Total Polygons: {lines.Count}\tPolygon: {_index}";
        _mainVM.Refresh();



    }

    /// <summary>
    /// Uses neither _index nor _selectedModel. It looks the model up by the selected entity's ID,
    /// so Previous and Next redraw the same result here. Models with fewer than two simple faces
    /// draw nothing.
    /// </summary>
    private void UpdateFormMinMax()
    {
        var entity = _mainVM.ActiveDoc.SelectedEntity;
        if (entity == null) return;

        var model = _mainVM.GetGeometryLayer().GetEntity(entity.ID) as XcModel;
        if (model == null) return;

        if (model.GetSimpleFaces(true).Count < 2)
        {
            return;

        }
        List<XcFace> minFaces = DimensionPoints.GetFormMinFaces(entity);
        List<XcFace> maxFaces = DimensionPoints.GetFormMaxFaces(entity);

        _faceLayer.Clear();

        foreach (var face in minFaces)
        {
            face.DrawColor = XcColor.Yellow;
            _faceLayer.Geometry.Add(face);
        }
        foreach (var face in maxFaces)
        {
            face.DrawColor = XcColor.Red;
            _faceLayer.Geometry.Add(face);
        }
        _mainVM.Scene.HUDText = $"Parallel Faces";
        _mainVM.Refresh();
    }

    /// <summary>
    /// Steps through groups of coplanar faces. It draws the group, its four corner points and
    /// center, and three direction lines from the center, each as long as its direction vector. The
    /// optional pos is a screen position from a click.
    /// </summary>
    private void UpdateDimensions(XcVector3? pos = null)
    {
        if (_selectedModel == null) return;

        _selectedModel.ShadingMode = eShadingMode.Shaded;

        var faceGroups = GeomUtils.GetCoplanarFaces(_selectedModel.GetSimpleFaces(false));

        if (_index >= faceGroups.Count)
            _index = 0;
        else if (_index < 0)
            _index = faceGroups.Count - 1;
        _faceLayer.Clear();

        List<XcFace> coplanarFaces = faceGroups[_index];
        foreach (var face in coplanarFaces)
        {
            face.DrawColor = XcColor.AliceBlue;
            _faceLayer.Geometry.Add(face);
        }

        var facePlacementInfo = new FacePlacementInfo(coplanarFaces);

        XcPoint center = new XcPoint();
        center.Position = facePlacementInfo.Center;
        center.DrawColor = XcColor.Red;
        center.ScreenRadius = 10;
        _faceLayer.Geometry.Add(center);

        XcPoint bottomLeft = new XcPoint();
        bottomLeft.Position = facePlacementInfo.BottomLeft;
        bottomLeft.DrawColor = XcColor.Yellow;
        bottomLeft.ScreenRadius = 10;
        _faceLayer.Geometry.Add(bottomLeft);

        XcPoint bottomRight = new XcPoint();
        bottomRight.Position = facePlacementInfo.BottomRight;
        bottomRight.DrawColor = XcColor.LimeGreen;
        bottomRight.ScreenRadius = 10;
        _faceLayer.Geometry.Add(bottomRight);

        XcPoint topLeft = new XcPoint();
        topLeft.Position = facePlacementInfo.TopLeft;
        topLeft.DrawColor = XcColor.Violet;
        topLeft.ScreenRadius = 10;
        _faceLayer.Geometry.Add(topLeft);

        XcPoint topRight = new XcPoint();
        topRight.Position = facePlacementInfo.TopRight;
        topRight.DrawColor = XcColor.DeepSkyBlue;
        topRight.ScreenRadius = 10;
        _faceLayer.Geometry.Add(topRight);

        XcLine lineForward = new XcLine();
        lineForward.StartPoint = facePlacementInfo.Center;
        lineForward.EndPoint = facePlacementInfo.Center + facePlacementInfo.FaceDirection;
        lineForward.DrawColor = XcColor.Red;
        lineForward.LineWidthMultiplier = 4;
        _faceLayer.Geometry.Add(lineForward);

        XcLine lineUp = new XcLine();
        lineUp.StartPoint = facePlacementInfo.Center;
        lineUp.EndPoint = facePlacementInfo.Center + facePlacementInfo.UpDirection;
        lineUp.DrawColor = XcColor.Blue;
        lineUp.LineWidthMultiplier = 4;
        _faceLayer.Geometry.Add(lineUp);

        XcLine lineLeft = new XcLine();
        lineLeft.StartPoint = facePlacementInfo.Center;
        lineLeft.EndPoint = facePlacementInfo.Center + facePlacementInfo.RightDirection;
        lineLeft.DrawColor = XcColor.Lime;
        lineLeft.LineWidthMultiplier = 4;
        _faceLayer.Geometry.Add(lineLeft);

        // Stays null unless a click ray meets the group's plane; the HUD offset line depends on
        // it.
        XcPoint face_plane_hit = null;

        if (pos != null)
        {

            var camera = _mainVM.Graphics.ActiveScene.ActiveCamera;

            var viewDir = camera.GetViewDirection();


            var ray = _mainVM.Graphics.ActiveScene.ActiveCamera.GetRay(pos.Value.X, pos.Value.Y);

            // Plane through the group's center with FaceDirection as its normal, so the hit lies
            // in the group's surface.
            var facePlane = new XcPlane(facePlacementInfo.Center, facePlacementInfo.FaceDirection);

            XcVector3 planeIntersectionPosition = default;

            if (ray.RaycastPlane(facePlane, ref planeIntersectionPosition))
            {
                face_plane_hit = new XcPoint();
                face_plane_hit.Position = planeIntersectionPosition;
                face_plane_hit.DrawColor = XcColor.White;
                face_plane_hit.ScreenRadius = 10;
                _faceLayer.Geometry.Add(face_plane_hit);
            }

        }

        _mainVM.Scene.HUDText = $"Total Coplanar Face Groups: {faceGroups.Count}\t"
                              + $"Group: {_index}\t"
                              + $"Number of Faces: {coplanarFaces.Count}\t"
                              + $"Is Side Face: {facePlacementInfo.IsSideFace}\t"
                              + $"Length: {facePlacementInfo.Length}\t"
                              + $"Width: {facePlacementInfo.Width}\t";
        if (face_plane_hit != null)
        {
            // Offsets are measured from the group center to the clicked point on the plane.
            var offsets = facePlacementInfo.GetOffsetsFromCenter(face_plane_hit.Position);

            _mainVM.Scene.HUDText += $"\tOffset From Center: X:{offsets.X} Y:{offsets.Y}";
        }
        _mainVM.Refresh();
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Only a left click in Placement mode reaches UpdateDimensions; every other click is ignored.
    /// The index does not change, so the same group is redrawn with the hit point added.
    /// </summary>
    public override void OnMouseClick(int x, int y, MouseButton changedButton, int clickCount)
    {

        if (this.SelectedFaceType == eFaceType.Placement.ToString())
        {
            if (changedButton == MouseButton.Left)
            {
                UpdateDimensions(new XcVector3(x, y, 0));
            }
        }

    }
    #endregion


    #region Command Handlers

    /// <summary>
    /// The index may go negative here; the active builder wraps it to the last item.
    /// </summary>
    private void Previous()
    {
        _index--;
        Update();
    }

    /// <summary>
    /// The index may reach the count here; the active builder wraps it back to 0.
    /// </summary>
    private void Next()
    {
        _index++;
        Update();
    }

    #endregion
}
