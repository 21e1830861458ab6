/*
 * Window bound to the IfcOverlayTool entry of the main view model's Tools, where double-clicking
 * the x, y or z control resets that axis and closing the window clears its Owner.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

namespace DravoVia {
    /// <summary>
    /// Interaction logic for IfcOverlayWindow.xaml
    /// </summary>
    public partial class IfcOverlayWindow:Window {
        private MainWindowViewModel vm;
        public IfcOverlayWindow(MainWindowViewModel vm) {
            this.vm=vm;
            // Tools is looked up by the type name, so the entry must be stored under
            // nameof(IfcOverlayTool).
            DataContext=vm.Tools[nameof(IfcOverlayTool)];
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);
            Closing+=IfcOverlayWindow_Closing;//what happens once dialog is closing
            
        }
        private void IfcOverlayWindow_Closing(object sender,CancelEventArgs e) {
            Owner=null;
        }

        /// <summary>
        /// If the entry is not an IfcOverlayTool, the null-conditional call does nothing, and the y
        /// and z handlers work the same way.
        /// </summary>
        private void x_MouseDoubleClick(object sender,MouseButtonEventArgs e) {
            (vm.Tools[nameof(IfcOverlayTool)] as IfcOverlayTool)?.ResetX();
        }

        private void y_MouseDoubleClick(object sender,MouseButtonEventArgs e) {
            (vm.Tools[nameof(IfcOverlayTool)] as IfcOverlayTool)?.ResetY();
        }

        private void z_MouseDoubleClick(object sender,MouseButtonEventArgs e) {
            (vm.Tools[nameof(IfcOverlayTool)] as IfcOverlayTool)?.ResetZ();
        }
    }
}
