using System;
using System.Windows;
using DravoVia.Core.Store;
using DravoVia.Core.Utils;
using DravoVia.Geometry.Files.DXF;
using DravoVia.Geometry.Primitive;
using DravoVia.Geometry.Processing;
using DravoVia.Core.Elements;
using DravoVia.Geometry;
using DravoVia.Laser.Controller;
using DravoVia.Geometry.Files;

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
        Topmost = true;
    }
}
