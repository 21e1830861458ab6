/*
 * Extends the WPF TreeView with keyboard navigation, multiselection, click-to-deselect and drag
 * and drop, all driven through view models read by reflection. The item view models are expected
 * to expose IsSelected, IsMultiSelected, IsEditing, Parent and Children properties, and the
 * control changes selection by setting those flags rather than touching containers. Selection
 * changes are combined with the Ctrl and Shift key state to either keep the old item selected,
 * mark a range, or clear every multiselect flag. A drag starts when PreviewMouseLeftButtonDown
 * records a start point and item and PreviewMouseMove then passes a distance threshold. A drop
 * raises ItemDragDropped with the TreeViewItem under the mouse.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using TreeView = System.Windows.Controls.TreeView;

namespace DravoVia.UI
{
    /// <summary>
    /// Provides basic, but fairly functional multiselection to the TreeView control
    /// </summary>
    public class XcTreeView: TreeView
    {
        //  Can go back and forth using the UP/DOWN ARROW

        #region Fields

        bool allowDeselection;
        /// <summary>
        /// When true, SelectedItemChanged applies the Ctrl and Shift rules; when false, selection
        /// changes are left to the base TreeView.
        /// </summary>
        bool allowMultiselect;

        // For drag and drop
        private Point dragStartPt;
        /// <summary>
        /// Item under the mouse at left-button press; null means a later mouse move never starts a
        /// drag.
        /// </summary>
        private TreeViewItem itemBeingDragged;
        private DragEventHandler dragDropped;
        private bool dragAllowed;
        /// <summary>
        /// Drag thresholds in pixels, computed once from the first dragged item's height and then
        /// reused for later drags.
        /// </summary>
        private int dragStartMinMvtVertDist;
        private int dragStartMinMvtHorizDist;

        #endregion

        #region Public Events

        /// <summary>
        /// The handler receives the TreeViewItem under the drop point as sender, which is null when
        /// the drop lands outside any item.
        /// </summary>
        public event DragEventHandler ItemDragDropped
        {
            add => dragDropped += value;
            remove => dragDropped -= value;
        }

        #endregion

        #region Private Events

        private void this_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            object selectedItem = SelectedItem;
            if (selectedItem is null) return;

            // Up and Down move selection only among siblings, and marking them handled keeps the
            // TreeView's own arrow navigation from also running.
            switch (e.Key)
            {
                case Key.Up:
                    MoveFocusedItemUp(selectedItem);
                    e.Handled = true;
                    break;
                case Key.Down:
                    MoveFocusedItemDown(selectedItem);
                    e.Handled = true;
                    break;
                default:
                    break;
            }
        }

        private void this_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void this_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // FindVisualParentTreeViewItem returns null only when the click landed outside every
            // item, which is what counts as an empty area here.
            if (allowDeselection &&
                FindVisualParentTreeViewItem(e.OriginalSource as DependencyObject) is null)
            {
                // We clicked in an empty area in the treeView
                Focus();
                IEnumerable itemsSource = ItemsSource;
                if (itemsSource is not null)
                    DeslectAll(itemsSource);
            }
        }

        private void this_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (allowMultiselect)
            {
                // The modifier keys are read at the moment the selection changes, not when the
                // click started.
                if (CtrlPressed)
                {
                    if (e.OldValue is not null && e.NewValue is not null)
                    {
                        // Multiselect
                        PropertyInfo pi = e.OldValue.GetType().GetProperty("IsSelected");
                        // Setting the previous item back to selected leaves both the old and the
                        // new item selected.
                        pi.SetValue(e.OldValue, true);
                    }
                }
                else if (ShiftPressed)
                {
                    if (e.OldValue is not null && e.NewValue is not null)
                    {
                        // Multiselect
                        MultiSelect(e.OldValue, e.NewValue);
                    }
                }
                else
                {
                    // A plain selection change clears IsMultiSelected on every view model in the
                    // tree.
                    IEnumerable itemsSource = ItemsSource;
                    if (itemsSource is not null)
                        DeMultiselectAll(itemsSource);
                }
            }
        }

        #endregion

        #region Public Methods

        public void UpdateDragStartPt(object sender, MouseButtonEventArgs e)
        {
            dragStartPt = e.GetPosition(this);
            itemBeingDragged = GetTreeViewItemClicked(dragStartPt);
        }

        #endregion

        #region Private Events

        private void this_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed && !dragAllowed)
            {
                if (itemBeingDragged is null) return; // Don't allow if the mouse drag doesn't start at a tree view item

                Point position = e.GetPosition(this);

                // Need a first "confirm drag" so we don't spam dragging
                // https://docs.microsoft.com/en-us/previous-versions/visualstudio/foundation/bb976022(v=vs.120)?redirectedfrom=MSDN
                // https://stackoverflow.com/questions/1484339/determining-what-threshold-value-is-used-to-begin-a-drag-operation-in-wpf
                if (dragStartMinMvtVertDist == 0)
                {
                    // Example: an item 24 pixels high gives a vertical threshold of 12, and with
                    // equal system minimum drag distances the ratio is 1, so the horizontal
                    // threshold is also 12. An item under 2 pixels high leaves the value at 0, so
                    // it is recomputed on every move.
                    dragStartMinMvtVertDist = (int)(0.5 * itemBeingDragged.ActualHeight);
                    dragStartMinMvtHorizDist = (int)(dragStartMinMvtVertDist * (SystemParameters.MinimumVerticalDragDistance / SystemParameters.MinimumHorizontalDragDistance));
                }

                if (Math.Abs(position.X - dragStartPt.X) > dragStartMinMvtHorizDist ||
                        Math.Abs(position.Y - dragStartPt.Y) > dragStartMinMvtVertDist)
                {
                    try
                    {
                        //Start the drag & drop
                        if (Keyboard.FocusedElement.GetType() != typeof(TextBox))
                        {
                            // The payload is the item's view model, not the container, and the
                            // call returns only when the drag ends.
                            DragDrop.DoDragDrop(this, itemBeingDragged.DataContext, DragDropEffects.Move);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Every exception is caught here; only this exact message produces a
                        // visible message box.
                        if (ex.Message == "Concurrent DoDragDrop is not allowed")
                        {
                            MessageBox.Show("An internal drag & drop error occured. App will restart");
                        }
                    }
                }
            }
        }

        private void OnDrop(object sender, DragEventArgs e)
        {
            // Need to find the TreeView item that was dragged on it : mouse position
            Point mousePosition = e.GetPosition(this);
            TreeViewItem tvi = GetTreeViewItemClicked(mousePosition);

            if (dragDropped is not null)
                dragDropped(tvi, e);
        }

        private void MoveFocusedItemUp(object item)
        {
            IList collection = GetItemCollection(item);

            // IndexOf returns -1 when the item is not in the sibling collection, which the
            // greater-than-zero test rejects.
            int focusedIndex = collection.IndexOf(item);
            if (focusedIndex > 0)
            {
                // We're not already at the top of the list so we can move
                object newValue = collection[focusedIndex - 1];
                // Deselecting the old view model before selecting the new one keeps a single item
                // selected.
                item.GetType().GetProperty("IsSelected").SetValue(item, false);
                newValue.GetType().GetProperty("IsSelected").SetValue(newValue, true);
            }
        }

        private void MoveFocusedItemDown(object item)
        {
            IList collection = GetItemCollection(item);

            int focusedIndex = collection.IndexOf(item);
            // Example: with 3 siblings, only indexes 0 and 1 can move down; index 2 is the last.
            if (focusedIndex >= 0 && focusedIndex < collection.Count - 1)
            {
                // We're not already at the bottom of the list so we can move
                item.GetType().GetProperty("IsSelected").SetValue(item, false);
                object newValue = collection[focusedIndex + 1];
                newValue.GetType().GetProperty("IsSelected").SetValue(newValue, true);
            }
        }

        private void MultiSelect(object fromItem, object toItem)
        {
            // A range is only marked when both ends share the same sibling collection; items under
            // different parents are ignored.
            IList collection = FindCommonParent(fromItem, toItem);
            if (collection is null) return; // both are not situated in the same collection

            int iFrom = collection.IndexOf(fromItem);
            int iTo = collection.IndexOf(toItem);
            if (iFrom < 0 || iTo < 0) return; // Shouldn't happen, both are in the same collection

            // Example: going from index 5 to index 2 swaps them, so items 2 through 5 are marked.
            if (iFrom > iTo)
            {
                // Ensure that iFrom is smaller than iTo
                int iTemp = iFrom;
                iFrom = iTo;
                iTo = iTemp;
            }

            for (int i = iFrom; i <= iTo; i++)
            {
                object item = collection[i];
                // The current selection keeps IsSelected only, so it is not also flagged as
                // multiselected.
                if (SelectedItem != item)
                    item.GetType().GetProperty("IsMultiSelected").SetValue(item, true);
            }
        }

        private IList FindCommonParent(object fromItem, object toItem)
        {
            IList parentCollection1 = GetItemCollection(fromItem);
            IList parentCollection2 = GetItemCollection(toItem);

            // This is a reference comparison, so two distinct lists with the same contents do not
            // count as one collection.
            if (parentCollection1 == parentCollection2)
            {
                return parentCollection1;
            }
            return null;
        }

        private IList GetItemCollection(object item)
        {
            // Get parent. If parent is null (or empty), then it's Items
            object parent = item.GetType().GetProperty("Parent")?.GetValue(item);
            // A top-level item, or a view model with no Parent property, resolves to this
            // control's Items.
            if (parent is null) return Items;

            object parentChildrenProp = parent.GetType().GetProperty("Children")?.GetValue(parent);
            // The result is null if the parent's Children is missing or is not an IList.
            return parentChildrenProp as IList;
        }

        #endregion

        #region Public statics

        public static void DeslectAll(IEnumerable collection)
        {
            foreach (object item in collection)
            {
                // Both the selection and any in-progress edit are cleared before descending into
                // the item's children.
                DeselectItem(item, "IsSelected");
                DeselectItem(item, "IsEditing");

                object itemChildren = item.GetType().GetProperty("Children").GetValue(item);
                if (itemChildren is null) return;
                int childrenCount = (int)itemChildren.GetType().GetProperty("Count").GetValue(itemChildren);
                if (childrenCount > 0)
                {
                    DeslectAll(itemChildren as IEnumerable);
                }
            }
        }

        public static void DeMultiselectAll(IEnumerable collection)
        {
            foreach (object item in collection)
            {
                DeselectItem(item, "IsMultiSelected");

                object itemChildren = item.GetType().GetProperty("Children").GetValue(item);
                if (itemChildren is null) return;
                int childrenCount = (int)itemChildren.GetType().GetProperty("Count").GetValue(itemChildren);
                if (childrenCount > 0)
                {
                    DeMultiselectAll(itemChildren as IEnumerable);
                }
            }
        }

        /// <summary>
        /// Writes only when the property exists, holds a bool and differs from value, so items that
        /// already have the wanted value are not set again.
        /// </summary>
        private static void DeselectItem(object item, string propertyName, bool value = false)
        {
            PropertyInfo pi = item.GetType().GetProperty(propertyName);
            if (pi == null) return;

            bool? bi = pi.GetValue(item) as bool?;
            if (bi == null) return;

            if (bi.Value != value)
                pi.SetValue(item, value);
        }

        public static bool CtrlPressed
        {
            get => Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl);
        }

        public static bool ShiftPressed
        {
            get => Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift);
        }

        /// <summary>
        /// Pushes the item and then each ancestor through Parent, so the root ends on top of the
        /// stack.
        /// </summary>
        public static void BuildStack(object treeVM, Stack<object> stack)
        {
            stack.Push(treeVM);
            object parent = treeVM.GetType().GetProperty("Parent").GetValue(treeVM);
            if (parent is not null) BuildStack(parent, stack);
        }

        /// <summary>
        /// Pops the root first and descends one level per call, using each container's own
        /// generator to find the next child container. Every level's container must already be
        /// generated, since ContainerFromItem returns null for items without one.
        /// </summary>
        public static XcTreeItem GetItemFromViewModel(Stack<object> stack, ItemContainerGenerator generator)
        {
            // Stack holds the view Models
            object current = stack.Pop();
            XcTreeItem tvi = generator.ContainerFromItem(current) as XcTreeItem;
            if (stack.Count > 0)
            {
                // More to explore
                tvi = GetItemFromViewModel(stack, tvi.ItemContainerGenerator);
            }

            return tvi;
        }

        #endregion

        #region Instance Methods

        /// <summary>
        /// Climbs the visual tree from the hit element and stops at the first TreeViewItem, or
        /// returns null once it passes the top without finding one.
        /// </summary>
        private static TreeViewItem? FindVisualParentTreeViewItem(DependencyObject? child)
        {
            // Walks the visual tree of windows to find the TreeViewItem above the input child
            // this way, as soon as we leave the zone where the treeViewItem is, FindVisualParent returns null and we know it
            while (child is not null && child is not TreeViewItem)
            {
                child = VisualTreeHelper.GetParent(child);
            }

            return child as TreeViewItem;
        }

        /// <summary>
        /// The point must be relative to this control, because hit testing is done on this control.
        /// </summary>
        public TreeViewItem GetTreeViewItemClicked(Point p)
        {
            DependencyObject visualHit = InputHitTest(p) as DependencyObject;
            while (visualHit is not null && visualHit is not System.Windows.Controls.TreeViewItem)
            {
                visualHit = VisualTreeHelper.GetParent(visualHit);
            }

            return visualHit as TreeViewItem;
        }

        /// <summary>
        /// Every generated container is an XcTreeItem, which GetItemFromViewModel relies on when it
        /// casts containers.
        /// </summary>
        protected override DependencyObject? GetContainerForItemOverride()
        {
            return new XcTreeItem();
        }

        /// <summary>
        /// Items that are already XcTreeItem instances are shown directly, without a wrapper.
        /// </summary>
        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is XcTreeItem;
        }

        /// <summary>
        /// A constructor that sets some events.
        /// </summary>
        public XcTreeView()
        {
            MouseDoubleClick += new MouseButtonEventHandler(this_MouseDoubleClick);
            MouseUp += this_MouseUp;
            SelectedItemChanged += this_SelectedItemChanged;

            // Drag and drop
            PreviewMouseMove += this_PreviewMouseMove;

            Drop += OnDrop;

            PreviewKeyDown += this_PreviewKeyDown;

            // The start point and item must be recorded here before the move handler can decide
            // whether a drag begins.
            PreviewMouseLeftButtonDown += UpdateDragStartPt;
        }

        #endregion

        #region Properties

        public bool AllowDeselection { get => allowDeselection; set => allowDeselection = value; }
        public bool AllowMultiselect { get => allowMultiselect; set => allowMultiselect = value; }

        #endregion
    }
}
