using System.Windows;

namespace DravoVia.UI
{
    /// <summary>
    /// Dialog functionality handed to the view model, so that it can be replaced where no window may open.
    /// </summary>
    public interface IDialogService
    {
        bool CriticalNoteShown { get; set; }

        void ShowMessageBox(string message, string caption, Window ownerWindow = null!);

        MessageBoxResult ShowMessageBoxYesNo(string message, string caption);

        MessageBoxResult ShowMessageBoxYesNoCancel(string message, string caption);
    }
}
