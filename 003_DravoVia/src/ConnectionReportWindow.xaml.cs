/*
 * Binds a ConnectionReportTool as the data context and exposes the window's connection table grid
 * through a read-only property for outside code.
 */
using System.Windows;
using System.Windows.Controls;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for ConnectionReportWindow.xaml
    /// </summary>
    public partial class ConnectionReportWindow : Window
    {
        public DataGrid ConnectionTable => connectionTable;
        public ConnectionReportWindow(ConnectionReportTool tool)
        {
            InitializeComponent();
            DataContext = tool;
        }


    }
}
