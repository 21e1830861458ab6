/*
 * Base for managers that keep the main window view model and start with input events turned on.
 */
using System.Windows.Controls;

namespace DravoVia
{
    public class ManagerBase : InputEventsBase
    {
        protected MainWindowViewModel _mainVM;

        public ManagerBase(MainWindowViewModel mainVM)
        {
            InputEventsEnabled = true;
            _mainVM = mainVM;
        }
    }
}
