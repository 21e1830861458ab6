/*
 * A WPF window lets the user build a path template as a tree of DynamicPathItem nodes rooted at a
 * chosen drive. Picking a drive replaces the whole tree with one root node. The add buttons then
 * attach folder, number, linked-folder or custom-string nodes. After folder and string additions
 * the tree is resolved through ReleaseSettings.ResolvePath, and the first resulting path is shown
 * as an example. The button panel is enabled only while the root collection holds items, which is
 * tracked through CollectionChanged.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using DravoVia.Geometry;

namespace DravoVia.Settings {
    /// <summary>
    /// Interaction logic for CyteRelDynamicPathSettingsControl.xaml
    /// </summary>
    public partial class CyteRelDynamicPathSettingsControl : Window {
        /// <summary>
        /// Registered with default metadata, so the property starts out null and has no change
        /// callback.
        /// </summary>
        public static readonly DependencyProperty PathProperty = 
            DependencyProperty.Register("Path", typeof(string), typeof(CyteRelDynamicPathSettingsControl), new PropertyMetadata());
        public string Path {
            get => (string)GetValue(PathProperty);
            set => SetValue(PathProperty, value);
        }

        /// <summary>
        /// The tree view binds to this root collection through DataContext = this. Drive selection
        /// keeps it at a single root node. The add handlers read its first or last entry, so they
        /// need it to be non-empty, and the disabled button panel guards that case.
        /// </summary>
        private readonly ObservableCollection<DynamicPathItem> _items = new ObservableCollection<DynamicPathItem>();

        public ObservableCollection<DynamicPathItem> Items => _items;

        /// <summary>
        /// Holds the tree view's current selection. It is null when nothing is selected or the
        /// selection is not a DynamicPathItem, and then the linked-folder and custom-string
        /// handlers return without doing anything.
        /// </summary>
        private DynamicPathItem selectedItem;

        public CyteRelDynamicPathSettingsControl() {
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);
            FilesTreeView.DataContext = this;
            // Only fixed and network drives are listed, by their root names such as "C:\".
            DriveInfo.GetDrives().Where(a => a.DriveType == DriveType.Fixed || a.DriveType == DriveType.Network).Select(a => a.Name).ForEach(a => drivesCombobox.Items.Add(a));
            Items.CollectionChanged += ItemsCollectionChanged;
            // The collection was just created and is empty here, so the panel starts disabled.
            // Later changes are handled by ItemsCollectionChanged.
            if (Items.Count == 0) {
                buttonPanel.IsEnabled = false;
            } else {
                buttonPanel.IsEnabled = true;
            }
        }

        private void ItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            if (Items == null)
                return;
            if (Items.Count == 0) {
                buttonPanel.IsEnabled = false;
            } else {
                buttonPanel.IsEnabled = true;
            }
        }

        private void FilesTreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e) {
            selectedItem = FilesTreeView.SelectedItem as DynamicPathItem;
        }

        private void drivesCombobox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            if (drivesCombobox.SelectedItem == null)
                return;
            // Clearing first means that switching drives discards the whole tree built under the
            // previous drive.
            Items.Clear();
            DynamicPathItem item = new DynamicPathItem();
            item.Name = drivesCombobox.SelectedItem.ToString();
            item.Icon = "\uF03E";
            Items.Add(item);
        }

        private void AddNewFolderButton_Click(object sender, RoutedEventArgs e) {
            OpenFolderDialog folderDialog = new OpenFolderDialog();
            List<string> paths = new List<string>();
            (DataContext as ReleaseSettings).ResolvePath(Items.First(), "", paths);
            if (paths.Count > 0) {
                folderDialog.DefaultDirectory = paths.First();
            } else {
                folderDialog.DefaultDirectory = Items.First().ToString();
            }
            IntPtr factoryHandle = new System.Windows.Interop.WindowInteropHelper(this).Handle;
            bool? result = folderDialog.ShowDialog();
            if (result.HasValue && result.Value) {
                // The new folder is inserted at the front of the deepest group that
                // FindLastSelectedDynamicPathGroup finds, not under the tree view's selection.
                DynamicPathItem parent = FindLastSelectedDynamicPathGroup();
                DynamicPathItem newFolderItem = new DynamicPathItem();
                newFolderItem.Name = new System.IO.DirectoryInfo(folderDialog.FolderName).Name;
                newFolderItem.Icon = "\uEF15";
                newFolderItem.Parent = parent;
                parent.Children.Insert(0, newFolderItem);
            }
            // Refreshes the example from the root node. If resolution yields no path, the previous
            // example text stays.
            List<string> p = new List<string>();
            MainWindowViewModel.Instance.Settings.ReleaseSettings.ResolvePath(Items[0], "", p);
            if (p.Count > 0) {
                examplePathBlock.Text = p[0];
            }
        }

        /// <summary>
        /// Adds a "Number" node without any dialog, inserted at index 0 of the same group that new
        /// folders go into.
        /// </summary>
        private void AddNumberButton_Click(object sender, RoutedEventArgs e) {
            DynamicPathItem parent = FindLastSelectedDynamicPathGroup();
            DynamicPathItem newFolderItem = new DynamicPathItem();
            newFolderItem.Name = "Number";
            newFolderItem.Icon = "\uEC55";
            newFolderItem.Parent = parent;
            parent.Children.Insert(0, newFolderItem);
        }

        /// <summary>
        /// Linked folders are appended under the selected item, whereas new folders and numbers are
        /// inserted at the front of the deepest group.
        /// </summary>
        private void AddExistingFolderButton_Click(object sender, RoutedEventArgs e) {
            if (selectedItem == null)
                return;
            OpenFolderDialog folderDialog = new OpenFolderDialog();
            IntPtr factoryHandle = new System.Windows.Interop.WindowInteropHelper(this).Handle;
            bool? result = folderDialog.ShowDialog();
            if (result.HasValue && result.Value) {
                DynamicPathItem newFolder = new DynamicPathItem();
                newFolder.Name = "Linked folder: " + new System.IO.DirectoryInfo(folderDialog.FolderName).Name;
                newFolder.Icon = "\uF421";
                newFolder.Parent = selectedItem;
                selectedItem.Children.Add(newFolder);
            }
            List<string> p = new List<string>();
            MainWindowViewModel.Instance.Settings.ReleaseSettings.ResolvePath(Items[0], "", p);
            if (p.Count > 0) {
                examplePathBlock.Text = p[0];
            }
        }

        private void AddCustomButton_Click(object sender, RoutedEventArgs e) {
            if (selectedItem == null)
                return;
            StringInput stringDialog = new StringInput("String to add", "", true);
            stringDialog.ShowDialog();
            // DialogResult is true only when the string dialog was accepted. Cancelling still
            // falls through to the example refresh below.
            if (stringDialog.DialogResult == true) {
                DynamicPathItem parent = FindLastSelectedDynamicPathGroup();
                DynamicPathItem newFolder = new DynamicPathItem();
                newFolder.Name = "Custom string: " + stringDialog.Result;
                newFolder.Icon = "\uEE29";
                newFolder.Parent = selectedItem;
                selectedItem.Children.Add(newFolder);
            }
            List<string> p = new List<string>();
            MainWindowViewModel.Instance.Settings.ReleaseSettings.ResolvePath(Items[0], "", p);
            if (p.Count > 0) {
                examplePathBlock.Text = p[0];
            }
        }

        /// <summary>
        /// Walks down from the last root node, at each level following the first child whose name
        /// does not start with '-'. It stops at a node that has no children or whose children all
        /// start with '-'. Example: root "C:\" with children ["-x", "Number"] moves to "Number",
        /// and if "Number" has no children, that node is returned.
        /// </summary>
        private DynamicPathItem FindLastSelectedDynamicPathGroup() {
            DynamicPathItem item = Items.Last();
            while (item.Children.Count > 0) {
                if (item.Children.All(a => a.Name.StartsWith('-')))
                    break;
                item = item.Children.First(a => !a.Name.StartsWith('-'));
            }
            return item;
        }

        private void RemoveItemMenuItem_Click(object sender, RoutedEventArgs e) {
            if (FilesTreeView.SelectedItem == null)
                return;
            // Removal goes through the Parent link that the add handlers set on each node they
            // create, so the node leaves the Children list it was placed in.
            DynamicPathItem item = (DynamicPathItem)FilesTreeView.SelectedItem;
            item.Parent.Children.Remove(item);
        }

        private void OK_Click(object sender, RoutedEventArgs e) {
            // Setting DialogResult to true tells the ShowDialog caller that the user accepted.
            // Closing the window any other way returns false.
            DialogResult = true;
            Close();
        }
    }
    /// <summary>
    /// A tree node with a display name, an icon glyph, a parent back-reference and an observable
    /// child list. The tree view updates on child inserts and removals, but the Name and Icon
    /// setters only store the value.
    /// </summary>
    public class DynamicPathItem : DravoVia.UI.ViewModelBase {
        private string _name;
        private string _icon;
        private DynamicPathItem _parent;
        private ObservableCollection<DynamicPathItem> _children = new ObservableCollection<DynamicPathItem>();

        public string Name {
            get => _name;
            set => _name = value;
        }

        public string Icon {
            get => _icon;
            set => _icon = value;
        }

        /// <summary>
        /// Excluding Parent keeps XmlSerializer from following the back-reference, which would form
        /// a cycle with Children. As a result, Parent is not restored when the tree is
        /// deserialized.
        /// </summary>
        [XmlIgnore]
        public DynamicPathItem Parent {
            get => _parent;
            set => _parent = value;
        }

        public ObservableCollection<DynamicPathItem> Children {
            get => _children;
            set => _children = value;
        }
    }
}
