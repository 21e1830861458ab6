/*
 * Base for view models. It raises PropertyChanged, and CallerMemberName fills in the calling
 * property's name.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;

namespace DravoVia.UI
{
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public void FirePropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The delegate is read once, so an unsubscribe between the null check and the call
            // cannot cause a null invoke.
            Volatile.Read(ref PropertyChanged)?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
