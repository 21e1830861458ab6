using System.ComponentModel;
using System.Windows;

namespace DravoVia {
    /// <summary>
    /// Interaction logic for FormAlignmentWindow.xaml
    /// </summary>
    public partial class FormAlignmentWindow:Window {
        private MainWindowViewModel mainVM;
        public FormAlignmentWindow(MainWindowViewModel mainVM) {
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);
            this.mainVM=mainVM;
            DataContext=mainVM;
        }

        private void Window_Closing(object sender,CancelEventArgs e) {
            mainVM.ProjectionManager.ApplyOffset();
        }
    }
}
