using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;

namespace DravoVia {
    /// <summary>
    /// Interaction logic for IfcComparisonWindow.xaml
    /// </summary>
    public partial class IfcComparisonWindow:Window {
        public bool WindowClosing;
        public IfcComparisonWindow(IfcComparisonTool tool) {
            DataContext=tool;
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);


        }
        private void ShowPropertyDescriptionAutoGeneratingColumn(object sender,DataGridAutoGeneratingColumnEventArgs e) {
            var descriptor = (PropertyDescriptor)e.PropertyDescriptor;
            e.Column.Header=descriptor.DisplayName;
            string col = descriptor.DisplayName;
            // Columns whose display name is GUID or Measured Form ID are cancelled, so they never
            // appear in the grid.
            if(col=="GUID"||col=="Measured Form ID") { e.Cancel=true; }
        }

        private void Window_Closing(object sender,CancelEventArgs e) {
            // The public flag is raised before the tool is deactivated.
            WindowClosing=true;
            IfcComparisonTool vm = (DataContext as IfcComparisonTool);
            if(vm.IsActive) { vm.IsActive=false; }

        }
    }
}
