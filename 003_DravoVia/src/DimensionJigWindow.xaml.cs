/*
 * Hosts a dimension jig in a themed window that uses the jig as its data context and is positioned
 * by the main view model; closing the window ends the jig.
 */
using System;
using System.Windows;

namespace DravoVia
{
    public partial class DimensionJigWindow : Window
    {
        MainWindowViewModel AppVM;
        DimensionJig Jig;

        public DimensionJigWindow(MainWindowViewModel mainVM, DimensionJig jig)
        {
            InitializeComponent();
            AppVM = mainVM;
            Jig = jig;
            DataContext = jig;
            GraphicsOptionsManager.ApplyTheme(this);
            mainVM.SnapWindowLocation(this);
        }

        void onClosed(object? sender, EventArgs e)
        {
            Jig.End();
        }
    }

}
