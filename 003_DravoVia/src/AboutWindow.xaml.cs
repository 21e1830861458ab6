/*
 * Shows an about box that fills its text blocks from the running assembly's version, the OS
 * description, the view model's graphics renderer and graphics version, and the optioneering
 * status. The same view model is the window's data context and is exposed through a property.
 * Repeated clicks on the version text toggle the main view model's test menu visibility.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using DravoVia.Core;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for AboutWindow.xaml
    /// </summary>
    public partial class AboutWindow : Window
    {
        MainWindowViewModel _mainVM;

        public AboutWindow(MainWindowViewModel mainVM)
        {
            InitializeComponent();

            GraphicsOptionsManager.ApplyTheme(this);

            _mainVM = mainVM;
            DataContext = _mainVM;
            Version? version = Assembly.GetExecutingAssembly().GetName().Version;
            txtVersion.Text = $"Version: {version}";
            txtOS.Text = $"Operating System: {RuntimeInformation.OSDescription}";
            txtGraphics.Text = $"Graphics: {_mainVM.Graphics.GetRenderer()}";
            txtGLVersion.Text = $"Graphics Version: {_mainVM.Graphics.GetVersion()}";
            string ptStatus = _mainVM.CyteRelManager.GetPtStatus();
            txtPTStatus.Text = $"Optioneering: {ptStatus}";
        }

        public MainWindowViewModel MainWindowViewModel
        {
            get { return _mainVM; }
        }

        private void OK_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        int _testOpenCounter = 0;

        /// <summary>
        /// Counts releases on the version text, and on the fifth (counter above 4) flips the test
        /// menu between Visible and Collapsed. It then resets the count, so every further five
        /// clicks toggle again; the count lives only as long as this window.
        /// </summary>
        private void txtVersion_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            ++_testOpenCounter;

            if (_testOpenCounter > 4)
            {
                if (_mainVM.IsTestMenuVisible == Visibility.Visible)
                {
                    _mainVM.IsTestMenuVisible = Visibility.Collapsed;
                } 
                else
                {
                    _mainVM.IsTestMenuVisible = Visibility.Visible;
                }
                _testOpenCounter = 0;
            }
        }
    }
}
