using System.Windows;
using System.Windows.Controls;

namespace DravoVia.UI
{
    /// <summary>
    /// Interaction logic for BraceReportWindow.xaml
    /// </summary>
    public partial class BraceReportWindow : Window
    {
        public BraceReportWindow()
        {
            InitializeComponent();
        }
    }
}
