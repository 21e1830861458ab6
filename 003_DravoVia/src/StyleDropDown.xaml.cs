using System.Windows;
using System.Windows.Controls;


namespace DravoVia
{
    /// <summary>
    /// Interaction logic for StyleDropDown.xaml
    /// </summary>
    public partial class StyleDropDown : UserControl
    {
        public StyleDropDown()
        {
            InitializeComponent();
        }
    }
}
