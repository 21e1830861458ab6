/*
 * Delegates and argument types for command events: CommandEventArgs carries an untyped parameter,
 * and CancelCommandEventArgs adds a Cancel flag that a handler can set.
 */
using System;

namespace DravoVia.API
{
    public delegate void CommandEventHandler(object sender, CommandEventArgs args);

    public delegate void CancelCommandEventHandler(object sender, CancelCommandEventArgs args);

    public class CommandEventArgs : EventArgs
    {
        private object parameter;
        public object Parameter
        {
            get { return this.parameter; }
            set { this.parameter = value; }
        }
    }
    public class CancelCommandEventArgs : CommandEventArgs
    {
        /// <summary>
        /// False until a handler sets it; handlers share the same args instance, so a later handler
        /// sees earlier changes.
        /// </summary>
        private bool cancel;
        public bool Cancel
        {
            get { return this.cancel; }
            set { this.cancel = value; }
        }
    }
}
