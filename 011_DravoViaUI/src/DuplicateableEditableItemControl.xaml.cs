/*
 * Wraps the ItemList editable list with a Duplicate button and an optional grouped view that puts
 * items into expanders keyed by the string value of a chosen property. When GroupingEnabled is on
 * and ItemsSource has at least one item, a Group By combo box is added; picking anything but
 * "None" swaps the flat list for the grouping control and calls Build, which regroups ItemsSource
 * and restores each expander's open state and the scroll offset. ItemList's add and remove events
 * then patch or rebuild the expanders' list boxes. Code that touches expanders first checks that
 * the grouping control is visible, because expanders are found by walking a fixed path through its
 * visual tree.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DravoVia.UI
{



    /// <summary>
    /// Interaction logic for DuplicateableEditableItemControl.xaml
    /// </summary>
    public partial class DuplicateableEditableItemControl : UserControl
    {
        /// <summary>
        /// Starts collapsed; its Visibility is the flag every handler checks to tell whether the
        /// grouped view is showing.
        /// </summary>
        private readonly DuplicateableEditableGroupControl groupingControl = new() { Visibility = Visibility.Collapsed };

        /// <summary>
        /// Name of the item property read by reflection to group items; replaced by the text of the
        /// Group By combo box selection.
        /// </summary>
        private string GroupingProperty = "Name";


        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource",
            typeof(IEnumerable),
            typeof(DuplicateableEditableItemControl),
            new FrameworkPropertyMetadata(DuplicatableControl_ItemsSourceChanged));


        /// <summary>
        /// Two-way by default, so a binding sees the selection made from the flat list, the
        /// grouping control or Duplicate_Click.
        /// </summary>
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem",
                typeof(object),
                typeof(DuplicateableEditableItemControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(string), typeof(DuplicateableEditableItemControl), new PropertyMetadata("List"));
        public static readonly DependencyProperty CanReorderProperty =
            DependencyProperty.Register("CanReorder", typeof(bool), typeof(DuplicateableEditableItemControl), new PropertyMetadata(true));
        public static readonly DependencyProperty AllowDuplicatesProperty =
            DependencyProperty.Register("AllowDuplicates", typeof(bool), typeof(DuplicateableEditableItemControl), new PropertyMetadata(true));
        public static readonly DependencyProperty DisplayMemberPathProperty =
            DependencyProperty.Register("DisplayMemberPath", typeof(string), typeof(DuplicateableEditableItemControl), new PropertyMetadata(null));
        public static readonly DependencyProperty DescriptionMemberPathProperty =
           DependencyProperty.Register("DescriptionMemberPath", typeof(string), typeof(DuplicateableEditableItemControl), new PropertyMetadata(null));
        public static readonly DependencyProperty GroupingEnabledProperty =
            DependencyProperty.Register("GroupingEnabled", typeof(bool), typeof(DuplicateableEditableItemControl));

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }


        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public string Header
        {
            get => (string)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        public bool CanReorder
        {
            get => (bool)GetValue(CanReorderProperty);
            set => SetValue(CanReorderProperty, value);
        }

        public bool AllowDuplicates
        {
            get => (bool)GetValue(AllowDuplicatesProperty);
            set => SetValue(AllowDuplicatesProperty, value);
        }

        public string DisplayMemberPath
        {
            get => (string)GetValue(DisplayMemberPathProperty);
            set => SetValue(DisplayMemberPathProperty, value);
        }

        public string DescriptionMemberPath
        {
            get => (string)GetValue(DescriptionMemberPathProperty);
            set
            {
                SetValue(DescriptionMemberPathProperty, value);
                // Forwarded so the grouping control's description column follows this control;
                // Loaded forwards it again.
                groupingControl.DescriptionMemberPath = value;
            }
        }


        public bool GroupingEnabled
        {
            get => (bool)GetValue(GroupingEnabledProperty);
            set
            {
                SetValue(GroupingEnabledProperty, value);
                // Adds or removes the Group By controls right away; Loaded repeats this so a value
                // set before ItemsSource existed still takes effect.
                GroupChanged(value);
            }
        }





        public DuplicateableEditableItemControl()
        {
            InitializeComponent();
            // The Duplicate button goes at index 0 of the button panel, so it sits before the
            // list's own buttons.
            Button b = new Button();
            b.Content = "Duplicate";
            b.Width = 75;
            b.Margin = new Thickness(0, 0, 10, 0);
            b.Click += Duplicate_Click;
            ItemList.ButtonPanel.Children.Insert(0, b);

            Loaded += DuplicateableEditableItemControl_Loaded;

            ItemList.AddedItem += ItemList_AddedItem;
            ItemList.RemovedItem += ItemList_RemovedItem;

            DockPanel.SetDock(groupingControl, Dock.Top);
            groupingControl.SelectedItemChanged += GroupingControl_SelectedItemChanged;
            // The grouping control binds against this control, not against the inherited data
            // context.
            groupingControl.DataContext = this;
            groupingControl.DescriptionMemberPath = DescriptionMemberPath;
        }



        /// <summary>
        /// Removes a deleted item from the list box of the expander whose header matches the item's
        /// grouping value; a null value maps to "", the same key Build uses.
        /// </summary>
        private void ItemList_RemovedItem(object? sender, System.ComponentModel.CollectionChangeEventArgs e)
        {
            if (groupingControl.Visibility == Visibility.Collapsed)
                return;

            if (e.Element is not IDuplicatableEditableItem item)
                return;

            object? val = item.GetType().GetProperty(GroupingProperty).GetValue(item);

            string groupName = val != null ? val.ToString() : "";

            var expanders = GetExpanders();
            foreach (Expander expander in expanders)
            {
                var listBox = GetListBoxInExpander(expander);
                if (GetExpanderName(expander) == groupName)
                {
                    // Removal goes through the editable collection view so the list box's current
                    // ItemsSource, a copied list or dictionary value, loses the item without a
                    // rebuild.
                    System.ComponentModel.IEditableCollectionView src = listBox.Items;
                    if(src.CanRemove)
                        src.Remove(item);
                    UpdateExpanderHeadings(expander);
                }
            }
            // The removed item may have been selected, so the selection is cleared in every case.
            SelectedItem = null;
        }



        /// <summary>
        /// New items are always placed in the ungrouped expander (name ""), whatever their grouping
        /// value is.
        /// </summary>
        private void ItemList_AddedItem(object? sender, System.ComponentModel.CollectionChangeEventArgs e)
        {
            if (groupingControl.Visibility == Visibility.Collapsed)
                return;

            

            List<Expander> expanders = GetExpanders();
            // A name of "" is what GetExpanderName returns for the "Ungrouped" header.
            Expander? exp = expanders.FirstOrDefault(x => GetExpanderName(x) == "");
            if (exp == null)
            {
                // With no ungrouped group yet, a full Build creates it from ItemsSource, which
                // already holds the new item, so only selection remains to do.
                Build();
                expanders = GetExpanders();
                List<string> expanderNames = new List<string>();
                foreach (Expander expander in expanders)
                {
                    expanderNames.Add(GetExpanderName(expander));
                }

                exp = expanders.FirstOrDefault(x => GetExpanderName(x) == "");
                exp.IsExpanded = true;
                var l = GetListBoxInExpander(exp);
                // Selecting the last entry picks the newly added item, assuming it was appended to
                // the end of the source.
                l.SelectedIndex = l.Items.Count - 1;
                l.ScrollIntoView(SelectedItem);
                return;
            }
            else
            {
                exp.IsExpanded = true;
                var listbox = GetListBoxInExpander(exp);
                if (listbox == null)
                    return;

                // The items are copied into a fresh list and reassigned, because the list box's
                // source is not changed in place here.
                List<object> lst = new List<object>();
                foreach (var i in listbox.Items)
                {
                    lst.Add(i);
                }
                lst.Add(e.Element);
                listbox.ItemsSource = lst;

                UpdateExpanderHeadings(exp);
                listbox.SelectedIndex = listbox.Items.Count - 1;
                listbox.ScrollIntoView(SelectedItem);
            }


        }

        private static void DuplicatableControl_ItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue is not IEnumerable<IDuplicatableEditableItem> value1)
                return;
        }

        /// <summary>
        /// The grouping control raises this event with the selected item itself as sender.
        /// </summary>
        private void GroupingControl_SelectedItemChanged(object? sender, EventArgs e)
        {
            SelectedItem = sender;
        }

        /// <summary>
        /// Deferred to Loaded so ItemList and its panels exist and any bound properties have their
        /// values.
        /// </summary>
        private void DuplicateableEditableItemControl_Loaded(object sender, RoutedEventArgs e)
        {
            GroupChanged(GroupingEnabled);
            groupingControl.DescriptionMemberPath = DescriptionMemberPath;
            groupingControl.DisplayMemberPath = DisplayMemberPath;
        }

        bool hasAddedGroupBox = false;
        /// <summary>
        /// Keeps the Group By combo box and label in step with groupEnabled; hasAddedGroupBox stops
        /// them from being added twice.
        /// </summary>
        private void GroupChanged(bool groupEnabled)
        {
            if ((ItemsSource == null) || (ItemList == null))
                return;


            // Enable Grouping
            if (groupEnabled && !hasAddedGroupBox)
            {
                ComboBox cb = new ComboBox();
                IEnumerator src_enumerator = ItemsSource.GetEnumerator();
                // With an empty source nothing is added and hasAddedGroupBox stays false, so a
                // later call can try again.
                if (!src_enumerator.MoveNext())
                    return;
                object source = src_enumerator.Current;
                var source2 = source as IDuplicatableEditableItem;

                // The choices come from the first item's GroupByProperties, so every item is
                // expected to share that list.
                cb.ItemsSource = source2?.GroupByProperties;
                cb.Width = 100;
                cb.Height = 25;
                cb.VerticalContentAlignment = VerticalAlignment.Center;
                cb.VerticalAlignment = VerticalAlignment.Center;
                // The SelectionChanged handler is attached after index 0 is chosen.
                cb.SelectedIndex = 0;
                cb.SelectionChanged += GroupByPropertiesComboBox_SelectionChanged;
                cb.Name = "GroupByPropertiesComboBox";
                DockPanel.SetDock(cb, Dock.Right);
                ItemList.topPanel.Children.Add(cb);
                hasAddedGroupBox = true;

                TextBlock tb = new TextBlock();
                tb.Text = "Group By: ";
                tb.Margin = new Thickness(0, 0, 10, 0);
                tb.VerticalAlignment = VerticalAlignment.Center;
                tb.HorizontalAlignment = HorizontalAlignment.Right;
                // Both controls dock right; the label is added second, so it lands to the left of
                // the combo box.
                DockPanel.SetDock(tb, Dock.Right);
                ItemList.topPanel.Children.Add(tb);
            }

            // Disable Grouping
            else if (!groupEnabled && hasAddedGroupBox)
            {
                // Everything after the first top-panel child is removed, which takes out both the
                // combo box and the label.
                while (ItemList.topPanel.Children.Count > 1)
                    ItemList.topPanel.Children.RemoveAt(ItemList.topPanel.Children.Count - 1);
                hasAddedGroupBox = false;
            }
        }

        private void GroupByPropertiesComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            GroupingProperty = (sender as ComboBox).SelectedItem.ToString();

            // "None" returns to the flat list; any other choice shows the grouped view and
            // regroups by that property.
            if (GroupingProperty == "None")
            {
                HideGroupingControl(false);
            }
            else
            {
                HideGroupingControl(true);
                Build();
            }
        }

        /// <summary>
        /// Rebuilds all groups from ItemsSource while keeping which expanders were open and where
        /// the view was scrolled.
        /// </summary>
        private void Build()
        {
            // The early return also means GetExpanders returns a list below rather than null.
            if (groupingControl.Visibility == Visibility.Collapsed)
                return;

            var expanders = GetExpanders();
            // Open state is keyed by header name, so a group that survives a rebuild keeps its
            // state and new groups use the template default.
            Dictionary<string, bool> previousState = new Dictionary<string, bool>();
            foreach (Expander expander in expanders)
                previousState.Add(GetExpanderName(expander), expander.IsExpanded);

            var previousScrollPos = groupingControl.scroll.VerticalOffset;

            // Keys come out in the string comparer's order, so the "" group for missing values
            // sorts first; for example the values "b", "a" and null give groups "", "a", "b".
            var sorted = new SortedDictionary<string, List<object>>();
            var src_enumerator = ItemsSource.GetEnumerator();
            while (src_enumerator.MoveNext())
            {
                object currentObj = src_enumerator.Current;
                string? myKey = currentObj.GetType().GetProperty(GroupingProperty).GetValue(currentObj)?.ToString();
                if (myKey == null)
                    myKey = "";
                if (sorted.ContainsKey(myKey))
                {
                    sorted[myKey].Add(currentObj);
                }
                else
                {
                    sorted.Add(myKey, new List<object>());
                    sorted[myKey].Add(currentObj);
                }
            }
            groupingControl.ItemsSource = sorted;
            // Layout is forced so the new expanders exist before they are searched for below.
            groupingControl.UpdateLayout();


            expanders = GetExpanders();
            foreach (Expander expander in expanders)
            {
                string expanderName = GetExpanderName(expander);
                if (previousState.ContainsKey(expanderName))
                    expander.IsExpanded = previousState[expanderName];
            }


            // The offset is restored last, after the new content has been laid out.
            groupingControl.scroll.ScrollToVerticalOffset(previousScrollPos);
        }

        /// <summary>
        /// Passing true shows the grouping control and hides the flat list; false does the reverse.
        /// </summary>
        private void HideGroupingControl(bool visible)
        {
            if (visible)
            {
                groupingControl.Visibility = Visibility.Visible;
                ItemList.lstItems.Visibility = Visibility.Collapsed;
                // A WPF element can have only one parent, so the grouping control is added to the
                // panel only when it is not there already.
                if (!ItemList.dPanel.Children.Contains(groupingControl))
                    ItemList.dPanel.Children.Add(groupingControl);
            }
            else
            {
                groupingControl.Visibility = Visibility.Collapsed;
                ItemList.lstItems.Visibility = Visibility.Visible;
                ItemList.dPanel.Children.Remove(groupingControl);
                // Layout is updated before ScrollIntoView so the list has been measured after
                // becoming visible again.
                ItemList.lstItems.UpdateLayout();
                ItemList.lstItems.ScrollIntoView(ItemList.lstItems.SelectedItem);
                ItemList.Focus();
            }
        }

        /// <summary>
        /// Inserts a copy of the selected item directly after it by finding Insert and IndexOf on
        /// the source's runtime type by reflection, and falls back to Add when there is no index.
        /// </summary>
        private void Duplicate_Click(object? sender, RoutedEventArgs e)
        {
            if (SelectedItem is not IDuplicatableEditableItem theItem)
                return;

            var d = theItem.Duplicate();
            var enumerator = ItemsSource.GetType();
            var method = enumerator.GetMethods().FirstOrDefault(m => m.Name == "Insert"); // IList INSERT
            var indexGetter = enumerator.GetMethods().FirstOrDefault(m => m.Name == "IndexOf"); // IList IndexOf

            int index = -1;
            if(indexGetter != null)
                index = (int)indexGetter.Invoke(ItemsSource, [theItem]);
            
            if(index < 0 && method == null) // if its not an IList
                method = enumerator.GetMethods().First(m => m.Name == "Add"); // IList ADD instead


            // NOT ALLOWING DUPLICATES - Check for duplicate names and modify name of duplicate added
            if(!AllowDuplicates)
            {
                string baseName = EditableItemList.GetItemName(d, DisplayMemberPath);
                string test = baseName;
                List<string> names = EditableItemList.GetItemNames(DisplayMemberPath, ItemsSource);
                // Suffixes start at 2 and count up until the name is unused; with "Foo" and "Foo2"
                // already present the copy becomes "Foo3".
                int num = 2;
                while(names.FirstOrDefault(x=>x == test)!=null)
                {
                    test = baseName + num.ToString();
                    num++;
                }
                EditableItemList.SetItemName(d, test, DisplayMemberPath);
            }
      





            if (index >= 0)
                method.Invoke(ItemsSource, new object[] { index + 1, d });
            else
                method.Invoke(ItemsSource, new object[] { d });

            


            // Update selected item
            if (groupingControl.Visibility == Visibility.Visible)
            {
                // The grouped view is rebuilt first so the copy's expander exists, then the copy
                // is selected in that expander's list box.
                Build();
                List<Expander> expanders = GetExpanders();
                object? val = d.GetType().GetProperty(GroupingProperty)?.GetValue(d);
                // Only a string grouping value is matched against expander names; any other type
                // gives null.
                string name = val as string;

                Expander desired = expanders.FirstOrDefault(x => GetExpanderName(x) == name);
                if (desired != null)
                {
                    ListBox list = GetListBoxInExpander(desired);
                    if (list == null)
                        return;
                    list.SelectedItem = d;
                }
            }
            else
            {
                // In the flat view the copy is scrolled into view and becomes SelectedItem
                // directly.
                ItemList.lstItems.ScrollIntoView(d);
                SelectedItem = d;
            }
        }














        /// <summary>
        /// Finds the expanders by descending a fixed chain of child indices through the grouping
        /// control's template; the path depends on that template staying the same.
        /// </summary>
        private List<Expander> GetExpanders()
        {
            if (groupingControl.Visibility == Visibility.Collapsed)
                return null;


            List<Expander> expanderList = new List<Expander>();
            // Forcing layout makes sure the template and generated containers exist before the
            // tree is walked.
            groupingControl.UpdateLayout();
            var parent1 = VisualTreeHelper.GetChild(groupingControl, 0);
            var parent2 = VisualTreeHelper.GetChild(parent1, 0);
            var parent3 = VisualTreeHelper.GetChild(parent2, 0);
            var parent4 = VisualTreeHelper.GetChild(parent3, 0);
            var parent5 = VisualTreeHelper.GetChild(parent4, 1);
            var parent6 = VisualTreeHelper.GetChild(parent5, 0);
            var parent7 = VisualTreeHelper.GetChild(parent6, 0);
            var parent8 = VisualTreeHelper.GetChild(parent7, 0);
            var parent9 = VisualTreeHelper.GetChild(parent8, 0);
            int count = VisualTreeHelper.GetChildrenCount(parent9);
            for (int i = 0; i < count; i++)
            {
                // Each child at this level is a container whose first child is the group's
                // Expander.
                var element = VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(parent9, i), 0);
                expanderList.Add(element as Expander);
            }


            return expanderList;
        }

        /// <summary>
        /// Follows a fixed child path inside the expander's template to the element that hosts the
        /// group's list box.
        /// </summary>
        private ListBox GetListBoxInExpander(Expander expander)
        {
            expander.UpdateLayout();
            var parent1 = VisualTreeHelper.GetChild(expander, 0);
            var parent2 = VisualTreeHelper.GetChild(parent1, 0);
            var parent3 = VisualTreeHelper.GetChild(parent2, 1);
            // Returns null when nothing has been generated at that point, so callers must check
            // the result.
            if (VisualTreeHelper.GetChildrenCount(parent3) == 0)
                return null;

            return VisualTreeHelper.GetChild(parent3, 0) as ListBox;
        }

        /// <summary>
        /// The group name is the text of the first TextBlock in the header's StackPanel.
        /// </summary>
        private string GetExpanderName(Expander expander)
        {
            string val = (((expander.Header as StackPanel)?.Children[0]) as TextBlock)?.Text;
            // The "Ungrouped" header stands for the empty key that Build gives to items with no
            // grouping value.
            if (val == "Ungrouped")
                val = "";
            return val;
        }

        /// <summary>
        /// Refreshes the binding on the header's second TextBlock so it reflects the list box
        /// contents after an item was added or removed.
        /// </summary>
        private void UpdateExpanderHeadings(Expander expander)
        {
            var level = ((expander.Header as StackPanel)?.Children[1]) as TextBlock;
            level?.GetBindingExpression(TextBlock.TextProperty).UpdateTarget();
        }
    }
}
