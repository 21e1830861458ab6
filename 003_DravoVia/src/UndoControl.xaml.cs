/*
 * Control that loads its markup and then applies the current graphics theme to itself.
 */
using System.Windows.Controls;
using System.Windows;
using Fluent;

namespace DravoVia;

public partial class UndoControl
{
    public UndoControl()
    {
        InitializeComponent();
        GraphicsOptionsManager.ApplyTheme(this);
    }
}
