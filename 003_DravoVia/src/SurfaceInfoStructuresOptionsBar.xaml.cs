/*
 * Options bar bound to a SurfaceInfoTool whose two event handlers call the tool directly. Closing
 * a combo box drop-down refreshes the tool's surface info pieces, and clicking a checkbox sets
 * CanClearAll to true.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DravoVia.Core;
using DravoVia.UI;

namespace DravoVia;

/// <summary>
///     Interaction logic for SurfaceInfoStructuresOptionsBar.xaml
/// </summary>
public partial class SurfaceInfoStructuresOptionsBar : OptionsBar
{
    private readonly SurfaceInfoTool _tool;

    public SurfaceInfoStructuresOptionsBar(SurfaceInfoTool tool)
    {
        InitializeComponent();
        DataContext = tool;
        _tool = tool;
    }

    #region Not bound events

    private void ComboBox_DropDownClosed(object sender, EventArgs e)
    {
        _tool.UpdateSurfaceInfoPieces();
    }

    private void CheckBox_Click(object sender, EventArgs e)
    {
        _tool.CanClearAll = true;
    }

    #endregion
}
