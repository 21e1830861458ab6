/*
 * When the form alignment window closes, the projection manager applies its offset, and the close
 * is never cancelled.
 */
using System.ComponentModel;
using System.Windows;

namespace DravoVia {
    /// <summary>
    /// Interaction logic for FormAlignmentWindow.xaml
    /// </summary>
    public partial class FormAlignmentWindow:Window {
        private void Window_Closing(object sender,CancelEventArgs e) {
            parentMainWindowViewModel.ProjectionManager.ApplyOffset();
        }
    }
}
