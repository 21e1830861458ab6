/*
 * Shows and edits the crane settings of one entity, which is the window's DataContext, and keeps
 * its drawn geometry current. Before binding, a non-crane entity whose parent has the tower-crane
 * glyph copies over any parent CustomData keys it lacks. Each value, text, boom or lock change
 * calls the manager's UpdateCraneGeometry with the stored entity and crane flag. Choosing a
 * predefined crane copies all its dimensions into the input controls.
 */
using System.Windows;
using System.Windows.Controls;
using DravoVia.Core;
using DravoVia.Settings;
using DravoVia.UI;

namespace DravoVia
{
    public partial class CranePropertiesWindow : Window
    {
        private XcEntity Entity { get; set; }
        private ErectionManager Manager { get; set; }
        public bool IsCrane { get; set; }

        public CranePropertiesWindow(MainWindowViewModel mainVM, XcEntity ent, ErectionManager manager, bool crane)
        {
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);
            IsCrane = crane;
            Entity = ent;
            Manager = manager;

            // Only keys missing on the child are copied, so values the child already holds win
            // over the parent's. This runs before DataContext is set, so bindings first read the
            // merged data.
            if (!IsCrane && ent.Parent.ImgSource == "Glyph/Tower_crane.png")
            {
                //inherit inheritable properties from parent
                foreach (var entry in ent.Parent.CustomData)
                {
                    if (!ent.CustomData.ContainsKey(entry.Key))
                        ent.CustomData.Add(entry.Key, entry.Value);
                }
            }

            DataContext = Entity;

            // The predefined list is refilled from the activity settings each time a window is
            // built, so it matches the current crane types.
            predefined.Items.Clear();
            foreach (var item in mainVM.Settings.ActivitySettings.Cranes)
            {
                predefined.Items.Add(item);
            }
            
            mainVM.SnapWindowLocation(this);
        }

        private void BtnOk_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            Manager.UpdateCraneGeometry(Entity, IsCrane);
        }
        private void TextChanged(object sender, TextChangedEventArgs e)
        {
            Manager.UpdateCraneGeometry(Entity, IsCrane);
        }
        
        private void BoomCheckbox_OnChecked(object sender, RoutedEventArgs e)
        {
            Manager.UpdateCraneGeometry(Entity, IsCrane);
        }

        private void TypeLock_OnChecked(object sender, RoutedEventArgs e)
        {
            Manager.UpdateCraneGeometry(Entity, IsCrane);
        }

        private void Predefined_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var craneType = predefined.SelectedItem as XcCrane;
            typeBox.Text = craneType.Name;
            // The int cast truncates toward zero, so a length of 12.7 shows as 12.
            boxCraneLength.Value = (int)craneType.Length;
            boxCraneWidth.Value = craneType.Width;
            boxCraneHeight.Value = craneType.Height;
            boxBoomWidth.Value = craneType.BoomWidth;
            boxBoomLength.Value = craneType.BoomLength;
            boxBoomAngle.Value = craneType.BoomAngle;
            boxLockAngle.IsChecked = craneType.LockBoomAngle;
            boxBoomRadius.Value = craneType.BoomRadius;
            boxInnerRadius.Value = craneType.InnerRadius;
            boxCheckbox.IsChecked = craneType.CraneJib;
            boxJibLength.Value = craneType.JibLength;
            boxJibAngle.Value = craneType.JibAngle;
        }
    }
}
