/*
 * Builds a sorted list of the commands in the main window's Fluent ribbons.
 * UpdateAutoCompleteItems walks the visual tree of every Ribbon in the main window. It wraps each
 * eligible menu item, button, toggle button and drop-down entry in an XcProgramControl with its
 * header text, icon text, the control itself and its containers. The result is published through
 * AllProgramControls, which raises a change notification. Nothing is collected in the constructor,
 * so AllProgramControls stays null until UpdateAutoCompleteItems has run.
 */
using Fluent;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DravoVia.Core;
using DravoVia.UI;
using Button = Fluent.Button;
using MenuItem = Fluent.MenuItem;

namespace DravoVia
{
    public class ProgramSearchManager : ViewModelBase
    {
        private MainWindowViewModel m_MainVM;
        /// <summary>
        /// Holds a deferred OrderBy over the list built in UpdateAutoCompleteItems, so each
        /// enumeration sorts that list again.
        /// </summary>
        private IOrderedEnumerable<XcProgramControl> m_AllProgramControls;
        private XcProgramControl m_SelectedProgramControl;

        public ProgramSearchManager(MainWindowViewModel mainVM)
        {
            m_MainVM = mainVM;
        }

        public IOrderedEnumerable<XcProgramControl> AllProgramControls
        {
            get => m_AllProgramControls;
            set
            {
                m_AllProgramControls = value;
                FirePropertyChanged("AllProgramControls");
            }
        }

        /// <summary>
        /// A fixed list of three field names; this class exposes it but does not read it itself.
        /// </summary>
        private readonly string[] m_MatchingFields = new string[] { "Name", "Content", "ToolTip" };
        public string[] MatchingFields => m_MatchingFields;

        public XcProgramControl SelectedProgramControl
        {
            get => m_SelectedProgramControl;
            set
            {
                m_SelectedProgramControl = value;
                FirePropertyChanged("SelectedProgramControl");
            }
        }

        public void UpdateAutoCompleteItems()
        {
            List<XcProgramControl> autoItems = new List<XcProgramControl>();
            // Only ribbons present in the main window's visual tree are found, and each call
            // rebuilds the whole list from scratch.
            List<Ribbon> ribbons = UIUtils.FindVisualChildren<Ribbon>(Application.Current.MainWindow).ToList();
            foreach (Ribbon ribbon in ribbons)
            {
                var ribbonMenuItems = UIUtils.FindVisualChildren<MenuItem>(ribbon.Menu);
                foreach (var ribbonMenuItem in ribbonMenuItems)
                {
                    // Only leaf entries of the ribbon menu are taken: a header is required, and
                    // items that have child items of their own are skipped.
                    if (ribbonMenuItem.Header != null && ribbonMenuItem.Items.Count <= 0)
                    {
                        string iconStr = ribbonMenuItem.Icon?.ToString();
                        // When the icon is an Image control, its Source text is used instead of
                        // the control's own ToString text.
                        if (ribbonMenuItem.Icon is Image img)
                        {
                            iconStr = img.Source?.ToString();
                        }
                        // Menu entries record their parent control and the ribbon menu as
                        // containers; the parent becomes null when it is not a Control.
                        XcProgramControl ribItem = new XcProgramControl(ribbonMenuItem.Header.ToString(), iconStr, ribbonMenuItem, ribbonMenuItem.Parent as Control, ribbon.Menu as Control);
                        autoItems.Add(ribItem);
                    }
                }

                foreach (RibbonTabItem ribTab in ribbon.Tabs)
                {
                    // A tab is scanned only when it has a header, is Visible and is not headed
                    // "Plugins"; hidden or collapsed tabs add nothing.
                    if (ribTab.Header != null && ribTab.Visibility == Visibility.Visible && !ribTab.Header.ToString().Equals("Plugins"))
                    {
                        var ribButtons = UIUtils.FindVisualChildren<Button>(ribTab);
                        foreach (var ribButton in ribButtons)
                        {
                            if (ribButton.Header != null)
                            {
                                string iconStr = ribButton.Icon?.ToString();
                                // Buttons fall back to the LargeIcon text when Icon is null or
                                // gives empty text.
                                if (string.IsNullOrEmpty(iconStr))
                                {
                                    iconStr = ribButton.LargeIcon?.ToString();
                                }
                                // Buttons and toggles have no intermediate parent, so null is
                                // passed and the tab is recorded as the container.
                                XcProgramControl ribItem = new XcProgramControl(ribButton.Header.ToString(), iconStr, ribButton, null, ribTab);
                                autoItems.Add(ribItem);
                            }
                        }
                        var ribToggles = UIUtils.FindVisualChildren<ToggleButton>(ribTab);
                        foreach (var ribToggle in ribToggles)
                        {
                            if (ribToggle.Header != null)
                            {
                                string iconStr = ribToggle.Icon?.ToString();
                                if (string.IsNullOrEmpty(iconStr))
                                {
                                    iconStr = ribToggle.LargeIcon?.ToString();
                                }
                                XcProgramControl ribItem = new XcProgramControl(ribToggle.Header.ToString(), iconStr, ribToggle, null, ribTab);
                                autoItems.Add(ribItem);
                            }
                        }

                        var ribDropdowns = UIUtils.FindVisualChildren<DropDownButton>(ribTab);
                        foreach (var ribDropdown in ribDropdowns)
                        {
                            if (ribDropdown.Header != null)
                            {
                                // Only drop-downs with a header are searched. The drop-down itself
                                // is not added, only its leaf menu items, each with the drop-down
                                // as parent and the tab as container.
                                var ribDropdownMenuItems = UIUtils.FindVisualChildren<MenuItem>(ribDropdown);
                                foreach (var ribDropdownMenuItem in ribDropdownMenuItems)
                                {
                                    if (ribDropdownMenuItem.Header != null && ribDropdownMenuItem.Items.Count <= 0)
                                    {
                                        string iconStr = ribDropdownMenuItem.Icon?.ToString();
                                        if (ribDropdownMenuItem.Icon is Image img)
                                        {
                                            iconStr = img.Source?.ToString();
                                        }
                                        XcProgramControl ribItem = new XcProgramControl(ribDropdownMenuItem.Header.ToString(), iconStr, ribDropdownMenuItem, ribDropdown, ribTab);
                                        autoItems.Add(ribItem);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The list is sorted by Name; because OrderBy is stable, entries with equal names all
            // stay in the list in the order they were collected.
            AllProgramControls = autoItems.OrderBy(a => a.Name);
        }
    }
}
