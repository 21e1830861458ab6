/*
 * Modal dialog for picking one layer name from a combo box; the caller sets Layers before showing
 * it and reads SelectdLayer once DialogResult is true.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using DravoVia.Core;

namespace DravoVia.UI
{
    /// <summary>
    /// Interaction logic for LaserShowLayerWindow.xaml
    /// </summary>
    public partial class LaserShowLayerWindow : Window
    {
        public List<string> Layers
        {
            // Returns null if ItemsSource was given something other than a List<string>.
            get { return cmbLayers.ItemsSource as List<string>; }
            set 
            {
                cmbLayers.ItemsSource = value;
                // Preselects the first layer, so pressing OK without touching the box still
                // returns a name.
                cmbLayers.SelectedIndex = 0;
            }
        }
        public string SelectdLayer
        {
            get
            { return cmbLayers.SelectedItem as string; }
        }

        public LaserShowLayerWindow()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }
    }
}
