// Stand-in for Fluent.Ribbon: the ribbon's buttons, drop-down buttons, application menu, menu items and quick access
// menu items, and the icon size property, built on WPF's own Button, ToggleButton, HeaderedItemsControl and MenuItem.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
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

        public static IconSize GetIconSize(DependencyObject element) => (IconSize)element.GetValue(IconSizeProperty);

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

    /// <summary>A ribbon button: shows its header; keeps its small and large icons.</summary>
    public class Button : System.Windows.Controls.Button
    {
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(nameof(Header), typeof(object), typeof(Button));
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register(nameof(Icon), typeof(object), typeof(Button));
        public static readonly DependencyProperty LargeIconProperty = DependencyProperty.Register(nameof(LargeIcon), typeof(object), typeof(Button));

        public Button()
        {
            SetBinding(ContentProperty, new Binding(nameof(Header)) { Source = this });
        }

        public object Header { get => GetValue(HeaderProperty); set => SetValue(HeaderProperty, value); }
        public object Icon { get => GetValue(IconProperty); set => SetValue(IconProperty, value); }
        public object LargeIcon { get => GetValue(LargeIconProperty); set => SetValue(LargeIconProperty, value); }
    }

    /// <summary>A ribbon toggle button: shows its header; keeps its small and large icons.</summary>
    public class ToggleButton : System.Windows.Controls.Primitives.ToggleButton
    {
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(nameof(Header), typeof(object), typeof(ToggleButton));
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register(nameof(Icon), typeof(object), typeof(ToggleButton));
        public static readonly DependencyProperty LargeIconProperty = DependencyProperty.Register(nameof(LargeIcon), typeof(object), typeof(ToggleButton));

        public ToggleButton()
        {
            SetBinding(ContentProperty, new Binding(nameof(Header)) { Source = this });
        }

        public object Header { get => GetValue(HeaderProperty); set => SetValue(HeaderProperty, value); }
        public object Icon { get => GetValue(IconProperty); set => SetValue(IconProperty, value); }
        public object LargeIcon { get => GetValue(LargeIconProperty); set => SetValue(LargeIconProperty, value); }

        /// <summary>Clicks the button from code: toggles it and raises Click and its command.</summary>
        public void InvokeClick() => OnClick();
    }

    /// <summary>A button that drops down its items (menu items); closes when one of them is clicked.</summary>
    public class DropDownButton : HeaderedItemsControl
    {
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register(nameof(Icon), typeof(object), typeof(DropDownButton));

        public static readonly DependencyProperty IsDropDownOpenProperty =
            DependencyProperty.Register(nameof(IsDropDownOpen), typeof(bool), typeof(DropDownButton),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIsDropDownOpenChanged));

        static DropDownButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DropDownButton), new FrameworkPropertyMetadata(typeof(DropDownButton)));
        }

        public DropDownButton()
        {
            RibbonProperties.ShowImageIcons(this);
            AddHandler(System.Windows.Controls.MenuItem.ClickEvent, new RoutedEventHandler((sender, e) =>
            {
                if (e.OriginalSource is System.Windows.Controls.MenuItem item && !item.HasItems)
                    IsDropDownOpen = false;
            }));
        }

        public event EventHandler DropDownClosed;

        public object Icon { get => GetValue(IconProperty); set => SetValue(IconProperty, value); }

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
    /// An entry of the quick access menu: checking it shows a control for its target on the quick access toolbar.
    /// </summary>
    public class QuickAccessMenuItem : MenuItem
    {
        public static readonly DependencyProperty TargetProperty =
            DependencyProperty.Register(nameof(Target), typeof(Control), typeof(QuickAccessMenuItem), new PropertyMetadata(null, OnTargetChanged));

        public QuickAccessMenuItem()
        {
            IsCheckable = true;
        }

        /// <summary>The ribbon control that this entry pins.</summary>
        public Control Target { get => (Control)GetValue(TargetProperty); set => SetValue(TargetProperty, value); }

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
                item.Header = HeaderOf((Control)e.NewValue);
            item.Ribbon?.UpdateQuickAccessControl(item);
        }

        /// <summary>The control shown on the toolbar for a target: a toggle button tied to a toggle, else a button that clicks it.</summary>
        internal static UIElement CreateQuickAccessControl(Control target)
        {
            if (target is System.Windows.Controls.Primitives.ToggleButton toggle)
            {
                ToggleButton copy = new ToggleButton { Header = HeaderOf(target), ToolTip = target.ToolTip };
                copy.SetBinding(System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty,
                    new Binding(nameof(toggle.IsChecked)) { Source = toggle, Mode = BindingMode.TwoWay });
                return copy;
            }
            Button button = new Button { Header = HeaderOf(target), ToolTip = target.ToolTip };
            button.Click += (sender, e) => Click(target);
            return button;
        }

        private static void Click(Control target)
        {
            RoutedEvent click = target is System.Windows.Controls.MenuItem ? System.Windows.Controls.MenuItem.ClickEvent : ButtonBase.ClickEvent;
            target.RaiseEvent(new RoutedEventArgs(click, target));
            if (target is ICommandSource source && source.Command != null)
            {
                if (source.Command is RoutedCommand routed)
                {
                    IInputElement commandTarget = source.CommandTarget ?? target;
                    if (routed.CanExecute(source.CommandParameter, commandTarget))
                        routed.Execute(source.CommandParameter, commandTarget);
                }
                else if (source.Command.CanExecute(source.CommandParameter))
                {
                    source.Command.Execute(source.CommandParameter);
                }
            }
        }

        private static object HeaderOf(Control control)
        {
            switch (control)
            {
                case HeaderedItemsControl headered: return headered.Header;
                case HeaderedContentControl headered: return headered.Header;
                case Button button: return button.Header;
                case ToggleButton toggle: return toggle.Header;
                default: return null;
            }
        }
    }
}
