/*
 * Hosts a window bound to the shared main view model, with a Cancel button that closes it and
 * minus/plus buttons that step a numeric box by one.
 */
using System.Windows;
using System.Windows.Controls;
using DravoVia;
using DravoVia.UI;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for MoveLaserShapeWindow.xaml
    /// </summary>
    public partial class MoveLaserShapeWindow : Window
    {
        private readonly MainWindowViewModel _mainVM;

        /// <summary>
        /// Constructor for MoveLaserShapeWindow
        /// </summary>
        public MoveLaserShapeWindow(MainWindowViewModel mainVM)
        {
            _mainVM = mainVM;
            DataContext = _mainVM;
            InitializeComponent();
            // The theme is applied after InitializeComponent so the XAML-created elements already
            // exist.
            GraphicsOptionsManager.ApplyTheme(this);
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Assumes the button sits in a StackPanel whose second child (index 1) is the
        /// DoubleUpDown; the same layout is needed by the plus handler.
        /// </summary>
        private void BtnHeaderMinus_Click(object sender, RoutedEventArgs e)
        {
            (((sender as Button).Parent as StackPanel).Children[1] as DoubleUpDown).Value--;
        }

        private void BtnHeaderPlus_Click(object sender, RoutedEventArgs e)
        {
            (((sender as Button).Parent as StackPanel).Children[1] as DoubleUpDown).Value++;
        }
    }
}
