/*
 * Tool window bound to a MainWindowViewModel supplied as its DataContext. On each activation it
 * asks the view model to snap it to its stored location. Losing focus closes it unless the view
 * model reports it pinned or a close is already under way. OnClosing sets that flag first and then
 * reactivates the owner.
 */
using System;
using System.ComponentModel;
using System.Windows;
using DravoVia.UI;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for PieceTextWindow.xaml
    /// </summary>
    public partial class PieceTextWindow : Window
    {
        public PieceTextWindow()
        {
            InitializeComponent();
            _ = DataContext;
            GraphicsOptionsManager.ApplyTheme(this);
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            var viewModel = this.DataContext as MainWindowViewModel;
            if (viewModel != null)
            {
                // Snap window to the location of stored location
                viewModel.SnapWindowLocation(this);
            }
        }

        protected override void OnDeactivated(EventArgs e)
        {
            base.OnDeactivated(e);
            var viewModel = this.DataContext as MainWindowViewModel;
            if (viewModel != null && viewModel.IsViewWindowPinned == false && this._mayCloseInOnDeactivated == false)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Stays true once closing starts, so the deactivation that follows a close does not call
        /// Close again.
        /// </summary>
        bool _mayCloseInOnDeactivated = false;
        protected override void OnClosing(CancelEventArgs e)
        {
            _mayCloseInOnDeactivated = true; //surpress /hide rapidly opening and closing window when a new rack is clicked
            base.OnClosing(e);
            if (Owner != null)
            {
                Owner.Activate();
            }
        }
    }
}
