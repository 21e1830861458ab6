/*
 * Collects four paths from file dialogs for making a local copy of a central project, and the
 * caller reads them from the public fields after ShowDialog returns true. The central .xceleFab
 * file must have a same-named .ifc beside it before the local-file group appears. OK is enabled
 * only once a local target has also been chosen.
 */
using Microsoft.Win32;
using System.IO;
using System.Windows;

namespace DravoVia
{
    public partial class CreateLocalCopyWindow
    {
        public string CentralXml;
        public string CentralIfc;
        public string LocalXml;
        public string LocalIfc;

        public CreateLocalCopyWindow()
        {
            InitializeComponent();
            grpLocalFile.Visibility = Visibility.Hidden;
            btnOK.IsEnabled = false;
        }

        private void btnCentralFile_OnClick(object sender, RoutedEventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "XCE Files|*.xceleFab";
            fileDialog.ShowReadOnly = true;

            // Cancelling clears the central paths and hides the local group, but an earlier local
            // choice and the OK state are left as they were.
            if (fileDialog.ShowDialog() != true)
            {
                CentralXml = null;
                CentralIfc = null;
                txtCentralFile.Text = null;
                grpLocalFile.Visibility = Visibility.Hidden;
                return;
            }

            string ifcFile = Path.ChangeExtension(fileDialog.FileName, ".ifc");

            // On a missing .ifc the method returns without touching the fields, so any earlier
            // valid central choice stays selected.
            if (!File.Exists(ifcFile))
            {
                MessageBox.Show("The selected Xce file does not have a valid reference to an ifc file.\n" + fileDialog.FileName);
                return;
            }

            CentralXml = fileDialog.FileName;
            CentralIfc = ifcFile;
            txtCentralFile.Text = CentralXml;
            grpLocalFile.Visibility = Visibility.Visible;
        }

        private void btnLocalFile_OnClick(object sender, RoutedEventArgs e)
        {
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.Filter = "XCE Files|*.xceleFab";
            fileDialog.ValidateNames = true;
            // Suggests the central file's name, so the local copy defaults to the same name in a
            // folder the user picks.
            fileDialog.FileName = Path.GetFileName(CentralXml);
            if (fileDialog.ShowDialog() != true)
            {
                LocalXml = null;
                LocalIfc = null;
                txtLocalFile.Text = null;
                btnOK.IsEnabled = false;
                return;
            }

            LocalXml = fileDialog.FileName;
            // The local .ifc path is derived, not chosen, so plan.xceleFab gives plan.ifc in the
            // same folder.
            LocalIfc = Path.ChangeExtension(LocalXml, ".ifc");
            txtLocalFile.Text = LocalXml;
            btnOK.IsEnabled = true;
        }

        private void Cancel_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        private void OK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }
    }
}
