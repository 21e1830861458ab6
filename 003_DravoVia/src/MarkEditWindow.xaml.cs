/*
 * Hosts the mark editing tool in a window whose bindings see both the main view model and the tool
 * through one anonymous data context object. Whenever the list view's selection may have changed,
 * after a mouse or key release, the selected items are copied into a new collection and handed to
 * the tool as SelectedMarks. Closing the window deactivates the tool, and the snap handler lets
 * the main view model place the window.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for MarkEditWindow.xaml
    /// </summary>
    public partial class MarkEditWindow : Window {

        private MainWindowViewModel mainVM;
        private MarkEditTool markEditTool;

        public MarkEditWindow(MainWindowViewModel mainVM, MarkEditTool markEditTool) {
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);

            // set up data context
            DataContext = new { MainWindowVM = mainVM, MarkEditTool = markEditTool };
            this.mainVM = mainVM;
            this.markEditTool = markEditTool;
        }

        void OnWindowClosed(object sender, EventArgs e) {
            markEditTool.IsActive = false;
        }
        void OnSnapLocation(object sender, RoutedEventArgs e) {
            mainVM.SnapWindowLocation(this);
        }

        /// <summary>
        /// Each call assigns a new collection rather than changing the existing one, so the tool
        /// sees the assignment of a whole new selection.
        /// </summary>
        void OnListViewMouseUp(object sender, MouseButtonEventArgs e) {
            ObservableCollection<MarkEditItem> selected = new ObservableCollection<MarkEditItem>();
            foreach (object obj in listView.SelectedItems) {
                selected.Add(obj as MarkEditItem);
            }

            markEditTool.SelectedMarks = selected;
        }

        void OnListViewKeyUp(object sender, KeyEventArgs e) {
            ObservableCollection<MarkEditItem> selected = new ObservableCollection<MarkEditItem>();
            foreach (object obj in listView.SelectedItems) {
                selected.Add(obj as MarkEditItem);
            }

            markEditTool.SelectedMarks = selected;
        }

        void OnCancelButtonClicked(object sender, RoutedEventArgs e) {
            this.Close();
        }
    }
}
