/*
 * Hosts the model tree view and keeps it in step with the view model. When the active document's
 * selected entity changes, the entity's index path is computed, and the matching tree item is
 * expanded, realized and focused. Dragging is armed by a mouse press. It previews the operation
 * with an adorner over the hovered item, scrolls near the edges and hands the drop to the view
 * model. The control also rebuilds the context menu on opening, commits inline renames on lost
 * focus and keeps a right-click from breaking an existing selection.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using DravoVia.Core;
using DravoVia.UI;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for XcTreeControl.xaml
    /// </summary>
    public partial class XcTreeControl : UserControl
    {
        /// <summary>
        /// One adorner is reused for every drag, and DragOver moves it over the hovered item.
        /// </summary>
        private DragDropAdorner _adorner = null;
        /// <summary>
        /// Set on any press inside the control and cleared on release or after a drop. Both drag
        /// handlers ignore events while it is false.
        /// </summary>
        private bool _Drag = false;


        public XcTreeControl()
        {
            InitializeComponent();

            // Must come after InitializeComponent, because treeView exists only once the XAML is
            // loaded.
            _adorner = new DragDropAdorner(treeView);
            AdornerLayer.GetAdornerLayer(treeView).Add(_adorner);

            this.DataContextChanged += XcTreeControl_DataContextChanged;
        }

        /// <summary>
        /// Each MainWindowViewModel that becomes the data context is subscribed to, so that active
        /// document changes, and through them selection changes, can be followed.
        /// </summary>
        private void XcTreeControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (DataContext != null)
            {
                if (DataContext is MainWindowViewModel vm)
                {
                    vm.PropertyChanged += Vm_PropertyChanged;
                }
            }
        }

        private void Vm_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(MainWindowViewModel.ActiveDoc)) return;
            if (DataContext is MainWindowViewModel vm)
            {
                if (vm.ActiveDoc == null) return;
                vm.ActiveDoc.PropertyChanged += ActiveDoc_PropertyChanged;
            }
        }

        private void ActiveDoc_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(XcDoc.SelectedEntity)) return;
            if (DataContext is MainWindowViewModel vm)
            {
                if (vm.ActiveDoc?.SelectedEntity == null) return;
                // If no item is found, focus stays where it was.
                int[] path = GetSelectedPath(vm.ActiveDoc.SelectedEntity);
                TreeViewItem found = FindTreeItem(treeView, path);
                found?.Focus();
            }
        }

        /// <summary>
        /// Records each child's index in its parent's Children while walking up, then adds the
        /// root's index in the tree's Items and reverses the list. For example, an entity at index
        /// 2 under a node at index 0 of root item 1 collects 2, 0, 1 and returns 1, 0, 2. The
        /// result always holds at least one index, and an index that is not found is -1.
        /// </summary>
        private int[] GetSelectedPath(XcEntity item)
        {
            List<int> path = new List<int>();
            var parent = item.Parent;
            var child = item;
            while (parent != null)
            {
                path.Add(parent.Children.IndexOf(child));
                child = parent;
                parent = child.Parent;
            }
            path.Add(this.treeView.Items.IndexOf(child));
            path.Reverse();
            return path.ToArray();
        }

        /// <summary>
        /// Descends one path level per call, expanding the current item so its children get
        /// containers. A container is fetched by index only when the items host panel is an
        /// XcVirtualizingStackPanel, and that index is first brought into view if virtualization
        /// has not created it. With any other panel the result is null. At the last index the
        /// container is returned; otherwise the search recurses into it.
        /// </summary>
        private TreeViewItem FindTreeItem(ItemsControl parent, int[] path, int idx = 0)
        {
            if (path[idx] < 0) return null;
            if (parent != null)
            {
                if (parent is TreeViewItem && !((TreeViewItem)parent).IsExpanded)
                {
                    parent.SetValue(TreeViewItem.IsExpandedProperty, true);
                }
                parent.ApplyTemplate();
                // The ItemsHost template part is tried first. Failing that, the presenter is
                // searched in the visual tree, with a layout pass forcing it to exist if needed.
                ItemsPresenter itemsPresenter = (ItemsPresenter)parent.Template.FindName("ItemsHost", parent);
                if (itemsPresenter != null)
                {
                    itemsPresenter.ApplyTemplate();
                }
                else
                {
                    itemsPresenter = UIUtils.FindVisualChild<ItemsPresenter>(parent);
                    if (itemsPresenter == null)
                    {
                        parent.UpdateLayout();
                        itemsPresenter = UIUtils.FindVisualChild<ItemsPresenter>(parent);
                    }
                }
                Panel itemsHostPanel = (Panel)VisualTreeHelper.GetChild(itemsPresenter, 0);

                var tmp = itemsHostPanel.Children;
                var virtualizingPanel = itemsHostPanel as XcVirtualizingStackPanel;
                TreeViewItem tmp1 = null;

                if (virtualizingPanel != null)
                {
                    tmp1 = (TreeViewItem)parent.ItemContainerGenerator.ContainerFromIndex(path[idx]);
                    if (tmp1 == null)
                    {
                        virtualizingPanel.BringIntoView(path[idx]);
                        tmp1 = (TreeViewItem)parent.ItemContainerGenerator.ContainerFromIndex(path[idx]);
                    }
                }

                if (idx == path.Length - 1)
                    return tmp1;

                if (tmp1 != null)
                {
                    TreeViewItem item = FindTreeItem(tmp1, path, idx + 1);
                    if (item != null)
                        return item;
                }
            }

            return null;
        }

        /// <summary>
        /// A drop counts only after a press inside this control and while no context menu is
        /// visible. Clearing the flag stops further drag handling until the next press.
        /// </summary>
        void TreeView_ItemDragDropped(object sender, DragEventArgs e)
        {
            if(!_Drag)
            {
                return;
            }

            if(this.ContextMenu != null)
            {
                if(ContextMenu.IsVisible)
                {
                    return;
                }
            }
            _Drag = false;

            Point position = e.GetPosition(treeView);

            var tvi = treeView.GetTreeViewItemClicked(position);

            if(tvi != null)
            {
                _adorner.Show = false;
            }

            if(DataContext is MainWindowViewModel main)
            {
                if(sender != null)
                {
                    // The source entity comes from the drag data and the target from the
                    // XcTreeItem that received the drop. The key states are passed on unchanged.
                    var src = e.Data.GetData(XcEntity.TreeItemFormat, false) as XcEntity;
                    var dest = (sender as XcTreeItem).DataContext as XcEntity;
                    main.DragDropEntities(src, dest, e.KeyStates);
                }
            }
        }
        //target
        void TreeView_DragOver(object sender, DragEventArgs e)
        {
            if(!_Drag)
            {
                return;
            }

            if(this.ContextMenu != null)
            {
                if(ContextMenu.IsVisible)
                {
                    return;
                }
            }

            // Hidden first and shown again only over a tree item while the drag carries an
            // XcEntity, so the adorner never lingers over empty space.
            _adorner.Show = false;

            Point pt = e.GetPosition(treeView);

            var hit = treeView.InputHitTest(pt);

            var tvi = treeView.GetTreeViewItemClicked(pt);

            if(tvi != null)
            {
                if(DataContext is MainWindowViewModel main)
                {
                    var source = e.Data.GetData(XcEntity.TreeItemFormat, false) as XcEntity;

                    if (source != null)
                    {
                        // The returned operation, drawn over the item's bounds in tree
                        // coordinates, is what the adorner shows.
                        eDragDropOperation op = main.TreeManager.DragDropEntities(
                            source,
                            tvi.DataContext as XcEntity,
                            false);
                        var rc = tvi.TransformToAncestor(treeView).TransformBounds(new Rect(tvi.RenderSize));
                        _adorner.ItemBounds = rc;
                        _adorner.DragDropOperation = op;
                        _adorner.Show = true;
                    }
                }
            }

            var scrollViewer = UIUtils.FindVisualChild<ScrollViewer>(treeView);
            double TOP_SCROLL_MARGIN = 10;
            double yPos = e.GetPosition(treeView).Y;
            double SCROLL_AMT = 20;
            // Within 10 pixels of either edge, each DragOver event scrolls 20 pixels. For example,
            // in a 300 pixel tall tree a pointer at y 295 is past 290 and scrolls down.
            if (yPos < TOP_SCROLL_MARGIN)
            {
                // Scroll up.
                scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset - SCROLL_AMT);
            }
            else if (yPos > treeView.ActualHeight - TOP_SCROLL_MARGIN)
            {
                // Scroll down.
                scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset + SCROLL_AMT);
            }
        }

        private void TreeView_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            var elem = sender as FrameworkElement;

            if (DataContext is MainWindowViewModel main)
            {
                ContextMenuBuilder.BuildContextMenu(elem, main, true, false);
            }
        }

        /// <summary>
        /// Rename the tree item if its name changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void XcTreeControlItem_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (DataContext is MainWindowViewModel main && main.ActiveDoc != null)
            {
                TextBox tbOld = sender as TextBox;
                // Expects the edit TextBox to sit in a StackPanel inside a ContentControl whose
                // content StackPanel holds the displayed TextBlock. The last TextBlock found there
                // wins, and the rename runs only if the text changed.
                var tControl = (((tbOld.Parent as StackPanel).Parent) as ContentControl);
                TextBlock tbNew = null;
                foreach (var child in ((tControl.Content as StackPanel).Children))
                {
                    if (child is TextBlock)
                    {
                        tbNew = child as TextBlock;
                    }
                }

                if (tbNew == null) return;

                if (tbNew.Text != tbOld.Text)
                {
                    tbNew.Text = tbOld.Text;
                    main.TreeManager.RenameTreeItem(tbNew.Text);
                }
            }
        }
        private void Image_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {

            if (DataContext is MainWindowViewModel main)
            {
                main.ShowModelTree = false;
            }
        }

        private void TreeView_PreviewMouseRightButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            TreeViewItem tvi = null;

            DependencyObject obj = e.OriginalSource as DependencyObject;

            // Climbs from the clicked element, usually text or an image, to the TreeViewItem that
            // holds it.
            while (obj != null)
            {
                if (obj is TreeViewItem)
                {
                    break;
                }
                obj = System.Windows.Media.VisualTreeHelper.GetParent(obj);
            }

            tvi = obj as TreeViewItem;

            if (tvi != null)
            {
                var entity = tvi.DataContext as XcEntity;

                if (entity == null || entity.IsSelected || entity.IsMultiSelected)
                {
                    e.Handled = true; // handled -> will not handle the selection of multiple items, will keep all entities selected!
                    return;
                }

                // Focusing an unselected TreeViewItem makes WPF select it. Marking the event
                // handled stops the default right-click processing.
                tvi.Focus();
                e.Handled = true;
            }
        }

        private void UserControl_PreviewMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            _Drag = false;
        }

        /// <summary>
        /// Preview events arrive before child elements handle the press, so every press inside the
        /// control arms dragging.
        /// </summary>
        private void UserControl_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            _Drag = true;
        }
    }
}
