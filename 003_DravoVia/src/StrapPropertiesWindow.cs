/*
 * Edits one strap brace entity in a dialog bound directly to it. Value, selection and text edits
 * each call the bracing manager's UpdateAllObjects on the strap. On opening, the stored offset is
 * read; a negative offset switches the strap to its maximum offset and shows the value read back.
 * The offset min and max buttons go to the strap tool, and the add-after and remove-after buttons
 * go to the bracing manager.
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
    public partial class StrapPropertiesWindow : Window
    {
        XcEntity Strap;
        BracingManager BracingM;
        BraceStrapTool StrapTool;
        /// <summary>
        /// The offset parsed from the strap's custom data. It stays 0 when parsing fails.
        /// </summary>
        float StrapPosition;
        public StrapPropertiesWindow(MainWindowViewModel mainVM, XcEntity strap, BracingManager bracingManager, BraceStrapTool tool)
        {
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);

            Strap = strap;
            StrapTool = tool;
            BracingM = bracingManager;

            this.DataContext = Strap;
            // If there is no offset entry, the constructor returns here, so the negative check and
            // window snapping are skipped.
            if(Strap.CustomData.ContainsKey(BConst.Brace_Offset))
            {
                float.TryParse(Strap.CustomData[BConst.Brace_Offset], out StrapPosition);
            }
            else
            {
                return;
            }

            // A negative stored value, for example "-2.5", triggers ApplyOffsetMax. A value that
            // cannot be parsed becomes 0 and does not.
            if (StrapPosition < 0)
            {
                ApplyOffsetMax();
            }

            mainVM.SnapWindowLocation(this);
        }

        private void ApplyOffsetMax()
        {
            // Sets the max-offset flag and updates the strap, then parses that same entry into
            // StrapPosition and puts the result in the offset control.
            Strap.CustomData[BConst.Brace_Offsetmax] = BConst.Data_True;
            BracingM.UpdateAllObjects(Strap);
            if (Strap.CustomData.ContainsKey(BConst.Brace_Offsetmax))
            {
                float.TryParse(Strap.CustomData[BConst.Brace_Offsetmax], out StrapPosition);
            }
            else
            {
                return;
            }
            StrapOffset.Value = StrapPosition;
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// All three edit events go through the same update, so changes of any kind of control
        /// reach the bracing manager at once.
        /// </summary>
        private void ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            BracingM.UpdateAllObjects(Strap);
        }

        private void SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            BracingM.UpdateAllObjects(Strap);
        }

        private void TextChanged(object sender, TextChangedEventArgs e)
        {
            BracingM.UpdateAllObjects(Strap);
        }

        private void btnAdd_AddAfter_Clicked(object sender, RoutedEventArgs e)
        {
            BracingM.Add_AddAfterItem(Strap);
        }

        private void btnClear_AddAfter_Clicked(object sender, RoutedEventArgs e)
        {
            BracingM.Clear_AddAfterItem();
        }

        private void btnAdd_RemoveAfter_Clicked(object sender, RoutedEventArgs e)
        {
            BracingM.Add_RemoveAfterItem(Strap);
        }

        private void btnClea_RemoveAfter_Clicked(object sender, RoutedEventArgs e)
        {
            BracingM.Clear_RemoveAfterItem();
        }

        private void OffsetMin_Click(object sender, RoutedEventArgs e)
        {
            StrapTool.MinOffset(Strap);
        }

        private void OffsetMax_Click(object sender, RoutedEventArgs e)
        {
            StrapTool.MaxOffset(Strap);
        }
    }
}
