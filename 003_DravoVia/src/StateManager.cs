/*
 * Takes a snapshot of view state from the main view model and later writes it back. That state
 * covers mesh transforms, mesh shading, transparency, top-level visibility, the checked state of
 * the tree's show menu items and three user-setting flags. Each Save method clears its own
 * dictionary and refills it from the geometry layer or menus, so only the latest snapshot is kept.
 * The matching Restore method replays that dictionary onto the same objects. Restoring without a
 * prior save does nothing, and ClearTransparencies discards the transparency snapshot.
 */
using Fluent;
using Microsoft.VisualBasic;
using PdfSharp.Pdf;
using Pather.CSharp;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Data;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;
using MenuItem = Fluent.MenuItem;

namespace DravoVia
{
    /// <summary>
    /// Keys are the live geometry and menu objects, so a restore only affects objects that still
    /// exist and are the same instances seen at save time.
    /// </summary>
    public class StateManager
    {
        private MainWindowViewModel _mainVM;
        private bool _saveShowLaborHours;
        private bool _saveShowCraneHours;
        private bool _saveShowSetPieces;
        private Dictionary<XcGeometry, XcMatrix> _transformDictionary = new Dictionary<XcGeometry, XcMatrix>();
        private Dictionary<XcGeometry, eShadingMode> _shadingDictionary = new Dictionary<XcGeometry, eShadingMode>();
        private Dictionary<XcGeometry, bool> _transparencyDictionary = new Dictionary<XcGeometry, bool>();
        private Dictionary<MenuItem, bool> _showMenuItemCheckedStates = new Dictionary<MenuItem, bool>();
        private Dictionary<XcGeometry, bool> _visibilityDictionary = new Dictionary<XcGeometry, bool>();
        private ObservableCollection<XcPieceText> _savedPieceTexts = new ObservableCollection<XcPieceText>();
        private List<string> _savedCustomText = new List<string>();

        public StateManager(MainWindowViewModel mainVM)
        {
            this._mainVM = mainVM;
        }

        /// <summary>
        /// Only meshes inside XcModel geometry are recorded; other layer geometry keeps whatever
        /// transform it has on restore. Dictionary.Add throws if the same mesh is reached twice.
        /// </summary>
        public void SaveTransforms()
        {
            _transformDictionary.Clear();
            XcLayer geometryLayer = _mainVM.GetGeometryLayer();
            if (geometryLayer != null)
            {
                foreach (XcGeometry geom in geometryLayer.Geometry)
                {
                    if (geom is XcModel)
                    {
                        foreach (XcMesh mesh in (geom as XcModel).Meshes)
                        {
                            _transformDictionary.Add(mesh, mesh.Transform);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Records shading for the meshes of each XcModel only, the same set SaveTransforms covers.
        /// A missing geometry layer leaves the snapshot empty.
        /// </summary>
        public void SaveShading()
        {
            _shadingDictionary.Clear();
            XcLayer geometryLayer = _mainVM.GetGeometryLayer();
            if (geometryLayer != null)
            {
                foreach (XcGeometry geom in geometryLayer.Geometry)
                {
                    if (geom is XcModel)
                    {
                        foreach (XcMesh mesh in (geom as XcModel).Meshes)
                        {
                            _shadingDictionary.Add(mesh, mesh.ShadingMode);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recording stops one level down: a group contributes its direct children, a model
        /// contributes its meshes, and anything else is recorded as itself.
        /// </summary>
        public void SaveTransparencies()
        {
            _transparencyDictionary.Clear();
            XcLayer geometryLayer = _mainVM.GetGeometryLayer();
            if (geometryLayer != null)
            {
                foreach (XcGeometry geom in geometryLayer.Geometry)
                {
                    XcGeometryGroup group = geom as XcGeometryGroup;
                    if (group != null)
                    {
                        foreach (XcGeometry geom2 in group.Geometry)
                            _transparencyDictionary.Add(geom2, geom2.IsTransparent);
                    }
                    else
                    {
                        XcModel model = geom as XcModel;
                        if (model != null)
                        {
                            foreach (XcMesh mesh in model.Meshes)
                                _transparencyDictionary.Add(mesh, mesh.IsTransparent);
                        }
                        else
                            _transparencyDictionary.Add(geom, geom.IsTransparent);
                    }
                }
            }
        }

        /// <summary>
        /// Walks every show menu item, including nested ones, and records the resolved value behind
        /// each IsChecked binding.
        /// </summary>
        public void SaveShowStates()
        {
            _showMenuItemCheckedStates.Clear();
            List<Control> showMenuItems = _mainVM.TreeManager.ShowMenuItems.ToList();
            foreach (Control item in showMenuItems)
            {
                SaveMenuItemState(item);
            }
            // The custom-text list is handed to the tree manager here, and RestoreShowStates later
            // passes the same list instance to ReadCustomPieceText.
            _mainVM.TreeManager.UpdateCheckedPieceTexts(_savedCustomText);
            _saveShowLaborHours = _mainVM.Settings.UserSettings.ShowLaborHours;
            _saveShowCraneHours = _mainVM.Settings.UserSettings.ShowCraneHours;
            _saveShowSetPieces = _mainVM.Settings.UserSettings.ShowSetPieces;
        }

        public void SaveVisibilities()
        {
            _visibilityDictionary.Clear();
            XcLayer geometryLayer = _mainVM.GetGeometryLayer();
            if (geometryLayer != null)
            {
                foreach (XcGeometry geom in geometryLayer.Geometry)
                {
                    _visibilityDictionary.Add(geom, geom.IsVisible);
                }
            }
        }

        /// <summary>
        /// Replays saved transforms in dictionary order; since the keys are meshes only, nothing
        /// else is touched.
        /// </summary>
        public void RestoreTransforms()
        {
            foreach (var kvp in _transformDictionary)
            {
                kvp.Key.Transform = kvp.Value;
            }
        }

        public void RestoreShading()
        {
            foreach (var kvp in _shadingDictionary)
            {
                // Every key comes from SaveShading and so is a mesh; the type check only guards
                // the cast.
                if (kvp.Key is XcMesh)
                {
                    XcMesh mesh = kvp.Key as XcMesh;
                    mesh.ShadingMode = kvp.Value;
                }
            }
        }

        public void RestoreTransparencies()
        {
            foreach (var kvp in _transparencyDictionary)
                kvp.Key.IsTransparent = kvp.Value;
        }

        /// <summary>
        /// Mark-number updates stay suspended while menu commands run, so that any update they
        /// request happens at most once at the end instead of per toggle.
        /// </summary>
        public void RestoreShowStates()
        {
            _mainVM.MarkNumbersManager.SuspendMarkNumberUpdate = true;
            foreach (var kvp in _showMenuItemCheckedStates)
            {
                Binding b = BindingOperations.GetBinding(kvp.Key, System.Windows.Controls.MenuItem.IsCheckedProperty);
                if (b != null)
                {
                    IResolver resolver = new Resolver();

                    // The binding path is resolved against the view model to read the current
                    // value, and it must yield a bool or the cast throws. When the current value
                    // differs from the saved one, the item's command is executed to change it. A
                    // command that is not a Command is skipped by the null-conditional call.
                    if ((bool)resolver.Resolve(_mainVM, b.Path.Path) != kvp.Value)
                    {
                        ((kvp.Key).Command as Command)?.DoExecute(null);
                    }
                }
            }
            _mainVM.TreeManager.ReadCustomPieceText(_savedCustomText);
            _mainVM.Settings.UserSettings.ShowLaborHours = _saveShowLaborHours;
            _mainVM.Settings.UserSettings.ShowCraneHours = _saveShowCraneHours;
            _mainVM.Settings.UserSettings.ShowSetPieces = _saveShowSetPieces;
            _mainVM.MarkNumbersManager.SuspendMarkNumberUpdate = false;
            // Catches up with any update requested while suspended, e.g. three toggled items lead
            // to a single layer rebuild here.
            if (_mainVM.MarkNumbersManager.MarkNumbersNeedUpdate)
            {
                _mainVM.MarkNumbersManager.UpdateMarkNumbersLayer();
            }
        }
    

        public void RestoreVisibilites()
        {
            // The previous flag value is kept and put back afterwards rather than forcing false,
            // so a caller that had already suppressed tree updates keeps that suppression.
            bool suppress = _mainVM.ViewManager.SuppressShowHideTreeItems;
            _mainVM.ViewManager.SuppressShowHideTreeItems = true;
            foreach (var kvp in _visibilityDictionary)
            {
                kvp.Key.IsVisible = kvp.Value;
            }
            _mainVM.ViewManager.SuppressShowHideTreeItems = suppress;
        }

        /// <summary>
        /// After this, RestoreTransparencies has nothing to apply until SaveTransparencies runs
        /// again.
        /// </summary>
        public void ClearTransparencies()
        {
            _transparencyDictionary.Clear();
        }

        /// <summary>
        /// Recursive helper for SaveShowStates. Separators and controls that are not Fluent menu
        /// items are skipped. Only items with an IsChecked binding are recorded, and the binding
        /// path must resolve to a bool.
        /// </summary>
        private void SaveMenuItemState(Control control)
        {
            if (control is System.Windows.Controls.Separator)
                return;
            MenuItem menuItem = control as MenuItem;
            if (menuItem == null)
                return;

            Binding b = BindingOperations.GetBinding(menuItem, System.Windows.Controls.MenuItem.IsCheckedProperty);
            if (b != null)
            {
                IResolver resolver = new Resolver();

                _showMenuItemCheckedStates.Add(menuItem, (bool)resolver.Resolve(_mainVM, b.Path.Path));
            }

            // Descends into child items that are themselves Controls; other item objects in
            // ItemsSource are ignored.
            if (menuItem.ItemsSource == null)
                return;

            foreach (var obj in menuItem.ItemsSource)
            {
                Control c = obj as Control;
                if (c != null)
                {
                    SaveMenuItemState(c);
                }
            }
        }
    }
}
