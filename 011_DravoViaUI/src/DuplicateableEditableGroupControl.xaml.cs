/*
 * A WPF user control that holds an item list, a selected item and two member-path strings as plain
 * properties, each setter raising PropertyChanged through FirePropertyChanged so bindings pick up
 * changes. Changing SelectedItem deselects the previous item when it implements
 * IDuplicatableEditableItem, then notifies bindings and raises SelectedItemChanged for non-null
 * values. A preview mouse-wheel handler scrolls the control's ScrollViewer directly.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using System.Windows.Input;
using DravoVia.UI.Annotations;

namespace DravoVia.UI
{
    /// <summary>
    /// Interaction logic for DuplicateableEditableGroupControl.xaml
    /// </summary>
    public partial class DuplicateableEditableGroupControl :
        UserControl, INotifyPropertyChanged
    {
        private object selectedItem;
        private IEnumerable itemsSource;
        private string descriptionMemberPath = "";
        private string displayMemberPath = "";
        public event EventHandler SelectedItemChanged;

        public IEnumerable ItemsSource
        {
            get { return itemsSource; }
            set
            {
                itemsSource = value;
                FirePropertyChanged(nameof(ItemsSource));
            }
        }

        public object SelectedItem
        {
            get { return selectedItem; }
            set
            {
                // Only the outgoing item is deselected here; the new value's IsSelected is left
                // untouched.
                if (selectedItem != null)
                {
                    if (selectedItem is IDuplicatableEditableItem)
                        ((IDuplicatableEditableItem)selectedItem).IsSelected = false;
                }

                selectedItem = value;
                FirePropertyChanged(nameof(SelectedItem));
                // SelectedItemChanged passes the new item as sender with null args, and is skipped
                // when the selection is cleared to null.
                if (value != null)
                    SelectedItemChanged?.Invoke(value, null);
            }
        }

        public string DescriptionMemberPath
        {
            get { return descriptionMemberPath; }
            set
            {
                descriptionMemberPath = value;
                FirePropertyChanged(nameof(DescriptionMemberPath));
            }
        }

        public string DisplayMemberPath
        {
            get { return displayMemberPath; }
            set
            {
                displayMemberPath = value;
                FirePropertyChanged(nameof(DisplayMemberPath));
            }
        }

        public DuplicateableEditableGroupControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Scrolls the view manually on mouse wheel input.
        /// </summary>
        private void ScrollViewerPreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            ScrollViewer scrollViewer = (ScrollViewer)sender;
            // Delta is positive when the wheel turns away from the user, so subtracting it scrolls
            // up; one notch of 120 shifts the offset by 120.
            scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset - e.Delta);
            // Marking the event handled keeps the default wheel scrolling from running as well.
            e.Handled = true;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void FirePropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Every setter here passes nameof explicitly, so the CallerMemberName default is not
            // relied on.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
