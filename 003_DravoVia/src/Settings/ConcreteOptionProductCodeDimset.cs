/*
 * A named dimension set. Renaming it raises PropertyChanged, which an owning product code passes
 * on as its own change.
 */
using DravoVia.UI;

namespace DravoVia.Settings
{
    public class ConcreteOptionProductCodeDimset : ViewModelBase
    {
        private string _name = "New Dimset";

        public string Name
        {
            get => this._name;
            set
            {
                this._name = value;
                this.FirePropertyChanged("Name");
            }
        }
    }
}
