/*
 * Dialog whose controls bind to the AutoDimensionJig passed in by the caller; it takes the app
 * theme and a snapped position from the main view model, and ends the jig once closed.
 */
using System;
using System.Windows;

namespace DravoVia;

public partial class AutoDimensionJigWindow : Window
{
    MainWindowViewModel mainVM;
    AutoDimensionJig jig;

    public AutoDimensionJigWindow(MainWindowViewModel mainVM, AutoDimensionJig jig)
    {
        InitializeComponent();
        this.mainVM = mainVM;
        this.jig = jig;
        DataContext = jig;
        GraphicsOptionsManager.ApplyTheme(this);
        mainVM.SnapWindowLocation(this);
    }

    private void AutoDimensionJigWindow_Closed(object? sender, EventArgs e)
    {
        jig.End();
    }
}
