/*
 * Tracks whether the active document has a password, and runs lock and unlock through password
 * dialogs. The constructor creates the lock command and subscribes to the main view model's
 * PropertyChanged. Whenever ActiveDoc switches to a document, IsDocumentLocked is set from that
 * document's Password, and the manager then also listens to that document's own Password changes.
 * LockDocument either asks for a new password or, when locked, confirms the stored one before
 * clearing it.
 */
using System.ComponentModel;
using DravoVia.Core;
using DravoVia.Settings;
using DravoVia.UI;

namespace DravoVia
{
    public class DocumentPasswordManager : ViewModelBase
    {
        /// <summary>
        /// True while the active document's Password is non-empty; set only through
        /// IsDocumentLocked so bound views get a change notification.
        /// </summary>
        private bool isDocumentLocked;

        private MainWindowViewModel mainVM;

        private PasswordEnterWindow passwordEnterWindow;

        private PasswordConfirmWindow passwordConfirmWindow;

        private Command lockDocumentCommand;

        public Command LockDocumentCommand
        {
            get { return lockDocumentCommand; }
            set { lockDocumentCommand = value; }
        }

        public bool IsDocumentLocked
        {
            get { return isDocumentLocked; }
            set
            {
                isDocumentLocked = value;
                FirePropertyChanged("IsDocumentLocked");
            }
        }

        public DocumentPasswordManager(MainWindowViewModel mainVM)
        {
            this.mainVM = mainVM;
            // The command runs LockDocument; the remaining arguments are passed to
            // Command.CreateNew as given.
            LockDocumentCommand = Command.CreateNew(LockDocument, "XceleRAYtor_LockDocument_Info", "XceleRAYtor_LockDocument", "Lock.png", "Lock32.png", eCommandLocation.ToolTip, eLicenseTypes.Professional, eKeyModifiers.Control, eKeyModifiers.None, "20B7CE5C-54A9-4B59-A73D-B894767AF3E7");
            this.mainVM.PropertyChanged += MainVMPropertyChanged;
        }

        private void MainVMPropertyChanged(object obj, PropertyChangedEventArgs args)
        {
            // A switch to no document is ignored, so IsDocumentLocked keeps its previous value
            // until a document becomes active again.
            if(args.PropertyName == "ActiveDoc" && mainVM.ActiveDoc != null)
            {
                if (!string.IsNullOrEmpty(mainVM.ActiveDoc.Password))
                {
                    IsDocumentLocked = true;
                }
                else
                {
                    IsDocumentLocked = false;
                }
                // Keeps IsDocumentLocked in step with later Password edits on the newly active
                // document.
                mainVM.ActiveDoc.PropertyChanged += DocPropertyChanged;
            }
        }

        private void DocPropertyChanged(object obj, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == "Password")
            {
                // Tests for exactly the empty string, so a null Password here counts as locked.
                if(mainVM.ActiveDoc.Password == "")
                {
                    IsDocumentLocked = false;
                }
                else
                {
                    IsDocumentLocked = true;
                }
            }
        }



        private void LockDocument()
        {
            // Without an active document there is nothing to lock; show a message and stop.
            if(mainVM.ActiveDoc == null)
            {
                mainVM.DisplayMessage("XceleRAYtor_Message_Open_Lock");
                return;
            }

            if (!isDocumentLocked)
            {
                passwordEnterWindow = new PasswordEnterWindow();
                // The dialog's return value is stored as the password even when it is empty or
                // null; the next line then leaves the document unlocked.
                mainVM.ActiveDoc.Password = passwordEnterWindow.ShowPasswordDialog();

                IsDocumentLocked = !string.IsNullOrEmpty(mainVM.ActiveDoc.Password);
            }
            else
            {
                // The confirm dialog is given the stored password to check against; only a result
                // of true clears it.
                passwordConfirmWindow = new PasswordConfirmWindow(mainVM.ActiveDoc.Password);
                bool? result = passwordConfirmWindow.ShowPasswordDialog();

                if(result == true)
                {
                    mainVM.ActiveDoc.Password = "";
                    IsDocumentLocked = false;
                    mainVM.DisplayMessage("XceleRAYtor_Message_Unlocked");
                }
                else
                {
                    // A false or null result (for example a closed dialog) keeps the document
                    // locked.
                    mainVM.DisplayMessage("XceleRAYtor_Message_Denied");
                    IsDocumentLocked = true;
                }
            }
        }

        /// <summary>
        /// Shows the confirm dialog for the active document's password and returns its result
        /// unchanged, without touching lock state; ActiveDoc must not be null here.
        /// </summary>
        public bool? ValidatePassword()
        {
            passwordConfirmWindow = new PasswordConfirmWindow(mainVM.ActiveDoc.Password);
            return passwordConfirmWindow.ShowPasswordDialog();
        }

    }
}
