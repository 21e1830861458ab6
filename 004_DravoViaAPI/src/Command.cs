using System;
using System.Windows.Input;

namespace DravoVia.API
{
    /// <summary>
    /// The command of the API's view models: runs its action when executed.
    /// </summary>
    public class Command : ICommand
    {
        private readonly Action action;
        private bool canExecute;

        public Command(Action action, bool canExecute)
        {
            this.action = action;
            this.canExecute = canExecute;
        }

        public bool CanExecute { get { return this.canExecute; } set { if (this.canExecute != value) { this.canExecute = value; this.CanExecuteChanged?.Invoke(this, EventArgs.Empty); } } }
        bool ICommand.CanExecute(object param) { return this.canExecute; }
        void ICommand.Execute(object param) { this.action(); }

        public event EventHandler CanExecuteChanged;
    }
}
