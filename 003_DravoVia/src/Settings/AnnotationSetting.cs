/*
 * Holds one annotation name for the erection dimension settings, starting as "#LEFT" and raising a
 * change notification on every assignment.
 */
using DravoVia.UI;

namespace DravoVia.Settings
{
    public class AnnotationSetting : ViewModelBase
    {
        private string name = "#LEFT";
        public string Name
        {
            get => name;
            set
            {
                name = value;
                FirePropertyChanged(nameof(Name));
            }
        }
    }
}
