// Stand-in for Fluent.Ribbon: the ribbon window and the ribbon itself (application menu, quick access toolbar, tabs),
// built on WPF's own Window, TabControl and ToolBar. Its look is in Themes/Generic.xaml.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Fluent
{
    /// <summary>The main window that holds a ribbon.</summary>
    public class RibbonWindow : Window
    {
    }

    /// <summary>The ribbon: application menu, quick access toolbar and tabs (its content).</summary>
    [ContentProperty(nameof(Tabs))]
    public class Ribbon : Control
    {
        public static readonly DependencyProperty MenuProperty =
            DependencyProperty.Register(nameof(Menu), typeof(UIElement), typeof(Ribbon), new PropertyMetadata(null, OnMenuChanged));

        public static readonly DependencyProperty QuickAccessToolBarHeightProperty =
            DependencyProperty.Register(nameof(QuickAccessToolBarHeight), typeof(double), typeof(Ribbon), new PropertyMetadata(double.NaN));

        public static readonly DependencyProperty ShowQuickAccessToolBarAboveRibbonProperty =
            DependencyProperty.Register(nameof(ShowQuickAccessToolBarAboveRibbon), typeof(bool), typeof(Ribbon), new PropertyMetadata(true));

        // The menu, tabs and quick access items set in XAML are the ribbon's logical children, so that they inherit
        // its data context and find the window's names (the quick access items bind their targets by ElementName).
        private readonly List<object> _logicalChildren = new List<object>();
        private readonly Dictionary<QuickAccessMenuItem, UIElement> _quickAccessControls = new Dictionary<QuickAccessMenuItem, UIElement>();

        static Ribbon()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(Ribbon), new FrameworkPropertyMetadata(typeof(Ribbon)));
        }

        public Ribbon()
        {
            Tabs = new ObservableCollection<RibbonTabItem>();
            Tabs.CollectionChanged += OnChildrenAdded;
            QuickAccessItems = new ObservableCollection<QuickAccessMenuItem>();
            QuickAccessItems.CollectionChanged += OnQuickAccessItemsAdded;
        }

        /// <summary>The application menu (the "File" menu).</summary>
        public UIElement Menu
        {
            get => (UIElement)GetValue(MenuProperty);
            set => SetValue(MenuProperty, value);
        }

        public ObservableCollection<RibbonTabItem> Tabs { get; }

        /// <summary>The commands the user may pin to the quick access toolbar (checked ones are shown there).</summary>
        public ObservableCollection<QuickAccessMenuItem> QuickAccessItems { get; }

        public QuickAccessToolBar QuickAccessToolBar { get; } = new QuickAccessToolBar();

        public double QuickAccessToolBarHeight
        {
            get => (double)GetValue(QuickAccessToolBarHeightProperty);
            set => SetValue(QuickAccessToolBarHeightProperty, value);
        }

        public bool ShowQuickAccessToolBarAboveRibbon
        {
            get => (bool)GetValue(ShowQuickAccessToolBarAboveRibbonProperty);
            set => SetValue(ShowQuickAccessToolBarAboveRibbonProperty, value);
        }

        protected override IEnumerator LogicalChildren => _logicalChildren.GetEnumerator();

        /// <summary>Shows or hides the quick access control of an item as it is checked or unchecked.</summary>
        internal void UpdateQuickAccessControl(QuickAccessMenuItem item)
        {
            if (_quickAccessControls.Remove(item, out UIElement shown))
                QuickAccessToolBar.Items.Remove(shown);
            if (item.IsChecked && item.Target != null)
            {
                UIElement control = QuickAccessMenuItem.CreateQuickAccessControl(item.Target);
                _quickAccessControls[item] = control;
                QuickAccessToolBar.Items.Add(control);
            }
        }

        // The menu is set once, in XAML.
        private static void OnMenuChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((Ribbon)d).Adopt(e.NewValue);

        private void OnChildrenAdded(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (object item in e.NewItems)
                Adopt(item);
        }

        private void OnQuickAccessItemsAdded(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (QuickAccessMenuItem item in e.NewItems)
            {
                Adopt(item);
                item.Ribbon = this;
                UpdateQuickAccessControl(item);
            }
        }

        private void Adopt(object child)
        {
            _logicalChildren.Add(child);
            AddLogicalChild(child);
        }
    }

    /// <summary>The toolbar that shows the pinned commands; tells when its items change.</summary>
    public class QuickAccessToolBar : ToolBar
    {
        public event NotifyCollectionChangedEventHandler ItemsChanged;

        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            ItemsChanged?.Invoke(this, e);
        }
    }

    /// <summary>A ribbon tab: its content is its groups, laid out in a row.</summary>
    [ContentProperty(nameof(Groups))]
    public class RibbonTabItem : TabItem
    {
        private readonly ItemsControl _groupsHost = new ItemsControl();

        public RibbonTabItem()
        {
            FrameworkElementFactory row = new FrameworkElementFactory(typeof(StackPanel));
            row.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            _groupsHost.ItemsPanel = new ItemsPanelTemplate(row);
            Content = _groupsHost;
        }

        public ItemCollection Groups => _groupsHost.Items;
    }

    /// <summary>A titled group of ribbon controls inside a tab.</summary>
    public class RibbonGroupBox : HeaderedItemsControl
    {
        static RibbonGroupBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RibbonGroupBox), new FrameworkPropertyMetadata(typeof(RibbonGroupBox)));
        }
    }
}
