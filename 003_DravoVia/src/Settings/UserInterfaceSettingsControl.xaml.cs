/*
 * WPF user control whose code-behind only loads its XAML-defined layout when constructed.
 */
using System.Windows;
using System.Windows.Controls;
using DravoVia.Core;
using DravoVia.UI;

namespace DravoVia.Settings
{
    public partial class UserInterfaceSettingsControl : UserControl
    {
        #region ctor
        public UserInterfaceSettingsControl()
        {
            // Named XAML elements stay null until this generated call builds the visual tree.
            InitializeComponent();
        }

        #endregion ctor
    }
}
