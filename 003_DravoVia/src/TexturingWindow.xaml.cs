/*
 * Window that lets go of its owner as it closes and stays above other windows once it loses focus.
 */
using System;
using System.Windows;
using DravoVia.Geometry;

namespace DravoVia;

public partial class TexturingWindow
{
    public TexturingWindow(MainWindowViewModel mainVM)
    {
        InitializeComponent();

        this.Closing += OnClosing;
    }

    private void OnClosing(object? sender, System.ComponentModel.CancelEventArgs e)
    {
        this.Owner = null;
    }

    private void Window_Deactivated(object sender, EventArgs e)
    {
        // Set again on every deactivation, so the window keeps floating over whichever window took
        // focus.
        Topmost = true;
    }
}
