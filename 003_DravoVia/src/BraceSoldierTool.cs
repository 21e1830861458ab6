/*
 * Lets the user place or edit soldier braces by picking faces of concrete pieces in the active
 * pieces tree. On start it turns off view selection, opens a properties window for any
 * pre-selected soldiers and starts a continuous face-selection jig. Each time the jig ends, the
 * picked faces become soldier entities through the bracing manager, and the window is reopened for
 * them. Closing the tool puts the saved selection flag back and closes the window. The Min/Max
 * methods reset or recompute a soldier's stored offset and height limits, then have the manager
 * update its dependent objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    public class BraceSoldierTool : ToolBase
    {
        //================================================================================
        private SoldierPropertiesWindow _win;
        /// <summary>
        /// Taken from the main view model once in the constructor and shared with the properties
        /// window.
        /// </summary>
        private BracingManager _braceManager;
        private FaceSelectionJig _jig;
        /// <summary>
        /// Set from the view's selection flag in OnStart and written back in OnClose; it starts as
        /// true, so an OnClose with no earlier capture turns selection on.
        /// </summary>
        private bool _restoreSelection = true;
        
        //================================================================================
        public BraceSoldierTool(MainWindowViewModel mainVM) : base(mainVM, 
            eLicenseTypes.CyteRel,
            eDocType.None, 
            eTreeStyle.Pieces,
            "BraceSoldierTool",
            eCommandLocation.RightClick | eCommandLocation.Toolbar | eCommandLocation.Keyboard,
            eCyteRelRequirements.None )
        {
            _braceManager = _mainVM.BracingManager;

            // The jig is registered with the base under this key and then fetched back by the same
            // key, so the instance used is the one the base returns.
            AddJig("FaceSelectionJig", new FaceSelectionJig(_mainVM));
            _jig = GetJig("FaceSelectionJig") as FaceSelectionJig;
            _jig.Continuous = true;
            // The subscription is made once, for the life of the tool, so the handler also runs
            // while the tool is not active.
            _jig.OnJigEnd += _jig_OnJigEnd;
        }

        //--------------------------------------------------------------------------------
        private void _jig_OnJigEnd(object sender, EventArgs e)
        {
            // Ignores jig results that arrive while this tool is not the active one.
            if (IsActive == false)
                return;

            XcDoc doc = _mainVM.ActiveDoc;
            if (doc == null) return;

            XcTree tree = doc.ActiveTree;
            if (tree == null || tree.Style != eTreeStyle.Pieces)
            {
                _mainVM.DisplayMessage("Inactive tree. You must activate a CyteRel Tree.");
                return;
            }

            List<FaceSelectionItem> items = _jig.SelectedItems;
            List<XcEntity> braceEntities = new List<XcEntity>();
            // With no picks, the method returns here and any open window stays as it is.
            if (items == null || items.Any() == false)
                return;

            foreach (FaceSelectionItem item in items)
            {
                if (item?.SelectedEntity == null)
                    continue;

                if (item.SelectedEntity.IsVisibleInTree == false)
                    continue;

                // A face picked on an existing soldier is collected as is, skipping the concrete
                // and orientation checks below.
                if (item.SelectedEntity.ImgSource == Constants.IMG_BRACE_SOLDIER)
                {
                    braceEntities.Add(item.SelectedEntity);   // soldier face selected directly - open window
                    continue;
                }
                else if (XcUtils.IsConcreteEntity(item.SelectedEntity) == false)
                    continue;

                XcFace face = item.SelectedFace;
                XcEntity ent = item.SelectedEntity;

                XcVector3 normal = face.GetFacingDirection(false);

                // Skips faces that point mostly up or down. A normal of (0.6, 0, 0.8) is skipped
                // because 0.8 > 0.6, while (0.8, 0, 0.6) is kept because 0.6 < 0.8.
                if (Math.Abs(normal.Z) > Math.Abs(normal.X)+ Math.Abs(normal.Y))    // too vertical
                    continue;

                // Asks the manager for a soldier for this concrete piece; a null result adds
                // nothing for this pick.
                XcEntity brace = _mainVM.BracingManager.GetCreateSoldier(ent);
                if (brace != null)
                {
                    // Points the selection item at the soldier instead of the concrete piece.
                    item.SelectedEntity = brace;

                    if (face != null)
                    {
                        // Stores the face's center point and facing normal as strings in the
                        // soldier's custom data.
                        brace.CustomData["BRACE_POINT"] = face.GetCenterPoint(true).ToString();
                        brace.CustomData["BRACE_NORMAL"] = normal.ToString();
                    }
                    braceEntities.Add(brace);
                }
            }

            // The window is replaced only when at least one soldier was collected, so picks that
            // yield none leave the current window open.
            if (braceEntities.Any())
                OpenWindow(braceEntities);
        }

        //--------------------------------------------------------------------------------
        protected override void OnStart()
        {
            XcDoc doc = _mainVM.ActiveDoc;
            if (doc == null) 
                return;

            // Saves the view's selection state before disabling it, so picks go through the jig.
            _restoreSelection = _mainVM.ViewManager.SelectionEnabled;
            _mainVM.ViewManager.SelectionEnabled = false;

            //see if user has pre-selected an object
            List<XcEntity> braceEntities = new();
            foreach (XcEntity ent in doc.SelectedEntities)
            {
                if (ent.ImgSource == Constants.IMG_BRACE_SOLDIER)
                {
                    braceEntities.Add(ent);   // brace already selected - open window
                }
            }
            // With no pre-selected soldiers, the list is empty and no window opens, but the jig
            // still starts.
            OpenWindow(braceEntities);

            // start the face selection jig
            _jig.Start();
        }

        //================================================================================
        protected override void OnClose()
        {
            _mainVM.ViewManager.SelectionEnabled = _restoreSelection;
            CloseWindow();
        }

        //================================================================================
        private void OpenWindow(List<XcEntity> braces)
        {
            // Closing first keeps at most one window open. The old window's Closing handler
            // dehighlights the whole document before the new braces are highlighted further down.
            CloseWindow();

            if (_mainVM.ActiveDoc == null) return;

            if (braces == null || braces.Any() == false)
                return;

            // The manager gets the whole list, but the window is built for only the last brace.
            _mainVM.BracingManager.CurrentBraces = braces;

            // Without a WPF application, no window is created, but the braces are still shown and
            // highlighted below.
            if (Application.Current != null)
            {
                XcEntity brace = braces.Last();
                _win = new SoldierPropertiesWindow(_mainVM, brace, _braceManager, this);

                _win.Owner = Application.Current.MainWindow;
                _win.Show();
                _win.Closing -= _win_Closing;
                _win.Closing += _win_Closing;
            }

            foreach (XcEntity brace in braces)
            {
                brace.IsVisible = true;
                brace.IsHighlighted = true;
            }
        }

        //--------------------------------------------------------------------------------
        private void CloseWindow()
        {
            _win?.Close();
            _win = null;
        }

        //--------------------------------------------------------------------------------
        private void _win_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            XcDoc doc = _mainVM.ActiveDoc;
            if (doc == null) return;

            // Clears every highlight in the document, not only the braces this window showed.
            doc.DehighlightAll();
        }

        //--------------------------------------------------------------------------------
        public void MinOffset(object obj)
        {
            // Takes an object parameter and ignores anything that is not a soldier entity with
            // geometry, as well as calls made when no document is active.
            XcEntity ent = obj as XcEntity;
            if (ent?.Geometry == null) return;

            if (ent.ImgSource != Constants.IMG_BRACE_SOLDIER)
                return;

            if (_mainVM.ActiveDoc == null) return;

            // The offset is written as the string "0". The Name change notification is raised so
            // bound displays refresh, and then the manager updates the dependent objects.
            ent.CustomData[XcConstants.CDF_BRACE_OFFSET_SOLDIER] = "0";
            ent.FirePropertyChanged(nameof(XcEntity.Name));
            _braceManager.UpdateAllObjects(ent);
        }

        //--------------------------------------------------------------------------------
        public void MaxOffset(object obj)
        {
            XcEntity ent = obj as XcEntity;
            if (ent?.Geometry == null) return;

            if (ent.ImgSource != Constants.IMG_BRACE_SOLDIER)
                return;

            if (_mainVM.ActiveDoc == null) return;

            // The manager finds the faces that bound the offset, using the max-offset keys. With
            // no faces, nothing is stored.
            List<XcFace> faces = _braceManager.GetBraceFaces(ent, XcConstants.CDF_BRACE_OFFSET_SOLDIER_MAX, XcConstants.CDF_BRACE_OFFSET_SOLDIER_MAX_FACE);
            if (faces == null || faces.Any() == false) return;
            // The face width comes back in meters and is converted with MetersToInches before it
            // is stored as a string.
            float len = _braceManager.GetFacesWidth(faces);   // meters face
            len = len.MetersToInches();
            ent.CustomData[XcConstants.CDF_BRACE_OFFSET_SOLDIER_MAX] = len.ToString();
            ent.FirePropertyChanged(nameof(XcEntity.Name));
            _braceManager.UpdateAllObjects(ent);
        }

        //--------------------------------------------------------------------------------
        public void MinHeight(object obj)
        {
            XcEntity ent = obj as XcEntity;
            if (ent?.Geometry == null) return;

            if (ent.ImgSource != Constants.IMG_BRACE_SOLDIER)
                return;

            if (_mainVM.ActiveDoc == null) return;

            // Resets the stored height to "0" and refreshes the same way MinOffset does.
            ent.CustomData[XcConstants.CDF_BRACE_HEIGHT_SOLDIER] = "0";
            ent.FirePropertyChanged(nameof(XcEntity.Name));
            _braceManager.UpdateAllObjects(ent);
        }

        //--------------------------------------------------------------------------------
        public void MaxHeight(object obj)
        {
            XcEntity ent = obj as XcEntity;
            if (ent?.Geometry == null) return;

            if (ent.ImgSource != Constants.IMG_BRACE_SOLDIER)
                return;

            if (_mainVM.ActiveDoc == null) return;

            List<XcFace> faces = _braceManager.GetBraceFaces(ent, XcConstants.CDF_BRACE_HEIGHT_SOLDIER_MAX, XcConstants.CDF_BRACE_HEIGHT_SOLDIER_MAX_FACE);
            if (faces == null || faces.Any() == false) return;
            // The face height comes back in meters and is converted with MetersToFeet before it is
            // stored, so height and offset limits use different units.
            float len = _braceManager.GetFacesHeight(faces);   // meters face
            len = len.MetersToFeet();
            ent.CustomData[XcConstants.CDF_BRACE_HEIGHT_SOLDIER_MAX] = len.ToString();
            ent.FirePropertyChanged(nameof(XcEntity.Name));
            _braceManager.UpdateAllObjects(ent);
        }
    }
}
