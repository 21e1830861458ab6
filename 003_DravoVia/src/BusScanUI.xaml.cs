/*
 * Lets the user pick one ID from a list of bytes. Each byte is shown shifted down by 128, and the
 * first selection shifts it back and closes the window.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for BusScanUI.xaml
    /// </summary>
    public partial class BusScanUI : Window
    {
        /// <summary>
        /// Stays -1 if the window closes without a selection.
        /// </summary>
        public int SelectedID = -1;

        public BusScanUI(List<byte> projs)
        {
            InitializeComponent();

            foreach(byte b in projs)
            {
                // For example, byte 130 is listed as 2.
                int temp = b - 128;
                idsBox.Items.Add(temp);
            }
        }
        private void idsBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SelectedID = (int)idsBox.SelectedItem + 128;
            this.Close();
        }
    }
}
