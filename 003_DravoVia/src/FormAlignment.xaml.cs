using System.Windows.Controls;

namespace DravoVia
{
    /// <summary>
    /// The form alignment the FormAlignmentWindow shows: the laser manager's form offsets and their commands.
    /// </summary>
    public partial class FormAlignment : UserControl
    {
        public FormAlignment(MainWindowViewModel mainVM)
        {
            InitializeComponent();
            DataContext = mainVM.LaserManager;
        }
    }
}
