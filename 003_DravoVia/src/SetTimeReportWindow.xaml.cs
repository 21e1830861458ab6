/*
 * Binds the window to a SetTimeReportTool and exposes its SetTimeReport data grid as TimeTable, so
 * outside code can reach the grid.
 */
using System.Windows;
using System.Windows.Controls;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for SetTimeReportWindow.xaml
    /// </summary>
    public partial class SetTimeReportWindow
    {
        public DataGrid TimeTable { get { return SetTimeReport; } }
        public SetTimeReportWindow(SetTimeReportTool tool)
        {
            InitializeComponent();
            DataContext = tool;

            
        }
    }
}
