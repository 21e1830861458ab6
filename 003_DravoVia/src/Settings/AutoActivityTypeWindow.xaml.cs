/*
 * Dialog window whose code-behind loads its XAML layout, applies the current graphics theme once
 * at construction, and closes itself when its close button is clicked.
 */
using System.Windows;
using System.Windows.Controls;
using DravoVia.Geometry;
using DravoVia.UI;

namespace DravoVia.Settings
{
    /// <summary>
    /// Interaction logic for AutoActivityTypeWindow.xaml
    /// </summary>
    public partial class AutoActivityTypeWindow : Window
    {

        #region Constructor

        public AutoActivityTypeWindow()
        {
            InitializeComponent();

            // Runs after InitializeComponent, so the elements the theme is applied to already
            // exist.
            GraphicsOptionsManager.ApplyTheme(this);

        }
        #endregion

        #region Event Handlers

        private void buttonClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
