/*
 * Code-behind for the accountability settings view; it only loads the layout defined in XAML and
 * holds no logic of its own.
 */
using System.Windows.Controls;
using DravoVia.Geometry;
using DravoVia.Settings;
using DravoVia.UI;

namespace DravoVia.Settings
{
    /// <summary>
    /// Interaction logic for AccountabilitySettingsControl.xaml
    /// </summary>
    public partial class AccountabilitySettingsControl : UserControl
    {
        #region Constructor

        public AccountabilitySettingsControl()
        {
            InitializeComponent();
        }

        #endregion
    }
}
