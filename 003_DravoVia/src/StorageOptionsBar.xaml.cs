/*
 * Builds the storage options bar from its markup and makes the given StorageTool the data context,
 * so bindings resolve against that tool.
 */
using System.Windows;
using System.Windows.Controls;
using DravoVia.Graphics;
using DravoVia.Laser;

namespace DravoVia
{
    public partial class StorageOptionsBar : DravoVia.UI.OptionsBar
    {
        public StorageOptionsBar(StorageTool tool)
        {
            InitializeComponent();
            DataContext = tool;
        }


    }
}
