// Stand-in for Fluent.Ribbon: the ribbon's buttons, drop-down buttons, application menu, menu items and quick access
// menu items, and the icon size property, built on WPF's own Button, ToggleButton, HeaderedItemsControl and MenuItem.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace Fluent
{
    public enum IconSize
    {
        Small,
        Large
    }

    /// <summary>The size in which a ribbon control shows its icon.</summary>
    public static class RibbonProperties
    {
        public static readonly DependencyProperty IconSizeProperty =
            DependencyProperty.RegisterAttached("IconSize", typeof(IconSize), typeof(RibbonProperties),
                new FrameworkPropertyMetadata(IconSize.Small, FrameworkPropertyMetadataOptions.Inherits));

        public static void SetIconSize(DependencyObject element, IconSize value) => element.SetValue(IconSizeProperty, value);

        /// <summary>Shows an icon given as an image source as an image of the control's icon size (16 or 32 pixels).</summary>
        internal static void ShowImageIcons(FrameworkElement control)
        {
            control.Resources[new DataTemplateKey(typeof(ImageSource))] = ImageIconTemplate;
        }

        private static readonly DataTemplate ImageIconTemplate = CreateImageIconTemplate();

        private static DataTemplate CreateImageIconTemplate()
        {
            Binding size = new Binding { Path = new PropertyPath(IconSizeProperty), RelativeSource = RelativeSource.Self, Converter = new IconSizeToPixels() };
            FrameworkElementFactory image = new FrameworkElementFactory(typeof(Image));
            image.SetBinding(Image.SourceProperty, new Binding());
            image.SetBinding(FrameworkElement.WidthProperty, size);
            image.SetBinding(FrameworkElement.HeightProperty, size);
            DataTemplate template = new DataTemplate(typeof(ImageSource)) { VisualTree = image };
            template.Seal();
            return template;
        }

        private sealed class IconSizeToPixels : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => (IconSize)value == IconSize.Large ? 32.0 : 16.0;

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
        }
    }

    /// <summary>A ribbon button: shows its header as its content.</summary>
    public class Button : System.Windows.Controls.Button
    {
        public object Header { get => Content; set => Content = value; }
        // No caller gives an icon.
        public object Icon { get; }
        public object LargeIcon { get; }
    }

    /// <summary>A ribbon toggle button: shows its header as its content.</summary>
    public class ToggleButton : System.Windows.Controls.Primitives.ToggleButton
    {
        public object Header { get => Content; set => Content = value; }
        // No caller gives an icon.
        public object Icon { get; }
        public object LargeIcon { get; }

        /// <summary>Clicks the button from code: toggles it and raises Click and its command.</summary>
        public void InvokeClick() => OnClick();
    }

    /// <summary>A button that drops down its items (menu items); closes when one of them is clicked.</summary>
    public class DropDownButton : HeaderedItemsControl
    {
        public static readonly DependencyProperty IsDropDownOpenProperty =
            DependencyProperty.Register(nameof(IsDropDownOpen), typeof(bool), typeof(DropDownButton), new PropertyMetadata(false, OnIsDropDownOpenChanged));

        static DropDownButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DropDownButton), new FrameworkPropertyMetadata(typeof(DropDownButton)));
        }

        public DropDownButton()
        {
            AddHandler(System.Windows.Controls.MenuItem.ClickEvent, new RoutedEventHandler((sender, e) =>
            {
                if (e.OriginalSource is System.Windows.Controls.MenuItem item && !item.HasItems)
                    IsDropDownOpen = false;
            }));
        }

        public event EventHandler DropDownClosed;

        // No caller gives an icon.
        public object Icon { get; }

        public bool IsDropDownOpen { get => (bool)GetValue(IsDropDownOpenProperty); set => SetValue(IsDropDownOpenProperty, value); }

        private static void OnIsDropDownOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(bool)e.NewValue)
                ((DropDownButton)d).DropDownClosed?.Invoke(d, EventArgs.Empty);
        }
    }

    /// <summary>The ribbon's application menu: its items on the left, any right pane content beside them.</summary>
    public class ApplicationMenu : DropDownButton
    {
        public static readonly DependencyProperty RightPaneContentProperty =
            DependencyProperty.Register(nameof(RightPaneContent), typeof(object), typeof(ApplicationMenu));

        static ApplicationMenu()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ApplicationMenu), new FrameworkPropertyMetadata(typeof(ApplicationMenu)));
        }

        public object RightPaneContent { get => GetValue(RightPaneContentProperty); set => SetValue(RightPaneContentProperty, value); }
    }

    /// <summary>A ribbon menu item: a WPF menu item that shows an image source icon in its icon size.</summary>
    public class MenuItem : System.Windows.Controls.MenuItem
    {
        public MenuItem()
        {
            RibbonProperties.ShowImageIcons(this);
        }
    }

    /// <summary>
    /// An entry of the quick access menu: checking it shows a button on the quick access toolbar that runs the
    /// command of its target (a menu item).
    /// </summary>
    public class QuickAccessMenuItem : MenuItem
    {
        public static readonly DependencyProperty TargetProperty =
            DependencyProperty.Register(nameof(Target), typeof(System.Windows.Controls.MenuItem), typeof(QuickAccessMenuItem), new PropertyMetadata(null, OnTargetChanged));

        public QuickAccessMenuItem()
        {
            IsCheckable = true;
        }

        /// <summary>The menu item that this entry pins.</summary>
        public System.Windows.Controls.MenuItem Target { get => (System.Windows.Controls.MenuItem)GetValue(TargetProperty); set => SetValue(TargetProperty, value); }

        internal Ribbon Ribbon { get; set; }

        protected override void OnChecked(RoutedEventArgs e)
        {
            base.OnChecked(e);
            Ribbon?.UpdateQuickAccessControl(this);
        }

        protected override void OnUnchecked(RoutedEventArgs e)
        {
            base.OnUnchecked(e);
            Ribbon?.UpdateQuickAccessControl(this);
        }

        private static void OnTargetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            QuickAccessMenuItem item = (QuickAccessMenuItem)d;
            if (item.Header == null && e.NewValue != null)
                item.Header = ((System.Windows.Controls.MenuItem)e.NewValue).Header;
            item.Ribbon?.UpdateQuickAccessControl(item);
        }

        /// <summary>The button shown on the toolbar for a target: clicking it runs the target's command.</summary>
        internal static UIElement CreateQuickAccessControl(System.Windows.Controls.MenuItem target)
        {
            Button button = new Button { Header = target.Header, ToolTip = target.ToolTip };
            button.Click += (sender, e) =>
            {
                if (target.Command != null && target.Command.CanExecute(target.CommandParameter))
                    target.Command.Execute(target.CommandParameter);
            };
            return button;
        }
    }
}
