/*
 * Holds the application's keyboard shortcut table and stores the user's key choices as
 * KeyboardShortcuts.xml in a given settings directory. Commands enter through the static
 * RegisterCommand, which adds each item to a static list shared by all instances and to the
 * collection of the instance held by MainWindowViewModel's settings. Register then rebuilds the
 * bindable collection from that static list, sorted and with change tracking attached. Read needs
 * registered items first, because it only copies stored Mod1, Mod2 and Key values onto items whose
 * Name already exists. Write serializes the whole object only while IsModified is set, which any
 * item PropertyChanged does after Register.
 */
using Fluent;
using NLog;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Windows.Input;
using System.Windows;
using DravoVia.UI;
using DravoVia.Core;

namespace DravoVia.Settings
{
    public class KeyboardShortcutSettings : SettingsBase
    {
        #region Fields
        private MainWindowViewModel main;
        /// <summary>
        /// Register swaps in a new, sorted collection, so KeyboardSettingsItems returns a different
        /// instance after each Register call.
        /// </summary>
        private ObservableCollection<KeyboardSettingItem> items = new ObservableCollection<KeyboardSettingItem>();
        private KeyboardSettingItem selectedItem;
        private Command clearCommand;

        private List<KeyboardSettingItem> illegalshortcuts = new List<KeyboardSettingItem>();  // These shortcuts are illegal in some way (like Delete)
        private List<KeyboardSettingItem> view = new List<KeyboardSettingItem>();
        private string searchTerm = "";
        public Guid guid = Guid.NewGuid();

        /// <summary>
        /// Static, so it gathers every RegisterCommand call regardless of which settings instance
        /// was current; entries are only ever added here.
        /// </summary>
        private static List<KeyboardSettingItem> allItems = new List<KeyboardSettingItem>();

        private bool suppressKeyComparison;     // Is set if the settings are read. Will suppress different key combinations

        NLog.Logger logger = LogManager.GetCurrentClassLogger();

        #endregion

        #region Ctor

        public KeyboardShortcutSettings()
        {
            main = MainWindowViewModel.Instance;
            ClearCommand = Command.CreateNew(Clear, Strings.ClearKeyboardCommand);

            // Fill illegal shortcus
            KeyboardSettingItem item = new KeyboardSettingItem(this);
            // Ctrl+Alt+Delete: modifiers are stored as ModifierKeys ints in two slots, and the key
            // as its Key enum name.
            item.Mod1 = (int)ModifierKeys.Control;
            item.Mod2 = (int)ModifierKeys.Alt;
            item.Key = Key.Delete.ToString();
            illegalshortcuts.Add(item);

            item = new KeyboardSettingItem(this);
            // Alt+C, with Mod2 set to None (0) for a combination with a single modifier.
            item.Mod1 = (int)ModifierKeys.Alt;
            item.Mod2 = (int)ModifierKeys.None;
            item.Key = Key.C.ToString();
            illegalshortcuts.Add(item);
        }

        #endregion

        #region Commands

        [XmlIgnore]
        public Command ClearCommand { get { return clearCommand; } set { clearCommand = value; } }

        #endregion

        #region Public Properties

        public ObservableCollection<KeyboardSettingItem> KeyboardSettingsItems { get { return items; } }

        [XmlIgnore]
        public KeyboardSettingItem SelectedItem
        {
            get { return selectedItem; }
            set
            {
                selectedItem = value;
                FirePropertyChanged("SelectedItem");
            }
        }

        [XmlIgnore]
        public List<KeyboardSettingItem> CurrentView
        {
            get 
            {
                int v = view.Count;
                return view;
            }
            set
            { 
                view = value;
                FirePropertyChanged("CurrentView"); 
            }
        }

        [XmlIgnore]
        public string SearchTerm
        {
            get { return searchTerm; }
            // Filtering runs before the change notification, so bound views already see the
            // updated item visibility.
            set
            { 
                searchTerm = value;
                Search(); 
                FirePropertyChanged("SearchTerm"); 
            }
        }

        [XmlIgnore]
        public bool SuppressKeyConflictCheck
        {
            get { return suppressKeyComparison; }
            set { suppressKeyComparison = value; }
        }

        /// <summary>
        /// Get the illegal shortcuts
        /// </summary>
        public List<KeyboardSettingItem> IllegalShortcuts { get { return illegalshortcuts; } }

        #endregion

        #region Private Methods

        private void Search()
        {
            // An empty term makes every non-hidden item visible again; hidden items, those
            // registered without an icon, are left alone in both branches.
            if (searchTerm == string.Empty)
            {
                foreach (KeyboardSettingItem item in items)
                {
                    if (!item.Hidden)
                    {
                        item.Visible = System.Windows.Visibility.Visible;
                    }
                }
            }
            else
            {
                foreach (KeyboardSettingItem item in items)
                {
                    if (!item.Hidden)
                    {
                        // Case-insensitive substring match: the term "cop" matches DisplayName
                        // "Copy" because both are lowered first.
                        if (item.DisplayName.ToLower().Contains(searchTerm.ToLower()))
                        {
                            item.Visible = System.Windows.Visibility.Visible;
                        }
                        else
                        {
                            item.Visible = System.Windows.Visibility.Collapsed;
                        }
                    }
                }
            }

        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Read
        /// </summary>
        public bool Read(string settingsPath)
        {
            // Registers first when the collection is empty, so that stored entries have items to
            // match by Name.
            if (items.Count == 0)
            {
                Register();
            }

            suppressKeyComparison = true;

            List<KeyboardSettingItem> list = new List<KeyboardSettingItem>();
            // settingsPath is concatenated directly, so it must already end with a directory
            // separator.
            string path = settingsPath + @"KeyboardShortcuts.xml";
            // Without a file, the defaults from registration stay in effect and the read counts as
            // successful.
            if (!File.Exists(path))
            {
                IsModified = false;
                suppressKeyComparison = false;
                return true;
            }


            XDocument doc;
            // No exception is caught here, unlike in Write, so I/O or XML errors propagate to the
            // caller instead of returning false.
            using (FileStream fs = File.OpenRead(path))
                doc = XDocument.Load(fs);

            // These are the element names XmlSerializer uses by default for the
            // KeyboardSettingsItems property and its entries, so files written by Write are read
            // back here.
            foreach (XElement element in doc.Descendants("KeyboardSettingsItems"))
            {
                foreach (XElement xml_key in element.Descendants("KeyboardSettingItem"))
                {
                    KeyboardSettingItem item = new KeyboardSettingItem(this);

                    eLicenseTypes type;
                    // Current enum names parse directly; a value that matches neither these nor
                    // one of the older names in the switch leaves item.License at its default.
                    if (Enum.TryParse<eLicenseTypes>(xml_key.Element("License").Value, out type))
                    {
                        item.License = type;
                    }
                    else
                    {
                        // Old file: translate the former license names
                        switch (xml_key.Element("License").Value)
                        {
                            case "Standart":
                                item.License = eLicenseTypes.Art;
                                break;
                            case "Block":
                                item.License = eLicenseTypes.Block;
                                break;
                            case "Pro":
                                item.License = eLicenseTypes.Pro;
                                break;
                            case "Enterprise":
                                item.License = eLicenseTypes.Enterprise;
                                break;
                        }
                    }

                    item.Name = xml_key.Element("Name").Value;
                    // Mod values must be integers, since int.Parse throws on anything else; a
                    // missing element also throws, through .Value on null.
                    item.Mod1 = int.Parse(xml_key.Element("Mod1").Value);
                    item.Mod2 = int.Parse(xml_key.Element("Mod2").Value);
                    item.Key = xml_key.Element("Key").Value;

                    list.Add(item);
                }
            }

            // Only Mod1, Mod2 and Key are copied onto registered items; the parsed License is not
            // applied.
            foreach (var item in list)
            {
                // Stored entries whose Name matches no registered item are dropped; if stored
                // names repeat, the first matching item receives each one in turn and the last
                // stored entry wins.
                KeyboardSettingItem oItem = items.FirstOrDefault(a => a.Name == item.Name);
                if (oItem != null)
                {
                    oItem.Mod1 = item.Mod1;
                    oItem.Mod2 = item.Mod2;
                    oItem.Key = item.Key;
                }
            }

            // Reset after applying, so values from disk count as unmodified whatever change
            // notifications the setters raised.
            IsModified = false;
            suppressKeyComparison = false;
            return true;
        }

        public bool Write(string settingsPath)
        {
            // Nothing is written unless IsModified is set, so an unchanged table never touches the
            // file.
            if (!IsModified)
                return true;

            SetUserAndDate();

            string path = settingsPath + @"KeyboardShortcuts.xml";

            try
            {
                // Serializes this whole object, skipping XmlIgnore properties, so the item
                // collection, IllegalShortcuts and the public guid field go into the file.
                XmlSerializer ser = new XmlSerializer(typeof(KeyboardShortcutSettings));
                TextWriter tw = new StreamWriter(path);
                ser.Serialize(tw, this);
                tw.Close();
            }
            catch (Exception ex)
            {
                // On failure IsModified stays set, so a later Write tries the save again.
                logger.Error(ex);
                return false;
            }

            IsModified = false;
            return true;
        }

        private void Clear()
        {
            // Without a selection the Clear command does nothing.
            if (selectedItem == null)
                return;

            // Zero modifiers and an empty key leave the selected command without a shortcut.
            selectedItem.Mod1 = 0;
            selectedItem.Mod2 = 0;
            selectedItem.Key = "";
            FirePropertyChanged("SelectedItem");
            selectedItem.CombinationString = "";
        }

        #endregion

        #region Static Methods
        /// <summary>
        /// Register 
        /// </summary>
        public static void RegisterCommand(eLicenseTypes license, string name, string displayName, Command executable, eCommandLocation commandLocation = eCommandLocation.None, int mod1 = 0, int mod2 = 0, string key = "")
        {
            // Returns silently when the main window's settings have no shortcut settings yet, so
            // the command is not registered, not even in the static list.
            if (MainWindowViewModel.Instance.Settings.KeyboardShortcutSettings == null)
                return;

            KeyboardShortcutSettings settings = MainWindowViewModel.Instance.Settings.KeyboardShortcutSettings;

            KeyboardSettingItem item = new KeyboardSettingItem(settings);
            item.Name = name;
            item.DisplayName = displayName;
            item.CommandLocation = commandLocation;
            item.License = license;
            item.KeyExecutableCommand = executable;
            item.Mod1 = mod1;
            item.Mod2 = mod2;
            item.Key = key;

            // executable must not be null because its Icon is read; a command without an icon is
            // marked Hidden, and Search then never changes its visibility.
            if (string.IsNullOrEmpty(executable.Icon))
            {
                item.Hidden = true;
            }

            // Added to both lists with no duplicate check, so registering the same name twice
            // yields two items.
            allItems.Add(item);
            settings.KeyboardSettingsItems.Add(item);
        }

        private void ItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any property change on any registered item marks the whole table as needing a Write.
            IsModified = true;
        }

        public void Register()
        {
            suppressKeyComparison = true;

            // Handlers are detached from the old items first, so repeated Register calls leave
            // each item with a single subscription.
            foreach(KeyboardSettingItem item in items)
                item.PropertyChanged -= ItemPropertyChanged;

            items.Clear();
            foreach (var item in allItems)
            {
                item.PropertyChanged += ItemPropertyChanged;
                items.Add(item);
            }

            // Sort
            var categorizedList = items.OrderBy(a => a.DisplayName);
            // Sorted by DisplayName, so "Paste" and "Copy" come out as "Copy", "Paste".
            ObservableCollection<KeyboardSettingItem> newCategorized = new ObservableCollection<KeyboardSettingItem>();
            foreach (KeyboardSettingItem item in categorizedList)
                newCategorized.Add(item);
            items = newCategorized;

            suppressKeyComparison = false;
        }

        public void ExecuteCommand(KeyboardSettingItem item)
        {
            item.ExecuteCommand();
        }

        #endregion
    }
}
