/*
 * Modal text prompt that returns the entered text in Result with DialogResult set to true. With
 * Enter-to-close on, Enter accepts the text. With it off, the box gets a taller minimum height,
 * and only Shift+Enter or OK accepts.
 */
using System.Windows;
using System.Windows.Controls;

using DravoVia.UI;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for StringInput.xaml
    /// </summary>
    public partial class StringInput : Window
    {
        /// <summary>
        /// Set only on acceptance; it stays null after Cancel.
        /// </summary>
        public string Result;
        bool CloseAfterEnter = true;
        public StringInput(string promptMessage, string startingValue, bool allowEnterToClose = true)
        {
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);

            this.Title = Messages.StringInputWindowTitle;
            TitleBlock.Text = promptMessage;
            // A null starting value leaves the text box at its markup default.
            if(startingValue != null)
            {
                inputBox.Text = startingValue;
            }
            CloseAfterEnter = allowEnterToClose;
            if(!CloseAfterEnter)
            {
                inputBox.MinHeight = 50;
            }

            inputBox.Focus();
        }

        private void OKClick(object sender, RoutedEventArgs e)
        {
            // OK accepts only non-empty text. With empty text, the window closes without setting
            // DialogResult.
            if(!string.IsNullOrEmpty(inputBox.Text))
            {
                Result = inputBox.Text;
                DialogResult = true;
                this.Close();
            }
            this.Close();
        }

        private void CancelClick(object sender, RoutedEventArgs e)
        {
            DialogResult =false;
            this.Close();
        }

        private void InputBox_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // The && parts group first, so the check reads: Enter with CloseAfterEnter, or Enter
            // with Shift held. Unlike OK, this path accepts empty text.
            if(e.Key == System.Windows.Input.Key.Enter && CloseAfterEnter || 
                (e.Key == System.Windows.Input.Key.Enter && (System.Windows.Input.Keyboard.Modifiers & System.Windows.Input.ModifierKeys.Shift) == System.Windows.Input.ModifierKeys.Shift))
            {
                Result = inputBox.Text;
                DialogResult = true;
                e.Handled = true;
                this.Close();
            }
        }
    }
}
