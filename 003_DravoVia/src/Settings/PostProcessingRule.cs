/*
 * Holds one post-processing rule as an editable, change-notifying settings item: storage and
 * shipping flags, a product code, chosen storage and shipping-preset objects, and an ordered list
 * of ordering items. The constructor wires four commands that add, delete and move entries in that
 * list relative to SelectedOrderingItem. It also hooks the list's CollectionChanged, so each added
 * item's own PropertyChanged is forwarded as a notification on this rule. Members marked XmlIgnore
 * are left out of XML serialization, and the rest form the stored state. Clone and Duplicate
 * produce a copy whose ordering items are cloned.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Xml.Serialization;
using DravoVia.UI;

namespace DravoVia.Settings
{
    public class PostProcessingRule : ViewModelBase, IDuplicatableEditableItem
    {
        private bool _IncludeStorage = false;
        private bool _IncludeShipping = false;
        private string _ProductCode = ale.jnh("", 63527);
        private ObservableCollection<PostProcessingOrderingItem> _OrderingAdded = new ObservableCollection<PostProcessingOrderingItem>();
        private HandlingSettingStorageItem _SelectedStorage = null;
        private HandlingSettingPresetItem _SelectedShippingPreset = null;
        /// <summary>
        /// Backing field for ShippingFlat and the source of ShippingTypeIndex; true by default,
        /// which maps to index 0.
        /// </summary>
        private bool _ShippingFlat = true;

        [XmlIgnore]
        public int ShippingTypeIndex
        {
            get
            {
                // Index 0 stands for ShippingFlat true and 1 for false.
                return ShippingFlat ? 0 : 1;
            }

            set
            {
                // Only 0 sets the flag; any other value, such as 1 or 5, clears it, so reading
                // back after setting 5 yields 1. The field is written directly, so ShippingFlat's
                // setter and its two notifications are bypassed and only the single notification
                // below is raised.
                if (value == 0)
                {
                    _ShippingFlat = true;
                }
                else
                {
                    _ShippingFlat = false;
                }

                FirePropertyChanged(ale.jnh("", 62924));
            }
        }

        public bool ShippingFlat
        {
            get
            {
                return _ShippingFlat;
            }

            set
            {
                // Raises two notifications, since ShippingTypeIndex is derived from this flag and
                // changes with it.
                _ShippingFlat = value;
                FirePropertyChanged(ale.jnh("", 62733));
                FirePropertyChanged(ale.jnh("", 61877));
            }
        }

        private PostProcessingOrderingItem _SelectedOrderingItem = null;
        [XmlIgnore]
        public PostProcessingOrderingItem SelectedOrderingItem
        {
            get
            {
                return _SelectedOrderingItem;
            }

            set
            {
                _SelectedOrderingItem = value;
                FirePropertyChanged(ale.jnh("", 61532));
            }
        }

        [XmlIgnore]
        public Command AddOrderingCommand { get; set; }

        [XmlIgnore]
        public Command DeleteOrderingCommand { get; set; }

        [XmlIgnore]
        public Command MoveUpOrderingCommand { get; set; }

        [XmlIgnore]
        public Command MoveDownOrderingCommand { get; set; }

        public bool IncludeStorage
        {
            get
            {
                return _IncludeStorage;
            }

            set
            {
                _IncludeStorage = value;
                FirePropertyChanged(ale.jnh("", 62756));
            }
        }

        public bool IncludeShipping
        {
            get
            {
                return _IncludeShipping;
            }

            set
            {
                _IncludeShipping = value;
                FirePropertyChanged(ale.jnh("", 57887));
            }
        }

        public string ProductCode
        {
            get
            {
                return _ProductCode;
            }

            set
            {
                _ProductCode = value;
                FirePropertyChanged(ale.jnh("", 59759));
            }
        }

        /// <summary>
        /// Exposed without a setter, so the collection whose CollectionChanged the constructor
        /// hooks stays the one in use; callers change its contents, not the reference.
        /// </summary>
        public ObservableCollection<PostProcessingOrderingItem> OrderingAdded
        {
            get
            {
                return _OrderingAdded;
            }
        }

        public HandlingSettingStorageItem SelectedStorage
        {
            get
            {
                return _SelectedStorage;
            }

            set
            {
                _SelectedStorage = value;
                FirePropertyChanged(ale.jnh("", 63399));
            }
        }

        public HandlingSettingPresetItem SelectedShippingPreset
        {
            get
            {
                return _SelectedShippingPreset;
            }

            set
            {
                _SelectedShippingPreset = value;
                FirePropertyChanged(ale.jnh("", 60981));
            }
        }

        /// <summary>
        /// Not serialized; a one-entry list created anew for each instance.
        /// </summary>
        [XmlIgnore]
        public List<string> GroupByProperties { get; set; } = new List<string>()
        {
            ale.jnh("", 58658)
        };

        private bool _IsSelected = false;
        [XmlIgnore]
        public bool IsSelected
        {
            get
            {
                return _IsSelected;
            }

            set
            {
                _IsSelected = value;
            }
        }

        public PostProcessingRule()
        {
            AddOrderingCommand = Command.CreateNew(AddOrderingItem, ale.jnh("", 61809));
            DeleteOrderingCommand = Command.CreateNew(DeleteOrderingItem, ale.jnh("", 59383));
            MoveUpOrderingCommand = Command.CreateNew(MoveUpOrdering, ale.jnh("", 57805));
            MoveDownOrderingCommand = Command.CreateNew(MoveDownOrdering, ale.jnh("", 57356));
            // Hooked here so items added later, including those added by Clone, get their
            // PropertyChanged forwarded to this rule.
            _OrderingAdded.CollectionChanged += _OrderingAdded_CollectionChanged;
        }

        public PostProcessingRule Clone()
        {
            // Fields are written directly rather than through setters, so the new rule raises no
            // property-change notifications while it is filled.
            PostProcessingRule newRule = new PostProcessingRule();
            newRule._IncludeStorage = this._IncludeStorage;
            newRule._IncludeShipping = this._IncludeShipping;
            newRule._ProductCode = this._ProductCode;
            // The storage and shipping-preset values are object references, so original and copy
            // point at the same instances; only ordering items are cloned.
            newRule._SelectedStorage = this._SelectedStorage;

            foreach (var item in this._OrderingAdded)
            {
                // Adding to the new list runs the new rule's CollectionChanged handler, so each
                // cloned item is hooked to the new rule, not the original.
                newRule._OrderingAdded.Add(item.Clone());
            }

            newRule._SelectedShippingPreset = this._SelectedShippingPreset;
            newRule._ShippingFlat = this._ShippingFlat;
            return newRule;
        }

        private void MoveUpOrdering()
        {
            // Does nothing when no item is selected.
            if (_SelectedOrderingItem != null)
            {
                int index = _OrderingAdded.IndexOf(_SelectedOrderingItem);

                // The first item cannot move up. An item at index 2 is removed and reinserted at
                // 1, so the item that was at 1 shifts to 2.
                if (index != 0)
                {
                    var item = _SelectedOrderingItem;
                    _OrderingAdded.Remove(item);
                    _OrderingAdded.Insert(index - 1, item);
                    // Selection is restored through the field, so SelectedOrderingItem's setter
                    // does not run; the single notification below is raised instead.
                    _SelectedOrderingItem = item;
                    FirePropertyChanged(ale.jnh("", 60354));
                }
            }
        }

        private void MoveDownOrdering()
        {
            if (_SelectedOrderingItem != null)
            {
                int index = _OrderingAdded.IndexOf(_SelectedOrderingItem);

                // The last item cannot move down; in a three-item list an item at index 0 ends at
                // index 1.
                if (index != _OrderingAdded.Count - 1)
                {
                    var item = _SelectedOrderingItem;
                    _OrderingAdded.Remove(item);
                    _OrderingAdded.Insert(index + 1, item);
                    _SelectedOrderingItem = item;
                    FirePropertyChanged(ale.jnh("", 58302));
                }
            }
        }

        private void AddOrderingItem()
        {
            var newItem = new PostProcessingOrderingItem();
            _OrderingAdded.Add(newItem);
            // Assigned through the property so the new item becomes the selection with a change
            // notification.
            SelectedOrderingItem = newItem;
        }

        private void DeleteOrderingItem()
        {
            if (_SelectedOrderingItem != null)
            {
                // The removal runs the CollectionChanged handler, which raises a notification on
                // this rule.
                _OrderingAdded.Remove(_SelectedOrderingItem);
            }
        }

        private void _OrderingAdded_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only additions subscribe to item changes; for every action, including remove, move
            // and reset, a notification is still raised below.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    ((PostProcessingOrderingItem)item).PropertyChanged += PostProcessingRule_PropertyChanged;
                }
            }

            FirePropertyChanged(ale.jnh("", 59008));
        }

        /// <summary>
        /// Forwards any property change of an ordering item as a notification on this rule, so
        /// editing an item's fields is visible at rule level.
        /// </summary>
        private void PostProcessingRule_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            FirePropertyChanged(ale.jnh("", 58062));
        }

        /// <summary>
        /// Satisfies IDuplicatableEditableItem by returning Clone's result.
        /// </summary>
        public IDuplicatableEditableItem Duplicate()
        {
            return Clone();
        }
    }
}
