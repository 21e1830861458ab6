/*
 * Runs an interactive tool that places brace beams against wall faces in a walls-style tree. While
 * the tool is idle, mouse moves redraw a red I-shaped preview at the cursor, turned to face the
 * face under it. While it is drawing, mouse moves push a new end point into the active brace's
 * CustomData and have the BracingManager rebuild its geometry. Left clicks on non-horizontal faces
 * either start a brace from the manager's template entity or record its start data and finish it
 * through Continue, which opens the properties window. OnStart and OnClose switch brace
 * hit-testing and view selection off and back on, and throw away any unfinished brace.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DravoVia.Core;
using DravoVia.Geometry;
using static DravoVia.Geometry.Modeller;
using System.Windows.Controls;
using DravoVia.Laser;
using System.IO.Packaging;
using System.Windows.Media;



namespace DravoVia
{
    /// <summary>
    /// Holds two entities: _activeEnt is the brace being placed, and _lastEnt is the brace most
    /// recently handed to the properties window by Continue.
    /// </summary>
    public class BraceBeamTool : ToolBase
    {
        /// <summary>
        /// Null between placements; Continue moves it to _lastEnt, and OnClose deletes it from the
        /// tree if it is still set.
        /// </summary>
        private XcEntity _activeEnt;
        private XcEntity _lastEnt;
        /// <summary>
        /// Geometry of an existing brace picked for editing in OnStart; its geometry is cleared if
        /// the tool restarts or closes while drawing.
        /// </summary>
        private XcModel _editModel;
        /// <summary>
        /// The preview model now in the geometry layer; UpdateBraceBeamPostGeometry replaces it on
        /// each idle mouse move.
        /// </summary>
        private XcModel _previewModel;
        /// <summary>
        /// Cursor position from the last idle mouse move, used as the reference point when
        /// snapping.
        /// </summary>
        private XcVector3 _lastMousePos;
        private bool _isDrawing;
        private XcDoc _doc;
        private BraceBeamPropertiesWindow _propertiesWindow;
        private BracingManager _bracingManager;

        public BraceBeamTool(MainWindowViewModel mainVM)
            : base(mainVM, eLicenseTypes.Trial, eDocType.Both, eTreeStyle.MiscBreadthOnly, "BraceBeam", eCommandLocation.ToolsFramingNode | eCommandLocation.RibbonDesign, eCyteRelRequirements.Unsupported)
        {
            _bracingManager = _mainVM.BracingManager;
            _doc = _mainVM.ActiveDoc;
        }

        public XcEntity ActiveEnt => _activeEnt;

        public XcEntity LastEnt => _lastEnt;

        /// <summary>
        /// Acts only on left clicks while active, and only when the innermost of three nested hit
        /// levels is an XcFace.
        /// </summary>
        public override void OnMouseClick(int x, int y, System.Windows.Input.MouseButton changedButton, int clickCount)
        {
            if (changedButton == MouseButton.Left && IsActive)
            {
                HitInfo hitInfo = _mainVM.ViewManager.MouseOverHit;
                if (hitInfo != null && hitInfo.Geometry != null && hitInfo.InnerHitInfo != null && hitInfo.InnerHitInfo.InnerHitInfo != null && hitInfo.InnerHitInfo.InnerHitInfo.Geometry is XcFace hit)
                {
                    XcVector3 hitPoint = hitInfo.HitPoint;
                    // Snapping applies while T or U is held, relative to the last idle cursor
                    // position.
                    if (CheckSnap())
                    {
                        hitPoint = LaserUtils.GetSnapToPoint(hitPoint, XcVector3.UnitZ, _lastMousePos);
                    }
                    XcVector3 facingDirection = hit.GetFacingDirection(false);
                    XcVector3 centerPoint = hit.GetExtents(true).GetCenterPoint();
                    // Faces whose facing direction is +Z, such as floors and tops, are ignored.
                    if (!GeomUtils.VectorEquals(facingDirection.Normalized(), XcVector3.UnitZ))
                    {
                        // The signed horizontal offset is the XY length of the hit's offset from
                        // the face centre, negated when it points against the side direction. For
                        // example, a face facing +X has side direction Z×X = +Y, so a hit at
                        // centre+(0, 0.5, 1) gives +0.5 and a hit at centre+(0, -0.5, 1) gives
                        // -0.5. The Z part, 1, becomes LocationZ.
                        XcVector3 offset = hitPoint - hit.GetExtents(true).GetCenterPoint();
                        float horizontalOffset = new XcVector3(offset.X, offset.Y, 0.0f).Length;
                        XcVector3 sideDirection = XcVector3.Cross(XcVector3.UnitZ, hit.GetFacingDirection(false));
                        if (XcVector3.Dot(offset.Normalized(), sideDirection.Normalized()) < 0.0)
                        {
                            horizontalOffset *= -1f;
                        }
                        // Not drawing yet: this click starts a new brace on the hit entity's face.
                        if (!IsDrawing)
                        {
                            XcGeometry gm = hitInfo.Geometry;
                            XcEntity entity = _mainVM.ActiveDoc.GetEntity(gm);
                            if (entity != null)
                            {
                                _mainVM.ActiveDoc.SelectEntity(entity, false);
                                // The manager supplies the brace entity; a null result deactivates
                                // the tool.
                                _activeEnt = _bracingManager.GetCreateBraceBeam();
                                if (_activeEnt == null)
                                {
                                    IsActive = false;
                                }
                                else
                                {
                                    float locationZ = offset.Z;
                                    // Each key is written only if the entity's CustomData already
                                    // has it, so the manager's template decides which fields are
                                    // stored.
                                    if (_activeEnt.CustomData.ContainsKey("BracePlaneNormal"))
                                    {
                                        _activeEnt.CustomData["BracePlaneNormal"] = facingDirection.ToString();
                                    }
                                    if (_activeEnt.CustomData.ContainsKey("FacePlaneCentroid"))
                                    {
                                        _activeEnt.CustomData["FacePlaneCentroid"] = centerPoint.ToString();
                                    }
                                    if (_activeEnt.CustomData.ContainsKey("LocationZ"))
                                    {
                                        // Offsets are worked out in meters and stored in feet.
                                        _activeEnt.CustomData["LocationZ"] = GeomUtils.MetersToFeet(locationZ).ToString();
                                    }
                                    if (_activeEnt.CustomData.ContainsKey("BodyX"))
                                    {
                                        _activeEnt.CustomData["BodyX"] = GeomUtils.MetersToFeet(horizontalOffset).ToString();
                                    }
                                    if (_activeEnt.CustomData.ContainsKey("AngleMode"))
                                    {
                                        _activeEnt.CustomData["AngleMode"] = "0";
                                    }
                                    if (_activeEnt.CustomData.ContainsKey("AttachmentMode"))
                                    {
                                        _activeEnt.CustomData["AttachmentMode"] = "0";
                                    }
                                    // Removes the idle preview before drawing begins.
                                    _bracingManager.ClearGeometry(_previewModel);
                                    IsDrawing = true;
                                }
                            }
                        }
                        else
                        {
                            // Already drawing: this click records the start face's normal and
                            // centroid, then ends the placement.
                            if (_activeEnt.CustomData.ContainsKey("StartNormal"))
                            {
                                _activeEnt.CustomData["StartNormal"] = facingDirection.ToString();
                            }
                            if (_activeEnt.CustomData.ContainsKey("StartCentroid"))
                            {
                                _activeEnt.CustomData["StartCentroid"] = centerPoint.ToString();
                            }
                            if (_activeEnt.CustomData.ContainsKey("AttachmentMode") && _activeEnt.CustomData.ContainsKey("LocationZ"))
                            {
                                _activeEnt.CustomData["AttachmentMode"] = _activeEnt.CustomData["LocationZ"];
                            }
                            if (_activeEnt.CustomData.ContainsKey("AngleMode"))
                            {
                                _activeEnt.CustomData["AngleMode"] = "0";
                            }
                            if (_activeEnt.CustomData.ContainsKey("AttachmentMode"))
                            {
                                _activeEnt.CustomData["AttachmentMode"] = "0";
                            }
                            // Continue clears _activeEnt and IsDrawing and opens the properties
                            // window for the finished brace.
                            Continue();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Takes the cursor from the scene hit unless the hit entity is a jack rafter asset;
        /// otherwise it intersects the camera ray, extended 1000 units, with the ground plane z =
        /// 0.
        /// </summary>
        public override void OnMouseMove(int x, int y, XcVector3 delta, MouseButtonState left, MouseButtonState right, MouseButtonState middle, bool isTouchEvent)
        {
            HitInfo hit = _mainVM.ViewManager.MouseOverHit;
            XcVector3 mousePos;
            if (hit != null && _mainVM.ActiveDoc != null && hit.Geometry != null && _mainVM.ActiveDoc.GetEntity(hit.Geometry) != null && _mainVM.ActiveDoc.GetEntity(hit.Geometry).ImgSource != "JackRafterAsset.png")
            {
                mousePos = _mainVM.ViewManager.MouseOverHit.HitPoint;
            }
            else
            {
                XcRay ray = _mainVM.Scene.ActiveCamera.GetRay(x, y);
                mousePos = GeomUtils.isect_line_plane_v3(ray.Origin, ray.Origin + ray.Direction * 1000f, XcVector3.Zero, XcVector3.UnitZ);
            }
            // A NaN position leaves both the preview and the brace unchanged.
            if (mousePos.IsVectorNaN())
            {
                return;
            }

            // The drawing update runs only when all five of the keys it reads or writes exist.
            if (_activeEnt != null && IsDrawing)
            {
                if (_activeEnt.CustomData.ContainsKey("StartNormal") && _activeEnt.CustomData.ContainsKey("StartCentroid") && _activeEnt.CustomData.ContainsKey("BodyY") && _activeEnt.CustomData.ContainsKey("EndPoint") && _activeEnt.CustomData.ContainsKey("EndNormal"))
                {
                    if (CheckSnap())
                    {
                        mousePos = LaserUtils.GetSnapToPoint(mousePos, XcVector3.UnitZ, _lastMousePos);
                    }
                    XcVector3 startNormal = GeomUtils.StringToVector(_activeEnt.CustomData["StartNormal"]);
                    XcVector3 startCentroid = GeomUtils.StringToVector(_activeEnt.CustomData["StartCentroid"]);
                    XcVector3 end = startNormal + startCentroid;
                    // The end point is where the line from the start centroid along the start
                    // normal meets the plane through the cursor with normal -startNormal. For
                    // example, centroid (0,0,1), normal (1,0,0) and cursor (3,2,0) give the plane
                    // x = 3 and the end point (3,0,1).
                    XcVector3 endPoint = GeomUtils.isect_line_plane_v3(startCentroid, end, mousePos, -startNormal);
                    // A NaN or zero result falls back to the cursor's XY at the centroid's height.
                    if (IsInValidPoint(endPoint))
                    {
                        endPoint = new XcVector3(mousePos.X, mousePos.Y, startCentroid.Z);
                    }
                    float.Parse(_activeEnt.CustomData["BodyY"]);
                    _activeEnt.CustomData["EndPoint"] = endPoint.ToString();
                    if (_activeEnt.CustomData.ContainsKey("AttachmentMode"))
                    {
                        _activeEnt.CustomData["AttachmentMode"] = "SpecifyPoint";
                    }
                    if (_activeEnt.CustomData.ContainsKey("EndNormal"))
                    {
                        _activeEnt.CustomData["EndNormal"] = "SpecifyPoint";
                    }
                    if (_activeEnt.CustomData.ContainsKey("BodyX"))
                    {
                        // Stores the straight-line distance from the start centroid to the end
                        // point; in the example above that is 3.
                        _activeEnt.CustomData["BodyX"] = (endPoint - startCentroid).Length.ToString();
                    }
                    // Rebuilds the brace geometry from the updated CustomData.
                    _bracingManager.UpdateBraceBeamGeometry(_activeEnt);
                    return;
                }
            }
            else
            {
                // Idle: remembers the cursor and refreshes the preview. It uses the hit WeFace's
                // direction, or UnitX when the hit has no WeFace, and shows no new preview when
                // nothing is hit or the direction is NaN.
                _lastMousePos = mousePos;
                if (hit != null)
                {
                    WeFace weFace = GetFacingWeFace(hit);
                    if (weFace != null)
                    {
                        if (!weFace.GetFacingDirection().IsVectorNaN())
                        {
                            UpdateBraceBeamPostGeometry(mousePos, weFace.GetFacingDirection());
                        }
                    }
                    else
                    {
                        UpdateBraceBeamPostGeometry(mousePos, XcVector3.UnitX);
                    }
                }
            }
        }

        private bool CheckSnap() => Keyboard.IsKeyDown(Key.T) || Keyboard.IsKeyDown(Key.U);

        /// <summary>
        /// True only when the third nested hit level holds a WeFace.
        /// </summary>
        private bool HitFace(HitInfo hit)
        {
            return hit != null && hit.InnerHitInfo != null && hit.InnerHitInfo.InnerHitInfo != null && hit.InnerHitInfo.InnerHitInfo.Geometry is WeFace;
        }

        private WeFace GetFacingWeFace(HitInfo hit)
        {
            WeFace result = null;
            if (HitFace(hit))
            {
                result = hit.InnerHitInfo.InnerHitInfo.Geometry as WeFace;
            }
            return result;
        }

        /// <summary>
        /// Refuses to run without an active document and a WallsBreadthOnly tree, showing a message
        /// and deactivating if active.
        /// </summary>
        protected override void OnStart()
        {
            XcDoc activeDoc = _mainVM.ActiveDoc;
            if (activeDoc == null)
            {
                if (IsActive)
                {
                    _mainVM.DisplayMessage("Cannot draw Brace Beam here");
                    IsActive = false;
                }
                return;
            }
            XcTree activeTree = activeDoc.ActiveTree;
            if (activeTree == null || activeTree.Style != eTreeStyle.WallsBreadthOnly)
            {
                if (IsActive)
                {
                    _mainVM.DisplayMessage("Cannot draw Brace Beam here");
                    IsActive = false;
                }
                return;
            }

            // Brace entities are made non-hit-testable so clicks reach the walls beneath them;
            // OnClose restores this.
            _bracingManager.SetHitTestable(GetBraceEntities(activeDoc).ToList(), false);
            _propertiesWindow?.Close();

            // Restarting mid-placement discards the unfinished brace and its edit geometry.
            if (IsDrawing)
            {
                IsDrawing = false;
                if (_editModel != null)
                {
                    _bracingManager.ClearGeometry(_editModel);
                }
                if (_activeEnt != null)
                {
                    activeTree.Items.Remove(_activeEnt);
                }
            }
            else
            {
                // An existing brace member that is already selected opens straight into its
                // properties window, and the method returns before selection is disabled.
                if (activeDoc.SelectedEntity != null && activeDoc.SelectedEntity.ImgSource == "BraceMemberAsset.png")
                {
                    _activeEnt = activeDoc.SelectedEntity;
                    _editModel = _activeEnt.Geometry as XcModel;
                    Continue();
                    BraceBeamWindow(_lastEnt);
                    _mainVM.Refresh();
                    return;
                }
            }
            // View selection is turned off so clicks place braces rather than select entities.
            _mainVM.ViewManager.SelectionEnabled = false;
            _mainVM.Refresh();
            return;
        }

        protected override void OnClose()
        {
            // Selection is turned back on before any early return, so it is restored even without
            // a document.
            _mainVM.ViewManager.SelectionEnabled = true;
            XcDoc activeDoc = _mainVM.ActiveDoc;
            if (activeDoc == null)
            {
                return;
            }
            XcTree activeTree = activeDoc.ActiveTree;
            if (activeTree == null || activeTree.Style != eTreeStyle.WallsBreadthOnly)
            {
                return;
            }
            _propertiesWindow?.Close();
            _bracingManager.SetHitTestable(GetBraceEntities(activeDoc).ToList(), true);
            ClearDrawing();
            // With no active brace, only the preview is removed; an unfinished brace is instead
            // selected and deleted through the tree manager.
            if (_activeEnt == null)
            {
                _bracingManager.ClearGeometry(_previewModel);
            }
            else
            {
                activeDoc.SelectEntity(_activeEnt, false);
                _mainVM.TreeManager.Delete();
            }
            IsDrawing = false;
            _activeEnt = null;
            _mainVM.Refresh();
        }

        /// <summary>
        /// Returns null when there is no active tree, so callers check ActiveTree before calling
        /// ToList on the result.
        /// </summary>
        private IEnumerable<XcEntity> GetBraceEntities(XcDoc activeDoc)
        {
            if (activeDoc.ActiveTree != null)
            {
                return activeDoc.ActiveTree.GetFlatTreeItems().Where(entity => entity.ImgSource == "");
            }
            return null;
        }

        /// <summary>
        /// Ends the current placement: the active brace becomes _lastEnt, drawing stops, and its
        /// properties window opens.
        /// </summary>
        public void Continue()
        {
            _lastEnt = _activeEnt;
            _activeEnt = null;
            IsDrawing = false;
            BraceBeamWindow(_lastEnt);
        }

        /// <summary>
        /// Removes the previous preview from the geometry layer before adding the new one, so at
        /// most one preview is shown.
        /// </summary>
        public void UpdateBraceBeamPostGeometry(XcVector3 mousePos, XcVector3 faceNormal)
        {
            if (_mainVM.ActiveDoc == null) return;

            if (_previewModel is XcModel)
            {
                if (_mainVM.GetGeometryLayer().Geometry.Contains(_previewModel))
                    _mainVM.GetGeometryLayer().Geometry.Remove(_previewModel);
            }
            _previewModel = GetTemporaryBraceBeamModel(mousePos, faceNormal);
            _mainVM.GetGeometryLayer().Geometry.Add(_previewModel);
        }

        /// <summary>
        /// Builds the preview as an I-section profile extruded along the face normal. The
        /// arithmetic gives length 0.3048, thickness 0.1016 and scale 0.0254, so the section height
        /// becomes about 0.206, its width about 0.204, the web about 0.0079 and each flange about
        /// 0.0126.
        /// </summary>
        private XcModel GetTemporaryBraceBeamModel(XcVector3 pos, XcVector3 faceNormal)
        {
            XcModel xcModel = new XcModel();
            float length = 0.6096f / 2f;
            float thickness = length / 3f;
            float scale = thickness / 2f / 2f;

            float blockUp = 8.12f;
            float blockWidth = 8.02f;
            float webThickness = 0.31f;
            float flangeThickness = 0.495f;

            blockUp *= scale;
            blockWidth *= scale;
            webThickness *= scale;
            flangeThickness *= scale;

            float blockPerp = blockWidth / 2;
            float halfWeb = webThickness / 2;

            XcVector3 gpiBraceDir = faceNormal;
            // The perpendicular is horizontal, Z×normal, and falls back to UnitY when that result
            // is NaN.
            XcVector3 gpiPerpDir = XcVector3.Cross(XcVector3.UnitZ, gpiBraceDir.Normalized());

            if(gpiPerpDir.IsVectorNaN())
                gpiPerpDir = XcVector3.UnitY;

            XcVector3 gpiUpDir = XcVector3.UnitZ;
            XcVector3 gpiOutDir = faceNormal;

            // Up becomes UnitX when the face normal is +Z; otherwise it is -(perp × out). For a
            // normal of +X, perp = +Y, Y×X = -Z, and negating gives +Z.
            if(gpiUpDir.IsVectorNaN() || gpiOutDir.Normalized().VectorEquals(gpiUpDir.Normalized()))
                gpiUpDir = XcVector3.UnitX;
            else
            {
                gpiUpDir = XcVector3.Cross(gpiPerpDir.Normalized(), gpiOutDir.Normalized());
                gpiUpDir.Normalize();
                gpiUpDir *= -1;
            }



            // The outline starts at bottom centre, goes out half the width, up the bottom flange,
            // in to the web, up the web, out, and up the top flange, so the total height is flange
            // + (height - 2·flange) + flange. It then crosses the full width, mirrors back down
            // the other side, and closes at the start.
            List<XcVector3> pointList = new List<XcVector3>();
            XcMesh xcMesh = new XcMesh();
            XcVector3 start = pos;
            XcVector3 gpiA = start + gpiPerpDir * blockPerp;
            XcVector3 gpiB = gpiA + gpiUpDir * flangeThickness;
            XcVector3 gpiC = gpiB + -gpiPerpDir * (blockPerp - halfWeb);
            XcVector3 gpiD = gpiC + gpiUpDir * (blockUp - flangeThickness * 2f);
            XcVector3 gpiE = gpiD + gpiPerpDir * (blockPerp - halfWeb);
            XcVector3 gpiF = gpiE + gpiUpDir * flangeThickness;
            XcVector3 gpiG = gpiF + -gpiPerpDir * blockWidth;
            XcVector3 gpiH = gpiG + -gpiUpDir * flangeThickness;
            XcVector3 gpiI = gpiH + gpiPerpDir * (blockPerp - halfWeb);
            XcVector3 gpiJ = gpiI + -gpiUpDir * (blockUp - flangeThickness * 2f);
            XcVector3 gpiK = gpiJ + -gpiPerpDir * (blockPerp - halfWeb);
            XcVector3 gpiL = gpiK + -gpiUpDir * flangeThickness;
            XcVector3 gpiH2 = pos;

            pointList.Clear();
            pointList.Add(gpiH2);
            pointList.Add(gpiA);
            pointList.Add(gpiB);
            pointList.Add(gpiC);
            pointList.Add(gpiD);
            pointList.Add(gpiE);
            pointList.Add(gpiF);
            pointList.Add(gpiG);
            pointList.Add(gpiH);
            pointList.Add(gpiI);
            pointList.Add(gpiJ);
            pointList.Add(gpiK);
            pointList.Add(gpiL);
            pointList.Add(gpiH2);
            
            // Extruded 0.1016 along the face normal and drawn red.
            xcMesh = Modeller.CreateExtrudedMesh(pointList, faceNormal, thickness);
            xcMesh.DrawColor = XcColor.Red;
            xcModel.Meshes.Add(xcMesh);
            xcModel.HighlightColor = _mainVM.Settings.UserSettings.SelectedItemColor;
            // Not hit-testable, so the preview does not become the MouseOverHit that drives
            // placement.
            xcModel.HitTestable = false;
            return xcModel;
        }
        
        /// <summary>
        /// Opens the properties window for one brace after closing any open one. It is blocked
        /// while drawing, and sets the manager's CurrentBraces to that brace alone.
        /// </summary>
        public void BraceBeamWindow(XcEntity activeEnt)
        {
            if (IsDrawing)
            {
                _mainVM.DisplayMessage("You can not open properties while placing brace members. Please Press “Escape” to close placing brace members first.");
                return;
            }

            if (_mainVM.ActiveDoc == null)
            {
                _mainVM.DisplayMessage("Select model");
                return;
            }
            _propertiesWindow?.Close();
            if (Application.Current == null || activeEnt == null)
            {
                return;
            }
            _bracingManager.CurrentBraces = new List<XcEntity> { activeEnt };
            _propertiesWindow = new BraceBeamPropertiesWindow(_mainVM, activeEnt, _bracingManager, this);
            _propertiesWindow.Owner = Application.Current.MainWindow;
            _propertiesWindow.Show();
        }

        /// <summary>
        /// Setting it true closes the properties window through CloseWindowOnly, so the window and
        /// placement are never open together.
        /// </summary>
        public bool IsDrawing
        {
            get
            {
                return _isDrawing;
            }
            set
            {
                _isDrawing = value;
                if (value)
                {
                    _propertiesWindow?.CloseWindowOnly();
                }
            }
        }

        /// <summary>
        /// Treats NaN and the exact zero vector as invalid, so an end point falling exactly at the
        /// origin also triggers the fallback.
        /// </summary>
        private bool IsInValidPoint(XcVector3 point)
        {
            if (GeomUtils.IsVectorNaN(point) || GeomUtils.VectorEquals(XcVector3.Zero, point))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Deletes the brace between turning IsActive off and back on, leaving the tool active
        /// afterwards.
        /// </summary>
        public void PickStartPoint(XcEntity braceBeam)
        {
            IsActive = false;
            DeleteEnt(braceBeam);
            IsActive = true;
        }

        /// <summary>
        /// Deletion works by selecting the entity and deleting the selection, with show/hide tree
        /// updates suppressed during the delete.
        /// </summary>
        private void DeleteEnt(XcEntity entity)
        {
            if (_mainVM.ActiveDoc != null && _mainVM.ActiveDoc.ActiveTree != null && entity != null)
            {
                _mainVM.ViewManager.SuppressShowHideTreeItems = true;
                _mainVM.ActiveDoc.SelectEntity(entity, false);
                _mainVM.TreeManager.Delete();
                _mainVM.ViewManager.SuppressShowHideTreeItems = false;
            }
        }

        /// <summary>
        /// Discards an unfinished placement: stops drawing, clears the edit geometry, and removes
        /// the active brace from the tree's items.
        /// </summary>
        private void ClearDrawing()
        {
            XcDoc activeDoc = _mainVM.ActiveDoc;
            if (activeDoc == null)
            {
                return;
            }
            XcTree activeTree = activeDoc.ActiveTree;
            if (activeTree == null)
            {
                return;
            }
            if (IsDrawing)
            {
                IsDrawing = false;
                if (_editModel != null)
                {
                    _bracingManager.ClearGeometry(_editModel);
                }
                if (_activeEnt != null)
                {
                    activeTree.Items.Remove(_activeEnt);
                }
            }
        }
    }
}
