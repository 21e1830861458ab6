/*
 * Displays the given list of BOM markup items in a list box and closes when its button is clicked;
 * the caller's list itself becomes the ItemsSource.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using DravoVia.Core;

namespace DravoVia.UI
{
    /// <summary>
    /// Interaction logic for BOMCheckWindow.xaml
    /// </summary>
    public partial class BOMCheckWindow : Window
    {
        public BOMCheckWindow(List<XcBOMMarkup> items)
        {
            InitializeComponent();

            listBox.ItemsSource = items;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
