using System.Windows;
using System.Windows.Controls;
using XceleRAYtor.Framework;
using DravoVia.Graphics;
using DravoVia.Laser;
using static DravoVia.Framework.Languages;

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
