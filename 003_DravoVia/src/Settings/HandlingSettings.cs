/*
 * Holds editable handling presets for trailers, equipment, storage and shipping in four observable
 * collections. It saves them as HandlingPreset.xml in a given folder and draws a preview of the
 * selected trailer or equipment in the main scene. Read fills the collections from that file, or
 * from built-in defaults when the file is absent. Write prunes unusable location entries and then
 * serializes the whole object. Collection and item change events feed shared handlers that set
 * IsModified, and Write skips saving while that flag is false. Selecting a trailer or equipment
 * item redraws a ShippingPreview layer that hides the other layers until IsClosing restores them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Xml.Serialization;
using Microsoft.Win32;
using NLog;
using DravoVia.Core;
using DravoVia.Geometry;
using System.Collections.ObjectModel;

namespace DravoVia.Settings {
    public class HandlingSettings : SettingsBase {
        /// <summary>
        /// Used only to log exceptions thrown while reading or writing the preset file.
        /// </summary>
        private Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Backs SelectedTrailer; RemoveTrailerSetting and PopulateTieDownLocations act on whatever
        /// object this holds.
        /// </summary>
        private HandlingSettingTrailerItem _selectedItem;
        private HandlingSettingEquipmentItem _selectedEquipment;
        private HandlingSettingStorageItem _selectedStorage;

        /// <summary>
        /// Each collection has its own CollectionChanged handler. Read swaps these instances for
        /// sorted copies and then resubscribes, because handlers belong to the instance, not the
        /// field.
        /// </summary>
        private ObservableCollection<HandlingSettingTrailerItem> _trailers = new ObservableCollection<HandlingSettingTrailerItem>();
        private ObservableCollection<HandlingSettingEquipmentItem> _equipment = new ObservableCollection<HandlingSettingEquipmentItem>();
        private ObservableCollection<HandlingSettingStorageItem> _storage = new ObservableCollection<HandlingSettingStorageItem>();
        private ObservableCollection<HandlingSettingPresetItem> _shippingPresets = new ObservableCollection<HandlingSettingPresetItem>();

        /// <summary>
        /// Preview layer that UpdateShippingLayer fills with one geometry group at a time and adds
        /// to the scene under the name ShippingPreview.
        /// </summary>
        private XcLayer _geomLayer;
        /// <summary>
        /// Main window view model captured at construction; it supplies the scene, tool registry,
        /// view manager, active document and settings used for the preview.
        /// </summary>
        private MainWindowViewModel win;
        /// <summary>
        /// Backs SelectedShippingPresetItem and is the target of the index properties and the
        /// shipping note-link commands.
        /// </summary>
        private HandlingSettingPresetItem _selectedPreset;

        /// <summary>
        /// Name and visibility of every scene layer, recorded when the preview layer is first added
        /// so IsClosing can put each one back.
        /// </summary>
        private List<Tuple<string, bool>> lastLayerStates = new List<Tuple<string, bool>>();

        /// <summary>
        /// Binds each command to its handler, creates the preview layer and subscribes to the four
        /// collections. XmlSerializer also runs this constructor when Read deserializes its
        /// temporary instance, so that instance gets its own layer and subscriptions too.
        /// </summary>
        public HandlingSettings() {
            AddTrailerSettingCommand = Command.CreateNew(AddTrailerSetting, "Adds a new trailer setting");
            RemoveTrailerSettingCommand = Command.CreateNew(RemoveTrailerSetting, "Deletes a trailer setting");

            PopulateTieDownLocationsCommand = Command.CreateNew(PopulateTieDownLocations, "Adds a new tie down row");

            AddEquipmentSettingCommand = Command.CreateNew(AddEquipmentSetting, "Adds a new equipment setting");
            RemoveEquipmentSettingCommand = Command.CreateNew(RemoveEquipmentSetting, "Deletes an equipment setting");

            TrailerValueChangedCommand = Command.CreateNew(TrailerValueChanged, "Trailer Value Changed");
            EquipmentValueChangedCommand = Command.CreateNew(EquipmentValueChanged, "Equipment Value Changed");

            AddStoragePresetCommand = Command.CreateNew(AddStoragePreset, "Adds storage preset row");
            DeleteStoragePresetCommand = Command.CreateNew(DeleteStoragePreset, "Deletes storage preset row");

            DeleteStorageNoteLinkCommand = Command.CreateNew(DeleteStorageNoteLink, "Delete note link");
            ChooseStorageNoteLinkCommand = Command.CreateNew(ChooseStorageNoteLink, "Set note link");

            AddShippingPresetCommand = Command.CreateNew(AddShippingPreset, "Adds preset row");
            DeleteShippingPresetCommand = Command.CreateNew(DeleteShippingPreset, "Deletes preset row");

            DeleteShippingNoteLinkCommand = Command.CreateNew(DeleteShippingNoteLink, "Delete note link");
            ChooseShippingNoteLinkCommand = Command.CreateNew(ChooseShippingNoteLink, "Set note link");

            _geomLayer = new XcLayer();
            win = MainWindowViewModel.Instance;

            _trailers.CollectionChanged += _trailers_CollectionChanged;
            _equipment.CollectionChanged += _equipment_CollectionChanged;
            _storage.CollectionChanged += _storage_CollectionChanged;
            _shippingPresets.CollectionChanged += _shippingPresets_CollectionChanged;
        }

        /// <summary>
        /// Hooks each newly added item into the shared item handler. Only Add actions subscribe
        /// items, but every action, including Remove and Reset, raises the collection notification
        /// and sets IsModified.
        /// </summary>
        private void _equipment_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add) {
                foreach (var item in e.NewItems) {
                    HandlingSettingEquipmentItem newType = (HandlingSettingEquipmentItem)item;
                    newType.PropertyChanged += Equipment_PropertyChanged;
                }
            }

            FirePropertyChanged(nameof(Equipment));
            IsModified = true;
        }

        /// <summary>
        /// Uses the same pattern as the equipment handler. Trailer items also report to
        /// Equipment_PropertyChanged, so that one method serves every item type.
        /// </summary>
        private void _trailers_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add) {
                foreach (var item in e.NewItems) {
                    HandlingSettingTrailerItem newType = (HandlingSettingTrailerItem)item;
                    newType.PropertyChanged += Equipment_PropertyChanged;
                }
            }

            FirePropertyChanged(nameof(Trailers));
            IsModified = true;
        }

        /// <summary>
        /// Storage items are hooked into the same shared item handler as trailers and equipment.
        /// </summary>
        private void _storage_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add) {
                foreach (var item in e.NewItems) {
                    HandlingSettingStorageItem newType = (HandlingSettingStorageItem)item;
                    newType.PropertyChanged += Equipment_PropertyChanged;
                }
            }

            FirePropertyChanged(nameof(Storage));
            IsModified = true;
        }

        /// <summary>
        /// Shipping preset items are hooked the same way, so edits to any preset property mark the
        /// settings modified.
        /// </summary>
        private void _shippingPresets_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add) {
                foreach (var item in e.NewItems) {
                    HandlingSettingPresetItem newType = (HandlingSettingPresetItem)item;
                    newType.PropertyChanged += Equipment_PropertyChanged;
                }
            }

            FirePropertyChanged(nameof(ShippingPresets));
            IsModified = true;
        }

        /// <summary>
        /// Shared handler for property changes on trailer, equipment, storage and preset items. It
        /// matches by property name only, so a same-named property on any item type takes the same
        /// branch. Every branch ends with IsModified set, and the manual tie-down and lock-down
        /// flags also redraw the preview for the current selection.
        /// </summary>
        private void Equipment_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e) {
            // A type change can change which option panels apply, so the three visibility strings
            // are re-announced for rebinding.
            if (e.PropertyName == nameof(HandlingSettingEquipmentItem.EquipmentType)) {
                FirePropertyChanged(nameof(RackVisibility));
                FirePropertyChanged(nameof(RockerVisibility));
                FirePropertyChanged(nameof(DunnageVisibility));
            } else if (e.PropertyName == "TieDownManual") {
                TrailerValueChanged();
            } else if (e.PropertyName == "LockDownManual") {
                EquipmentValueChanged();
            } else if (e.PropertyName == nameof(HandlingSettingEquipmentItem.Length)) {
                FirePropertyChanged("LockDownRowWidth");
                FirePropertyChanged("Utilization");
                FirePropertyChanged("MaxHeight");
                FirePropertyChanged("EquivalentSpaces");
                IsModified = true;
                return;
            }
            IsModified = true;
        }

        [XmlIgnore]
        public Command PopulateTieDownLocationsCommand { get; set; }

        [XmlIgnore]
        public Command AddTrailerSettingCommand { get; set; }

        [XmlIgnore]
        public Command RemoveTrailerSettingCommand { get; set; }

        /// <summary>
        /// Setting this redraws the preview with trailer geometry. A null value only clears the
        /// selection, because UpdateShippingLayer returns before touching the scene.
        /// </summary>
        [XmlIgnore]
        public HandlingSettingTrailerItem SelectedTrailer {
            get { return _selectedItem; }
            set {
                _selectedItem = value;
                FirePropertyChanged("SelectedTrailer");
                UpdateShippingLayer(true);
            }
        }

        [XmlIgnore]
        public Command AddEquipmentSettingCommand { get; set; }

        [XmlIgnore]
        public Command RemoveEquipmentSettingCommand { get; set; }

        [XmlIgnore]
        public Command TrailerValueChangedCommand { get; set; }

        [XmlIgnore]
        public Command EquipmentValueChangedCommand { get; set; }

        /// <summary>
        /// Besides redrawing the preview as equipment, this re-announces the three visibility
        /// strings, since each reads from the new selection.
        /// </summary>
        [XmlIgnore]
        public HandlingSettingEquipmentItem SelectedEquipment {
            get { return _selectedEquipment; }
            set {
                _selectedEquipment = value;
                FirePropertyChanged("SelectedEquipment");
                FirePropertyChanged("RockerVisibility");
                FirePropertyChanged("RackVisibility");
                FirePropertyChanged("DunnageVisibility");
                UpdateShippingLayer(false);
            }
        }

        /// <summary>
        /// Visibility is exposed as a string for binding. It is "Hidden" when nothing is selected
        /// and otherwise defers to the selected item; RockerVisibility and DunnageVisibility below
        /// follow the same fallback.
        /// </summary>
        [XmlIgnore]
        public string RackVisibility {
            get {
                if (SelectedEquipment == null)
                    return "Hidden";
                else
                    return SelectedEquipment.RackVisibility;
            }
        }

        [XmlIgnore]
        public string RockerVisibility {
            get {
                if (SelectedEquipment == null)
                    return "Hidden";
                else
                    return SelectedEquipment.RockerVisibility;
            }
        }

        [XmlIgnore]
        public string DunnageVisibility {
            get {
                if (SelectedEquipment == null)
                    return "Hidden";
                else
                    return SelectedEquipment.DunnageVisibility;
            }
        }

        /// <summary>
        /// Unlike the trailer and equipment selections, this selection does not touch the preview
        /// layer.
        /// </summary>
        [XmlIgnore]
        public HandlingSettingStorageItem SelectedStorage {
            get { return _selectedStorage; }
            set {
                _selectedStorage = value;
                FirePropertyChanged("SelectedStorage");
            }
        }

        /// <summary>
        /// Changing the preset also re-announces the trailer index so bound lists re-read the new
        /// preset's trailer.
        /// </summary>
        [XmlIgnore]
        public HandlingSettingPresetItem SelectedShippingPresetItem {
            get { return _selectedPreset; }
            set {
                _selectedPreset = value;
                FirePropertyChanged("SelectedShippingPresetItem");
                FirePropertyChanged("SelectedPresetEquipmentIndex");
                FirePropertyChanged("SelectedTrailerIndex");
            }
        }

        [XmlIgnore]
        public int SelectedTrailerIndex {
            // Matches the preset's trailer to the list by Name rather than by reference, so a
            // preset holding a different object with the same name still resolves. If no name
            // matches, FirstOrDefault yields null and IndexOf returns -1.
            get {
                if (_selectedPreset == null)
                    return -1;
                else if (_selectedPreset.SelectedTrailer == null)
                    return -1;
                else
                    return Trailers.IndexOf(Trailers.Where(a => a.Name == _selectedPreset.SelectedTrailer.Name).FirstOrDefault());
            }
            // Expects a selected preset and an index inside Trailers, and stores that list entry
            // itself on the preset.
            set {
                _selectedPreset.SelectedTrailer = Trailers[value];
                FirePropertyChanged("SelectedShippingPresetItem");
                FirePropertyChanged("SelectedShippingPresetItem");
                FirePropertyChanged("SelectedTrailerIndex");
            }
        }

        [XmlIgnore]
        public int SelectedEquipmentTypeIndex {
            // Resolves the preset's equipment by Name in the same way as SelectedTrailerIndex,
            // returning -1 when there is no preset, no equipment item or no name match.
            get {
                if (_selectedPreset == null)
                    return -1;
                else if (_selectedPreset.SelectedEquipmentItem == null)
                    return -1;
                else
                    return Equipment.IndexOf(Equipment.Where(a => a.Name == _selectedPreset.SelectedEquipmentItem.Name).FirstOrDefault());
            }
            // An index of -1, as a bound list sends when it loses its selection, is ignored. Any
            // other index places that Equipment entry into the preset's equipment item.
            set {
                if (value != -1) {
                    _selectedPreset.SelectedEquipmentItem.EquipmentItem = Equipment[value];
                    FirePropertyChanged("SelectedEquipmentTypeIndex");
                }
            }
        }

        [XmlIgnore]
        public string[] ShippingPresetItems { get => ["By Item", "By Package"]; }

        [XmlIgnore]
        public Command AddStoragePresetCommand { get; set; }

        [XmlIgnore]
        public Command DeleteStoragePresetCommand { get; set; }

        [XmlIgnore]
        public Command DeleteStorageNoteLinkCommand { get; set; }

        [XmlIgnore]
        public Command ChooseStorageNoteLinkCommand { get; set; }

        [XmlIgnore]
        public Command DeleteShippingNoteLinkCommand { get; set; }

        [XmlIgnore]
        public Command ChooseShippingNoteLinkCommand { get; set; }

        [XmlIgnore]
        public Command AddRowCommand { get; set; }

        [XmlIgnore]
        public Command DeleteRowCommand { get; set; }

        [XmlIgnore]
        public Command AddShippingPresetCommand { get; set; }

        [XmlIgnore]
        public Command DeleteShippingPresetCommand { get; set; }

        /// <summary>
        /// Called by its command and by the TieDownManual branch of the item handler, and just
        /// redraws the trailer preview.
        /// </summary>
        public void TrailerValueChanged() {
            UpdateShippingLayer(true);
        }

        /// <summary>
        /// Called by its command and by the LockDownManual branch, and redraws the equipment
        /// preview.
        /// </summary>
        public void EquipmentValueChanged() {
            UpdateShippingLayer(false);
        }

        /// <summary>
        /// Adding through the collection fires its handler, which hooks the new item; selecting it
        /// afterwards draws its preview right away.
        /// </summary>
        public void AddTrailerSetting() {
            // Setup default trailer settings:
            HandlingSettingTrailerItem newTrailer = new HandlingSettingTrailerItem();
            _trailers.Add(newTrailer);

            SelectedTrailer = newTrailer;
            IsModified = true;
        }

        /// <summary>
        /// Removes the selected trailer. With no selection, Remove finds no match and returns
        /// false, but IsModified is still set.
        /// </summary>
        public void RemoveTrailerSetting() {
            _trailers.Remove(_selectedItem);
            IsModified = true;
        }

        /// <summary>
        /// Rebuilds the selected trailer's wrapped tie-down list as an evenly spaced run: the start
        /// value, then NumTieDown more points, each TieDownSpacing past the previous one. The list
        /// therefore holds NumTieDown + 1 entries; for example, start 1, spacing 2 and NumTieDown 3
        /// give 1, 3, 5, 7. A trailer must be selected, and only the wrapped list is filled.
        /// </summary>
        public void PopulateTieDownLocations() {
            SelectedTrailer.TieDownLocationsWrapped.Clear();
            SelectedTrailer.TieDownLocationsWrapped.Add(new FloatWrapper(SelectedTrailer.TieDownStart));

            for (int i = 0; i < SelectedTrailer.NumTieDown; i++) {
                // Index i reads the point added on the previous pass, because the start value
                // occupies index 0.
                SelectedTrailer.TieDownLocationsWrapped.Add(new FloatWrapper(SelectedTrailer.TieDownLocationsWrapped[i].Value + SelectedTrailer.TieDownSpacing));
            }
            IsModified = true;
        }

        /// <summary>
        /// Creates an equipment item with two lock-down points, adds it and selects it so its
        /// preview is drawn.
        /// </summary>
        public void AddEquipmentSetting() {
            // Setup default equipment settings:
            HandlingSettingEquipmentItem newEquipment = new HandlingSettingEquipmentItem();

            // Both lock-down points are fixed fractions of the new item's Height, rounded to two
            // decimals. A Height of 7 gives 7 × 0.6431 ≈ 4.50 and 7 × 0.939759 ≈ 6.58, the same
            // pair the rack presets in InitializeDefaults use.
            newEquipment.LockDownLocationsWrapped.Add(new FloatWrapper((float)Math.Round(newEquipment.Height * 0.6431f, 2)));
            newEquipment.LockDownLocationsWrapped.Add(new FloatWrapper((float)Math.Round(newEquipment.Height * 0.939759f, 2)));


            _equipment.Add(newEquipment);

            SelectedEquipment = newEquipment;
            IsModified = true;
        }

        /// <summary>
        /// With no equipment selected, Remove returns false but the settings are still marked
        /// modified.
        /// </summary>
        public void RemoveEquipmentSetting() {
            _equipment.Remove(_selectedEquipment);
            IsModified = true;
        }

        /// <summary>
        /// Adds a blank storage preset and selects it so the editor shows it.
        /// </summary>
        public void AddStoragePreset() {
            HandlingSettingStorageItem newItem = new HandlingSettingStorageItem();
            _storage.Add(newItem);

            SelectedStorage = newItem;
            IsModified = true;
        }

        public void DeleteStoragePreset() {
            _storage.Remove(_selectedStorage);
            IsModified = true;
        }

        /// <summary>
        /// Adds a blank shipping preset and selects it, which also re-announces the trailer index
        /// for the new preset.
        /// </summary>
        public void AddShippingPreset() {
            HandlingSettingPresetItem newItem = new HandlingSettingPresetItem();
            _shippingPresets.Add(newItem);

            SelectedShippingPresetItem = newItem;
            IsModified = true;
        }

        public void DeleteShippingPreset() {
            _shippingPresets.Remove(_selectedPreset);
            IsModified = true;
        }

        /// <summary>
        /// Does nothing when no storage preset is selected; otherwise it clears that preset's link.
        /// </summary>
        public void DeleteStorageNoteLink() {
            if (_selectedStorage == null)
                return;

            _selectedStorage.Link = null;
        }

        /// <summary>
        /// ShowDialog returns a nullable bool, so the != true test treats both cancel (false) and
        /// no result (null) as abort and leaves Link unchanged.
        /// </summary>
        public void ChooseStorageNoteLink() {
            if (_selectedStorage == null)
                return;

            OpenFileDialog ofd = new OpenFileDialog();

            if (ofd.ShowDialog() != true)
                return;

            _selectedStorage.Link = ofd.FileName;
        }

        /// <summary>
        /// Does nothing when no shipping preset is selected; otherwise it clears that preset's
        /// link.
        /// </summary>
        public void DeleteShippingNoteLink() {
            if (_selectedPreset == null)
                return;

            _selectedPreset.Link = null;
        }

        /// <summary>
        /// Works like ChooseStorageNoteLink, but stores the chosen file path on the selected
        /// shipping preset.
        /// </summary>
        public void ChooseShippingNoteLink() {
            if (_selectedPreset == null)
                return;

            OpenFileDialog ofd = new OpenFileDialog();

            if (ofd.ShowDialog() != true)
                return;

            _selectedPreset.Link = ofd.FileName;
        }

        /// <summary>
        /// Builds the built-in presets used when no HandlingPreset.xml exists: five trailers, ten
        /// equipment items and five storage items, with no shipping presets. Each Add goes through
        /// the collection handlers and sets IsModified, which Read clears afterwards.
        /// </summary>
        protected override void InitializeDefaults() {
            HandlingSettingTrailerItem normConMH = new HandlingSettingTrailerItem();
            normConMH.CanStretch = true;
            normConMH.StretchStart = 10.5f;
            normConMH.Name = "NormConMH";
            normConMH.Length = 48f;
            normConMH.Width = 8f;
            normConMH.Height = 0f;
            normConMH.TrailerType = eShippingTrailerType.TIE_DOWN;
            normConMH.FSPieceOffset = 12f;

            // Positions go straight into TieDownLocations: 24 entries, 2 apart, from 0.8333 up to
            // about 46.8333.
            foreach (float location in new List<float> { 0.8333f, 2.8333f, 4.8333f, 6.8333f, 8.8333f, 10.8333f, 12.8333f, 14.8333f, 16.8333f, 18.8333f, 20.8333f, 22.8333f, 24.8333f, 26.8333f, 28.8333f, 30.8333f, 32.8332977294922f, 34.8332977294922f, 36.8332977294922f, 38.8332977294922f, 40.8332977294922f, 42.8332977294922f, 44.8332977294922f, 46.8332977294922f }) {
                normConMH.TieDownLocations.Add(location);
            }

            _trailers.Add(normConMH);

            HandlingSettingTrailerItem normConMD = new HandlingSettingTrailerItem();
            normConMD.CanStretch = false;
            normConMD.Name = "NormConMD";
            normConMD.Length = 48f;
            normConMD.Width = 8f;
            normConMD.Height = 0f;
            normConMD.TrailerType = eShippingTrailerType.TIE_DOWN;
            normConMD.FSPieceOffset = 12f;

            // Holds the same 24-point run as the previous trailer, written with one more decimal.
            foreach (float location in new List<float> { 0.83333f, 2.83333f, 4.83333f, 6.83333f, 8.83333f, 10.83333f, 12.83333f, 14.83333f, 16.83333f, 18.83333f, 20.83333f, 22.83333f, 24.83333f, 26.83333f, 28.83333f, 30.83333f, 32.83333f, 34.83333f, 36.83333f, 38.83333f, 40.83333f, 42.83333f, 44.83333f, 46.83333f }) {
                normConMD.TieDownLocations.Add(location);
            }

            _trailers.Add(normConMD);

            HandlingSettingTrailerItem normCon53 = new HandlingSettingTrailerItem();
            normCon53.CanStretch = false;
            normCon53.Name = "NormCon53";
            normCon53.Length = 53f;
            normCon53.Width = 8f;
            normCon53.Height = 0f;
            normCon53.TrailerType = eShippingTrailerType.TIE_DOWN;
            normCon53.FSPieceOffset = 12f;

            // Follows the same 2-apart run, extended to 26 entries because this trailer is 53
            // long.
            foreach (float location in new List<float> { 0.8333f, 2.8333f, 4.8333f, 6.8333f, 8.8333f, 10.8333f, 12.8333f, 14.8333f, 16.8333f, 18.8333f, 20.8333f, 22.8333f, 24.8333f, 26.8333f, 28.8333f, 30.8333f, 32.8332977294922f, 34.8332977294922f, 36.8332977294922f, 38.8332977294922f, 40.8332977294922f, 42.8332977294922f, 44.8332977294922f, 46.8332977294922f, 48.8332977294922f, 50.8332977294922f }) {
                normCon53.TieDownLocations.Add(location);
            }

            _trailers.Add(normCon53);

            HandlingSettingTrailerItem normConVan = new HandlingSettingTrailerItem();
            normConVan.CanStretch = false;
            normConVan.Name = "NormConVan";
            normConVan.Length = 48f;
            normConVan.Width = 8f;
            normConVan.Height = 0f;
            normConVan.BellyStart = 6.08333349227905f;
            normConVan.BellyLength = 31.5f;
            normConVan.TrailerType = eShippingTrailerType.AntonovAN124;
            normConVan.FSPieceOffset = 12f;

            // Holds two runs of four tie-downs 2 apart, 9.833 to 15.833 and 25.833 to 31.833, with
            // nothing between them.
            List<float> tieDowns = new List<float>();

            float val = 9.833f;
            for (int x = 0; x < 4; x++) {
                tieDowns.Add(val);
                val += 2.00f;
            }

            val = 25.833f;
            for (int x = 0; x < 4; x++) {
                tieDowns.Add(val);
                val += 2.00f;
            }

            foreach (var item in tieDowns) {
                normConVan.TieDownLocations.Add(item);
            }

            _trailers.Add(normConVan);

            HandlingSettingTrailerItem drone = new HandlingSettingTrailerItem();
            drone.CanStretch = true;
            drone.Name = "Drone";
            drone.StretchStart = 22.5f;
            drone.Length = 43f;
            drone.Width = 8f;
            drone.Height = 0f;
            drone.TrailerType = eShippingTrailerType.Drone;
            drone.FSPieceOffset = 12f;

            // Holds 19 points: every 2 from 0 to 20, then irregularly spaced points up to about
            // 40.48.
            foreach (float location in new List<float> { 0f, 2f, 4f, 6f, 8f, 10f, 12f, 14f, 16f, 18f, 20f, 24.8541679382324f, 27.9791679382324f, 29.9791679382324f, 32.9791679382324f, 34.9791679382324f, 37.9791679382324f, 38.4791679382324f, 40.4791679382324f }) {
                drone.TieDownLocations.Add(location);
            }

            _trailers.Add(drone);

            // Each equipment preset sets a type, a size and the CenterTieDown flag; only the
            // RACK-type items further down receive lock-down positions.
            HandlingSettingEquipmentItem wideContBox = new HandlingSettingEquipmentItem();
            wideContBox.EquipmentType = eShippingEquipmentType.BOX;
            wideContBox.Name = "Wide Cont Box";
            wideContBox.Width = 8;
            wideContBox.Height = 7;
            wideContBox.Length = 1f;
            wideContBox.CenterTieDown = false;
            _equipment.Add(wideContBox);

            HandlingSettingEquipmentItem wideContBoxDD = new HandlingSettingEquipmentItem();
            wideContBoxDD.EquipmentType = eShippingEquipmentType.BOX;
            wideContBoxDD.Name = "Wide Cont Box DD";
            wideContBoxDD.Width = 10;
            wideContBoxDD.Height = 7;
            wideContBoxDD.Length = 1f;
            wideContBoxDD.CenterTieDown = false;
            _equipment.Add(wideContBoxDD);

            HandlingSettingEquipmentItem wideContBoxFlanged = new HandlingSettingEquipmentItem();
            wideContBoxFlanged.EquipmentType = eShippingEquipmentType.BOX;
            wideContBoxFlanged.Name = "Wide Cont Box Flanged";
            wideContBoxFlanged.Width = 12;
            wideContBoxFlanged.Height = 7;
            wideContBoxFlanged.Length = 1f;
            wideContBoxFlanged.CenterTieDown = false;
            _equipment.Add(wideContBoxFlanged);

            HandlingSettingEquipmentItem narrowContBox = new HandlingSettingEquipmentItem();
            narrowContBox.EquipmentType = eShippingEquipmentType.WCB;
            narrowContBox.Name = "Narrow Cont Box";
            narrowContBox.Width = 8f;
            narrowContBox.Height = 7f;
            narrowContBox.Length = 16f;
            narrowContBox.CenterTieDown = false;
            _equipment.Add(narrowContBox);

            HandlingSettingEquipmentItem narrowContBoxDD = new HandlingSettingEquipmentItem();
            narrowContBoxDD.EquipmentType = eShippingEquipmentType.WCB;
            narrowContBoxDD.Name = "Narrow Cont Box DD";
            narrowContBoxDD.Width = 8f;
            narrowContBoxDD.Height = 7f;
            narrowContBoxDD.Length = 20f;
            narrowContBoxDD.CenterTieDown = false;
            _equipment.Add(narrowContBoxDD);

            HandlingSettingEquipmentItem narrowContBoxFlanged = new HandlingSettingEquipmentItem();
            narrowContBoxFlanged.EquipmentType = eShippingEquipmentType.WCB;
            narrowContBoxFlanged.Name = "Narrow Cont Box Flanged";
            narrowContBoxFlanged.Width = 10f;
            narrowContBoxFlanged.Height = 7f;
            narrowContBoxFlanged.Length = 16f;
            narrowContBoxFlanged.CenterTieDown = false;
            _equipment.Add(narrowContBoxFlanged);

            HandlingSettingEquipmentItem narrowContBoxDDFlanged = new HandlingSettingEquipmentItem();
            narrowContBoxDDFlanged.EquipmentType = eShippingEquipmentType.WCB;
            narrowContBoxDDFlanged.Name = "Narrow Cont Box DD Flanged";
            narrowContBoxDDFlanged.Width = 10f;
            narrowContBoxDDFlanged.Height = 7f;
            narrowContBoxDDFlanged.Length = 20f;
            narrowContBoxDDFlanged.CenterTieDown = false;
            _equipment.Add(narrowContBoxDDFlanged);

            HandlingSettingEquipmentItem rackDunLarge = new HandlingSettingEquipmentItem();
            rackDunLarge.EquipmentType = eShippingEquipmentType.RACK;
            rackDunLarge.Name = "Rack Dunnage Large";

            rackDunLarge.Width = 0.5f;
            rackDunLarge.Height = 7f;
            rackDunLarge.Length = 7f;
            rackDunLarge.CenterTieDown = false;
            rackDunLarge.LockDownLocations.Add(4.5f);
            rackDunLarge.LockDownLocations.Add(6.58f);

            _equipment.Add(rackDunLarge);

            HandlingSettingEquipmentItem rackDunSmall = new HandlingSettingEquipmentItem();
            rackDunSmall.EquipmentType = eShippingEquipmentType.RACK;
            rackDunSmall.Name = "Rack Dunnage Small";
            rackDunSmall.Width = 0.5f;
            rackDunSmall.Height = 7f;
            rackDunSmall.Length = 7f;
            rackDunSmall.CenterTieDown = false;
            rackDunSmall.LockDownLocations.Add(4.5f);
            rackDunSmall.LockDownLocations.Add(6.58f);

            _equipment.Add(rackDunSmall);

            HandlingSettingEquipmentItem rollerConveyor = new HandlingSettingEquipmentItem();
            rollerConveyor.EquipmentType = eShippingEquipmentType.RACK;
            rollerConveyor.Name = "Rack Dunnage Small";
            rollerConveyor.Width = 2f;
            rollerConveyor.Height = 3.75f;
            rollerConveyor.Length = 0.3f;
            rollerConveyor.CenterTieDown = false;
            rollerConveyor.LockDownLocations.Add(3.38333f);
            _equipment.Add(rollerConveyor);

            // Each storage preset carries a step name, annotation flags, a view index and point
            // names. Write later removes any point name that fails to evaluate after its token
            // stripping.
            HandlingSettingStorageItem nonShelv = new HandlingSettingStorageItem();
            nonShelv.Name = "Non-Shelved";
            nonShelv.StepName = "Pieces_Staged_Non_Shelved";
            nonShelv.IsNoteCritical = false;

            nonShelv.MarkAnnotation = true;
            nonShelv.AutoDimension = true;
            nonShelv.ViewIndex = 2;
            nonShelv.StoragePointLocations.Add("1");
            nonShelv.StoragePointLocations.Add("2");

            _storage.Add(nonShelv);

            HandlingSettingStorageItem salHM = new HandlingSettingStorageItem();
            salHM.Name = "SAL/HM";
            salHM.StepName = "Pieces_Staged_Non_Shelved";
            salHM.IsNoteCritical = false;

            salHM.MarkAnnotation = true;
            salHM.AutoDimension = true;
            salHM.ViewIndex = 2;
            salHM.StoragePointLocations.Add("SAL");
            salHM.StoragePointLocations.Add("SAL");
            salHM.StoragePointLocations.Add("HM");

            _storage.Add(salHM);

            HandlingSettingStorageItem hm4 = new HandlingSettingStorageItem();
            hm4.Name = "HM 4";
            hm4.StepName = "Pieces_Staged_Non_Shelved";
            hm4.IsNoteCritical = false;

            hm4.MarkAnnotation = true;
            hm4.AutoDimension = true;
            hm4.ViewIndex = 2;
            hm4.StoragePointLocations.Add("HM1");
            hm4.StoragePointLocations.Add("HM2");
            hm4.StoragePointLocations.Add("HM3");
            hm4.StoragePointLocations.Add("HM4");

            _storage.Add(hm4);

            HandlingSettingStorageItem ldg113 = new HandlingSettingStorageItem();
            ldg113.Name = "LDG113";
            ldg113.StepName = "Pieces_Staged_Non_Shelved";
            ldg113.IsNoteCritical = false;

            ldg113.MarkAnnotation = true;
            ldg113.AutoDimension = true;
            ldg113.ViewIndex = 0;

            ldg113.StoragePointLocations.Add("@LDG113-1");
            ldg113.StoragePointLocations.Add("@LDG113-9");

            _storage.Add(ldg113);

            // Has no storage points and has both annotation flags off.
            HandlingSettingStorageItem careOfF = new HandlingSettingStorageItem();
            careOfF.Name = "Care of Floor";
            careOfF.StepName = "Pieces_Staged_Non_Shelved";
            careOfF.IsNoteCritical = false;

            careOfF.MarkAnnotation = false;
            careOfF.AutoDimension = false;
            careOfF.ViewIndex = 0;

            _storage.Add(careOfF);
        }

        /// <summary>
        /// Loads presets from HandlingPreset.xml under path, joined with a backslash. All four
        /// collections are emptied first, and a missing file falls back to the built-in defaults
        /// and still counts as success. The method returns false only when opening or deserializing
        /// throws, after logging the exception.
        /// </summary>
        public bool Read(string path) {
            _trailers.Clear();
            _equipment.Clear();
            _storage.Clear();
            _shippingPresets.Clear();

            string xmlPath = path + @"\HandlingPreset.xml";

            if (!File.Exists(xmlPath)) {
                InitializeDefaults();
                // InitializeDefaults marks the settings modified through its Adds; clearing the
                // flag means Write does not save defaults that nobody edited.
                IsModified = false;

                return true;
            }

            try {
                // Read the settings.
                FileStream fs = new FileStream(xmlPath, System.IO.FileMode.Open, System.IO.FileAccess.Read, FileShare.ReadWrite);
                // The serializer builds a separate HandlingSettings instance. Its items are moved
                // into this instance's collections below, so this instance's handlers hook each
                // one.
                XmlSerializer x = new XmlSerializer(typeof(HandlingSettings));
                HandlingSettings handleSettings = (HandlingSettings)x.Deserialize(fs);
                fs.Close();
                fs.Dispose();

                // The loaded float values are copied into TieDownLocationsWrapped, the editable
                // form, before each trailer joins the collection.
                foreach (var trailer in handleSettings.Trailers) {
                    List<float> points = new List<float>();

                    foreach (var floatItem in trailer.TieDownLocations)
                        points.Add(floatItem);

                    foreach (var point in points)
                        trailer.TieDownLocationsWrapped.Add(new FloatWrapper(point));

                    _trailers.Add(trailer);
                }

                // Lock-down values are copied into LockDownLocationsWrapped in the same way.
                foreach (var equipment in handleSettings.Equipment) {
                    List<float> points = new List<float>();

                    foreach (var floatItem in equipment.LockDownLocations)
                        points.Add(floatItem);

                    foreach (var point in points)
                        equipment.LockDownLocationsWrapped.Add(new FloatWrapper(point));

                    _equipment.Add(equipment);
                }

                // Storage point names are wrapped as StringWrapper entries for editing before each
                // storage item is added.
                foreach (var storage in handleSettings.Storage) {
                    List<string> points = new List<string>();

                    foreach (var floatItem in storage.StoragePointLocations)
                        points.Add(floatItem);

                    foreach (var point in points)
                        storage.StoragePointLocationsWrapped.Add(new StringWrapper(point));

                    _storage.Add(storage);
                }

                // Shipping presets need no wrapping and are added as loaded.
                foreach (var preset in handleSettings.ShippingPresets) {
                    _shippingPresets.Add(preset);
                }

                // Each collection is rebuilt in Name order using AlphanumComparator. The new
                // instances hold the items that were already hooked, and the collection handlers
                // are attached again below because they were bound to the old instances.
                List<HandlingSettingTrailerItem> sortedList = _trailers.ToList();
                sortedList.Sort((a, b) => new AlphanumComparator().Compare(a.Name, b.Name));
                _trailers = new ObservableCollection<HandlingSettingTrailerItem>(sortedList);

                List<HandlingSettingEquipmentItem> sortedList2 = _equipment.ToList();
                sortedList2.Sort((a, b) => new AlphanumComparator().Compare(a.Name, b.Name));
                _equipment = new ObservableCollection<HandlingSettingEquipmentItem>(sortedList2);

                List<HandlingSettingStorageItem> sortedList3 = _storage.ToList();
                sortedList3.Sort((a, b) => new AlphanumComparator().Compare(a.Name, b.Name));
                _storage = new ObservableCollection<HandlingSettingStorageItem>(sortedList3);

                List<HandlingSettingPresetItem> sortedList4 = _shippingPresets.ToList();
                sortedList4.Sort((a, b) => new AlphanumComparator().Compare(a.Name, b.Name));
                _shippingPresets = new ObservableCollection<HandlingSettingPresetItem>(sortedList4);

                _trailers.CollectionChanged += _trailers_CollectionChanged;
                _equipment.CollectionChanged += _equipment_CollectionChanged;
                _storage.CollectionChanged += _storage_CollectionChanged;
                _shippingPresets.CollectionChanged += _shippingPresets_CollectionChanged;
            } catch (Exception e) {
                _logger.Error(e);

                return false;
            }

            // The Adds above set IsModified; clearing it makes a freshly loaded file count as
            // unchanged.
            IsModified = false;

            return true;
        }

        /// <summary>
        /// Empties the preview layer, removes it from the scene and clears both selections; the
        /// null setters reach UpdateShippingLayer, which returns at once. Unlike IsClosing, this
        /// method does not restore the visibilities recorded in lastLayerStates.
        /// </summary>
        public void Cleanup() {
            if (_geomLayer != null) {
                _geomLayer.Clear();

                win.Scene.RemoveLayer("ShippingPreview");
            }

            SelectedEquipment = null;
            SelectedTrailer = null;
        }

        /// <summary>
        /// Saves to HandlingPreset.xml under path, and returns true without doing anything when
        /// nothing is modified. Before serializing, it prunes unusable tie-down and storage-point
        /// entries and stamps the user and date through SetUserAndDate. It returns false after
        /// logging if writing throws.
        /// </summary>
        public bool Write(string path) {
            if (!IsModified)
                return true;

            foreach (HandlingSettingTrailerItem item in Trailers) {
                // Item change listening is turned off while entries are pruned and turned back on
                // afterwards.
                item.ChangeListen = false;

                // Walks backwards so RemoveAt does not shift entries not yet visited. The same
                // index is removed from TieDownLocations, so the wrapped and plain lists must stay
                // aligned index by index.
                for (int i = item.TieDownLocationsWrapped.Count - 1; i >= 0; i--) {
                    if (string.IsNullOrEmpty(item.TieDownLocationsWrapped[i].ValueString)) {
                        item.TieDownLocationsWrapped.RemoveAt(i);
                        item.TieDownLocations.RemoveAt(i);
                    }
                }

                item.ChangeListen = true;
            }

            foreach (HandlingSettingStorageItem item in Storage) {
                item.ChangeListen = false;

                // Each point name is lowercased and stripped of every "appendix c", "sal", "hm"
                // and "ldg" substring, then of the span between its first and last '@'. What
                // remains must evaluate as a formula, or the entry is removed from both aligned
                // lists. For example, HM2 becomes 2 before it is evaluated.
                for (int i = item.StoragePointLocationsWrapped.Count - 1; i >= 0; i--) {
                    string name = item.StoragePointLocationsWrapped[i].Name.ToLower();
                    name = name.Replace("appendix c", "");
                    name = name.Replace("sal", "");
                    name = name.Replace("hm", "");
                    name = name.Replace("ldg", "");

                    if (name.Contains('@')) {
                        int index1 = name.IndexOf('@');
                        int index2 = name.LastIndexOf('@');

                        // With a single '@' the two indexes match and the name is left as it is.
                        // Otherwise, for example, 1@note@+2 loses every "@note@" occurrence and
                        // becomes 1+2.
                        if (index1 != index2)
                            name = name.Replace(name.Substring(index1, index2 - index1 + 1), "");
                    }

                    // Any exception from Eval counts as an invalid name. The stripped string is
                    // only tested, never stored, so kept entries keep their original text.
                    try {
                        XcUtils.StringToFormula.Eval(name);
                    } catch {
                        item.StoragePointLocationsWrapped.RemoveAt(i);
                        item.StoragePointLocations.RemoveAt(i);
                    }
                }

                item.ChangeListen = true;
            }

            SetUserAndDate();

            string xmlPath = path + @"\HandlingPreset.xml";

            try {
                // Write the settings.
                var x = new XmlSerializer(typeof(HandlingSettings));
                // StreamWriter with only a path overwrites any existing file.
                var ws = new StreamWriter(xmlPath);
                x.Serialize(ws, this);
                ws.Close();

            } catch (Exception e) {
                _logger.Error(e);

                return false;
            }
            return true;
        }

        /// <summary>
        /// Redraws the preview for the selected trailer when trailer is true, or for the selected
        /// equipment otherwise. It returns with no change when that selection is null.
        /// </summary>
        public void UpdateShippingLayer(bool trailer) {
            if (trailer) {
                if (SelectedTrailer == null)
                    return;
            } else {
                if (SelectedEquipment == null)
                    return;
            }

            if (_geomLayer != null) {
                // The layer is only added on a draw that finds it missing. That draw records every
                // layer's visibility, including the new preview layer, hides them all and switches
                // to the isometric view; later draws reuse the layer and leave the other layers
                // hidden.
                if (!win.Scene.HasLayer("ShippingPreview")) {
                    lastLayerStates.Clear();
                    win.Scene.AddLayer("ShippingPreview", _geomLayer);

                    foreach (var item in win.Scene.GetLayers()) {
                        lastLayerStates.Add(new Tuple<string, bool>(item.Key, item.Value.IsVisible));
                        item.Value.IsVisible = false;
                    }

                    win.ViewManager.ViewIsometric();
                }
            }

            XcGeometryGroup geomGrp = null;

            // Old geometry is cleared before the new group is built, so a null group leaves the
            // preview empty.
            _geomLayer.Geometry.Clear();

            // The ShippingTool registered in win.Tools under its type name builds both the raw
            // entity and its geometry group.
            ShippingTool tool = win.Tools[nameof(ShippingTool)] as ShippingTool;

            if (trailer) {
                XcEntity trailerEnt = tool.GetRawTrailerEnt(SelectedTrailer);
                geomGrp = tool.GetCreateTrailerGeometry(trailerEnt);

            } else {
                XcEntity equipmentEnt = tool.GetRawEquipmentEnt(SelectedEquipment);
                geomGrp = tool.GetCreateEquipmentGeometry(equipmentEnt);

            }

            // Applies the active document's graphics options to the group and shows it. The layer
            // is made visible here because the first draw hid it along with the rest. After a
            // refresh, the camera fits the group's extents.
            if (geomGrp != null) {
                GraphicsOptionsManager.SetGraphicsOptions(win.ActiveDoc, geomGrp, win.Settings, false);
                _geomLayer.Geometry.Add(geomGrp);
                _geomLayer.IsVisible = true;

                win.Refresh();
                win.Scene.ActiveCamera.ZoomToFit(geomGrp.GetExtents(true));
            }
        }

        /// <summary>
        /// Removes the preview layer, then restores each recorded visibility for layers still in
        /// the scene. The preview layer's own recorded entry is skipped because that layer is
        /// removed first.
        /// </summary>
        public void IsClosing() {
            if (_geomLayer != null) {
                win.Scene.RemoveLayer("ShippingPreview");

                foreach (var item in lastLayerStates) {
                    if (win.Scene.HasLayer(item.Item1))
                        win.Scene.GetLayer(item.Item1).IsVisible = item.Item2;
                }

                win.Refresh();
            }
        }

        /// <summary>
        /// These getter-only properties return whatever instance the backing field holds, which
        /// after a successful Read is the sorted copy.
        /// </summary>
        public ObservableCollection<HandlingSettingTrailerItem> Trailers {
            get { return _trailers; }
        }

        public ObservableCollection<HandlingSettingEquipmentItem> Equipment {
            get { return _equipment; }
        }

        public ObservableCollection<HandlingSettingStorageItem> Storage {
            get { return _storage; }
        }

        public ObservableCollection<HandlingSettingPresetItem> ShippingPresets {
            get { return _shippingPresets; }
        }
    }
}
