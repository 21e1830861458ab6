/*
 * Dialog bound directly to the StepRule it is given; OK only closes it, and on close it raises a
 * change notification for CombinesWithText so views showing that text can refresh.
 */
using System;
using System.Windows;
using DravoVia.Settings;

namespace DravoVia;

public partial class AutoStepsSettingsCombineWithWindow : Window
{
    StepRule rule;

    public AutoStepsSettingsCombineWithWindow(StepRule rule)
    {
        this.rule = rule;
        DataContext = rule;
        InitializeComponent();
        GraphicsOptionsManager.ApplyTheme(this);
    }

    private void Window_Closed(object? sender, EventArgs e)
    {
        rule.FirePropertyChanged("CombinesWithText");
    }

    private void OnOkClick(object sender, RoutedEventArgs e)
    {
        Close();
    }
}
