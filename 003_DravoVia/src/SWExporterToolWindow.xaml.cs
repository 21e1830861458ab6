/*
 * Code-behind for a window that passes collection add and remove events to the SWExporterTool in
 * its DataContext, so the tool's item list tracks the view.
 */
using System.ComponentModel;
using System.Windows;
using DravoVia.UI;

namespace DravoVia;

public partial class SWExporterToolWindow
{
    public SWExporterToolWindow()
    {
        InitializeComponent();
        GraphicsOptionsManager.ApplyTheme(this);
    }

    /// <summary>
    /// Does nothing when the DataContext is not an SWExporterTool, and passes null when the element
    /// is not an SWExporterItem.
    /// </summary>
    private void OnRemovedItem(object sender, CollectionChangeEventArgs e)
    {
        (this.DataContext as SWExporterTool)?.DeleteItem(e.Element as SWExporterItem);
    }

    private void OnAddedItem(object sender, CollectionChangeEventArgs e)
    {
        (this.DataContext as SWExporterTool)?.AddItem(e.Element as SWExporterItem);
    }
}
