using System.Windows;
using DravoVia.Core;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for BraceBeamPropertiesWindow.xaml: the brace beam last placed by the BraceBeamTool.
    /// </summary>
    public partial class BraceBeamPropertiesWindow : Window
    {
        XcEntity _braceBeam;
        BracingManager _bracingManager;
        BraceBeamTool _braceBeamTool;

        public BraceBeamPropertiesWindow(MainWindowViewModel mainVM, XcEntity braceBeam, BracingManager manager, BraceBeamTool tool)
        {
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);

            _braceBeam = braceBeam;
            _bracingManager = manager;
            _braceBeamTool = tool;

            DataContext = _braceBeam;
            mainVM.SnapWindowLocation(this);
        }

        /// <summary>
        /// Closes the window while the tool starts drawing a new brace beam.
        /// </summary>
        public void CloseWindowOnly()
        {
            Close();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void StartPickBtn_Click(object sender, RoutedEventArgs e)
        {
            _braceBeamTool.PickStartPoint(_braceBeam);
            Close();
        }

        private void btnAdd_AddAfter_Clicked(object sender, RoutedEventArgs e)
        {
            _bracingManager.Add_AddAfterItem(_braceBeam);
        }

        private void btnClear_AddAfter_Clicked(object sender, RoutedEventArgs e)
        {
            _bracingManager.Clear_AddAfterItem();
        }

        private void btnAdd_RemoveAfter_Clicked(object sender, RoutedEventArgs e)
        {
            _bracingManager.Add_RemoveAfterItem(_braceBeam);
        }

        private void btnClea_RemoveAfter_Clicked(object sender, RoutedEventArgs e)
        {
            _bracingManager.Clear_RemoveAfterItem();
        }
    }
}
