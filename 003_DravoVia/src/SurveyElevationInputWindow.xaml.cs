/*
 * A dialog for entering survey elevation: it adds a benchmark value and a rod value, shows the sum
 * rounded to two decimals in metres, and returns it in Result with DialogResult true. Pressing
 * Enter does the same as the submit button. For example, 100.25 plus 1.5 gives Result 101.75 and
 * the label "101.75 m".
 */
using System.Windows;
using System.Windows.Input;
using System;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for SurveyElevationInputWindow.xaml
    /// </summary>
    public partial class SurveyElevationInputWindow : Window
    {
        public float Result = 0.0f;

        public SurveyElevationInputWindow()
        {
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);
            // Both inputs start at zero, so the sums below have values from the start.
            BenchmarkDoubleUpDown.Value = 0.0;
            RodDoubleUpDown.Value = 0.0;
            BenchmarkDoubleUpDown.Focus();
           
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.Key == Key.Enter)
            {
                Result = (float)BenchmarkDoubleUpDown.Value + (float)RodDoubleUpDown.Value;
                base.DialogResult = true;
                Close();
            }
        }

        private void submitButton_Click(object sender, RoutedEventArgs e)
        {
            Result = (float)BenchmarkDoubleUpDown.Value + (float)RodDoubleUpDown.Value;
            base.DialogResult = true;
            Close();
        }

        private void DoubleUpDown_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            float benchmarkValue = (float)BenchmarkDoubleUpDown.Value;
            float rodValue = (float)RodDoubleUpDown.Value;
            // Recomputed on every change of either input, for display only; Result is set only on
            // submit.
            HeightText.Text = Math.Round(benchmarkValue + rodValue, 2) + " m";
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            BenchmarkDoubleUpDown.FocusTextBox();
        }

        private void RodDoubleUpDown_GotFocus(object sender, RoutedEventArgs e)
        {
            // Selecting the contents on focus lets a new rod reading replace the old one.
            RodDoubleUpDown.SelectAll();
        }
    }
}
