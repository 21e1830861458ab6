/*
 * Holds the editable handling settings for trailers, storage points and shipping equipment as view
 * models that raise property-changed notifications for binding. Each class keeps a wrapped
 * collection of FloatWrapper or StringWrapper items for editing and mirrors it into a plain value
 * collection, which is the one left open to XML serialization. A CollectionChanged handler
 * rebuilds the plain list from the wrapped items and subscribes to each added wrapper's
 * PropertyChanged, so that editing a single value also rebuilds the list. Trailer and equipment
 * setters report to SettingsWindow.WorkingSettings.HandlingSettings through null-conditional
 * calls, so nothing is reported when no working settings exist.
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
    /// <summary>
    /// A trailer definition: its type, dimensions, belly geometry, stretch options and tie-down
    /// positions. Most setters report the change to HandlingSettings.TrailerValueChanged.
    /// </summary>
    public class HandlingSettingTrailerItem : ViewModelBase
    {
        /// <summary>
        /// When false, TieDownLocationsChanged returns at once, so the plain list is not rebuilt
        /// and newly added wrappers get no value listener. Wrappers that are already subscribed
        /// still rebuild the list through TieDownValueChanged, which does not check this flag.
        /// </summary>
        [XmlIgnore]
        public bool ChangeListen { get; set; } = true;
        /// <summary>
        /// Builds a new three-entry collection on every read, so the choices offered are Flatbed,
        /// StepDeck and RGN.
        /// </summary>
        [XmlIgnore]
        public ObservableCollection<Core.eShippingTrailerType> TrailerTypes { get => new() { Core.eShippingTrailerType.Flatbed, Core.eShippingTrailerType.StepDeck, Core.eShippingTrailerType.RGN }; }

        private Core.eShippingTrailerType trailerType = Core.eShippingTrailerType.Flatbed;
        /// <summary>
        /// Belly fields are shown only for RGN trailers, and OtherVisibility is always the opposite
        /// string, so exactly one of the two groups is visible.
        /// </summary>
        [XmlIgnore]
        public string BellyVisibility { get => TrailerType == Core.eShippingTrailerType.RGN ? "Visible" : "Hidden"; }
        [XmlIgnore]
        public string OtherVisibility { get => TrailerType != Core.eShippingTrailerType.RGN ? "Visible" : "Hidden"; }
        public Core.eShippingTrailerType TrailerType
        {
            get { return trailerType; }
            set
            {
                // The value is stored before HandlingSettings is told, so TrailerValueChanged sees
                // the new type. The two visibility properties are raised because they are derived
                // from TrailerType.
                trailerType = value;
                SettingsWindow.WorkingSettings?.HandlingSettings?.TrailerValueChanged();
                FirePropertyChanged("TrailerType");
                FirePropertyChanged("BellyVisibility");
                FirePropertyChanged("OtherVisibility");
                // Selecting RGN forces CanStretch off. That setter also sets StretchStart back to
                // 0 and reports to TrailerValueChanged again.
                if (TrailerType == Core.eShippingTrailerType.RGN)
                    CanStretch = false;
            }
        }
        /// <summary>
        /// The defaults describe a 48 by 8.5 flatbed, matching the default trailerType.
        /// </summary>
        string name = "48x8.5 Flatbed";
        float length = 48;
        float width = 8.5f;
        /// <summary>
        /// The spacing, count and start fields back XmlIgnore properties, so they are not
        /// persisted; only TieDownLocations is serialized.
        /// </summary>
        float tieDownSpacing;
        int numTieDown;
        float tieDownStart;
        /// <summary>
        /// This list is get-only. It is cleared and refilled from TieDownLocationsWrapped whenever
        /// that changes, so anything added here directly is lost at the next rebuild and never
        /// reaches the wrapped list.
        /// </summary>
        public ObservableCollection<float> TieDownLocations
        {
            get => tieDownLocations;
        }
        [XmlIgnore]
        public ObservableCollection<FloatWrapper> TieDownLocationsWrapped
        {
            get => tieDownLocationsWrapped;
        }
        /// <summary>
        /// These tie-down setters only raise a notification and do not call TrailerValueChanged.
        /// </summary>
        [XmlIgnore]
        public float TieDownSpacing
        {
            get => tieDownSpacing;
            set { tieDownSpacing = value; FirePropertyChanged("TieDownSpacing"); }
        }
        [XmlIgnore]
        public int NumTieDown
        {
            get => numTieDown;
            set { numTieDown = value; FirePropertyChanged("NumTieDown"); }
        }
        [XmlIgnore]
        public float TieDownStart
        {
            get => tieDownStart;
            set { tieDownStart = value; FirePropertyChanged("TieDownStart"); }
        }
        float height;
        float bellyStart = 6.0f;
        float bellyLength = 31.5f;
        /// <summary>
        /// Default offset of 12, reported through FSPieceOffset.
        /// </summary>
        float fsPieceOffset = 12f;

        public string Name
        {
            get => name;
            set { name = value; FirePropertyChanged(nameof(Name)); }
        }

        public float Length
        {
            get => length;
            set
            {
                length = value;
                SettingsWindow.WorkingSettings?.HandlingSettings?.TrailerValueChanged();
                FirePropertyChanged(nameof(Length));
            }
        }

        public float Width
        {
            get => width;
            set
            {
                width = value;
                SettingsWindow.WorkingSettings?.HandlingSettings?.TrailerValueChanged();
                FirePropertyChanged(nameof(Width));
            }
        }

        /// <summary>
        /// Height, like Name and Weight, only raises a notification and does not report to
        /// HandlingSettings.
        /// </summary>
        public float Height
        {
            get => height;
            set { height = value; FirePropertyChanged(nameof(Height)); }
        }

        public float BellyStart
        {
            get => bellyStart;
            set
            {
                bellyStart = value;
                SettingsWindow.WorkingSettings?.HandlingSettings?.TrailerValueChanged();
                FirePropertyChanged(nameof(BellyStart));
            }
        }

        public float BellyLength
        {
            get => bellyLength;
            set
            {
                bellyLength = value;
                SettingsWindow.WorkingSettings?.HandlingSettings?.TrailerValueChanged();
                FirePropertyChanged(nameof(BellyLength));
            }
        }

        public float FSPieceOffset
        {
            get => fsPieceOffset;
            set
            {
                fsPieceOffset = value;
                SettingsWindow.WorkingSettings?.HandlingSettings?.TrailerValueChanged();
                FirePropertyChanged(nameof(FSPieceOffset));
            }
        }

        public float Weight
        {
            get { return weight; }
            set { weight = value; FirePropertyChanged(nameof(Weight)); }
        }

        private bool canStretch;
        private float stretchStart;
        private float weight;

        MainWindowViewModel mainViewModel = MainWindowViewModel.Instance;

        /// <summary>
        /// Every assignment resets StretchStart to 0, even when the value is unchanged. Because
        /// StretchStart's setter also reports, one CanStretch assignment calls TrailerValueChanged
        /// twice.
        /// </summary>
        public bool CanStretch
        {
            get { return canStretch; }
            set
            {
                canStretch = value;
                StretchStart = 0;
                SettingsWindow.WorkingSettings?.HandlingSettings?.TrailerValueChanged();
                FirePropertyChanged(nameof(CanStretch));
            }
        }

        public float StretchStart
        {
            get { return stretchStart; }
            set
            {
                stretchStart = value;
                SettingsWindow.WorkingSettings?.HandlingSettings?.TrailerValueChanged();
                FirePropertyChanged(nameof(StretchStart));
            }
        }

        private ObservableCollection<FloatWrapper> tieDownLocationsWrapped = new ObservableCollection<FloatWrapper>();
        private ObservableCollection<float> tieDownLocations = new ObservableCollection<float>();

        /// <summary>
        /// Only the wrapped collection is subscribed, so mirroring runs one way, from wrapped items
        /// to plain values.
        /// </summary>
        public HandlingSettingTrailerItem()
        {
            tieDownLocationsWrapped.CollectionChanged += TieDownLocationsChanged;
        }

        /// <summary>
        /// Rebuilds the whole plain list in wrapped order: wrapped values 2, 10 and 18 become the
        /// list 2, 10, 18. Only items arriving through an Add action get a value listener.
        /// </summary>
        private void TieDownLocationsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (!ChangeListen)
                return;
            TieDownLocations.Clear();
            foreach (FloatWrapper item in TieDownLocationsWrapped)
                TieDownLocations.Add(item.Value);
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (FloatWrapper item in e.NewItems)
                    item.PropertyChanged += TieDownValueChanged;
            }
            SettingsWindow.WorkingSettings?.HandlingSettings?.TrailerValueChanged();
            FirePropertyChanged(nameof(TieDownLocations));
        }

        /// <summary>
        /// Fires on any property change of a subscribed wrapper and rebuilds the full list from
        /// every wrapper, not just the one that changed.
        /// </summary>
        private void TieDownValueChanged(object sender, PropertyChangedEventArgs e)
        {
            FirePropertyChanged(nameof(TieDownLocations));
            TieDownLocations.Clear();
            foreach (FloatWrapper item in TieDownLocationsWrapped)
                TieDownLocations.Add(item.Value);
            SettingsWindow.WorkingSettings?.HandlingSettings?.TrailerValueChanged();
        }

        /// <summary>
        /// The item converts to its Name wherever it is shown as text.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }

    /// <summary>
    /// A named storage point with its list of location names, note, link, step name, annotation
    /// flags and an assigned view index. Its changes raise notifications only and are not reported
    /// to HandlingSettings.
    /// </summary>
    public class HandlingSettingStorageItem : ViewModelBase
    {
        string name = "Storage Point 1";

        public string Name { get => name; set { name = value; FirePropertyChanged(nameof(Name)); } }

        ObservableCollection<Core.StringWrapper> storagePointLocationsWrapped = new ObservableCollection<Core.StringWrapper>();
        ObservableCollection<string> storagePointLocations = new ObservableCollection<string>();
        string note = "";
        string link = "";

        string stepName = "Manually Place Equipment";

        /// <summary>
        /// This is a public field rather than a property. Both collection handlers below check it
        /// before touching StoragePointLocations.
        /// </summary>
        [XmlIgnore]
        public bool ChangeListen = true;

        public HandlingSettingStorageItem()
        {
            storagePointLocationsWrapped.CollectionChanged += StoragePointLocationsChanged;
        }

        /// <summary>
        /// Mirrors each StringWrapper's Name into StoragePointLocations, in the order of the
        /// wrapped list.
        /// </summary>
        private void StoragePointLocationsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (!ChangeListen)
                return;
            StoragePointLocations.Clear();
            foreach (Core.StringWrapper item in StoragePointLocationsWrapped)
                StoragePointLocations.Add(item.Name);
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (Core.StringWrapper item in e.NewItems)
                    item.PropertyChanged += StoragePointValueChanged;
            }
            FirePropertyChanged(nameof(StoragePointLocations));
        }

        /// <summary>
        /// Unlike the trailer and equipment value handlers, this one honours ChangeListen.
        /// </summary>
        private void StoragePointValueChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!ChangeListen)
                return;
            FirePropertyChanged(nameof(StoragePointLocations));
            StoragePointLocations.Clear();
            foreach (Core.StringWrapper item in StoragePointLocationsWrapped)
                StoragePointLocations.Add(item.Name);
        }

        [XmlIgnore]
        public ObservableCollection<Core.StringWrapper> StoragePointLocationsWrapped
        {
            get => storagePointLocationsWrapped;
        }

        public ObservableCollection<string> StoragePointLocations
        {
            get => storagePointLocations;
        }

        public string Note { get => note; set { note = value; FirePropertyChanged(nameof(Note)); } }
        public string Link { get => link; set { link = value; FirePropertyChanged(nameof(Link)); } }

        public string StepName { get => stepName; set { stepName = value; FirePropertyChanged(nameof(StepName)); } }

        bool noteCritical;
        bool markAnnotation;
        bool autoDimension;

        public bool IsNoteCritical
        {
            get => noteCritical;
            set { noteCritical = value; FirePropertyChanged(nameof(IsNoteCritical)); }
        }
        public bool MarkAnnotation
        {
            get => markAnnotation;
            set { markAnnotation = value; FirePropertyChanged(nameof(MarkAnnotation)); }
        }
        public bool AutoDimension
        {
            get => autoDimension;
            set { autoDimension = value; FirePropertyChanged(nameof(AutoDimension)); }
        }

        /// <summary>
        /// Looks ViewIndex up in ViewIndicies, so ViewIndex 6 gives "Isometric Front". A ViewIndex
        /// outside 0 to 7 makes the dictionary indexer throw KeyNotFoundException.
        /// </summary>
        [XmlIgnore]
        public string AssignedView { get => ViewIndicies[viewIndex]; }

        private int viewIndex = 0;
        /// <summary>
        /// Only the index is serialized; the view name is derived from it on each read.
        /// </summary>
        public int ViewIndex { get => viewIndex; set { viewIndex = value; FirePropertyChanged(nameof(ViewIndex)); } }

        /// <summary>
        /// A new dictionary is built on every read, mapping indices 0 to 7 to the eight view names.
        /// </summary>
        [XmlIgnore]
        public Dictionary<int, string> ViewIndicies { get => new() { { 0, "Left" }, { 1, "Right" }, { 2, "Top" }, { 3, "Bottom" }, { 4, "Front" }, { 5, "Rear" }, { 6, "Isometric Front" }, { 7, "Isometric Back" } }; }

        public override string ToString()
        {
            return name;
        }

    }

    /// <summary>
    /// A piece of shipping equipment (dunnage, stanchion or rocker) with its dimensions, clearance,
    /// angle, weight and lock-down positions. Most setters report to
    /// HandlingSettings.EquipmentValueChanged.
    /// </summary>
    public class HandlingSettingEquipmentItem : ViewModelBase
    {
        /// <summary>
        /// The initial width of 0.5 and height of 7 are the same values ApplyDefaults gives a
        /// Stanchion. centerTieDown starts false here, while ApplyDefaults sets it true.
        /// </summary>
        string name = "TST-1001";
        float width = 0.5f;
        float height = 7;
        float length = 0.3f;
        Core.eShippingEquipmentType type = Core.eShippingEquipmentType.Stanchion;
        /// <summary>
        /// Builds a new list on every read, offering Dunnage, Stanchion and Rocker.
        /// </summary>
        [XmlIgnore]
        public ObservableCollection<Core.eShippingEquipmentType> EquipmentTypes { get => new() { Core.eShippingEquipmentType.Dunnage, Core.eShippingEquipmentType.Stanchion, Core.eShippingEquipmentType.Rocker }; }
        public Core.eShippingEquipmentType EquipmentType
        {
            get { return type; }
            set
            {
                // The type is stored first because ApplyDefaults branches on EquipmentType.
                // Changing the type overwrites some dimensions and then refreshes the three
                // visibility flags.
                type = value;
                ApplyDefaults();
                FirePropertyChanged(nameof(EquipmentType));
                FirePropertyChanged(nameof(DunnageVisibility));
                FirePropertyChanged(nameof(RockerVisibility));
                FirePropertyChanged(nameof(RackVisibility));
            }
        }

        /// <summary>
        /// Default clearance of 44, reported through Clearance.
        /// </summary>
        float clearance = 44;
        bool centerTieDown = false;
        private float weight;

        private ObservableCollection<FloatWrapper> lockDownLocationsWrapped = new ObservableCollection<FloatWrapper>();
        private ObservableCollection<float> lockDownLocations = new ObservableCollection<float>();

        public string Name
        {
            get => name;
            set
            {
                name = value;
                SettingsWindow.WorkingSettings?.HandlingSettings?.EquipmentValueChanged();
                FirePropertyChanged(nameof(Name));
            }
        }
        public float Width
        {
            get => width;
            set
            {
                width = value;
                SettingsWindow.WorkingSettings?.HandlingSettings?.EquipmentValueChanged();
                FirePropertyChanged(nameof(Width));
            }
        }
        public float Height
        {
            get => height;
            set
            {
                height = value;
                SettingsWindow.WorkingSettings?.HandlingSettings?.EquipmentValueChanged();
                FirePropertyChanged(nameof(Height));
            }
        }
        public float Length
        {
            get => length;
            set
            {
                length = value;
                SettingsWindow.WorkingSettings?.HandlingSettings?.EquipmentValueChanged();
                FirePropertyChanged(nameof(Length));
            }
        }
        /// <summary>
        /// CenterTieDown and Weight only raise notifications and do not call EquipmentValueChanged.
        /// </summary>
        public bool CenterTieDown
        {
            get => centerTieDown;
            set
            {
                centerTieDown = value;
                FirePropertyChanged(nameof(CenterTieDown));
            }
        }
        public float Clearance
        {
            get => clearance;
            set
            {
                clearance = value;
                SettingsWindow.WorkingSettings?.HandlingSettings?.EquipmentValueChanged();
                FirePropertyChanged(nameof(Clearance));
            }
        }

        private bool dunnaged;
        public bool Dunnaged
        {
            get => dunnaged;
            set
            {
                dunnaged = value;
                SettingsWindow.WorkingSettings?.HandlingSettings?.EquipmentValueChanged();
                FirePropertyChanged(nameof(Dunnaged));
            }
        }
        public float Weight
        {
            get => weight;
            set
            {
                weight = value;
                FirePropertyChanged(nameof(Weight));
            }
        }

        private bool angled;
        public bool Angled
        {
            get => angled;
            set
            {
                angled = value;
                SettingsWindow.WorkingSettings?.HandlingSettings?.EquipmentValueChanged();
                FirePropertyChanged(nameof(Angled));
            }
        }

        private float angle;
        public float Angle
        {
            get => angle;
            set
            {
                angle = value;
                SettingsWindow.WorkingSettings?.HandlingSettings?.EquipmentValueChanged();
                FirePropertyChanged(nameof(Angle));
            }
        }

        public ObservableCollection<float> LockDownLocations
        {
            get => lockDownLocations;
        }
        [XmlIgnore]
        public ObservableCollection<FloatWrapper> LockDownLocationsWrapped
        {
            get => lockDownLocationsWrapped;
        }
        /// <summary>
        /// Each of the three listed equipment types makes exactly one of these visibility strings
        /// "Visible".
        /// </summary>
        [XmlIgnore]
        public string RackVisibility { get => EquipmentType == Core.eShippingEquipmentType.Stanchion ? "Visible" : "Hidden"; }
        [XmlIgnore]
        public string RockerVisibility { get => EquipmentType == Core.eShippingEquipmentType.Rocker ? "Visible" : "Hidden"; }
        [XmlIgnore]
        public string DunnageVisibility { get => EquipmentType == Core.eShippingEquipmentType.Dunnage ? "Visible" : "Hidden"; }
        public HandlingSettingEquipmentItem()
        {
            lockDownLocationsWrapped.CollectionChanged += LockDownLocationsChanged;
        }
        public override string ToString()
        {
            return name;
        }
        /// <summary>
        /// There is no ChangeListen gate here, so every change to the wrapped collection rebuilds
        /// LockDownLocations and reports to EquipmentValueChanged.
        /// </summary>
        private void LockDownLocationsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            LockDownLocations.Clear();
            foreach (FloatWrapper item in LockDownLocationsWrapped)
                LockDownLocations.Add(item.Value);
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (FloatWrapper item in e.NewItems)
                    item.PropertyChanged += LockDownValueChanged;
            }
            SettingsWindow.WorkingSettings?.HandlingSettings?.EquipmentValueChanged();
            FirePropertyChanged(nameof(LockDownLocations));
        }
        /// <summary>
        /// Rebuilds the whole lock-down list whenever any subscribed wrapper reports a property
        /// change.
        /// </summary>
        private void LockDownValueChanged(object sender, PropertyChangedEventArgs e)
        {
            FirePropertyChanged(nameof(LockDownLocations));
            LockDownLocations.Clear();
            foreach (FloatWrapper item in LockDownLocationsWrapped)
                LockDownLocations.Add(item.Value);
            SettingsWindow.WorkingSettings?.HandlingSettings?.EquipmentValueChanged();
        }
        /// <summary>
        /// Writes the backing fields directly, so no per-field EquipmentValueChanged runs, then
        /// raises all four notifications whatever changed. For example, switching a 0.5 x 7 x 0.3
        /// stanchion to Rocker gives width 8 and length 20 while height stays 7. A type outside the
        /// three branches changes nothing but still raises the notifications.
        /// </summary>
        private void ApplyDefaults()
        {
            if (EquipmentType == Core.eShippingEquipmentType.Stanchion)
            {
                width = 0.5f;
                height = 7;
                centerTieDown = true;
            }
            else if (EquipmentType == Core.eShippingEquipmentType.Dunnage)
            {
                width = 8.0f;
                length = 1;
            }
            else if (EquipmentType == Core.eShippingEquipmentType.Rocker)
            {
                width = 8;
                length = 20;
            }
            FirePropertyChanged(nameof(Width));
            FirePropertyChanged(nameof(Height));
            FirePropertyChanged(nameof(CenterTieDown));
            FirePropertyChanged(nameof(Length));
        }
    }
}
