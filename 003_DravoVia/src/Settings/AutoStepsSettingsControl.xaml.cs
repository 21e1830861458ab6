/*
 * Code-behind for the auto-steps settings view, which reaches AutoStepsSettings through an
 * XcSettings DataContext. Both handlers do nothing when that context or its settings are absent.
 * Typing in the name box flags a clashing name in red, and releasing the mouse on the box opens
 * the selected rule's window.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace DravoVia.Settings
{
    /// <summary>
    /// Interaction logic for AutoStepsSettingsControl.xaml
    /// </summary>
    public partial class AutoStepsSettingsControl : UserControl
    {
        public AutoStepsSettingsControl()
        {
            this.InitializeComponent();
        }

        private void boxName_TextChanged(object sender, TextChangedEventArgs e)
        {
            AutoStepsSettings settings = (this.DataContext as XcSettings)?.AutoStepsSettings;
            if (settings == null)
                return;
            if (settings.SelectedStepRule != null)
            {
                // A clash is another rule whose Name equals the text exactly (case-sensitive
                // string equality). The selected rule is left out so its own name never counts.
                // With no selected rule, the colour is left as it was.
                if (settings.StepRules.Any<StepRule>(f => f != settings.SelectedStepRule && f.Name == this.boxName.Text))
                    this.boxName.Foreground = new SolidColorBrush(Colors.Red);
                else
                    this.boxName.Foreground = (SolidColorBrush)this.FindResource(SystemColors.ControlTextBrushKey);
            }
        }

        private void boxName_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            AutoStepsSettings settings = (this.DataContext as XcSettings)?.AutoStepsSettings;
            if (settings == null)
                return;
            settings.SelectedStepRule?.OpenWindowCommand.DoExecute(null);
            // Marking the event handled stops the mouse-up from routing further, so the box does
            // not also handle the click.
            e.Handled = true;
        }
    }
}
