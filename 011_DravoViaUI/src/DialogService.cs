using System.Windows;

namespace DravoVia.UI
{
    /// <summary>
    /// Dialog Service classes are used to inject dialog functionality for testable dependency.
    /// </summary>
    public class DialogService :
        IDialogService
    {
        /// <summary>
        /// Property getter/setter.
        /// </summary>
        public bool CriticalNoteShown { get; set; } = false;

        /// <summary>
        /// Show MessageBox with message and caption.
        /// </summary>
        /// <param name="message">Message to show.</param>
        /// <param name="caption">Caption of dialog.</param>
        public void ShowMessageBox(string message, string caption, Window ownerWindow = null!)
        {
            if (ownerWindow == null)
                MessageBox.Show(Application.Current.MainWindow, message, caption);
            else
                MessageBox.Show(ownerWindow, message, caption);
        }

        /// <summary>
        /// Show MessageBox with Yes No buttons, message and caption.
        /// </summary>
        /// <param name="message">Message to show.</param>
        /// <param name="caption">Caption of dialog.</param>
        public MessageBoxResult ShowMessageBoxYesNo(string message, string caption)
        {
            return MessageBox.Show(message, caption, MessageBoxButton.YesNo, MessageBoxImage.None);
        }

        /// <summary>
        /// Show MessageBox with Yes No Cancel buttons, message and caption.
        /// </summary>
        /// <param name="message">Message to show.</param>
        /// <param name="caption">Caption of dialog.</param>
        public MessageBoxResult ShowMessageBoxYesNoCancel(string message, string caption)
        {
            return MessageBox.Show(message, caption, MessageBoxButton.YesNoCancel, MessageBoxImage.None);
        }
    }
}
