/*
 * Code-behind for a markup panel that keeps a tree of markups, a notes text box, a type combo box
 * and drag-and-drop in step with the MainWindowViewModel used as DataContext. Picking a tree item
 * makes it the active document's SelectedMarkup, which the notes window and the type combo box
 * then work on. During a drag, DragOver calls MarkupManager.DragDropMarkup with false and shows
 * the returned operation on an adorner over the target item. A drop makes the same call with true.
 * The notes window is kept as a single instance that is rebuilt only after it closes.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;

namespace DravoVia
{
    public partial class MarkupsControl : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Holds the one open notes window; NoteWindow_Closed clears it, so the next click creates
        /// a new one.
        /// </summary>
        NotesWindow noteWind;
        /// <summary>
        /// Adorner over the tree that marks the drag target's bounds and operation during DragOver;
        /// it is hidden when a drop lands on an item.
        /// </summary>
        DragDropAdorner overlay;
        /// <summary>
        /// Border colour shown while the pointer is over the editor; MouseLeave restores the system
        /// dark brush.
        /// </summary>
        System.Windows.Media.SolidColorBrush markerBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.LightSkyBlue);

        public MarkupsControl()
        {
            InitializeComponent();
            // The adorner goes on the tree's adorner layer during construction, so that layer has
            // to be found in the tree's visual ancestors at this point.
            overlay = new DragDropAdorner(treeView);
            var layer = AdornerLayer.GetAdornerLayer(treeView);
            layer.Add(overlay);

            txtEditor.BorderThickness = new Thickness(1);
            txtEditor.BorderBrush = SystemColors.ControlDarkBrush;
        }

        private void treeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (DataContext is MainWindowViewModel vm && vm.ActiveDoc != null)
            {
                // The "as" cast sets SelectedMarkup to null when the new tree item is not an
                // XcMarkup.
                vm.ActiveDoc.SelectedMarkup = e.NewValue as XcMarkup;
            }
            
        }

        private void txtEditor_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            txtEditor.BorderBrush = markerBrush;
        }

        private void txtEditor_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            txtEditor.BorderBrush = SystemColors.ControlDarkBrush;
        }

        private void txtEditor_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            MainWindowViewModel m = DataContext as MainWindowViewModel;
            // With no active document or no selected markup, the user gets a message and no window
            // opens.
            if (m.ActiveDoc == null || m.ActiveDoc.SelectedMarkup == null) { MessageBox.Show("Please select a markup first."); return; }

            // Allows only one notes window: later clicks bring the open one into focus instead of
            // creating another.
            if (noteWind == null)
            {
                noteWind = new NotesWindow(m);
                noteWind.Owner = Application.Current.MainWindow;
                // The window is bound to the markup selected when it opens; a later tree selection
                // does not rebind it here.
                noteWind.DataContext = m.ActiveDoc.SelectedMarkup;
                GraphicsOptionsManager.ApplyTheme(noteWind);
                noteWind.Show();
                noteWind.Closed += NoteWindow_Closed;
            }
            else
                noteWind.Focus();
        }

        private void NoteWindow_Closed(object sender, EventArgs e)
        {
            noteWind = null;
        }

        private void txtEditor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Tab)
            {
                // Tab opens the notes window just as a click does; the null event args are never
                // read by txtEditor_Click.
                txtEditor_Click(sender, null);
            }
        }

        private void btnTransfer_Click(object sender, RoutedEventArgs e)
        {
            nameBox.Focus();
        }

        private void treeView_ItemDragDropped(object sender, DragEventArgs e)
        {
            // Drag events are ignored while this control's context menu is showing.
            if (ContextMenu != null && ContextMenu.IsVisible) { return; }

            var point = e.GetPosition(treeView);
            var clickedTvi = treeView.GetTreeViewItemClicked(point);
            if (clickedTvi != null) { overlay.Show = false; }

            if (DataContext is MainWindowViewModel vm && sender != null)
            {
                var obj = e.Data.GetData(typeof(XcMarkup).FullName, false) as XcMarkup;
                // The sender is cast to XcTreeItem; its DataContext gives the destination, which
                // is null when it is not a markup.
                var dest = ((XcTreeItem)sender).DataContext as XcMarkup;
                vm.MarkupManager.DragDropMarkup(obj, dest, true);
            }
        }

        private void treeView_DragOver(object sender, DragEventArgs e)
        {
            if (ContextMenu != null && ContextMenu.IsVisible) { return; }
            overlay.Show = false;

            var point = e.GetPosition(treeView);
            var hitTest = treeView.InputHitTest(point);

            TreeViewItem clickedTvi = treeView.GetTreeViewItemClicked(point);
            if (clickedTvi != null)
            {

                //Process the operation which will be performed
                var vm = DataContext as MainWindowViewModel;
                if (vm != null)
                {
                    var dragObj = e.Data.GetData(typeof(XcMarkup).FullName, false) as XcMarkup;
                    if (dragObj != null)
                    {
                        // Passing false returns the operation without committing it, so it can be
                        // previewed; the drop handler passes true.
                        var o = vm.MarkupManager.DragDropMarkup(dragObj, clickedTvi.DataContext as XcMarkup, false);

                        // Converts the item's bounds into tree coordinates so the adorner lines up
                        // with the item's row.
                        var clickedBounds = clickedTvi.TransformToAncestor(treeView).TransformBounds(new Rect(clickedTvi.RenderSize));

                        //Show the drag drop overlay
                        overlay.ItemBounds = clickedBounds;
                        overlay.DragDropOperation = o;
                        overlay.Show = true;
                    }

                }
            }

            //Handle Scrolling Here
            var scrollViewer = UIUtils.FindVisualChild<ScrollViewer>(treeView);
            // Auto-scroll: each DragOver within 10 px of the top or bottom edge moves the view 20
            // px. For example, with a tree 300 px high, a pointer at Y=295 is above 290 and
            // scrolls down by 20.
            double tolerance = 10;
            var verticalPos = e.GetPosition(treeView).Y;
            double offset = 20;
            if (verticalPos < tolerance) // Top of visible list?
            {
                //Scroll up 
                scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset - offset);
            }
            else if (verticalPos > treeView.ActualHeight - tolerance) //Bottom of visible list?
            {
                //Scroll down
                scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset + offset);
            }
        }

        private void markupsControl_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            FrameworkElement element = sender as FrameworkElement;

            if (DataContext is MainWindowViewModel vm)
            {
                // The menu is rebuilt on every opening, from the view model as it stands at that
                // moment.
                ContextMenuBuilder.BuildMarkupContextMenu(element, vm);
            }
        }

        private void Selector_OnSelectionChanged(Object sender, SelectionChangedEventArgs e)
        {
            MainWindowViewModel vm = DataContext as MainWindowViewModel;
            if (vm?.ActiveDoc?.SelectedMarkup != null)
            {
                var markup = vm.ActiveDoc.SelectedMarkup;

                var typeDesc = (sender as ComboBox).SelectedValue as string;
                // Matches the chosen text against each type's Value; when nothing matches,
                // TypeColor is left unchanged.
                var type = vm.Settings.AccountabilitySettings.Types.FirstOrDefault(x => x.Value == typeDesc);

                if (type != null)
                {
                    // The type's colour is stored on the markup as a comma-joined string of
                    // values.
                    markup.TypeColor = XcColor.CommaJoinValues(type.Color);
                }
            }
        }
    }
}
