/*
 * Shows the FormAlignment control in a dialog whose data context is the main window view model.
 * Done first runs the laser manager's SaveFormPositionCommand and then closes. Cancel and the
 * Escape key close the dialog without saving anything.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for FormAlignmentWindow.xaml
    /// </summary>
    public partial class FormAlignmentWindow : Window
    {
        public MainWindowViewModel parentMainWindowViewModel;

        /// <summary>
        /// Leaves parentMainWindowViewModel null, so DoneButton would throw if this constructor
        /// were used.
        /// </summary>
        public FormAlignmentWindow()
        {
            InitializeComponent();
        }

        public FormAlignmentWindow(MainWindowViewModel mainWindow)
        {
            parentMainWindowViewModel = mainWindow;
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);
            DataContext = mainWindow;
            FormAlignment formAlignment = new FormAlignment(mainWindow);
            ControlContent.Content = formAlignment;
        }

        /// <summary>
        /// The form position is saved before Close, so it is stored even though the dialog itself
        /// returns no result.
        /// </summary>
        private void DoneButton(object sender, RoutedEventArgs e)
        {
            parentMainWindowViewModel.LaserManager.SaveFormPositionCommand.DoExecute(null);
            Close();
        }

        private void CancelButton(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                Close();
                return;
            }
        }
    }
}
