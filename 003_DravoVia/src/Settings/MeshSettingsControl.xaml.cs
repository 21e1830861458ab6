using System.Windows.Controls;

namespace DravoVia.Settings
{
    /// <summary>
    /// Interaction logic for MeshSettingsControl.xaml
    /// </summary>
    public partial class MeshSettingsControl : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MeshSettingsControl"/> class.
        /// </summary>
        public MeshSettingsControl()
        {
            this.InitializeComponent();
        }
    }
}
