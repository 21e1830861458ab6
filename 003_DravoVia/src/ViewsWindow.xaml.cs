/*
 * Window that closes itself on OK, or whenever it loses activation, unless the main view model
 * marks it as pinned. While closing, it hands activation back to its owner. The isClosing flag
 * stops the deactivation caused by closing from calling Close a second time.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace DravoVia;

/// <summary>
/// Interaction logic for ViewsWindow.xaml
/// </summary>
public partial class ViewsWindow
{
    private bool isClosing = false;

    public ViewsWindow()
    {
        InitializeComponent();
        GraphicsOptionsManager.ApplyTheme(this);
    }

    private void btnOK_Click(object sender, RoutedEventArgs e)
    {
        var vm = this.DataContext as MainWindowViewModel;
        // Comparing with false means the window stays open when the DataContext is missing or is
        // not a MainWindowViewModel.
        if (vm?.IsViewWindowPinned == false)
        {
            this.Close();
        }
    }

    protected override void OnDeactivated(EventArgs e)
    {
        base.OnDeactivated(e);

        var vm = this.DataContext as MainWindowViewModel;
        if (vm?.IsViewWindowPinned == false && !isClosing)
        {
            this.Close();
        }
    }

    protected override void OnClosing(CancelEventArgs e)
    {
        // Set before the owner is activated, because that activation deactivates this window and
        // OnDeactivated would otherwise call Close on a window that is already closing.
        isClosing = true;
        base.OnClosing(e);

        this.Owner?.Activate();
    }
}
