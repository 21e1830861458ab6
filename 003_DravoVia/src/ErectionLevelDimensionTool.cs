/*
 * Lets the user draw a line across a chosen 3D level and turns it into a chain dimension through
 * the blockout concrete that the line crosses. OnStart fills two parallel lists from the layout
 * tree's "Level3D" items, and the level selector, the visibility toggles and the jig-end handler
 * all index them by SelectedLevelIndex. Turning IsLineDimensioning on starts the "line" jig. When
 * the jig ends, the handler dimensions the side-face centers of the intersected blockouts, and
 * optionally perpendicular grid crossings, then attaches the result to the selected level. OnStart
 * must run before the selectors are used, because the lists stay empty until then.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;

namespace DravoVia
{
    public class ErectionLevelDimensionTool : ToolBase
    {
        /// <summary>
        /// Index i here and in levelNames refers to the same Level3D tree item; both lists are
        /// rebuilt in OnStart.
        /// </summary>
        private List<XcEntity> blockouts = new List<XcEntity>();
        public List<String> LevelNames {
            get { return levelNames; }
            set { levelNames = value; }
        }

        private bool _isLineDimensioning;
        public bool IsLineDimensioning {
            get { return _isLineDimensioning; }
            set {
                _isLineDimensioning = value;
                FirePropertyChanged();
                // Hides every level except the selected one so only its concrete shows while
                // drawing; with no levels loaded the jig still starts.
                if (value == true) {
                    if (blockouts.Count > 0) {
                        foreach (XcEntity entity in blockouts)
                            entity.IsVisible = false;
                        blockouts[_selectedLevelIndex].IsVisible = true;
                    }
                    
                    GetJig("line").Start();
                } else {
                    GetJig("line").End();
                }
            }
        }

        private bool _skipGrids = true;
        public bool SkipGrids {
            get { return _skipGrids; }
            set {
                _skipGrids = value;
                FirePropertyChanged();
            }
        }

        private List<String> levelNames = new List<String>();
        private bool _showLowest;
        /// <summary>
        /// Acts on the last level collected in OnStart, so it needs at least one level to be
        /// loaded.
        /// </summary>
        public bool ShowLowest { get { return _showLowest; } set { _showLowest = value; FirePropertyChanged(); blockouts.Last().IsVisible = value; } } 
        
        private int _selectedLevelIndex;
        public int SelectedLevelIndex { 
            get { return _selectedLevelIndex; } 
            set {
                _selectedLevelIndex = value;
                FirePropertyChanged();
                if (blockouts.Count == 0)
                    return;
                // No range check is made, so value must be a valid index into blockouts.
                blockouts.ForEach(a => a.IsVisible = false);
                this.blockouts[value].IsVisible = true;
            } 
        }

        public ErectionLevelDimensionTool(MainWindowViewModel mainVM) : base(mainVM, eLicenseTypes.None, eDocType.Any, eTreeStyle.Layout, "Erection Level Dimensions", eCommandLocation.DesignTab, eCyteRelRequirements.None) {
            this.OptionsBar = new ErectionLevelDimensionOptionsBar(this);
            AddJig("line", new LineJig(this._mainVM) {
                DrawingPlane = new XcPlane() { Normal = XcVector3.UnitZ, Origin = XcVector3.Zero },
                LineWidthMultiplier = 2.0f,
                LineColor = XcColor.DarkGreen,
                AlwaysOnTop = true
            });
            GetJig("line").OnJigEnd += ErectionLevelDimensionTool_OnJigEnd;
        }

        private void ErectionLevelDimensionTool_OnJigEnd(object? sender, EventArgs e) {
            LineJig? line = GetJig("line") as LineJig;
            // Writing the field skips the setter, which would call End on the jig again; the
            // binding is still notified by name.
            this._isLineDimensioning = false;
            FirePropertyChanged(nameof(IsLineDimensioning));
            // Only the first two points are used, so fewer than two means there is no line to
            // dimension.
            if (line is null || line.Points.Count < 2 || blockouts.Count == 0) {
                return;
            }

            List<XcEntity> concretes = blockouts[_selectedLevelIndex].Children.Where(a => a.EntityType == eStWpcEEntityType.BlockoutInstance).ToList();
            
            XcLine xcLine = new XcLine(line.Points[0], line.Points[1]);
            // Keeps blockout instances whose extents, cast to a box, the drawn line intersects in
            // 2D.
            var boundedConcretes = concretes.Where(a => GeomUtils.LineBoxIntersect2d(xcLine, (XcBox)a.Geometry.GetExtents())).ToList();
            if (boundedConcretes.Count == 0)
                return;

            List<ConcreteInfo> concreteInfos = ConcreteInfoManager.GetConcreteInfos(boundedConcretes, new ConcreteInfoPrefs() {
                MinBlockoutLengthFeet = _mainVM.Settings.UserSettings.MinBlockoutLengthFeet, MinBlockoutWidthFeet = _mainVM.Settings.UserSettings.MinBlockoutWidthFeet
            });

            XcChainDimension dim = new XcChainDimension();

            dim.DimensionDirection = xcLine.Direction;
            // The extension direction is perpendicular to the line in plan, e.g. a direction of
            // (1,0,0) crossed with (0,0,1) gives (0,-1,0).
            dim.ExtensionDirection = XcVector3.Cross(xcLine.Direction, XcVector3.UnitZ).Normalized();
            // keep everything on the same Z level
            float maxZ = boundedConcretes.Max(a => a.Geometry.GetExtents().MaxZ);
            // raise a bit so doesnt draw on top of the concrete edges.
            maxZ += 0.1f;
            foreach (XcEntity entity in boundedConcretes) {
                ConcreteInfo current = concreteInfos.First(a => a.Entity == entity);
                List<XcVector3> centers = new List<XcVector3>();
                // Each center is checked against those already kept for this entity, and each kept
                // one is copied and moved to maxZ so the whole chain lies in one plane.
                foreach (var center in current.SideFacesAll.Select(a => a.GetCenterPoint()).Where(center => !centers.Any(a => GeomUtils.VectorEquals(a, center)))) {
                    XcVector3 newCenter = new XcVector3(center);
                    newCenter.Z = maxZ;
                    centers.Add(newCenter);
                }
                dim.AddPoints(centers);
            }

            // also pipe in grid lines?
            if (!SkipGrids) {
                foreach (var line2 in _mainVM.GridManager.LowestGrid.GridLines) {
                    // Only grid lines perpendicular to the dimension are added; each is treated as
                    // a straight line from its first to its last point.
                    if (GeomUtils.VectorIsPerpendicular(line2.Direction, dim.DimensionDirection)) {
                        // we check intersection against the LOWEST grid level to make sure all concrete stuff is included.
                        XcVector3? intersection = GeomUtils.LineLineIntersection2d(xcLine, new XcLine(line2.Points[0], line2.Points.Last()));
                        if (intersection.HasValue) {
                            // The crossing is lifted to maxZ to stay level with the concrete
                            // points.
                            intersection = new XcVector3(intersection.Value.X, intersection.Value.Y, maxZ);
                            dim.AddPoint(intersection.Value);
                        }
                    }
                }
            }
            GraphicsOptionsManager.SetGraphicsOptions(_mainVM.ActiveDoc, dim, _mainVM.Settings);
            GraphicsOptionsManager.SetDimensionExtentionSettings(dim, _mainVM.Settings);

            // Numbered from the count of existing "Dim" entities, e.g. two existing ones give
            // "Line Dim 3".
            var entit = new XcEntity(_mainVM.ActiveDoc) {
                TreeName = $"Line Dim {_mainVM.ActiveDoc.Entities.Where(a => a.ImgSource == "Dim").Count() + 1}",
                ImgSource = "Dim",
                Geometry = dim
            };
            _mainVM.GetGeometryLayer().Geometry.Add(dim);
            blockouts[_selectedLevelIndex].AddMoveChild(entit);
            _mainVM.ActiveDoc.SelectEntity(entit, false);
            // The IsLineDimensioning setter hid every level but the selected one, so the lowest
            // level is shown again if requested.
            if (ShowLowest)
                blockouts.Last().IsVisible = true;
        }

        protected override void OnStart() {
            // Saved here so that OnClose can restore them after this tool turns the grid on.
            _mainVM.StateManager.SaveShowStates();
            _mainVM.GridManager.ShowGrid = true;
            this.blockouts.Clear();
            this.LevelNames.Clear();
            // assuming all the 3d grids are present...
            var tree = _mainVM.ActiveDoc.GetTree(eTreeStyle.Layout);
            foreach (var blockout in tree.Items) {
                if (blockout.ImgSource == "Level3D") {
                    blockouts.Add(blockout);
                    LevelNames.Add(blockout.TreeName);
                }
            }
            // Goes through the property so the first level is shown and the others hidden; with no
            // levels the setter returns early.
            this.SelectedLevelIndex = 0;
        }

        protected override void OnClose() {
            this._mainVM.StateManager.RestoreShowStates();
        }
    }
}
