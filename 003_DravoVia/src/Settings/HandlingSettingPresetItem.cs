/*
 * Holds one handling preset as a bindable view model: most settings raise a change notification
 * when set, and the derived values ShippingTypeIndex, IsPercentageOptionSelected and Expandable
 * are kept in step by the setters of their sources. Equipment rows live in an observable
 * collection. The constructor creates the add and delete commands and subscribes to collection
 * changes, so each added row's own edits are passed on as EquipmentPercentageRemaining
 * notifications. Duplicate builds a new preset through the public setters, so the copy recomputes
 * its derived flags. The same file also defines the equipment row type and a float wrapper that
 * turns typed text into a number.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using DravoVia.UI;

namespace DravoVia.Settings
{
    /// <summary>
    /// Stores the stuff specific to a single preset.
    /// </summary>
    public class HandlingSettingPresetItem : ViewModelBase, IDuplicatableEditableItem
    {
        #region FIELDS

        /// <summary>
        /// Readonly, so the CollectionChanged subscription made in the constructor stays on the one
        /// list that every binding sees through the get-only EquipmentAdded.
        /// </summary>
        private readonly ObservableCollection<HandlingSettingPresetEquipmentItem> equipmentAdded = new();
        /// <summary>
        /// Backing flag for both ShippingFlat and ShippingTypeIndex: true maps to index 0.
        /// </summary>
        private bool _ShippingFlat = true;
        private string _Name = "Preset_Name";
        private string _StepName = "Preset_StepName";
        private bool _MarkAnnotation = true;
        private bool _AutoDimension = true;
        private HandlingSettingTrailerItem selectedTrailer;
        private string _Note = "";
        private string _Link = "";
        private float _HeadboardOffset = 1;
        private float _TrailerDimensions;
        private float _HeadboardToAxis;
        private float _Expansion;
        private bool _TrailerFlipped;
        private bool _NoTrailer;
        private bool _NoteIsCritical;
        private int _ViewIndex;
        /// <summary>
        /// Starts at the Actual key, so IsPercentageOptionSelected starts false to match; the flag
        /// is recomputed only when DimensionMeasurementType actually changes.
        /// </summary>
        private string dimensionMeasurementType = "Dim_DimensionMeasurementType_Actual";
        /// <summary>
        /// Starts with a single entry and is exposed without change notification.
        /// </summary>
        private List<string> _GroupByProperties = new List<string>()
        {
            "Tooltip_Misc_Group"
        };

        #endregion FIELDS

        public HandlingSettingPresetItem()
        {
            // Both commands are created once per instance and bound to the private methods below;
            // XmlIgnore on their properties keeps them out of serialized output.
            AddEquipmentCommand = Command.CreateNew(this.AddEquipment, "L_application_Add");
            DeleteEquipmentCommand = Command.CreateNew(this.DeleteEquipment, "L_Command_DeleteEquipment");
            // Subscribed before any item can be added, so every row added through the collection
            // has its PropertyChanged hooked by the handler.
            equipmentAdded.CollectionChanged += this.EquipmentAdded_CollectionChanged;
        }

        #region PROPERTIES

        public float HeadboardOffset
        {
            get { return this._HeadboardOffset; }
            set
            {
                this._HeadboardOffset = value;
                this.FirePropertyChanged("HeadboardOffset");
            }
        }

        public float TrailerDimensions
        {
            get { return this._TrailerDimensions; }
            set { this._TrailerDimensions = value; FirePropertyChanged("TrailerDimensions"); }
        }

        public float HeadboardToAxis
        {
            get { return this._HeadboardToAxis; }
            set { this._HeadboardToAxis = value; FirePropertyChanged("HeadboardToAxis"); }
        }

        public float Expansion
        {
            get { return this._Expansion; }
            set { this._Expansion = value; FirePropertyChanged("Expansion"); }
        }

        public bool Flipped
        {
            get { return this._TrailerFlipped; }
            set { this._TrailerFlipped = value; FirePropertyChanged("Flipped"); }
        }

        public bool NoTrailer
        {
            get { return this._NoTrailer; }
            set { _NoTrailer = value; FirePropertyChanged("NoTrailer"); }
        }

        public bool IsNoteCritical
        {
            get { return this._NoteIsCritical; }
            set { _NoteIsCritical = value; FirePropertyChanged("IsNoteCritical"); }
        }

        public string Note
        {
            get { return this._Note; }
            set { _Note = value; FirePropertyChanged("Note"); }
        }

        public string Link
        {
            get { return this._Link; }
            set { _Link = value; FirePropertyChanged("Link"); }
        }

        public int ViewIndex
        {
            get { return this._ViewIndex; }
            set { _ViewIndex = value; FirePropertyChanged("ViewIndex"); }
        }

        public bool AutoDimension
        {
            get { return this._AutoDimension; }
            set { _AutoDimension = value; FirePropertyChanged("AutoDimension"); }
        }

        /// <summary>
        /// Whether auto-annotation should be applied
        /// </summary>
        public bool MarkAnnotation
        {
            get { return this._MarkAnnotation; }
            set { this._MarkAnnotation = value; FirePropertyChanged("MarkAnnotation"); }
        }

        /// <summary>
        /// The name to call the single step with.
        /// </summary>
        public string StepName
        {
            get { return this._StepName; }
            set { this._StepName = value; FirePropertyChanged("StepName"); }
        }

        /// <summary>
        /// The name that's displayed in the ui.
        /// </summary>
        public string Name
        {
            get { return this._Name; }
            set { this._Name = value; FirePropertyChanged("Name"); }
        }

        /// <summary>
        /// Derived from DimensionMeasurementType, which is serialized, so restoring that string
        /// through its setter also restores this flag.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsPercentageOptionSelected
        {
            get { return percentageOptionSelected; }
            private set
            {
                // Notifies only on a real change, so repeated assignments of the same value stay
                // silent.
                if (percentageOptionSelected != value)
                {
                    percentageOptionSelected = value;
                    FirePropertyChanged("IsPercentageOptionSelected");
                }
            }
        }

        public string DimensionMeasurementType
        {
            get => dimensionMeasurementType;
            set
            {
                // An equal value returns early without notifying and without touching the
                // percentage flag.
                if (dimensionMeasurementType != value)
                {
                    dimensionMeasurementType = value;
                    FirePropertyChanged("DimensionMeasurementType");
                    // Example: setting "Dim_DimensionMeasurementType_Equation" makes the flag
                    // true, and setting the Actual key back makes it false.
                    IsPercentageOptionSelected = dimensionMeasurementType == "Dim_DimensionMeasurementType_Equation";
                }
            }
        }

        /// <summary>
        /// Used by the gui, converts the shipping flag into an index of 0 or 1, and vice versa
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int ShippingTypeIndex
        {
            get { return this._ShippingFlat ? 0 : 1; }
            set
            {
                // Any value other than 0 means not flat: 1 and 5 both clear the flag, and the
                // getter then returns 1.
                if (value == 0)
                {
                    _ShippingFlat = true;
                }
                else
                {
                    _ShippingFlat = false;
                }
                FirePropertyChanged("ShippingTypeIndex");
            }
        }

        public bool ShippingFlat
        {
            get { return this._ShippingFlat; }
            // Also announces ShippingTypeIndex, because that index is computed from the same
            // field.
            set { this._ShippingFlat = value; FirePropertyChanged("ShippingFlat"); FirePropertyChanged("ShippingTypeIndex"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public HandlingSettingPresetEquipmentItem SelectedEquipmentItem
        {
            get { return this.selectedEquipmentItem; }
            set { this.selectedEquipmentItem = value; FirePropertyChanged("SelectedEquipmentItem"); }
        }

        /// <summary>
        /// What equipment has been added to this preset.
        /// </summary>
        public ObservableCollection<HandlingSettingPresetEquipmentItem> EquipmentAdded
        {
            get { return this.equipmentAdded; }
        }

        /// <summary>
        /// The trailer that's currently selected
        /// </summary>
        public HandlingSettingTrailerItem SelectedTrailer
        {
            get { return this.selectedTrailer; }
            // Expandable is computed from the selected trailer, so it is announced here as well.
            set { this.selectedTrailer = value; FirePropertyChanged("SelectedTrailer"); FirePropertyChanged("Expandable"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool Expandable
        {
            // False when no trailer is selected; otherwise it follows the trailer's CanStretch.
            get { return this.selectedTrailer != null && this.selectedTrailer.CanStretch; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Command AddEquipmentCommand
        {
            get { return this.addEquipmentCommand; }
            set { this.addEquipmentCommand = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Command DeleteEquipmentCommand
        {
            get { return this.deleteEquipmentCommand; }
            set { this.deleteEquipmentCommand = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public List<string> GroupByProperties
        {
            get => this._GroupByProperties;
            set => this._GroupByProperties = value;
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool IsSelected
        {
            get => this._IsSelected;
            set => this._IsSelected = value;
        }

        #endregion PROPERTIES

        #region METHODS

        private void DeleteEquipment()
        {
            // With nothing selected this does nothing, and removing an item that is not in the
            // list leaves the list unchanged.
            if (this.selectedEquipmentItem != null)
            {
                this.equipmentAdded.Remove(this.selectedEquipmentItem);
            }
        }

        private void AddEquipment()
        {
            HandlingSettingPresetEquipmentItem temp = new HandlingSettingPresetEquipmentItem();
            // Added before it is selected, so the collection handler has already hooked its
            // PropertyChanged; the new row's Name reads "Unknown" until EquipmentItem is set.
            this.equipmentAdded.Add(temp);
            this.SelectedEquipmentItem = temp;
        }

        private void EquipmentAdded_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only added items are subscribed; other actions such as Remove or Reset fall through
            // to the notification below.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (HandlingSettingPresetEquipmentItem hspei in e.NewItems)
                {
                    hspei.PropertyChanged += this.equipment_PropertyChanged;
                }
            }
            // Raised on every kind of collection change, so listeners can recompute whatever
            // depends on the equipment list.
            this.FirePropertyChanged("EquipmentPercentageRemaining");
        }

        private void equipment_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // An edit to any property of any hooked row, whatever its name, triggers the same
            // notification.
            this.FirePropertyChanged("EquipmentPercentageRemaining");
        }

        #endregion METHODS

        public IDuplicatableEditableItem Duplicate()
        {
            // Values pass through the public setters in the listed order. DimensionMeasurementType
            // recomputes the flag, and the source's IsPercentageOptionSelected is then assigned
            // directly. ShippingTypeIndex, set after ShippingFlat, maps back to the same value.
            // Reference values such as SelectedTrailer and SelectedEquipmentItem are shared with
            // the source, not copied.
            var duplicated = new HandlingSettingPresetItem()
            {
                AutoDimension = this.AutoDimension,
                DimensionMeasurementType = this.DimensionMeasurementType,
                Expansion = Expansion,
                Flipped = Flipped,
                HeadboardOffset = HeadboardOffset,
                HeadboardToAxis = HeadboardToAxis,
                IsNoteCritical = IsNoteCritical,
                IsPercentageOptionSelected = IsPercentageOptionSelected,
                Link = Link,
                MarkAnnotation = MarkAnnotation,
                Name = Name,
                Note = Note,
                NoTrailer = NoTrailer,
                SelectedEquipmentItem = SelectedEquipmentItem,
                SelectedTrailer = SelectedTrailer,
                ShippingFlat = ShippingFlat,
                ShippingTypeIndex = ShippingTypeIndex,
                StepName = StepName,
                TrailerDimensions = TrailerDimensions,
                ViewIndex = ViewIndex
            };
            return duplicated;
        }


        #region HACKS
        /// <summary>
        /// Backing field for IsPercentageOptionSelected; it changes only through that property's
        /// private setter.
        /// </summary>
        private bool percentageOptionSelected;
        private bool _IsSelected;
        private Command addEquipmentCommand;
        private Command deleteEquipmentCommand;
        private HandlingSettingPresetEquipmentItem selectedEquipmentItem;
        #endregion
    }

    /// <summary>
    /// Stores an equipment item and it's dimension settings. 
    /// For creating a trailer preset with this equipment.
    /// </summary>
    public class HandlingSettingPresetEquipmentItem : ViewModelBase
    {
        private HandlingSettingEquipmentItem equipmentItem;
        private int dimensionStartIndex;
        private int dimensionTypeIndex;
        private double dimensionValue;

        public string Name
        {
            get
            {
                // Falls back to "Unknown" when no equipment is assigned.
                if (this.equipmentItem != null)
                {
                    return this.equipmentItem.Name;
                }
                return "Unknown";
            }
        }

        public HandlingSettingEquipmentItem EquipmentItem
        {
            get { return this.equipmentItem; }
            // Name is derived from EquipmentItem, so it is announced as well.
            set { this.equipmentItem = value; FirePropertyChanged("EquipmentItem"); FirePropertyChanged("Name"); }
        }

        public int DimStartIndex
        {
            get { return this.dimensionStartIndex; }
            set { this.dimensionStartIndex = value; FirePropertyChanged("DimStartIndex"); }
        }

        public int DimTypeIndex
        {
            get { return this.dimensionTypeIndex; }
            set { this.dimensionTypeIndex = value; FirePropertyChanged("DimTypeIndex"); }
        }

        public double DimValue
        {
            get { return this.dimensionValue; }
            set { this.dimensionValue = value; FirePropertyChanged("DimValue"); }
        }
    }

    /// <summary>
    /// Pairs a float with its editable text, so bound input updates the number only when the text
    /// parses.
    /// </summary>
    public class FloatWrapper : ViewModelBase
    {
        private string _ValueString = Languages.Translator.GetString("L_Misc_0_Decimal");
        private float value;

        public float Value
        {
            get { return this.value; }
            // Setting Value directly does not rewrite ValueString.
            set { this.value = value; FirePropertyChanged("Value"); }
        }

        public string ValueString
        {
            get { return this._ValueString; }
            set
            {
                // Null or empty text resets the number to 0 and the text to empty; TryParse then
                // fails on it, so nothing more changes.
                if (string.IsNullOrEmpty(value))
                {
                    Value = 0;
                    this._ValueString = "";
                }
                float result;
                // Parsed with float.TryParse under the current culture. For example, "2.5" in a
                // culture that uses '.' stores 2.5 and keeps the typed text, while text that does
                // not parse, such as "abc", leaves both Value and the stored text unchanged.
                if (float.TryParse(value, out result))
                {
                    this.Value = result;
                    this._ValueString = value;
                }
            }
        }

        public FloatWrapper(float value)
        {
            this.value = value;
            // The text starts as the number's own ToString form, so the text and the number agree
            // from the start.
            this._ValueString = value.ToString();
        }

        public FloatWrapper()
        {
            // Value stays 0 while the text shows a translated placeholder.
            this._ValueString = Languages.Translator.GetString("Dim_NominalField");
        }
    }
}
