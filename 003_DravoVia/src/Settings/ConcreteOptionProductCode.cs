/*
 * View model for a named product code with three flags and an editable list of dimension sets. One
 * command adds a new set and selects it, and the other deletes the selected set. The owner listens
 * to the collection and to each added set, so any change to the list or to an item's properties
 * raises a "Dimset" notification on the owner. The commands are XmlIgnore, so only data properties
 * are serialized.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Xml.Serialization;
using DravoVia.UI;

namespace DravoVia.Settings
{
    public class ConcreteOptionProductCode : ViewModelBase
    {
        private string _name = "New Product";
        private bool _useoverallextents;
        /// <summary>
        /// Exposed only through a getter, so the CollectionChanged hook made in the constructor
        /// stays on this one collection. XmlSerializer fills a getter-only collection by calling
        /// Add, so deserialized items get hooked too.
        /// </summary>
        private ObservableCollection<ConcreteOptionProductCodeDimset> _dimsets = new ObservableCollection<ConcreteOptionProductCodeDimset>();
        private bool _splicebars;
        private bool _spliceaxisbars;
        private ConcreteOptionProductCodeDimset _selecteddimsetitem;
        private Command _addDimsetCommand;
        private Command _deleteDimsetCommand;

        public ConcreteOptionProductCodeDimset SelectedDimsetItem
        {
            get => this._selecteddimsetitem;
            set
            {
                // No equality check, so assigning the same item still raises the notification.
                this._selecteddimsetitem = value;
                this.FirePropertyChanged("SelectedDimsetItem");
            }
        }

        public ObservableCollection<ConcreteOptionProductCodeDimset> Dimsets => this._dimsets;

        public string Name
        {
            get => this._name;
            set
            {
                this._name = value;
                this.FirePropertyChanged("Name");
            }
        }

        public bool UseOverallExtentsForDimensioning
        {
            get => this._useoverallextents;
            set
            {
                this._useoverallextents = value;
                this.FirePropertyChanged("UseOverallExtentsForDimensioning");
            }
        }

        public bool SpliceBars
        {
            get => this._splicebars;
            set
            {
                this._splicebars = value;
                this.FirePropertyChanged("SpliceBars");
            }
        }

        public bool SpliceAxisBars
        {
            get => this._spliceaxisbars;
            set
            {
                this._spliceaxisbars = value;
                this.FirePropertyChanged("SpliceAxisBars");
            }
        }

        [XmlIgnore]
        public Command AddDimsetCommand
        {
            get => this._addDimsetCommand;
            set => this._addDimsetCommand = value;
        }

        [XmlIgnore]
        public Command DeleteDimsetCommand
        {
            get => this._deleteDimsetCommand;
            set => this._deleteDimsetCommand = value;
        }

        public ConcreteOptionProductCode()
        {
            // Runs for every instance, including those XmlSerializer creates while reading.
            this.AddDimsetCommand = Command.CreateNew(new Action(this.AddDimset), "Add a new dimension set");
            this.DeleteDimsetCommand = Command.CreateNew(new Action(this.DeleteDimset), "Delete the selected dimension set");
            this._dimsets.CollectionChanged += new NotifyCollectionChangedEventHandler(this.Dimsets_CollectionChanged);
        }

        private void AddDimset()
        {
            ConcreteOptionProductCodeDimset optionProductCodeDimset = new ConcreteOptionProductCodeDimset();
            // Add raises CollectionChanged first, so "Dimset" fires before "SelectedDimsetItem"
            // does.
            this._dimsets.Add(optionProductCodeDimset);
            this.SelectedDimsetItem = optionProductCodeDimset;
        }

        private void DeleteDimset()
        {
            if (_selecteddimsetitem == null)
                return;
            // SelectedDimsetItem still refers to the removed set afterwards. A second delete calls
            // Remove on an item that is no longer present, which returns false and changes
            // nothing.
            this._dimsets.Remove(this._selecteddimsetitem);
        }

        private void Dimsets_CollectionChanged(
          object sender,
          NotifyCollectionChangedEventArgs e)
        {
            // Only Add subscribes to new items. Every other action, such as Remove or Reset, only
            // raises the notification below.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (ConcreteOptionProductCodeDimset newItem in e.NewItems)
                    newItem.PropertyChanged += new PropertyChangedEventHandler(this.PropModified);
            }
            // "Dimset" is not the name of a property on this class, so listeners must watch for
            // that exact string. It fires for every collection change.
            this.FirePropertyChanged("Dimset");
        }

        /// <summary>
        /// Any property change on a hooked set, such as renaming it, is reported here under that
        /// same "Dimset" name.
        /// </summary>
        private void PropModified(object sender, PropertyChangedEventArgs e) => this.FirePropertyChanged("Dimset");
    }
}
