using System.Windows;
using System.Windows.Input;

namespace DravoVia {
    /// <summary>
    /// Interaction logic for FloatInput.xaml
    /// Allows user to input a float value
    /// </summary>
    public partial class FloatInput:Window {
        /// <summary>
        /// Float returned by window
        /// </summary>
        public float Result;

        /// <summary>
        /// Initialization window input asking for user to input a float
        /// </summary> 
        /// <param name="promptMessage"> prompt Message asking for user to input value </param>
        /// <param name="minimumValue"> smallest possible value returned </param>
        /// <param name="maximumValue"> largest possible value returned </param>
        /// <param name="startingValue"> pre-existing value in input field </param>
        /// <param name="cancelButton"> whether or not there is a cancel button available to user </param>
        public FloatInput(string promptMessage,double? minimumValue,double? maximumValue,double? startingValue,bool cancelButton = true) {
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);
            TitleBlock.Text=promptMessage;
            if(minimumValue!=null) { inputBox.Minimum = (double)minimumValue; }
            if(maximumValue!=null) { inputBox.Maximum = (double)maximumValue; }
            if(startingValue!=null) { inputBox.Value = (double)startingValue; }
            inputBox.Focus();
            if(!cancelButton) { Cancel.Visibility=Visibility.Collapsed; }
        }

        /// <summary>
        /// If OK button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OkClick(object sender,RoutedEventArgs e) {
            Result=(float)inputBox.Value;
            DialogResult=true;
            Close(); // close window and return result whenever
        }


        /// <summary>
        /// If Cancel button is pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelClick(object sender,RoutedEventArgs e) {
            DialogResult=false;
            Close();
        }

        /// <summary>
        /// If enter key is pressed, return ok
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PressingKey(object sender,KeyEventArgs e) {// Enter Key Equals Ok Command
            if(e.Key==Key.Enter) {
                Result=(float)inputBox.Value;
                DialogResult=true;
                Close(); // close window
            }
        }
        private void FocusMainInput(object sender,RoutedEventArgs e) {
            inputBox.FocusTextBox();
        }
    }
}
