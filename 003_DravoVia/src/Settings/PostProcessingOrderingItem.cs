/*
 * View model for one post-processing ordering entry. It holds an identifier string, indexes for
 * identifier type and step-name suffix, a ghosted index and a one-step limit flag. Each setter
 * raises a change notification. Clone makes an independent copy of all five values.
 */
using System.Xml.Serialization;
using DravoVia.UI;

namespace DravoVia.Settings
{
    public class PostProcessingOrderingItem : ViewModelBase
    {
        /// <summary>
        /// A non-null placeholder text, so ToString returns "NULL_IDENTIFIER" until an identifier
        /// is set.
        /// </summary>
        private string _identifier = "NULL_IDENTIFIER";
        /// <summary>
        /// Starts at -1, while the other two indexes start at 0.
        /// </summary>
        private int _ghostIndex = -1;
        private int _identifiertypeindex;
        private int _stepnamesuffixindex;
        private bool _limittoonestep;

        public int GhostedIndex
        {
            get => this._ghostIndex;
            set
            {
                this._ghostIndex = value;
                this.FirePropertyChanged("GhostedIndex");
            }
        }

        public string Identifier
        {
            get => this._identifier;
            set
            {
                this._identifier = value;
                this.FirePropertyChanged("Identifier");
            }
        }

        public int IdentifierTypeIndex
        {
            get => this._identifiertypeindex;
            set
            {
                this._identifiertypeindex = value;
                this.FirePropertyChanged("IdentifierTypeIndex");
            }
        }

        public int StepNameSuffixIndex
        {
            get => this._stepnamesuffixindex;
            set
            {
                this._stepnamesuffixindex = value;
                this.FirePropertyChanged("StepNameSuffixIndex");
            }
        }

        public bool LimitToOneStep
        {
            get => this._limittoonestep;
            set
            {
                this._limittoonestep = value;
                this.FirePropertyChanged("LimitToOneStep");
            }
        }

        public override string ToString() => this._identifier;

        /// <summary>
        /// Clone sets the backing fields directly in an object initializer, so the copy raises no
        /// change notifications while being built. Its PropertyChanged starts with no subscribers.
        /// </summary>
        public PostProcessingOrderingItem Clone() => new PostProcessingOrderingItem()
        {
            _identifier = this._identifier,
            _identifiertypeindex = this._identifiertypeindex,
            _stepnamesuffixindex = this._stepnamesuffixindex,
            _limittoonestep = this._limittoonestep,
            _ghostIndex = this._ghostIndex
        };
    }
}
