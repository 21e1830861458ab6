/*
 * Runs an interactive angle tool for braces. On start it turns off viewer selection, opens a
 * properties window for braces already selected in the active document, and starts a continuous
 * face-selection jig. Each time the jig ends, picked braces are taken as they are, picked concrete
 * entities with sideways-facing faces are turned into braces by the bracing manager, and the
 * window is reopened for them. Opening a window replaces any open one, highlights its braces and
 * hands them to the bracing manager; closing it dehighlights the document. Public button handlers
 * write custom data, raise a property change and update dependent objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    public class BraceAngleTool : ToolBase
    {
        #region Fields

        private AnglePropertiesWindow _AnglePropsWindow;
        private BracingManager _BracingManager;
        private FaceSelectionJig _FaceSelectionJig;
        /// <summary>
        /// Starts as true, so OnClose turns selection back on if OnStart returned before saving the
        /// viewer state.
        /// </summary>
        private bool _SelectionEnabledInitState = true;

        #endregion


        #region Lifecycle

        public BraceAngleTool(MainWindowViewModel mainVM) : 
            base (mainVM, eLicenseTypes.Steel_Elements, eDocType.Full, eTreeStyle.Angle, "",
            eCommandLocation.Menu_Modify, eCyteRelRequirements.None)
        {
            _BracingManager = _mainVM.BracingManager;

            // The jig is registered and then fetched back under the same key, so both strings must
            // match or _FaceSelectionJig ends up null.
            AddJig("Face Selection", new FaceSelectionJig(_mainVM));
            _FaceSelectionJig = GetJig("Face Selection") as FaceSelectionJig;
            // Continuous mode lets the user keep picking faces, and OnJigEnd fires for each
            // finished pick while the tool stays open.
            _FaceSelectionJig.Continuous = true;
            _FaceSelectionJig.OnJigEnd += _OnFaceSelectionJigEnd;
        }

        #endregion


        #region _Private-Methods

        // after elements in doc have been selected
        private void _OnFaceSelectionJigEnd(object sender, EventArgs e)
        {
            // The handler stays subscribed for the whole life of the tool, so ends raised while
            // the tool is inactive are ignored here.
            if (!IsActive) { return; }

            XcDoc doc = _mainVM.ActiveDoc;
            if (doc == null) { return; }
            XcTree tree = doc.ActiveTree;

            if (tree == null || tree.Style != eTreeStyle.Brace)
            {
                _mainVM.DisplayMessage("Your active tree is not a Brace tree.");
                return;
            }


            List<FaceSelectionItem> selectedItems = _FaceSelectionJig.SelectedItems;

            List<XcEntity> braces = new List<XcEntity>();
            if (selectedItems == null || !selectedItems.Any()) { return; }

            foreach (FaceSelectionItem item in selectedItems)
            {
                if (item?.SelectedEntity == null) { continue; }
                if (!item.SelectedEntity.IsVisibleInTree) { continue; }

                // if brace, add it to list
                if (item.SelectedEntity.ImgSource == XcConsts.XC_Img_Brace)
                {
                    braces.Add(item.SelectedEntity);
                }
                else if (XcUtils.IsConcreteEntity(item.SelectedEntity))
                {
                    XcFace selectedFace = item.SelectedFace;
                    XcEntity geomBeam = item.SelectedEntity;

                    // if entity is facing forward or backward, don't go further
                    XcVector3 faceVector = selectedFace.GetFacingDirection();
                    // A face is skipped when its Z share outweighs X and Y together: (0.2, 0.1,
                    // 0.9) gives 0.9 > 0.3 and is skipped, while (0.7, 0.1, 0.7) gives 0.7 > 0.8,
                    // which is false, so it goes on to GetCreateAngle.
                    if (Math.Abs(faceVector.Z) > Math.Abs(faceVector.X) + Math.Abs(faceVector.Y)) { continue; }

                    XcEntity brace = _mainVM.BracingManager.GetCreateAngle(geomBeam);
                    if (brace != null)
                    {
                        // The selection item is pointed at the new brace, so it refers to the
                        // brace rather than the concrete entity from here on.
                        item.SelectedEntity = brace;

                        if (selectedFace != null)
                        {
                            // The picked face's center and facing direction are stored as strings
                            // in the brace's custom data for later use.
                            brace.CustomData[XcConsts.ANGLE_CD_SelCtr] = selectedFace.GetCenterPoint().ToString();
                            brace.CustomData[XcConsts.ANGLE_CD_SelNorm] = faceVector.ToString();
                        }

                        braces.Add(brace);
                    }
                }
            }

            if (braces.Any())
            {
                OpenWindow(braces);
            }
            else
            {
                _mainVM.DisplayMessage("No valid elements selected.");
            }
        }

        #endregion


        #region Methods

        protected override void OnStart() 
        {
            XcDoc doc = _mainVM.ActiveDoc;
            if (doc == null) { return; }

            // save selection enabled state of viewer and make it false so user doesn't accidentally select elements when using angle tool
            // for example; the selected element could end up hidden from view after the element's AT rotates it flat to the XY plane
            _SelectionEnabledInitState = _mainVM.ViewManager.SelectionEnabled;
            // Selection is turned off before the jig starts, and OnClose restores the saved value.
            _mainVM.ViewManager.SelectionEnabled = false;

            List<XcEntity> braces = new List<XcEntity>();
            foreach (XcEntity entity in doc.SelectedEntities)
            {
                if (entity.ImgSource == XcConsts.XC_Img_Brace)
                {
                    braces.Add(entity);
                }
            }

            // With nothing selected OpenWindow returns without a window, but the jig still starts,
            // so braces can be picked from faces.
            OpenWindow(braces);

            _FaceSelectionJig.Start();
        }

        protected override void OnClose() 
        {
            _mainVM.ViewManager.SelectionEnabled = _SelectionEnabledInitState;
            CloseWindow();
        }

        private void OpenWindow(List<XcEntity> braces)
        {
            // Closing first keeps at most one window open; WPF raises Closing on Close, so the old
            // highlights are cleared before the new braces are highlighted below.
            CloseWindow();
            if (_mainVM.ActiveDoc == null) { return; }
            if (braces == null || !braces.Any()) { return; }

            // CurrentBraces is set even when no WPF application exists and no window is created.
            _mainVM.BracingManager.CurrentBraces = braces;
            if (Application.Current != null)
            {
                // The window is built around the last brace in the list.
                _AnglePropsWindow = new AnglePropertiesWindow(_mainVM, braces.Last(), _BracingManager, this);
                _AnglePropsWindow.Owner = Application.Current.MainWindow;
                _AnglePropsWindow.Show();
                // Removing the handler before adding it keeps it attached only once.
                _AnglePropsWindow.Closing -= _OnAnglePropsWindowClosing;
                _AnglePropsWindow.Closing += _OnAnglePropsWindowClosing;
            }

            foreach (XcEntity brace in braces)
            {
                // Braces are made visible and highlighted; _OnAnglePropsWindowClosing undoes the
                // highlight through DehighlightAll.
                brace.IsVisible = true;
                brace.IsHighlighted = true;
            }
        }

        private void CloseWindow()
        {
            _AnglePropsWindow?.Close();
            _AnglePropsWindow = null;
        }

        private void _OnAnglePropsWindowClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            XcDoc doc = _mainVM.ActiveDoc;
            if (doc == null) { return; }

            // This clears every highlight in the document, not just the braces this window
            // highlighted.
            doc.DehighlightAll();
        }

        #region _BraceGridView-Buttons-Logic

        /// <summary>
        /// Each button handler follows the same steps: check that the argument is an entity with
        /// geometry and the required image type, write custom data, raise a change for the bound
        /// display property, then have the bracing manager update dependent objects.
        /// </summary>
        public void MinOffset(object obj)
        {
            if (!(obj is XcEntity brace)) { return; }
            if (brace.Geometry == null) { return; }
            if (brace.ImgSource != XcConsts.XC_Img_Angle) { return; }


            XcDoc doc = _mainVM.ActiveDoc;
            if (doc == null) { return; }

            // A constant marker, not a measured number, is written as the minimum Y offset.
            brace.CustomData[XcConsts.ANGLE_CD_OffsetMinY] = XcConsts.ANGLE_CD_EntityMinY;

            brace.FirePropertyChanged(XcConsts.XCCD_AngleOffsetMinYAsInch);
            _BracingManager.UpdateAllObjects(brace);
        }

        public void MaxOffset(object obj)
        {
            if (!(obj is XcEntity brace)) { return; }
            if (brace.Geometry == null) { return; }
            if (brace.ImgSource != XcConsts.XC_Img_Brace) { return; }


            XcDoc doc = _mainVM.ActiveDoc;
            if (doc == null) { return; }

            // Without faces on the two named planes there is nothing to measure, so the brace is
            // left unchanged.
            List<XcFace> faces = _BracingManager.GetBraceFaces(brace, XcConsts.ANGLE_CD_LenPlane, XcConsts.ANGLE_CD_LenPlaneLower);
            if (faces == null || !faces.Any()) { return; }

            float maxWidthInMeters = _BracingManager.GetFacesWidth(faces);
            // The width is converted from meters to inches before it is stored, so the stored
            // string holds inches.
            maxWidthInMeters = GeomUtils.MetersToInches(maxWidthInMeters);

            brace.CustomData[XcConsts.ANGLE_CD_OffsetMinX] = maxWidthInMeters.ToString();
            brace.FirePropertyChanged(XcConsts.XCCD_AngleOffsetMinXAsInch);
            _BracingManager.UpdateAllObjects(brace);
        }


        public void MinHeight(object obj)
        {
            if (!(obj is XcEntity brace)) { return; }
            if (brace.Geometry == null) { return; }
            if (brace.ImgSource != XcConsts.XC_Img_Slot) { return; }


            XcDoc doc = _mainVM.ActiveDoc;
            if (doc == null) { return; }

            // A constant marker is written as the slot's base height, in the same way MinOffset
            // does for the offset.
            brace.CustomData[XcConsts.SLOT_CD_HeightBase] = XcConsts.SLOT_CD_EntityMinZ;

            brace.FirePropertyChanged(XcConsts.XCCD_SlotHeightBaseAsFt);
            _BracingManager.UpdateAllObjects(brace);
        }

        public void MaxHeight(object obj)
        {
            if (!(obj is XcEntity brace)) { return; }
            if (brace.Geometry == null) { return; }
            if (brace.ImgSource != XcConsts.XC_Img_Width) { return; }


            XcDoc doc = _mainVM.ActiveDoc;
            if (doc == null) { return; }

            List<XcFace> faces = _BracingManager.GetBraceFaces(brace, XcConsts.SLOT_CD_Width, XcConsts.SLOT_CD_WidthBkdrop);
            if (faces == null || !faces.Any()) { return; }

            float maxHeightInMeters = _BracingManager.GetFacesHeight(faces);
            // The height is converted from meters to feet, which matches the feet-based property
            // raised below.
            maxHeightInMeters = GeomUtils.MetersToFeet(maxHeightInMeters);

            brace.CustomData[XcConsts.SLOT_CD_Height] = maxHeightInMeters.ToString();
            brace.FirePropertyChanged(XcConsts.XCCD_SlotHeightAsFt);
            _BracingManager.UpdateAllObjects(brace);
        }

        public void Rotation(object obj)
        {
            if (!(obj is XcEntity brace)) { return; }
            if (brace.Geometry == null) { return; }
            if (brace.ImgSource != XcConsts.XC_Img_HSSRect) { return; }


            XcDoc doc = _mainVM.ActiveDoc;
            if (doc == null) { return; }

            // The face lookup only acts as a gate here; the faces are not used in the value that
            // is written.
            List<XcFace> faces = _BracingManager.GetBraceFaces(brace, XcConsts.RECT_CD_RotAngleSelPlane, XcConsts.RECT_CD_RotAngleSelPlaneTop);
            if (faces == null || !faces.Any()) { return; }

            float rotation = 0;
            rotation = GeomUtils.DegToRad(rotation);
            brace.CustomData[XcConsts.RECT_CD_RotAngle] = rotation.ToString();
            brace.FirePropertyChanged(XcConsts.XCCD_RectRotAngDeg);
            _BracingManager.UpdateAllObjects(brace);
        }

        #endregion

        #endregion
    }
}
