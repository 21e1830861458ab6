/*
 * Highlights one of the lowest X or lowest Y grid lines from the grid manager, with
 * SelectedAnalysisType choosing the axis. For that axis it draws the chosen line as an arrow and
 * marks the points of every line in the set. Next and Previous step _typeIndex; the draw methods
 * wrap it into range before indexing. While the tool is open, foundations are hidden, and OnClose
 * shows them again.
 */
using System;
using System.Linq;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia;

public class GridTool : ToolBase {
    private int _typeIndex = 0;

    private string _selectedAnalysisType = eGridType.LowestX.ToString();
    public string SelectedAnalysisType {
        get { return _selectedAnalysisType; }
        set {
            _selectedAnalysisType = value;
            FirePropertyChanged(nameof(SelectedAnalysisType));
            UpdateAll();
        }
    }

    public GridTool(MainWindowViewModel mainVM) : base(mainVM, eLicenseTypes.Everything, eDocType.Concrete, eTreeStyle.GLTest) {
        if (OptionsBar == null) {
            OptionsBar = new GridOptionsBar(this);
        }

        NextCommand = Command.CreateNew(NextSelectionActive, "FK234Q");
        PreviousCommand = Command.CreateNew(PrevSelectionActive, "FK233Q");
    }

    public Command NextCommand { get; set; }
    public Command PreviousCommand { get; set; }

    public string[] AnalysisTypes {
        get {
            return Enum.GetNames(typeof(eGridType));
        }
    }

    protected override void OnStart() {
        UpdateAll();
        // Foundations are hidden after the first draw and stay hidden until OnClose.
        _mainVM.ViewManager.ShowFoundations = false;
    }

    protected override void OnClose() {
        _mainVM.Scene.HUDText = "";
        GetLayer().Clear();

        // Sets the flag to true when the tool closes.
        _mainVM.ViewManager.ShowFoundations = true;

        _mainVM.Refresh();
    }

    protected override void OnActiveDocPropertyChanged(string propertyName) {
        if (!IsActive) { return; }

        if (propertyName == "Extents") {
            UpdateAll();
        }
    }

    public void UpdateAll() {
        // With no active document it returns before clearing, so the layer and HUD keep their
        // previous content.
        if(_mainVM.ActiveDoc == null) { return; }
        GetLayer().Clear();
        _mainVM.Scene.HUDText = "";

        var left = Enum.Parse(typeof(eGridType), SelectedAnalysisType);
        if (left is eGridType) {
            switch ((eGridType)left) {
                case eGridType.LowestX: {
                        DoLowestX();
                        break;
                    }
                case eGridType.LowestY: {
                        DoLowestY();
                        break;
                    }
            }
        }

        _mainVM.Refresh();
    }

    private void DoLowestX() {
        var slnes = _mainVM.GridManager.LowestGridXLines;
        if (!slnes.Any()) { return; }
        // Wraps the index at both ends. With 3 lines, an index of 3 becomes 0 and an index of -1
        // becomes 2.
        if (slnes.Count() <= _typeIndex) { _typeIndex = 0; }
        if (_typeIndex < 0) { _typeIndex = slnes.Count() - 1; }

        var sln = slnes[_typeIndex];
        // Needs at least two points because the arrow uses the first two; any further points only
        // appear as markers.
        if(sln == null || sln.Points.Count < 2) { return; }

        // The arrow is placed at the top Z of the visible extents so it draws above the model,
        // using only X and Y from the grid line.
        var zval = _mainVM.GetGeometryLayer().GetVisibleExtents().MaxZ;

        var line = new XcLine() {
            StartPoint = new XcVector3(sln.Points[0].X, sln.Points[0].Y, zval),
            EndPoint = new XcVector3(sln.Points[1].X, sln.Points[1].Y, zval),
        };
        line.IsArrow = true;
        line.DrawColor = XcColor.Red;

        GetLayer().Clear();
        GetLayer().Geometry.Add(line);
        // Marks the points of every line in the set, not just the selected one, at their own
        // positions.
        foreach (var gridLine in slnes) {
            foreach (var pt in gridLine.Points) {
                var point = new XcPoint() {
                    Position = pt,
                    DrawColor = XcColor.Red
                };
                GetLayer().Geometry.Add(point);
            }
        }

        _mainVM.Scene.HUDText = "Grid Index = " + _typeIndex.ToString() + System.Environment.NewLine + "Grid Name = " + sln.Name;
        _mainVM.Refresh();
    }

    private void DoLowestY() {
        var slnes = _mainVM.GridManager.LowestGridYLines;
        if (!slnes.Any()) { return; }
        // Applies the same wrap rule as DoLowestX, here to the Y lines.
        if (slnes.Count() <= _typeIndex) { _typeIndex = 0; }
        if (_typeIndex < 0) { _typeIndex = slnes.Count() - 1; }

        var sln = slnes[_typeIndex];
        if (sln == null || sln.Points.Count < 2) { return; }

        // The arrow is lifted to the top of the visible extents, as in DoLowestX.
        var zval = _mainVM.GetGeometryLayer().GetVisibleExtents().MaxZ;

        var line = new XcLine() {
            StartPoint = new XcVector3(sln.Points[0].X, sln.Points[0].Y, zval),
            EndPoint = new XcVector3(sln.Points[1].X, sln.Points[1].Y, zval),
        };
        line.IsArrow = true;
        line.DrawColor = XcColor.Green;

        GetLayer().Clear();
        GetLayer().Geometry.Add(line);
        // Marks the points of all Y lines in green, in the same way DoLowestX marks the X lines in
        // red.
        foreach (var gridLine in slnes) {
            foreach (var pt in gridLine.Points) {
                var point = new XcPoint() {
                    Position = pt,
                    DrawColor = XcColor.Green
                };
                GetLayer().Geometry.Add(point);
            }
        }

        _mainVM.Scene.HUDText = "Grid Index = " + _typeIndex.ToString() + System.Environment.NewLine + "Grid Name = " + sln.Name;
        _mainVM.Refresh();
    }

    public void NextSelectionActive() {
        // The index can go out of range here; the draw method called by UpdateAll wraps it. For
        // example, Previous at 0 gives -1, which becomes the last line.
        _typeIndex++;
        UpdateAll();
    }

    public void PrevSelectionActive() {
        _typeIndex--;
        UpdateAll();
    }
}
