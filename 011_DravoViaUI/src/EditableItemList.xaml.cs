/*
 * Implements a user control that shows an editable list bound to ItemsSource, with buttons to add,
 * remove and move items, and checks each item's text as it is typed. Because ItemsSource is only
 * typed as IEnumerable, every change to it finds Add, Remove, IndexOf, RemoveAt, Insert and Count
 * on the runtime collection by reflection. Item names are read and written through the property
 * named by DisplayMemberPath. Changing DisplayMemberPath or DescriptionMemberPath rebuilds the
 * item template, which routes each item's TextChanged event to the validation handler. When
 * AddRemoveEventsOnly is set, the add and remove buttons only raise AddedItem or RemovedItem and
 * leave the collection to the subscriber.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Reflection;

namespace DravoVia.UI
{
    public partial class EditableItemList : UserControl
    {
        /// <summary>
        /// AddedItem and RemovedItem carry the affected item after the collection has changed, or a
        /// null element when AddRemoveEventsOnly leaves the change to the subscriber.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.CollectionChangeEventArgs> AddedItem, RemovedItem;
        /// <summary>
        /// Shares ItemsControl's ItemsSource property; the mutating handlers expect the value to be
        /// a generic collection exposing list-style methods.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = ItemsControl.ItemsSourceProperty.AddOwner(typeof(EditableItemList));
        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }
        /// <summary>
        /// Reuses Selector.SelectedItem but binds two-way by default, so selections made by the add
        /// and move handlers flow back to the bound source.
        /// </summary>
        public static readonly DependencyProperty SelectedItemProperty = System.Windows.Controls.Primitives.Selector.SelectedItemProperty.AddOwner(typeof(EditableItemList), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }
        /// <summary>
        /// The default is an empty string, and the callback runs only when the value changes.
        /// </summary>
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(string), typeof(EditableItemList), new PropertyMetadata("", OnHeaderChangedCallback));
        public string Header
        {
            get { return (string)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }
        private static void OnHeaderChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as EditableItemList).UpdateHeader();
        }
        public void UpdateHeader()
        {
            // Null and empty headers both collapse the top panel rather than showing a blank
            // title.
            if (string.IsNullOrEmpty(Header))
            {
                txtHeader.Text = null;
                topPanel.Visibility = Visibility.Collapsed;
            }
            else
            {
                txtHeader.Text = Header;
                topPanel.Visibility = Visibility.Visible;
            }
        }
        /// <summary>
        /// Defaults to true, so the up and down buttons show unless this is cleared; only the
        /// buttons' visibility follows this flag.
        /// </summary>
        public static readonly DependencyProperty CanReorderProperty =
           DependencyProperty.Register("CanReorder", typeof(bool), typeof(EditableItemList), new PropertyMetadata(true, OnCanReorderChanged));
        public bool CanReorder
        {
            get { return (bool)GetValue(CanReorderProperty); }
            set { SetValue(CanReorderProperty, value); }
        }
        private static void OnCanReorderChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            bool newValue = (bool)e.NewValue;
            (d as EditableItemList).SetReorderVisibility(newValue);
        }
        public void SetReorderVisibility(bool isVisible)
        {
            if (isVisible)
            {
                btnDown.Visibility = Visibility.Visible;
                btnUp.Visibility = Visibility.Visible;

            }
            else
            {
                btnDown.Visibility = Visibility.Collapsed;
                btnUp.Visibility = Visibility.Collapsed;
            }
        }
        /// <summary>
        /// When true, the add and remove buttons raise their events with a null element and never
        /// touch ItemsSource.
        /// </summary>
        public static readonly DependencyProperty AddRemoveEventsOnlyProperty =
           DependencyProperty.Register("AddRemoveEventsOnly", typeof(bool), typeof(EditableItemList), new PropertyMetadata(false));
        public bool AddRemoveEventsOnly
        {
            get { return (bool)GetValue(AddRemoveEventsOnlyProperty); }
            set { SetValue(AddRemoveEventsOnlyProperty, value); }
        }
        /// <summary>
        /// When false, new items get a numbered name and edited names that match another item are
        /// flagged invalid; both checks need DisplayMemberPath to name a string property.
        /// </summary>
        public static readonly DependencyProperty AllowDuplicatesProperty =
           DependencyProperty.Register("AllowDuplicates", typeof(bool), typeof(EditableItemList), new PropertyMetadata(true));
        public bool AllowDuplicates
        {
            get { return (bool)GetValue(AllowDuplicatesProperty); }
            set { SetValue(AllowDuplicatesProperty, value); }
        }
        public static readonly DependencyProperty DisplayMemberPathProperty =
            DependencyProperty.Register("DisplayMemberPath", typeof(string), typeof(EditableItemList), new PropertyMetadata(default(string), OnMemberPathChanged));
        public string DisplayMemberPath
        {
            get { return (string)GetValue(DisplayMemberPathProperty); }
            set { SetValue(DisplayMemberPathProperty, value); }
        }
        private static void OnMemberPathChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as EditableItemList).UpdateTextBindingPath();
        }
        public static readonly DependencyProperty DescriptionMemberPathProperty =
          DependencyProperty.Register("DescriptionMemberPath", typeof(string), typeof(EditableItemList), new PropertyMetadata(default(string), OnDescriptionMemberPathChanged));
        public string DescriptionMemberPath
        {
            get { return (string)GetValue(DescriptionMemberPathProperty); }
            set { SetValue(DescriptionMemberPathProperty, value); }
        }
        private static void OnDescriptionMemberPathChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as EditableItemList).UpdateTextBindingPath();
        }
        /// <summary>
        /// Builds a fresh DataTemplate around EditableItemControl each time either member path
        /// changes; a path left null is not set on the factory. Registering Text_Changed on the
        /// factory attaches it to every generated item control, which is why the constructor calls
        /// this even before any path is set.
        /// </summary>
        private void UpdateTextBindingPath()
        {
            FrameworkElementFactory factory = new FrameworkElementFactory(typeof(EditableItemControl));
            if (DisplayMemberPath != null)
            {
                factory.SetValue(EditableItemControl.DisplayMemberPathProperty, DisplayMemberPath);
            }
            if (DescriptionMemberPath != null)
            {
                factory.SetValue(EditableItemControl.DescriptionMemberPathProperty, DescriptionMemberPath);
            }
            factory.AddHandler(EditableItemControl.TextChangedEvent, new RoutedEventHandler(Text_Changed));
            DataTemplate template = new DataTemplate();
            template.VisualTree = factory;
            lstItems.ItemTemplate = template;
        }
        /// <summary>
        /// Null or empty turns off the illegal-character check in Text_Changed.
        /// </summary>
        public static readonly DependencyProperty IllegalCharactersProperty =
            DependencyProperty.Register("IllegalCharacters", typeof(IEnumerable<char>), typeof(EditableItemList), new PropertyMetadata(null));
        public IEnumerable<char> IllegalCharacters
        {
            get { return (IEnumerable<char>)GetValue(IllegalCharactersProperty); }
            set { SetValue(IllegalCharactersProperty, value); }
        }
        public static readonly DependencyProperty ItemHeightProperty =
            DependencyProperty.Register("ItemHeight", typeof(double), typeof(EditableItemList), new PropertyMetadata(25.0d));
        public double ItemHeight
        {
            get { return (double)GetValue(ItemHeightProperty); }
            set { SetValue(ItemHeightProperty, value); }
        }

        public EditableItemList()
        {
            InitializeComponent();
            // Builds the initial item template once the XAML parts exist, since the path callbacks
            // fire only on later changes.
            UpdateTextBindingPath();
        }
        private void AddItem_Click(object sender, RoutedEventArgs e)
        {
            if (AddRemoveEventsOnly)
            {
                AddedItem?.Invoke(this, new System.ComponentModel.CollectionChangeEventArgs(System.ComponentModel.CollectionChangeAction.Add, null));
            }
            else
            {
                if (ItemsSource != null)
                {
                    // The element type is taken as the collection's first generic argument and
                    // created with its parameterless constructor; the first public method named
                    // Add is the one invoked.
                    Type IPLType = ItemsSource.GetType();
                    Type itemType = IPLType.GetGenericArguments()[0];
                    MethodInfo Add = IPLType.GetMethods().First(x => x.Name == "Add");

                    var item = Activator.CreateInstance(itemType);

                    if (!AllowDuplicates)
                    {
                        //to prevent duplicates, append number to make name unique
                        string itemName = GetItemName(item, DisplayMemberPath);
                        string nameToSet = itemName;
                        List<string> existingNames = GetItemNames(DisplayMemberPath, ItemsSource);
                        // Suffixes start at 2: with a default name Item and existing names Item
                        // and Item2, the loop tries Item, then Item2, then Item3, and sets Item3.
                        int count = 2;
                        while (existingNames.FirstOrDefault(d => d == nameToSet) != null)
                        {
                            nameToSet = itemName + count.ToString();
                            count++;
                        }
                        SetItemName(item, nameToSet, DisplayMemberPath);
                    }

                    object[] pars = new object[] { item };
                    // The item is added before scrolling and selecting so the list already
                    // contains it.
                    Add.Invoke(ItemsSource, pars);

                    lstItems.ScrollIntoView(item);
                    SelectedItem = item;
                    AddedItem?.Invoke(this, new System.ComponentModel.CollectionChangeEventArgs(System.ComponentModel.CollectionChangeAction.Add, item));
                }
            }
        }
        private void RemoveItem_Click(object sender, RoutedEventArgs e)
        {
            if (AddRemoveEventsOnly)
            {
                RemovedItem?.Invoke(this, new System.ComponentModel.CollectionChangeEventArgs(System.ComponentModel.CollectionChangeAction.Remove, null));
            }
            else
            {
                if (ItemsSource != null && SelectedItem != null)
                {
                    // The selected item is kept in a local so the event reports the removed item
                    // even if SelectedItem changes during the removal.
                    var itemToRemove = SelectedItem;
                    MethodInfo RemoveItem = ItemsSource.GetType().GetMethods().First(x => x.Name == "Remove");
                    object[] pars = new object[] { SelectedItem };
                    RemoveItem.Invoke(ItemsSource, pars);
                    RemovedItem?.Invoke(this, new System.ComponentModel.CollectionChangeEventArgs(System.ComponentModel.CollectionChangeAction.Remove, itemToRemove));
                }
            }
        }
        private void ItemUp_Click(object sender, RoutedEventArgs e)
        {

            if (ItemsSource != null && SelectedItem != null)
            {
                var ipl = ItemsSource.GetType();

                MethodInfo IndexOf = ipl.GetMethods().First(x => x.Name == "IndexOf");
                MethodInfo RemoveAt = ipl.GetMethods().First(x => x.Name == "RemoveAt");
                MethodInfo InsertMethod = ipl.GetMethods().First(x => x.Name == "Insert");

                var item = SelectedItem;

                object[] pars = new object[] { item };

                int index = (int)IndexOf.Invoke(ItemsSource, pars);
                // The first item (index 0) stays put; otherwise, for index 3, it is removed at 3
                // and inserted at 2, swapping it with its predecessor.
                if (index > 0)
                {

                    RemoveAt.Invoke(ItemsSource, new object[] { index });
                    pars = new object[] { index - 1, item };
                    InsertMethod.Invoke(ItemsSource, pars);
                }
                // Reassigning the selection after the remove-and-insert keeps the moved item
                // selected.
                SelectedItem = item;
            }
        }
        private void ItemDown_Click(object sender, RoutedEventArgs e)
        {
            if (ItemsSource != null && SelectedItem != null)
            {
                var ipl = ItemsSource.GetType();

                MethodInfo IndexOf = ipl.GetMethods().Where(x => x.Name == "IndexOf").First();
                PropertyInfo Count = ipl.GetProperty("Count");
                MethodInfo RemoveAt = ipl.GetMethods().Where(x => x.Name == "RemoveAt").First();
                MethodInfo InsertMethod = ipl.GetMethods().Where(x => x.Name == "Insert").First();

                var item = SelectedItem;

                object[] pars = new object[] { item };

                int index = (int)IndexOf.Invoke(ItemsSource, pars);
                int count = (int)Count.GetValue(ItemsSource);
                // The last item cannot move down; for index 1 in a list of 4, it is removed at 1
                // and reinserted at 2, after the item that followed it.
                if (index < (count - 1))
                {
                    RemoveAt.Invoke(ItemsSource, new object[] { index });
                    pars = new object[] { index + 1, item };
                    InsertMethod.Invoke(ItemsSource, pars);
                }
                SelectedItem = item;
            }
        }
        /// <summary>
        /// Validates an item's text as the user types and marks the item control through IsInvalid;
        /// only TextChanged events that start in a TextBox inside an EditableItemControl are
        /// handled.
        /// </summary>
        private void Text_Changed(object sender, RoutedEventArgs e)
        {
            if (ItemsSource == null) return;
            if (e.OriginalSource == null) return;
            TextBox tb = e.OriginalSource as TextBox;
            if (tb == null) return;

            EditableItemControl eic = e.Source as EditableItemControl;
            if (eic == null) return;
            if (IllegalCharacters != null && IllegalCharacters.Any())
            {
                // Each character overwrites IsInvalid, and the first one found in the text returns
                // at once, skipping the duplicate check; if none is found the flag ends false.
                foreach (char illegalChar in IllegalCharacters)
                {
                    bool isProblem = tb.Text.Any(i => i == illegalChar);
                    eic.IsInvalid = isProblem;
                    if (isProblem)
                    {
                        return;
                    }
                }
            }

            if (!AllowDuplicates)
            {
                //check for any other items with the same name
                List<string> names = new List<string>();
                //collect all names
                foreach (object o in lstItems.Items)
                {
                    // Excludes the edited item by reference, so its own stored name never counts;
                    // the typed text is compared with every other item's name.
                    if (eic.DataContext != o)
                    {
                        string name = GetItemName(o, DisplayMemberPath);
                        names.Add(name);
                    }
                }
                int count = names.Count(nam => nam == tb.Text);
                // This replaces the result of the illegal-character pass, which can only be false
                // by this point.
                eic.IsInvalid = count > 0;
            }
        }
        /// <summary>
        /// Reads the named public property by reflection and casts it to string; the property must
        /// exist on the item's runtime type.
        /// </summary>
        public static string GetItemName(object item, string displayMemberPath)
        {
            return (string)item.GetType().GetProperty(displayMemberPath).GetValue(item);
        }
        public static void SetItemName(object item, string value, string displayMemberPath)
        {
            item.GetType().GetProperty(displayMemberPath).SetValue(item, value);
        }
        /// <summary>
        /// Collects names in enumeration order, keeping duplicates and nulls.
        /// </summary>
        public static List<string> GetItemNames(string displayMemberPath, System.Collections.IEnumerable itemsSource)
        {
            List<string> names = new();
            foreach (object o in itemsSource)
            {
                string name = GetItemName(o, displayMemberPath);
                names.Add(name);
            }
            return names;
        }
    }
}
