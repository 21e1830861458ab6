/*
 * Moves the selected laser entities onto a horizontal plane picked with one left click. OnStart
 * collects the selected entities whose ImgSource is XID.Lasers and whose geometry is XcLines. It
 * then saves the view visibilities, shows everything, fills the node layer with snap points and
 * turns off selection changes. OnMouseClick derives a Z height from what is under the mouse, sets
 * every point of each collected line to that Z and deactivates the tool. OnClose undoes the view
 * changes and drops the collected list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Windows.Input;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;

namespace DravoVia
{
    public class MoveLaserToPlaneTool : ToolBase
    {
        /// <summary>
        /// OnStart fills this list and OnClose sets it to null, so it is null between runs.
        /// </summary>
        private List<XcEntity> linesToMove;

        public MoveLaserToPlaneTool(MainWindowViewModel mainVM)
            : base(mainVM, eLicenseTypes.Special, eDocType.Part2d, eTreeStyle.Geometry, "Move Lasers to Surface...", eCommandLocation.Process, eCyteRelRequirements.None)
        {
        }

        public override void OnMouseClick(int x, int y, MouseButton changedButton, int clickCount)
        {
            // Clicks with other buttons, or while the tool is inactive, are ignored.
            if (changedButton == MouseButton.Left && IsActive)
            {
                HitInfo hit = _mainVM.ViewManager.MouseOverHit;
                HitInfo faceHit = XcUtils.GetHitInfoByType(typeof(XcFace), hit);
                HitInfo lineHit = XcUtils.GetHitInfoByType(typeof(XcLine), hit);
                // Z is taken in order of priority: the exact hit point on point geometry such as
                // the snap nodes, then the centre of a hit face, then the midpoint of a hit line.
                float? z = null;
                if (hit?.Geometry is XcPoints)
                {
                    z = hit.HitPoint.Z;
                }
                else if (faceHit != null)
                {
                    z = ((XcFace)faceHit.Geometry).GetCenterPoint().Z;
                }
                else if (lineHit != null)
                {
                    z = ((XcLine)lineHit.Geometry).GetMidPoint().Z;
                }

                // A click on empty space leaves z null, so nothing moves and the tool stays active
                // for another click.
                if (z != null)
                {
                    foreach (XcEntity ent in linesToMove)
                    {
                        if (ent.Geometry is XcLines lines)
                        {
                            // Only Z changes; X, Y, the number of points and their order are kept.
                            // Example: (1,2,5) and (3,4,7) with z = 0 become (1,2,0) and (3,4,0).
                            List<XcVector3> newPoints = new List<XcVector3>();
                            foreach (XcVector3 point in lines.Points)
                            {
                                newPoints.Add(new XcVector3(point.X, point.Y, z.Value));
                            }
                            lines.Points.Clear();
                            lines.Points.AddRange(newPoints);
                        }
                    }

                    // One click that finds a height ends the tool.
                    IsActive = false;
                }
            }
        }
        
        protected override void OnStart()
        {
            XcEntity sel = _mainVM.ActiveDoc.SelectedEntity;
            linesToMove = new List<XcEntity>();
            foreach (XcEntity entity in _mainVM.ActiveDoc.SelectedEntities)
            {
                if (entity != null && entity.ImgSource == XID.Lasers && entity.Geometry is XcLines)
                {
                    linesToMove.Add(entity);
                }
            }

            // With nothing to move, the user is told and the tool is deactivated before any view
            // state is changed.
            if (linesToMove.Count == 0)
            {
                _mainVM.DisplayMessage(Resources.SELECT_AT_LEAST_ONE_LASER);
                IsActive = false;
                return;
            }

            // The visibilities saved here are restored in OnClose.
            _mainVM.StateManager.SaveVisibilities();

            _mainVM.SetInfoMessage("Click on the surface to move the selected Laser(s) to or press ESC to cancel.");
            GenerateSelectionNodes();
            _mainVM.ViewManager.ShowAll();

            // The lasers being moved are set visible after ShowAll so they stay shown while the
            // target is picked.
            linesToMove.ForEach(a => a.IsVisible = true);

            // Selection is frozen so the click picks a target without changing the set of lasers.
            _mainVM.ViewManager.SelectionEnabled = false;
            _mainVM.ViewManager.DeselectionEnabled = false;

            _mainVM.Refresh();
        }

        private void GenerateSelectionNodes()
        {
            //Build selection nodes
            List<XcEntity> ents = _mainVM.ActiveDoc.ActiveTree.GetFlatTreeItems().Where(entity => entity.Geometry != null && entity.IsVisible && entity.Geometry.IsVisible).ToList();
            // Snap points are built only from visible entities with visible geometry, and the
            // user's measure settings choose which kinds of points are made.
            foreach (XcPoints hitPointsGeometry in SelectionNodeBuilder.CreateSelectionNodes(ents, _mainVM.Settings.UserSettings.MeasureEmbeds, _mainVM.Settings.UserSettings.MeasureOrigins,
                _mainVM.Settings.UserSettings.MeasureMidpoints, _mainVM.Settings.UserSettings.MeasureApparentIntersections,
                _mainVM.Settings.UserSettings.MeasurePlatePoints, _mainVM.Settings.UserSettings.MeasureFaceCenters, _mainVM.Settings.UserSettings.MeasureConcrete, false))
            {
                _mainVM.ViewManager.NodeLayer.Geometry.Add(hitPointsGeometry);
            }

            _mainVM.ViewManager.NodeLayer.IsVisible = true;
        }

        protected override void OnClose()
        {
            _mainVM.ViewManager.NodeLayer.Clear();
            _mainVM.ClearInfoMessage();
            _mainVM.ViewManager.NodeLayer.IsVisible = false;
            _mainVM.ViewManager.SelectionEnabled = true;
            _mainVM.ViewManager.DeselectionEnabled = true;
            // Visibilities are restored first and the moved lasers are then set visible again.
            // They stay shown even if they were hidden before the tool started.
            _mainVM.StateManager.RestoreVisibilites();
            linesToMove?.ForEach(a => a.IsVisible = true);
            linesToMove = null;
            _mainVM.Refresh();
        }
    }
}
