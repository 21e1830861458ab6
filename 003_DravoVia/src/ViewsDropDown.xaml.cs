/*
 * Drop-down control that exposes a map-view command and a checked flag as bindable dependency
 * properties. Its own DataContext is fixed to the shared MainWindowViewModel instance.
 */
using System.Windows;
using System.Windows.Controls;

namespace DravoVia;
public partial class ViewsDropDown : UserControl
{
    /// <summary>
    /// Registered with empty metadata, so the value stays null until a binding or setter supplies a
    /// Command.
    /// </summary>
    public static readonly DependencyProperty MapViewCommandProperty =
        DependencyProperty.Register("MapViewCommand", typeof(Command), typeof(ViewsDropDown), new PropertyMetadata());

    public Command MapViewCommand
    {
        get => (Command)GetValue(MapViewCommandProperty);
        set => SetValue(MapViewCommandProperty, value);
    }

    public static readonly DependencyProperty MapViewIsCheckedProperty =
        DependencyProperty.Register("MapViewIsChecked", typeof(bool), typeof(ViewsDropDown), new PropertyMetadata(false));

    public bool MapViewIsChecked
    {
        get => (bool)GetValue(MapViewIsCheckedProperty);
        set => SetValue(MapViewIsCheckedProperty, value);
    }

    public ViewsDropDown()
    {
        InitializeComponent();
        // This replaces any inherited DataContext, so bindings that use the context resolve
        // against the main view model, not the host's.
        this.DataContext = MainWindowViewModel.Instance;
    }
}
