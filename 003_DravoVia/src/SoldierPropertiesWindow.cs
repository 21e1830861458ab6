/*
 * Edits one soldier brace entity in a dialog. The window's data context is the entity itself, so
 * bound controls write straight into it, and each change handler then calls the bracing manager's
 * UpdateAllObjects on it. The flip checkbox mirrors the flip flag in the entity's custom data. The
 * add-after and remove-after buttons go to the bracing manager, and the height and offset buttons
 * go to the soldier tool.
 */
using System.Windows;
using System.Windows.Controls;
using DravoVia.Core;
using DravoVia.Laser;
using DravoVia.Geometry;

using DravoVia.UI;

using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Security.Principal;
using Microsoft.Win32;
using System.Security.Claims;
using System.Web;



namespace DravoVia
{
    public partial class SoldierPropertiesWindow : Window
    {
        /// <summary>
        /// The entity being edited, and the manager and tool that every handler below forwards it
        /// to.
        /// </summary>
        XcEntity Soldier;
        BracingManager BracingM;
        BraceSoldierTool SoldierTool;
        public SoldierPropertiesWindow(MainWindowViewModel mainVM, XcEntity soldier, BracingManager manager, BraceSoldierTool tool)
        {
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);

            Soldier = soldier;
            SoldierTool = tool;
            // Shows the soldier's parent so the brace is not hidden while it is being edited.
            if(Soldier.Parent != null)
            {
                Soldier.Parent.IsVisible = true;
            }
            BracingM = manager;

            // Bindings in the markup edit the entity directly, and ValueChanged then rebuilds from
            // those edits.
            this.DataContext = Soldier;
            // The checkbox starts checked only when the stored flag is exactly the string "True".
            // Any other value, including a differently cased one, leaves it unchecked.
            if(Soldier.CustomData[BConst.Brace_Flip] == "True")
            {
                chkFlip.IsChecked = true;
            }
            else
            {
                chkFlip.IsChecked = false;
            }

            mainVM.SnapWindowLocation(this);
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Fires after a bound value control changes; the bracing manager recomputes from the
        /// soldier's current values.
        /// </summary>
        private void ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            BracingM.UpdateAllObjects(Soldier);
        }

        private void chkFlip_Clicked(object sender, RoutedEventArgs e)
        {
            // IsChecked is a nullable bool, so an indeterminate state takes the else branch and
            // stores the false value.
            if (chkFlip.IsChecked == true)
            {
                Soldier.CustomData[BConst.Brace_Flip] = BConst.Data_True;
            }
            else
            {
                Soldier.CustomData[BConst.Brace_Flip] = BConst.Data_False;
            }

            // The flag is written first so the update sees the new flip state.
            BracingM.UpdateAllObjects(Soldier);
        }

        private void btnAdd_AddAfter_Clicked(object sender, RoutedEventArgs e)
        {
            BracingM.Add_AddAfterItem(Soldier);
        }

        private void btnClear_AddAfter_Clicked(object sender, RoutedEventArgs e)
        {
            BracingM.Clear_AddAfterItem();
        }

        private void btnAdd_RemoveAfter_Clicked(object sender, RoutedEventArgs e)
        {
            BracingM.Add_RemoveAfterItem(Soldier);
        }

        private void btnClea_RemoveAfter_Clicked(object sender, RoutedEventArgs e)
        {
            BracingM.Clear_RemoveAfterItem();
        }

        /// <summary>
        /// The min and max buttons pass the soldier to the tool, which does the adjusting; this
        /// window holds no limits of its own.
        /// </summary>
        private void HeightMin_Click(object sender, RoutedEventArgs e)
        {
            SoldierTool.MinHeight(Soldier);
        }

        private void HeightMax_Click(object sender, RoutedEventArgs e)
        {
            SoldierTool.MaxHeight(Soldier);
        }

        private void OffsetMin_Click(object sender, RoutedEventArgs e)
        {
            SoldierTool.MinOffset(Soldier);
        }

        private void OffsetMax_Click(object sender, RoutedEventArgs e)
        {
            SoldierTool.MaxOffset(Soldier);
        }
    }
}
