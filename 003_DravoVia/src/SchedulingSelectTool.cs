/*
 * Runs a two-click rectangle selection in screen space. OnStart stops camera manipulation and adds
 * a hidden rectangle to the tool layer. The first left click fixes one corner and lines the
 * rectangle up with the camera. Mouse moves then drag the other corner. The second left click
 * selects the entities whose projected extents lie wholly inside the rectangle and ends the tool.
 * The Started and Rect fields carry this state between handlers. OnClose restores the cursor and
 * manipulation and clears the layer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    public class SchedulingSelectTool : ToolBase
    {
        #region //=== Fields ===
        /// <summary>
        /// Feedback rectangle in world coordinates. It is created in OnStart, which the mouse
        /// handlers rely on having run first.
        /// </summary>
        private XcRectangle Rect;
        /// <summary>
        /// False until the first left click sets the start corner. The next left click then
        /// completes the selection.
        /// </summary>
        private bool Started;
        #endregion


        #region //=== Constructors ===

        public SchedulingSelectTool(MainWindowViewModel mainVM) : base(mainVM,
                                                            eLicenseTypes.XbrFreeEdition,
                                                            eDocType.SceneView,
                                                            eTreeStyle.Scheduling,
                                                            "Rectangle Selection",
                                                            eCommandLocation.AddOn,
                                                            eCyteRelRequirements.Unused)
        {
        }

        #endregion


        #region //=== Event Handlers ===
        protected override void OnStart()
        {
            //Startup Tasks
            _mainVM.SetCursor(Cursors.Cross);
            // With manipulation off, clicks and drags reach this tool instead of moving the view.
            // OnClose turns it back on.
            _mainVM.ViewManager.ManipulationEnabled = false;
            _mainVM.ViewManager.MouseOverHit = null;
            _mainVM.ViewManager.ClearMouseOverLayer();

            //Setup Variables
            Started = false;

            //Add Rectangle
            Rect = new XcRectangle();
            Rect.DrawColor = XcColor.DodgerBlue;
            // Stays hidden until a mouse move after the start click, so no zero-size rectangle is
            // drawn.
            Rect.IsVisible = false;
            GetLayer().Geometry.Add(Rect);

            // With depth testing off, scene geometry in front of the rectangle cannot hide it.
            GetLayer().IsDepthBufferEnabled = false;
            GetLayer().Order++;
        }

        protected override void OnClose()
        {
            ///////////////////////////////////Closing Tasks////
            _mainVM.SetCursor(Cursors.Arrow);
            _mainVM.ViewManager.ManipulationEnabled = true;
            _mainVM.ViewManager.MouseOverHit = null;
            GetLayer().Clear();
            _mainVM.Refresh();
        }

        public override void OnMouseMove(int x, int y, XcVector3 delta, MouseButtonState left, MouseButtonState right, MouseButtonState middle, bool isTouchEvent)
        {
            // Depth 0 matches the depth used for the start corner on the first click.
            var worldCoords = _mainVM.Scene.ActiveCamera.ScreenToWorldPoint(x, y, 0);

            if(Started)
            {
                Rect.IsVisible = true;
                Rect.EndPoint = worldCoords;
            }

            _mainVM.Refresh();

        }

        public override void OnMouseClick(int x, int y, MouseButton changedButton, int clickCount)
        {
            if(changedButton == MouseButton.Left)
            {
                XcVector3 worldPos;
                if(!Started)
                {
                    //This is the first click
                    worldPos = _mainVM.Scene.ActiveCamera.ScreenToWorldPoint(x, y, 0);
                    Started = true;
                    Rect.StartPoint = worldPos;
                    
                    //Get Camera Directions and apply to rectangle
                    var viewDir = _mainVM.Scene.ActiveCamera.GetViewUpDirection();
                    // The negated camera up vector becomes the rectangle's down edge, and the
                    // camera's X axis in world space becomes its right edge. Together they keep
                    // the rectangle facing the view.
                    viewDir *= -1;
                    var cameraSideways = XcVector3.UnitX;
                    cameraSideways = XcVector3.TransformVector(cameraSideways, _mainVM.Scene.ActiveCamera.Transform);

                    Rect.DirectionDown = viewDir;
                    Rect.DirectionRight = cameraSideways;
                    
                    _mainVM.Refresh();
                    return;
                }
                else
                {
                    //This is the second click, so complete the operation and query data.
                    var corner1 = _mainVM.Scene.ActiveCamera.WorldToScreenPoint(Rect.StartPoint);
                    var corner2 = _mainVM.Scene.ActiveCamera.WorldToScreenPoint(Rect.EndPoint);
                    XcExtents ScreenExtents = new XcExtents();
                    ScreenExtents.AddPoint(corner1.X, corner1.Y, 0);
                    ScreenExtents.AddPoint(corner2.X, corner2.Y, 0);

                    var treeEntities = _mainVM.ActiveDoc.ActiveTree.GetFlatTreeItems(true);
                    List<XcEntity> entities = new List<XcEntity>();

                    foreach (var treeEntity in treeEntities)
                    {
                        // Entities without geometry, hidden entities and non-concrete items are
                        // never candidates.
                        if(treeEntity.Geometry != null && treeEntity.IsVisible && XcUtils.IsConcreteEntity(treeEntity))
                        {
                            //somehow check if it's within the rectangle.
                            XcExtents extents = treeEntity.Geometry.GetExtents(true);
                            List<XcVector3> points = extents.GetPoints().ToList();
                            bool IsInside = true;
                            // Every corner of the entity's extents box must project inside the
                            // rectangle. The first corner outside rejects the entity, so partly
                            // covered entities are not selected.
                            foreach (XcVector3 corner in points)
                            {
                                XcVector3 Point = _mainVM.Scene.ActiveCamera.WorldToScreenPoint(corner);
                                var flatPoint = new XcVector3(Point.X, Point.Y, 0);
                                if (!ScreenExtents.ContainsPoint(flatPoint))
                                {
                                    IsInside = false;
                                    break;
                                }
                            }
                            if (IsInside) { entities.Add(treeEntity);}
                        }
                    }
                    if (entities.Count() > 0)
                    {
                        // Matches are ordered by the Z of their extents' centre, lowest first,
                        // before being selected.
                        entities = entities.OrderBy(a => a.Geometry.GetExtents(true).GetCenterPoint().Z).ToList();
                        _mainVM.ActiveDoc.SelectEntities(entities);
                    }
                    
                    //Finish, stop the tool.
                    IsActive = false;
                    return;
                }

            }
        }
        #endregion
    }
}
