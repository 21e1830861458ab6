/*
 * Window whose code-behind only ties it to a tool toggle: once it is closed, the tool entry keyed
 * by the name of Asteroids in the shared main view model is marked inactive.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Color = System.Windows.Media.Color;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for AsteroidWindow.xaml
    /// </summary>
    public partial class AsteroidWindow : Window
    {
        public AsteroidWindow()
        {
            InitializeComponent();
            Closed += AsteroidWindow_Closed;
        }

        void AsteroidWindow_Closed(object? sender, EventArgs e)
        {
            // uncheck tool button
            MainWindowViewModel.Instance.Tools[nameof(Asteroids)].IsActive = false;
        }
    }
}
