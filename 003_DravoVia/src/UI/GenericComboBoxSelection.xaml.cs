/*
 * Modal prompt that shows a message and a list of strings to pick from; OK stores the chosen value
 * in Result and sets DialogResult true, while Cancel sets it false.
 */
using System.Collections.Generic;
using System.Windows;

namespace DravoVia.UI
{
    /// <summary>
    /// Interaction logic for GenericComboBoxSelection.xaml
    /// </summary>
    public partial class GenericComboBoxSelection : Window
    {
        public string Result;
        public GenericComboBoxSelection(string promptMessage, List<string> itemsource)
        {
            InitializeComponent();
            selectionBox.ItemsSource = itemsource;
            TitleBlock.Text = promptMessage;
        }

        private void OKClick(object sender, RoutedEventArgs e)
        {
            // SelectedIndex is -1 when nothing is chosen, and then the dialog stays open and
            // Result keeps its earlier value, which is null if it was never set.
            if (selectionBox.SelectedIndex > -1)
            {
                Result = selectionBox.SelectedValue.ToString();
                DialogResult = true;
                Close();
            }
            else
            {
                MessageBox.Show("Please select an item");
            }
        }

        private void CancelClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }
    }
}
