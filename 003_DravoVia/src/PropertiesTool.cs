/*
 * Shows a properties window for the active document's selected entity while the tool is active.
 * OnStart opens a fresh window and turns off critical notes, and OnClose closes the window and
 * restores the earlier critical-notes setting. Changes to SelectedEntity rebind the window through
 * UpdateWindow.
 */
using System.Windows;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;

namespace DravoVia
{
    public class PropertiesTool : ToolBase
    {
        PropertiesWindow m_Window;

        public PropertiesTool(MainWindowViewModel mainVM) : base(mainVM, eLicenseTypes.Trial, eDocType.ThreeD, eTreeStyle.Attributes, "properties.png", eCommandLocation.Ribbon)
        {
        }

        /// <summary>
        /// Saved in OnStart and restored in OnClose; if the tool closes without having started,
        /// true is restored.
        /// </summary>
        bool wasCriticalNotesEnabled = true;
        protected override void OnStart()
        {
            wasCriticalNotesEnabled = _mainVM.ViewManager.CriticalNotesEnabled;
            // Any window left from an earlier start is closed first, so only one stays open.
            m_Window?.Close();
            m_Window = new PropertiesWindow(_mainVM);
            m_Window.Owner = Application.Current.MainWindow;
            m_Window.Show();
            _mainVM.SnapWindowLocation(m_Window);
            _mainVM.ViewManager.CriticalNotesEnabled = false;

            UpdateWindow();
        }

        protected override void OnClose()
        {
            m_Window?.Close();
            _mainVM.ViewManager.CriticalNotesEnabled = wasCriticalNotesEnabled;
        }

        protected override void OnActiveDocPropertyChanged(string propertyName)
        {
            if (IsActive)
            {
                if (propertyName == "SelectedEntity")
                {
                    UpdateWindow();
                }
            }
        }

        private void UpdateWindow()
        {
            if (m_Window == null)
            {
                return;
            }
            // The DataContext is cleared first, so with no selection the window shows nothing, and
            // selecting the same entity again still rebinds it.
            m_Window.DataContext = null;
            XcEntity ent = _mainVM.ActiveDoc.SelectedEntity;
            if (ent == null)
            {
                return;
            }

            // Missing keys are added with empty values, so XDIM, YDIM, ZDIM and WGHT all exist on
            // the entity before it becomes the DataContext; existing values are left unchanged.
            if (!ent.CustomData.ContainsKey("XDIM"))
            {
                ent.CustomData.Add("XDIM", "");
            }
            if (!ent.CustomData.ContainsKey("YDIM"))
            {
                ent.CustomData.Add("YDIM", "");
            }
            if (!ent.CustomData.ContainsKey("ZDIM"))
            {
                ent.CustomData.Add("ZDIM", "");
            }
            if (!ent.CustomData.ContainsKey("WGHT"))
            {
                ent.CustomData.Add("WGHT", "");
            }

            m_Window.DataContext = ent;
        }
    }
}
