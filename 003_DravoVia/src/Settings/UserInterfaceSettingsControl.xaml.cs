using System.Windows;
using System.Windows.Controls;
using DravoVia.ColorManagement;
using DravoVia.Core;
using DravoVia.Core.Settings;
using DravoVia.Graphics.DXF;
using DravoVia.UI;
using DravoVia.UI.Windows;
using DravoVia.UI.Windows.AutoCorrecting;

namespace DravoVia.Settings
{
    public partial class UserInterfaceSettingsControl : UserControl
    {
        #region ctor
        public UserInterfaceSettingsControl()
        {
            InitializeComponent();
        }

        #endregion ctor
    }
}
