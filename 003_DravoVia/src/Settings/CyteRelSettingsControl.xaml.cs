/*
 * Code-behind for the connection settings control; its only logic shows or hides rows 4 to 6 of
 * grdConnection whenever the Windows authentication checkbox changes.
 */
#region NameSpaces
using System.Security.Cryptography.X509Certificates;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using Microsoft.Data.SqlClient;
using NLog;
using DravoVia.Networking;
using DravoVia.UI;
#endregion

namespace DravoVia.Settings;

public partial class PieceTrakcerSettingsControl : UserControl
{
    #region Constructors And Destructors

    public PieceTrakcerSettingsControl()
    {
        InitializeComponent();
    }

    #endregion

    #region Methods

    private void CheckChanged(object sender, RoutedEventArgs e)
    {
        // IsChecked is a nullable bool, so both an unchecked and an indeterminate box fall through
        // and give the three rows a fixed height of 35 instead of collapsing them to zero.
        if (chkWindowsAuthentication.IsChecked == true)
        {
            grdConnection.RowDefinitions[4].Height = new GridLength(0);
            grdConnection.RowDefinitions[5].Height = new GridLength(0);
            grdConnection.RowDefinitions[6].Height = new GridLength(0);

            return;
        }

        grdConnection.RowDefinitions[4].Height = new GridLength(35);
        grdConnection.RowDefinitions[5].Height = new GridLength(35);
        grdConnection.RowDefinitions[6].Height = new GridLength(35);
    }

    #endregion
}
