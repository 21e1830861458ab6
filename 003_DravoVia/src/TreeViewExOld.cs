using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace DravoVia;

/// <summary>
/// ExtendedTreeView allows multi-item selection with the ctrl modifier key. 
/// It exposes the list of selected items as a bindable property. (SelectedItems)
/// Selections can be cleared by clicking on an empty area of the tree view.
/// </summary>
public class TreeViewExOld : TreeView
{
    // Declares a Dependency Property that allows the list of selected items to be data bound.
    public static readonly DependencyProperty SelectedItemsProperty =
        DependencyProperty.Register("SelectedItems", typeof(IList<object>), typeof(TreeViewExOld));

    private List<TreeViewItem> selectedItems = new List<TreeViewItem>();

    public TreeViewExOld()
    {
        SelectedItemChanged += OnSelectedItemChanged;
        MouseUp += OnMouseUp;

        PreviewMouseLeftButtonDown += OnMouseLeftButtonDown;
        PreviewMouseMove += OnMouseMove;
        Drop += OnDrop;
    }

    private void OnMouseLeftButtonDown(object _sender, MouseButtonEventArgs e)
    {
        dragStartPoint = e.GetPosition(this);
        draggedItem = GetNearestContainer(dragStartPoint);
    }

    private void OnMouseMove(object _sender, MouseEventArgs e)
    {
        if (e.LeftButton == MouseButtonState.Pressed)
        {
            if (!isDragging)
            {
                Point position = e.GetPosition(this);
                if (Math.Abs(position.X - dragStartPoint.X) > SystemParameters.MinimumHorizontalDragDistance ||
                    Math.Abs(position.Y - dragStartPoint.Y) > SystemParameters.MinimumVerticalDragDistance)
                {
                    if (draggedItem != null)
                    {
                        DragDrop.DoDragDrop(this, draggedItem.DataContext, DragDropEffects.Move);
                    }
                }
            }
        }
    }

    private void OnDrop(object sender, DragEventArgs e)
    {
        // Get current mouse position
        Point mousePos = e.GetPosition(this);
        TreeViewItem node = GetNearestContainer(mousePos);
        if (ItemDragDropped != null)
        {
            ItemDragDropped(node, e);
        }
    }

    private TreeViewItem GetNearestContainer(Point point)
    {
        // Get the element at the current position of the mouse
        var element = InputHitTest(point) as DependencyObject;

        // Walk up the element tree to the nearest tree view item.
        while (element != null && element is not TreeViewItem)
        {
            element = VisualTreeHelper.GetParent(element);
        }
        return element as TreeViewItem;
    }

    /// <summary>
    /// Updates the list of selected items when the tree view selection changes.
    /// </summary>
    private void OnSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
    {
        if (!AllowMultiselect)
            return;

        object item = e.NewValue;
        if (item == null)
            return;
        if (ItemContainerGenerator.ContainerFromItem(item) is not TreeViewItem tvi)
            return;

        // Don't mark as selected.
        tvi.IsSelected = false;
        tvi.Focus();

        if (!IsModifierKeyDown())
            this.DeselectAll();

        MarkItem(tvi, item);
    }

    private void DeselectAll()
    {
        foreach (TreeViewItem tvi in this.selectedItems)
        {
            tvi.Background = Brushes.White;
        }
        this.selectedItems.Clear();
        SelectedItems?.Clear();
    }

    private bool IsModifierKeyDown()
    {
        return Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl);
    }

    private void MarkItem(TreeViewItem tvi, object item)
    {
        if (!this.selectedItems.Contains(tvi))
        {
            tvi.Background = Brushes.DodgerBlue;
            this.selectedItems.Add(tvi);
            SelectedItems?.Add(item);
        }
        else
        {
            tvi.Background = Brushes.White;
            this.selectedItems.Remove(tvi);
            SelectedItems?.Remove(item);
        }
    }

    private static TreeViewItem VisualUpwardSearch(DependencyObject source)
    {
        while (source != null && source is not TreeViewItem) 
        {
            source = VisualTreeHelper.GetParent(source);
        }
        return source as TreeViewItem;
    }

    /// <summary>
    /// If the click is not on a TreeViewItem then deselect (if it is allowed).
    /// </summary>
    private void OnMouseUp(object sender, MouseButtonEventArgs e)
    {
        if (!AllowDeselection)
            return;

        // Ensure this tree view is focused.
        this.Focus();

        DependencyObject depobj = e.OriginalSource as DependencyObject;
        if (VisualUpwardSearch(depobj) == null)
            DeselectAll(this.Items, this.ItemContainerGenerator);
    }

    private static void DeselectAll(ItemCollection items, ItemContainerGenerator generator)
    {
        if (items == null || generator == null)
            return;

        for (int i = 0; i < items.Count; ++i)
        {
            TreeViewItem tvi = generator.ContainerFromIndex(i) as TreeViewItem;
            if (tvi != null)
            {
                DeselectAll(tvi.Items, tvi.ItemContainerGenerator);
                tvi.IsSelected = false;
            }
        }
    }

    // Indicates whether right (and left) clicking deselected the items.
    public bool AllowDeselection { get; set; } = false;

    public bool AllowMultiselect { get; set; } = false;

    public IList<object> SelectedItems
    {
        get { return this.GetValue(SelectedItemsProperty) as IList<object>;  }
        set { this.SetValue(SelectedItemsProperty, value); }
    }

    #region Drag and Drop
    /// <summary>
    /// Fires when an item is dropped on a tree view item.
    /// </summary>
    public event DragEventHandler ItemDragDropped;
    private Point dragStartPoint;

    private TreeViewItem draggedItem;

    private bool isDragging = false;
    #endregion
}
