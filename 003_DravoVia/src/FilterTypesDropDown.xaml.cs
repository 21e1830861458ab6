/*
 * A user control that takes the shared MainWindowViewModel.Instance as its data context and
 * re-raises its drop-down's closed event and its filter checkbox events as DropDownClosed and
 * CheckboxClick.
 */
using Fluent;
using System;

namespace DravoVia {
    /// <summary>
    /// Interaction logic for FilterTypesDropDown.xaml
    /// </summary>
    public partial class FilterTypesDropDown : System.Windows.Controls.UserControl {
        public event EventHandler DropDownClosed;
        public event EventHandler CheckboxClick;
        public FilterTypesDropDown() {
            InitializeComponent();
            DataContext=MainWindowViewModel.Instance;
        }

        private void FilterDropDown_Closed(object sender,System.EventArgs e) {
            DropDownClosed?.Invoke(sender,e);
        }

        /// <summary>
        /// The original sender and event arguments are passed through unchanged, so handlers see
        /// which checkbox raised the event.
        /// </summary>
        private void ModelTreeFilter_Checked(object sender,System.Windows.RoutedEventArgs e) {
            CheckboxClick?.Invoke(sender,e);
        }
    }
}
