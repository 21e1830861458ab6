/*
 * Lets the user draw fences with a continuous extruded-profile jig on a Design tree, and shows a
 * properties window for fences that are drawn, selected or clicked. The constructor gives the jig
 * a rectangular profile and hooks its start and end events. When the jig ends, each drawn geometry
 * group becomes an undoable "Fence" tree item and is added to the geometry layer. OnStart checks
 * the document, starts the jig and turns off hit testing on extruded polygons, and OnClose resets
 * the shared drawing state. DPoints, lastDrawingPoint and mouseLocation carry the previous run's
 * end and start points into the mouse handlers, which snap to mouseLocation inside a 20-pixel box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DravoVia.Commands;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    public class FencingTool : ToolBase
    {
        #region Members

        /// <summary>
        /// Holds at most one point, the last drawing point of the previous jig run; it is cleared
        /// when the jig ends, when the tool closes, and when a locked click ends the jig.
        /// </summary>
        public List<XcVector3> DPoints = new List<XcVector3>();
        public List<XcVector3> FPoints = new List<XcVector3>();
        private ExtrudedProfileJig myJig;
        private FencePropertiesWindow window;
        private FencingManager myManager;
        /// <summary>
        /// Starts true and is set false by OnMouseMove when the cursor passes over a "Noise" entity
        /// while the jig has points; while it is true, clicking a fence drops the jig's last point
        /// and ends the jig.
        /// </summary>
        private bool condition = true;
        private XcVector3? lastDrawingPoint;
        /// <summary>
        /// Snap target in world space; OnMouseMove and OnMouseClick compare the cursor to its
        /// screen projection.
        /// </summary>
        private XcVector3? mouseLocation;
        private string InfoMessageUnsafe;

        #endregion Members

        public FencingTool(MainWindowViewModel mainVM)
            : base(mainVM, eLicenseTypes.SIRA, eDocType.XArtWork, eTreeStyle.Design, t._("Fencing"), eCommandLocation.Tools, eCyteRelRequirements.None)
        {
            myManager = mainVM.FencingManager;
            AddJig(t._("FencingTool"), new ExtrudedProfileJig(_mainVM));

            // The jig draws on the XY plane through the origin.
            XcPlane dpPlane = new XcPlane();
            dpPlane.Origin = XcVector3.Zero;
            dpPlane.Normal = XcVector3.UnitZ;

            myJig = GetJig(t._("FencingTool")) as ExtrudedProfileJig;
            myJig.Continuous = true;
            myJig.DrawingPlane = dpPlane;
            myJig.DrawOutline = true;
            myJig.DrawColor = XcColor.ForestGreen;

            // Closed rectangle from the manager's width and height, with the start point repeated
            // to close it. For example, width 2 and height 1 give (0,0,0), (2,0,0), (2,1,0),
            // (0,1,0), (0,0,0).
            List<XcVector3> Points = new List<XcVector3>();
            XcVector3 start = XcVector3.Zero;
            XcVector3 sec = start + new XcVector3(FencingManager.Width, 0f, 0f);
            XcVector3 third = sec + new XcVector3(0f, FencingManager.Height, 0f);
            XcVector3 fourth = third - new XcVector3(FencingManager.Width, 0f, 0f);

            Points.Add(start);
            Points.Add(sec);
            Points.Add(third);
            Points.Add(fourth);
            Points.Add(start);

            myJig.ProfilePoints.Clear();
            myJig.ProfilePoints.AddRange(Points);

            myJig.OnJigEnd += Jig_OnJigEnd;
            myJig.OnJigStart += MyJig_OnJigStart;
        }

        private void MyJig_OnJigStart(object sender, EventArgs e)
        {
            XcDoc doc = _mainVM.ActiveDoc;

            // Stops show/hide updates of tree items and turns on input events while the jig runs.
            _mainVM.ViewManager.SuppressShowHideTreeItems = true;
            InputEventsEnabled = true;
            _mainVM.Refresh();
        }

        private void Jig_OnJigEnd(object sender, EventArgs e)
        {
            XcDoc doc = _mainVM.ActiveDoc;

            if (doc is null)
                return;

            XcTree tree = doc.GetTree(eTreeStyle.Design);
            if (tree is null)
                return;

            XcLayer layer = _mainVM.GetGeometryLayer();
            if (layer is null)
                return;

            // Both jig end points must be set; if either is null the loop stops and no fence items
            // are created for the remaining groups.
            foreach (XcGeometryGroup geo in myJig.Layer.Geometry)
            {
                if (myJig.StartPoint is null)
                    break;
                if (myJig.EndPoint is null)
                    break;
                // The command runs and is then registered with the document, so creating each
                // fence can be undone.
                NewTreeItemCommand c = new NewTreeItemCommand(tree, doc);
                c.Execute();
                doc.InsertUndoCommand(c);

                c.TreeItem.TreeName = t._("Fence");
                c.TreeItem.ImgSource = t._("Fence");
                c.TreeItem.Geometry = geo;
                // The manager checks the fence data before the start and end points are written
                // into CustomData.
                _mainVM.FencingManager.CheckFixFenceData(c.TreeItem);
                c.TreeItem.CustomData[t._("Start Point")] = myJig.StartPoint.ToString();
                c.TreeItem.CustomData[t._("End Point")] = myJig.EndPoint.ToString();
                layer.Geometry.Add(geo);
            }

            // Collects every item named "Fence" in the active tree, which can include fences from
            // earlier runs as well as the new ones.
            List<XcEntity> entities = doc.ActiveTree.GetFlatTreeItems();
            List<XcEntity> entities1 = new List<XcEntity>();
            foreach (XcEntity entie in entities)
            {
                if (entie.TreeName == t._("Fence"))
                {
                    entities1.Add(entie);
                }
            }

            DPoints.Clear();
            // Only the last point is kept so the next run can continue from it. For example,
            // drawing points A, B, C give DPoints = [C] and lastDrawingPoint = C, and
            // mouseLocation becomes A if it was null.
            if (myJig.DrawingPoints.Count > 1)
            {
                DPoints.Add(myJig.DrawingPoints.Last());
                lastDrawingPoint = DPoints.Last();
                if (mouseLocation is null)
                    mouseLocation = myJig.DrawingPoints.First();
            }

            // With fences present, the window opens for all of them and shows the properties of
            // the last one in the list.
            if (entities1.Any())
                OpenWindow(entities1);
            else
                _mainVM.DisplayMessage(t._("You must drag a fence out of the work area before drawing a new one."));
            _mainVM.Refresh();
        }

        protected override void OnStart()
        {
            XcDoc doc = _mainVM.ActiveDoc;
            if (doc is null)
            {
                _mainVM.DisplayMessage(t._("You must create a SIRA Artwork object before starting SIRA fencing."));
                IsActive = false;
                return;
            }

            XcTree tree = doc.ActiveTree;
            if (tree is null || tree.Style != eTreeStyle.Design)
            {
                _mainVM.DisplayMessage(t._("You must create a SIRA Artwork object before starting SIRA fencing."));
                IsActive = false;
                return;
            }

            // These extruded polygons are made non-hit-testable further down, so clicks and hovers
            // pass through them while fencing.
            IEnumerable<XcEntity> entities = tree.GetFlatTreeItems().Where(entity => entity.ImgSource == "ExtrudedPoly" || entity.ImgSource == "ExtrudedPolygon");

            myJig.DrawOutline = false;
            myJig.DisplayText = t._("Fencing");
            myJig.Start();

            // Fences already selected when the tool starts get their properties window opened;
            // with none selected, OpenWindow only closes any open window.
            List<XcEntity> fences = new List<XcEntity>();
            foreach (XcEntity entity in doc.SelectedEntities)
            {
                if (entity.ImgSource == "Fencing")
                    fences.Add(entity);
            }

            OpenWindow(fences);
            DisableHitTest(entities.ToList(), false);

            InfoMessageUnsafe = t._("Click inside a fence to display its properties.");
            // When the message is not empty it is shown; otherwise any current info message is
            // cleared.
            if (!string.IsNullOrEmpty(InfoMessageUnsafe))
            {
                _mainVM.SetInfoMessage(InfoMessageUnsafe);
            }
            else if (!string.IsNullOrEmpty(_mainVM.InfoMessage))
            {
                _mainVM.ClearInfoMessage();
            }
            _mainVM.Refresh();
        }

        protected override void OnClose()
        {
            CloseWindow();

            XcDoc doc = _mainVM.ActiveDoc;
            if (doc is null)
                return;

            XcTree tree = doc.ActiveTree;
            if (tree is null || tree.Style != eTreeStyle.Design)
                return;

            // Fencing and Noise entities in the active Design tree are made hit-testable again.
            IEnumerable<XcEntity> entities = tree.GetFlatTreeItems().Where(entity => entity.ImgSource == "Fencing" || entity.ImgSource == "Noise");

            DisableHitTest(entities.ToList(), true);
            DPoints.Clear();
            lastDrawingPoint = null;
            mouseLocation = null;
            myJig.IsLocked = false;
            // With the message set to null, the branch below only clears the current info message.
            InfoMessageUnsafe = null;
            if (!string.IsNullOrEmpty(InfoMessageUnsafe))
            {
                _mainVM.SetInfoMessage(InfoMessageUnsafe);
            }
            else if (!string.IsNullOrEmpty(_mainVM.InfoMessage))
            {
                _mainVM.ClearInfoMessage();
            }
            _mainVM.Refresh();
        }

        #region Window

        /// <summary>
        /// Closes any previous window first, so at most one properties window is open. The window
        /// is only created when a WPF Application exists, but the entities are still stored in the
        /// manager and highlighted either way.
        /// </summary>
        private void OpenWindow(List<XcEntity> entities)
        {
            CloseWindow();

            if (_mainVM.ActiveDoc is null)
                return;

            if (entities is null || !entities.Any())
                return;

            _mainVM.FencingManager.CurrentFences = entities;

            if (Application.Current != null)
            {
                window = new FencePropertiesWindow(_mainVM, entities.Last(), myManager, this);
                window.Owner = Application.Current.MainWindow;
                window.Show();
                // Removing the handler before adding it keeps it from being attached twice.
                window.Closing -= FencePropertiesWindow_Closing;
                window.Closing += FencePropertiesWindow_Closing;
            }

            foreach (XcEntity entity in entities)
            {
                entity.IsVisible = true;
                entity.IsHighlighted = true;
            }
        }
        private void CloseWindow()
        {
            window?.Close();
            window = null;
        }
        /// <summary>
        /// Closing the properties window removes all highlighting from the document.
        /// </summary>
        private void FencePropertiesWindow_Closing(object sender, CancelEventArgs e)
        {
            XcDoc doc = _mainVM.ActiveDoc;
            if (doc is null)
                return;

            doc.DehighlightAll();
        }
        #endregion Window

        protected override void OnMainVMPropertyChanged(string propertyName)
        {
            // The "InsertFenceNow" property change tells the manager to build the fence geometry.
            if (propertyName == "InsertFenceNow")
            {
                _mainVM.FencingManager.CreateGeometry();
            }
        }

        /// <summary>
        /// Reacts only when the active tree is a Design tree. A change of the selected entity turns
        /// selection on while the tool is active and updates the fence visibility for that entity.
        /// </summary>
        protected override void OnActiveDocPropertyChanged(string propertyName)
        {
            XcDoc doc = _mainVM.ActiveDoc;

            if (doc is null)
                return;

            XcTree Tree = doc.ActiveTree;

            if (Tree is null)
                return;

            if (Tree.Style != eTreeStyle.Design)
                return;

            if (propertyName == nameof(XcDoc.SelectedEntity))
            {
                XcEntity entity = doc.SelectedEntity;
                if (entity is null)
                    return;

                if (IsActive)
                    _mainVM.ViewManager.SelectionEnabled = true;

                _mainVM.FencingManager.SetFencingVisibility(entity, Tree);
            }
            _mainVM.Refresh();
        }

        /// <summary>
        /// The flag is applied as given, so true makes the geometry hit-testable and false does
        /// not; entities without geometry are skipped.
        /// </summary>
        private void DisableHitTest(List<XcEntity> entities, bool enable)
        {
            foreach (XcEntity entity in entities)
            {
                if (entity.Geometry != null)
                    entity.Geometry.HitTestable = enable;
            }
        }

        public override void OnMouseClick(int x, int y, MouseButton changedButton, int clickCount)
        {
            XcDoc doc = _mainVM.ActiveDoc;
            HitInfo hit = _mainVM.ViewManager.MouseOverHit;

            // Empty space or a concrete entity counts as a drawing click. The snap box is square:
            // both |dx| and |dy| must be under 20 pixels. For example, a click at (105, 210) with
            // mouseLocation projected to (100, 200) gives 5 and 10, so it snaps.
            if (hit is null || XcUtils.IsConcreteEntity(doc.GetEntity(hit.Geometry)))
            {
                if (mouseLocation != null)
                {
                    XcVector3 screenPoint = _mainVM.Graphics.ActiveScene.ActiveCamera.WorldToScreenPoint(mouseLocation.Value);
                    float tolx = x - screenPoint.X;
                    float toly = y - screenPoint.Y;
                    float tarU = Math.Abs(tolx);
                    toly = Math.Abs(toly);
                    if ((tarU < 20) && (toly < 20))
                    {
                        myJig.DrawingPoints.Add(mouseLocation.Value);
                        // IsLocked is set by OnMouseMove while hovering in the box, so a click
                        // there closes the shape, resets the carried points and ends the jig.
                        if (myJig.IsLocked == true)
                        {
                            DPoints.Clear();
                            lastDrawingPoint = null;
                            mouseLocation = null;
                            myJig.IsLocked = false;
                            myJig.End();
                        }
                    }
                }
                return;
            }

            XcEntity entity = doc.GetEntity(hit.Geometry);
            List<XcEntity> entities = new List<XcEntity>();
            if (entity is null)
                return;

            // Clicking a fence enables selection, selects it and opens the window for that fence
            // alone.
            if (entity.TreeName == t._("Fence"))
            {
                _mainVM.ViewManager.SelectionEnabled = true;

                if (condition && myJig.DrawingPoints.Count > 0)
                {
                    myJig.DrawingPoints.Remove(myJig.DrawingPoints.Last());
                    myJig.End();
                }

                doc.SelectedEntity = entity;
                entities.Clear();
                entities.Add(entity);
                OpenWindow(entities);
                return;
            }
            // Any other entity under the cursor turns selection off.
            _mainVM.ViewManager.SelectionEnabled = false;
        }
        public override void OnMouseMove(int x, int y, XcVector3 delta, MouseButtonState left, MouseButtonState right, MouseButtonState middle, bool isTouchEvent)
        {
            XcDoc doc = _mainVM.ActiveDoc;
            HitInfo hit = _mainVM.ViewManager.MouseOverHit;

            if (hit is null || XcUtils.IsConcreteEntity(doc.GetEntity(hit.Geometry)))
            {
                // At the start of a new run, the jig is seeded with the previous run's last point
                // so the next fence continues from it.
                if (lastDrawingPoint != null && myJig.DrawingPoints.Count == 0)
                {
                    if (lastDrawingPoint != mouseLocation)
                    {
                        lastDrawingPoint = DPoints.Last();
                        myJig.DrawingPoints.Add(lastDrawingPoint.Value);
                    }
                }

                if (mouseLocation != null)
                {
                    XcVector3 screenPoint = _mainVM.Graphics.ActiveScene.ActiveCamera.WorldToScreenPoint(mouseLocation.Value);
                    float tolx = x - screenPoint.X;
                    float toly = y - screenPoint.Y;
                    float tarU = Math.Abs(tolx);
                    toly = Math.Abs(toly);
                    // Same 20-pixel box as in OnMouseClick: hovering inside it adds the snap point
                    // and locks the jig.
                    if ((tarU < 20) && (toly < 20))
                    {
                        myJig.DrawingPoints.Add(mouseLocation.Value);
                        myJig.IsLocked = true;
                    }
                    else
                    {
                        // Moving out of the box removes the snap point if it is the last drawing
                        // point and unlocks the jig.
                        if (myJig.DrawingPoints.Count > 0)
                        {
                            if (myJig.DrawingPoints.Last() == mouseLocation.Value)
                                myJig.DrawingPoints.Remove(mouseLocation.Value);
                            myJig.IsLocked = false;
                        }
                    }
                }
                return;
            }

            // Hovering over a "Noise" entity drops the jig's last point and clears the condition
            // flag.
            if (doc.GetEntity(hit.Geometry).TreeName == t._("Noise"))
            {
                if(myJig.DrawingPoints.Count > 0)
                {
                    myJig.DrawingPoints.Remove(myJig.DrawingPoints.Last());
                    condition = false;
                }
            }
        }
    }
}
