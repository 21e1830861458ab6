/*
 * Draws the active document's concrete blockouts into a dedicated scene layer and keeps each
 * drawing's visibility in step with the entity it came from. Toggling ShowBlockouts, or switching
 * the active document, clears the layer and reruns UpdateBlockouts. That method computes blockouts
 * on a worker thread through ConcreteInfoManager, then back on the calling context formats their
 * sizes, groups them by that text and gives each group one color. GetGeometry turns each blockout
 * into outlines, a thin mesh and optional labels. The resulting groups are recorded in
 * _entityIdDict by entity ID so ShowHideBlockout can later match their visibility to entity
 * changes.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using DravoVia.Geometry;
using DravoVia.Core;
using System.Windows;
using DravoVia.UI;
using System.Collections.Concurrent;

namespace DravoVia
{
    public class BlockoutManager : ViewModelBase
    {
        private MainWindowViewModel _mainVm;
        private bool _showBlockouts;
        public XcLayer Layer
        {
            get
            {
                return _layer;
            }
        }
        /// <summary>
        /// Registered with the scene once in the constructor under "Blockouts"; later rebuilds
        /// clear and refill it rather than replacing it.
        /// </summary>
        private XcLayer _layer = new XcLayer();
        private readonly Command _showBlockoutsCommand;
        public Command ShowBlockoutsCommand
        {
            get
            {
                return _showBlockoutsCommand;
            }
        }
        /// <summary>
        /// Maps an entity ID to every geometry group drawn for that entity's blockouts;
        /// UpdateBlockouts clears and refills it, and ShowHideBlockout reads it.
        /// </summary>
        public Dictionary<int, List<XcGeometry>> _entityIdDict;

        /// <summary>
        /// Blockouts start hidden because _showBlockouts defaults to false, so no geometry is built
        /// until the command or setter turns them on.
        /// </summary>
        public BlockoutManager(MainWindowViewModel mainVM)
        {
            _mainVm = mainVM;
            _mainVm.Scene.AddLayer("Blockouts", _layer);
            _entityIdDict = new Dictionary<int, List<XcGeometry>>();
            _showBlockoutsCommand = Command.CreateNew(DoShowBlockoutsCommand, "Show Blockouts", "Shows or hides the blockouts", null, ResourceD.blockoutsIcon, eCommandLocation.RibbonPanel);
            _mainVm.PropertyChanged += _mainVm_PropertyChanged;
        }

        public bool CanShowBlockouts
        {
            get
            {
                return !_mainVm.Tools["FTPTool"].IsActive;
            }
        }


        public bool ShowBlockouts
        {
            get
            {
                return _showBlockouts;
            }
            set
            {
                // The rebuild runs on every assignment, even when the value is unchanged, and it
                // finishes its synchronous part before the change notification is raised.
                _showBlockouts = value;
                UpdateBlockouts();
                FirePropertyChanged("ShowBlockouts");
            }
        }

        private void DoShowBlockoutsCommand()
        {
            ShowBlockouts = !ShowBlockouts;
        }

        /// <summary>
        /// Only an ActiveDoc change matters here: forcing ShowBlockouts off clears the layer, and
        /// the handler is removed before being added so reselecting the same document never
        /// subscribes it twice.
        /// </summary>
        private void _mainVm_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ActiveDoc")
            {
                _mainVm.Refresh();
                ShowBlockouts = false;
                if (_mainVm.ActiveDoc != null)
                {
                    _mainVm.ActiveDoc.PropertyChanged -= ActiveDoc_PropertyChanged;
                    _mainVm.ActiveDoc.PropertyChanged += ActiveDoc_PropertyChanged;
                }
                UpdateBlockouts();
            }
        }

        /// <summary>
        /// Reacts only to IsVisible changes, only while the layer is visible, and only when the
        /// sender is an XcEntity.
        /// </summary>
        private void ActiveDoc_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_layer.IsVisible && e.PropertyName == "IsVisible")
            {
                XcEntity? ent = sender as XcEntity;
                if (ent != null)
                {
                    ShowHideBlockout(ent);
                }
            }
        }

        /// <summary>
        /// Because this is async void, callers cannot await it; after the await, execution resumes
        /// on the captured context, which is where all layer geometry is built.
        /// </summary>
        public async void UpdateBlockouts()
        {
            _layer.Clear();
            _entityIdDict.Clear();
            if (_mainVm.ActiveDoc?.ActiveTree == null)
                return;
            
            if (ShowBlockouts)
            {
                // Deferred query that skips entities with no geometry, non-concrete entities and
                // any whose name contains "pier" in any letter case; it is materialized for the
                // worker and enumerated again later for visibility.
                IEnumerable<XcEntity> XcentitiesToProcess = _mainVm.ActiveDoc.ActiveTree.GetFlatTreeItems(true).Where((XcEntity a) => a.Geometry != null && XcUtils.IsConcreteEntity(a) && !a.Name.ToLower().Contains("pier"));

                var concreteInfoPrefs = new ConcreteInfoPrefs();
                concreteInfoPrefs.MinBlockoutLengthFeet = _mainVm.Settings.UserSettings.MinBlockoutLengthFeet;
                concreteInfoPrefs.MinBlockoutWidthFeet = _mainVm.Settings.UserSettings.MinBlockoutWidthFeet;


                // Progress<T> posts its handler to the synchronization context captured here, so
                // progress updates reach the view model on the same context that called this
                // method.
                var progress = new Progress<double>();
                progress.ProgressChanged += Progress_ProgressChanged;
                _mainVm.SetStatusMessage("Processing Masses");
                // Captured so that, once the background work returns, a document switch made in
                // the meantime can be detected.
                var doc = _mainVm.ActiveDoc;
                // make sure its not cached
                var concreteInfos = await Task.Run(() => ConcreteInfoManager.GetConcreteInfos(XcentitiesToProcess.ToList(), concreteInfoPrefs, null, progress));
                // process and build geom on UI thread:

                var blockoutDict = new Dictionary<string, List<XcBlockout>>();
                _mainVm.ProgressVisibility = Visibility.Collapsed;
                _mainVm.ClearStatusMessage();
                // Progress and status are cleared first; the results are then discarded if
                // blockouts were hidden or the document changed during the await.
                if (!ShowBlockouts || _mainVm.ActiveDoc != doc)
                    return;
                foreach (var ci in concreteInfos)
                {
                    foreach (var bo in ci.Blockouts)
                    {
                        UpdateLengthAndWidth(bo);
                        // The key joins the formatted Length and Width strings, so blockouts with
                        // identical display sizes share a group, for example "1.20" and "0.60"
                        // giving "1.200.60".
                        if (blockoutDict.ContainsKey(bo.Length + bo.Width))
                        {
                            blockoutDict[bo.Length + bo.Width].Add(bo);
                        }
                        else
                        {
                            blockoutDict[bo.Length + bo.Width] = new List<XcBlockout>() { bo };
                        }
                    }
                }
                // One color is requested per distinct size key, and count moves to the next color
                // after each group.
                var uniqueColors = XcColor.UniqueColors(blockoutDict.Count);
                var count = 0;
                foreach (var kvp in blockoutDict)
                {
                    foreach (var bo in kvp.Value)
                    {
                        // If fewer colors come back than groups, this breaks out of the current
                        // group; since count keeps rising, every later group is skipped too.
                        if (uniqueColors.Count < count + 1)
                        {
                            break;
                        }
                        var color = uniqueColors.ElementAt(count);
                        // The secondary color is the RGB inverse, for example (200,50,0) becomes
                        // (55,205,255); it is passed as the mesh color while the primary colors
                        // the outlines.
                        var secondaryColor = new XcColor(255 - color.R, 255 - color.G, 255 - color.B);
                        var geom = GetGeometry(bo, color, secondaryColor, _mainVm.Settings.UserSettings.ShowBlockoutText, false);
                        _layer.Geometry.Add(geom);
                        if (_entityIdDict.ContainsKey(bo.Entity.ID))
                        {
                            _entityIdDict[bo.Entity.ID].Add(geom);
                        }
                        else
                        {
                            _entityIdDict[bo.Entity.ID] = new List<XcGeometry>() { geom };
                        }
                    }

                    count++;
                }

                // Freshly built geometry takes on each entity's current visibility.
                foreach (var XcEntity in XcentitiesToProcess)
                {
                    ShowHideBlockout(XcEntity);
                }
            }
            _mainVm.Refresh();
        }

        void Progress_ProgressChanged(object? sender, double e)
        {
            // Treats e as a fraction, so a report of 0.42 shows 42, and makes the bar visible on
            // every report.
            _mainVm.Progress = e * 100;
            _mainVm.ProgressVisibility = Visibility.Visible;
        }

        /// <summary>
        /// Recurses through all children whether or not the entity itself has blockouts, and does
        /// nothing while the layer is hidden.
        /// </summary>
        public void ShowHideBlockout(XcEntity ent)
        {
            if (this._layer == null || !this._layer.IsVisible)
            {
                return;
            }
            if (_entityIdDict.ContainsKey(ent.ID))
            {
                foreach (var geom in _entityIdDict[ent.ID])
                {
                    geom.IsVisible = ent.IsVisible;
                }
            }
            foreach (var childEnt in ent.Children)
            {
                ShowHideBlockout(childEnt);
            }
        }

        public XcGeometryGroup GetGeometry(XcBlockout blockout, XcColor lineColor, XcColor meshColor, bool drawText, bool transparent)
        {
            var group = new XcGeometryGroup();

            // show the first marker
            var firstMarkerLines = blockout.Lines.Clone();
            firstMarkerLines.LineWidthMultiplier = 4f;
            firstMarkerLines.DrawColor = lineColor;
            // The outline is moved into world space and drawn four times thicker, as the marker on
            // one face.
            firstMarkerLines.TransformBy(blockout.Transform);

            // The copy is shifted by ThicknessMeters against WorldThicknessDirection onto the
            // opposite face.
            var secondMarkerMatrix = XcMatrix.CreateTranslation(blockout.WorldThicknessDirection * (float)-blockout.ThicknessMeters);
            var secondMarkerLines = firstMarkerLines.Clone();
            secondMarkerLines.TransformBy(secondMarkerMatrix);

            group.Geometry.Add(firstMarkerLines);
            group.Geometry.Add(secondMarkerLines);

            // show the connecting mesh 
            var meshMatrix = XcMatrix.CreateTranslation(blockout.WorldThicknessDirection * (float)blockout.ThicknessMeters / 2);
            // Starting from the second marker and moving half the thickness back puts the mesh at
            // mid-depth, for example -0.3 then +0.15 giving -0.15 for a 0.3 m blockout.
            var meshLines = secondMarkerLines.Clone();
            meshLines.TransformBy(meshMatrix);

            // Extruded only 0.001 deep so it reads as a flat, hit-testable panel.
            var mesh = Modeller.CreateExtrudedMesh(meshLines.Points, blockout.WorldThicknessDirection, 0.001f);
            mesh.HitTestable = true;
            mesh.DrawColor = meshColor;
            mesh.IsTransparent = transparent;
            group.Geometry.Add(mesh);

            if (drawText)
            {
                var textColor = XcColor.White;
                // Weighted luma with 299/587/114 per mille; (200,50,0) gives 89150/1000 = 89,
                // which is not above 123, so the text stays white.
                int brightness = (mesh.DrawColor.R * 299 + mesh.DrawColor.G * 587 + mesh.DrawColor.B * 114) / 1000;
                if (brightness > 123) // text is more legible if you do not use 50% threshold.
                {
                    textColor = XcColor.Black;
                }
                var textGroup = new XcGeometryGroup();
                var widthText = new XcText3d("textWidthOfBlockout");
                widthText.IsEssential = false;
                widthText.Text = blockout.Length;
                widthText.Position = blockout.WorldCenterPoint + new XcVector3(0, 0, 0.25f);
                widthText.DirectionDown = -XcVector3.UnitZ;
                // Crossing the thickness direction with down gives a right vector lying in the
                // blockout face, so the labels read across that face.
                widthText.DirectionRight = XcVector3.Cross(blockout.WorldThicknessDirection, -XcVector3.UnitZ);
                widthText.TextHeight = 0.25f;
                widthText.DrawColor = textColor;
                widthText.Center();
                textGroup.Geometry.Add(widthText);

                // The labels are stacked 0.25 apart: Length on top, thickness 0.25 below it and
                // Width 0.5 below, each centered before being lowered.
                var thicknessText = widthText.Clone();
                thicknessText.Text = "" + blockout.ThicknessMeters.ToString();
                thicknessText.Position = blockout.WorldCenterPoint + new XcVector3(0, 0, 0.25f);
                thicknessText.Center();
                thicknessText.Position -= new XcVector3(0, 0, 0.25f);

                textGroup.Geometry.Add(thicknessText);

                var heightText = widthText.Clone();
                heightText.Text = blockout.Width;
                heightText.Position = blockout.WorldCenterPoint + new XcVector3(0, 0, 0.25f);
                heightText.Center();
                heightText.Position -= new XcVector3(0, 0, 0.5f);

                textGroup.Geometry.Add(heightText);

                // Places copies beyond the far face by the thickness plus 0.0508, so the labels
                // appear on both sides.
                var textMatrix = XcMatrix.CreateTranslation(blockout.WorldThicknessDirection * (-(float)blockout.ThicknessMeters - 0.0508f));
                foreach (var text in textGroup.Geometry.Cast<XcText3d>())
                {
                    if (text != null)
                    {
                        group.Geometry.Add(text);
                        // Only opaque blockouts get the back-face copy.
                        if (!transparent)
                        {
                            var text2 = text.Clone();
                            text2.Position = XcVector3.TransformPosition(text.Position, textMatrix);
                            group.Geometry.Add(text2);
                        }
                    }
                }
            }
            // The tag carries the owning entity's ID as text.
            group.Tag = blockout.Entity.ID.ToString();
            return group;
        }

        private string GetDisplayLength(double value)
        {
            // Depends on ActiveDoc being non-null for its rounding setting; UpdateBlockouts only
            // reaches here after confirming the document is unchanged.
            return UnitConverter.Convert(value, _mainVm.Settings.UserSettings.SelectedMeasurementUnits, this._mainVm.ActiveDoc.MeasurementRounding);
        }

        /// <summary>
        /// Overwrites the blockout's Length and Width strings with text in the user's units; those
        /// strings become both the grouping key and the label text.
        /// </summary>
        public void UpdateLengthAndWidth(XcBlockout bo)
        {
            string newLength = this.GetDisplayLength(bo.LengthMeters);
            string newWidth = this.GetDisplayLength(bo.WidthMeters);
            bo.Length = newLength;
            bo.Width = newWidth;
        }
    }
}
