/*
 * Edits one brace angle entity through bindings, with the entity itself as the data context. Every
 * value, selection or text change on the form, and each flip toggle, asks the bracing manager to
 * rebuild all objects from that entity, so the model follows the form live. The add-after and
 * remove-after buttons hand the entity to the manager or clear its list. The min and max height
 * and offset buttons delegate to the angle tool. The flip state is kept as the strings "True" and
 * "False" in the entity's custom data, so it is copied to and from the check box by hand rather
 * than bound.
 */
using System.Windows;
using System.Windows.Controls;
using DravoVia.Core;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for AnglePropertiesWindow.xaml
    /// </summary>
    public partial class AnglePropertiesWindow : Window
    {
        XcEntity _angleEntity;
        BracingManager _bracingManager;
        BraceAngleTool _angleTool;

        public AnglePropertiesWindow(MainWindowViewModel mainVM, XcEntity angle, BracingManager manager, BraceAngleTool tool)
        {
            InitializeComponent();

            GraphicsOptionsManager.ApplyTheme(this);

            _angleEntity = angle;
            _bracingManager = manager;
            _angleTool = tool;

            DataContext = _angleEntity;
            // Only the exact, case-sensitive string "True" checks the box; any other stored value
            // leaves it unchecked.
            if (_angleEntity.CustomData["Flip"] == "True")
            {
                chkFlip.IsChecked = true;
            } else
            {
                chkFlip.IsChecked = false;
            }
            mainVM.SnapWindowLocation(this);
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            _bracingManager.UpdateAllObjects(_angleEntity);
        }

        private void SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _bracingManager.UpdateAllObjects(_angleEntity);
        }

        private void TextChanged(object sender, TextChangedEventArgs e)
        {
            _bracingManager.UpdateAllObjects(_angleEntity);
        }

        private void btnAdd_AddAfter_Click(object sender, RoutedEventArgs e)
        {
            _bracingManager.Add_AddAfterItem(_angleEntity);
        }

        private void btnClear_AddAfter_Click(object sender, RoutedEventArgs e)
        {
            _bracingManager.Clear_AddAfterItem();
        }

        private void btnAdd_RemoveAfter_Click(object sender, RoutedEventArgs e)
        {
            _bracingManager.Add_RemoveAfterItem(_angleEntity);
        }

        private void btnClea_RemoveAfter_Click(object sender, RoutedEventArgs e)
        {
            _bracingManager.Clear_RemoveAfterItem();
        }

        /// <summary>
        /// The entity is updated before the rebuild so that the manager reads the new flip value.
        /// </summary>
        private void chkFlip_Click(object sender, RoutedEventArgs e)
        {
            if (chkFlip.IsChecked == true)
            {
                _angleEntity.CustomData["Flip"] = "True";
            } 
            else
            {
                _angleEntity.CustomData["Flip"] = "False";
            }
            _bracingManager.UpdateAllObjects(_angleEntity);
        }

        private void HeightMin_Click(object sender, RoutedEventArgs e)
        {
            _angleTool.MinHeight(_angleEntity);
        }

        private void HeightMax_Click(object sender, RoutedEventArgs e)
        {
            _angleTool.MaxHeight(_angleEntity);
        }

        private void OffsetMin_Click(object sender, RoutedEventArgs e)
        {
            _angleTool.MinOffset(_angleEntity);
        }

        private void OffsetMax_Click(object sender, RoutedEventArgs e)
        {
            _angleTool.MaxOffset(_angleEntity);
        }
    }
}
