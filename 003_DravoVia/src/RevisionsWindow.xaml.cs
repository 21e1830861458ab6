/*
 * Shows a revision management tool and builds a submenu of predefined revision names taken from
 * the release settings. Each generated menu item calls AddRevision on the tool with its header
 * text, so the visible label is also the value added. Closing a grid editor commits the current
 * row edit.
 */
using System.Windows;
using System.Windows.Controls;
using DravoVia.Settings;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for RevisionsWindow.xaml
    /// </summary>
    public partial class RevisionsWindow
    {
        private ReleaseSettings settings;

        public RevisionsWindow(RevisionManagmentTool tool, ReleaseSettings settings)
        {
            InitializeComponent();
            this.DataContext = tool;
            this.settings = settings;
            // Must run after InitializeComponent and after settings is stored, because it reads
            // both DefaultMenuItems and settings.
            CreateMenuItems();
        }

        private void CreateMenuItems()
        {
            if (DefaultMenuItems == null)
            {
                MessageBox.Show("No menu is loaded in revisions");
                return;
            }

            // Generated items go under the first child of DefaultMenuItems; if that child is not a
            // MenuItem, helper is null and the loop throws on the first option.
            MenuItem helper = DefaultMenuItems.Items[0] as MenuItem;
            foreach(Core.StringWrapper str in settings.PredefinedRevisionOptions)
            {
                MenuItem menuItem = new MenuItem();
                menuItem.Header = str.Name;
                menuItem.Click += AddItem;
                helper.Items.Add(menuItem);
            }
        }

        private void AddItem(object sender, RoutedEventArgs e)
        {
            if(sender is MenuItem m)
                (DataContext as RevisionManagmentTool).AddRevision(m.Header.ToString());
        }

        private void OnBoxClose(object sender, RoutedEventArgs e)
        {
            ((DataGrid)sender).CommitEdit(DataGridEditingUnit.Row, true);
        }
    }
}
