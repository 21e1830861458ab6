/*
 * Holds one keyboard shortcut binding: up to two modifier codes plus a key, tied to a command.
 * Each setter for a modifier or the key first rejects combinations found in the shared settings'
 * illegal list. Unless conflict checking is suppressed, it then looks for another item that
 * already uses the same combination and asks whether to clear that item. Every accepted change
 * rebuilds CombinationString for display. ExecuteCommand checks the item's license, logs a usage
 * record built from the same modifier strings, and runs the bound command.
 */
using System.Linq;
using System.Windows;
using System.Xml.Serialization;
using DravoVia.Core;
using DravoVia.UI;

namespace DravoVia.Settings
{
    public class KeyboardSettingItem : ViewModelBase
    {
        private string _name = string.Empty;
        private string _key = string.Empty;
        private string _displayName = string.Empty;
        private eCommandLocation _commandLocation = eCommandLocation.Removed;
        private string _combinationString = string.Empty;
        private eLicenseTypes _license;
        private int _mod1;
        private int _mod2;
        private Visibility _visible;
        private bool _hidden;
        private bool _reading;
        private Command _keyExecutableCommand;
        /// <summary>
        /// Shared owner of all items. It supplies the illegal shortcut list, the
        /// conflict-suppression flag and the list that collision searches scan.
        /// </summary>
        private readonly KeyboardShortcutSettings _settings;

        public string Name { get => _name; set => _name = value; }
        public eLicenseTypes License { get => _license; set => _license = value; }

        //To be GUI bindable
        public string ImagePath => _keyExecutableCommand.IconSource;

        public int Mod1
        {
            get => _mod1;
            set
            {
                // Copied to a local so the lambdas below compare against the incoming value, not
                // the stored _mod1.
                int passedValue = value;

                // Modifiers are matched in either order, so (1,2,K) and (2,1,K) count as the same
                // shortcut. A match shows a message and leaves _mod1 unchanged.
                if (_settings.IllegalShortcuts.Where(a => a.Mod1 == passedValue && a.Mod2 == _mod2 && a.Key == _key || a.Mod1 == _mod2 && a.Mod2 == passedValue && a.Key == _key).Count() > 0)
                {
                    MainWindowViewModel.Instance.DisplayMessage(XM.keyboard.settitem.bldg);
                    return;
                }

                if (_settings.SuppressKeyConflictCheck == false)
                {
                    // Items with an empty Key never count as a collision, so unassigned items can
                    // share any modifiers. Only the first match is taken.
                    KeyboardSettingItem colliding = _settings.KeyboardSettingsItems.Where(a => a.Key != string.Empty && a.Mod1 == passedValue && a.Mod2 == _mod2 && a.Key == _key || a.Key != string.Empty && a.Mod1 == _mod2 && a.Mod2 == passedValue && a.Key == _key).FirstOrDefault();

                    // The item can match itself, for example when the value is set to what it
                    // already holds. That is not treated as a conflict.
                    if (colliding != null && colliding != this)
                    {
                        if (MainWindowViewModel.Instance.DisplayMessageYesNo(XM.keyboard.settitem.agcg + colliding.DisplayName + XM.keyboard.settitem.ifhg) == MessageBoxResult.Yes)
                        {
                            // The other item is cleared through its own setters, so each
                            // assignment there runs its own checks and raises change
                            // notifications.
                            colliding.Mod1 = 0;
                            colliding.Mod2 = 0;
                            colliding.Key = string.Empty;

                            // The new value is stored only on Yes. On No, _mod1 keeps its previous
                            // value.
                            _mod1 = passedValue;
                        }

                        Mod1 = _mod1;

                        FirePropertyChanged(nameof(Mod1));
                        SetCombinationString();
                        return;
                    }
                }

                _mod1 = passedValue;
                FirePropertyChanged(nameof(Mod1));
                SetCombinationString();
            }
        }
        public int Mod2
        {
            get => _mod2;
            set
            {
                int passedValue = value;

                // Same symmetric check as in Mod1, but with the incoming value in the
                // second-modifier slot.
                if (_settings.IllegalShortcuts.Where(a => a.Mod1 == _mod1 && a.Mod2 == passedValue && a.Key == _key || a.Mod1 == passedValue && a.Mod2 == _mod1 && a.Key == _key).Count() > 0)
                {
                    MainWindowViewModel.Instance.DisplayMessage(XM.keyboard.settitem.aiag);
                    return;
                }

                if (_settings.SuppressKeyConflictCheck == false)
                {
                    KeyboardSettingItem? colliding = _settings.KeyboardSettingsItems.Where(a => a.Key != string.Empty && a.Mod1 == _mod1 && a.Mod2 == passedValue && a.Key == _key || a.Key != string.Empty && a.Mod1 == passedValue && a.Mod2 == _mod1 && a.Key == _key).FirstOrDefault();
                    if (colliding != null && colliding != this)
                    {
                        if (MainWindowViewModel.Instance.DisplayMessageYesNo(XM.keyboard.settitem.adeg + colliding.DisplayName + XM.keyboard.settitem.cbeg) == MessageBoxResult.Yes)
                        {
                            colliding.Mod1 = 0;
                            colliding.Mod2 = 0;
                            colliding.Key = string.Empty;

                            // Stored only when the user agrees to clear the other item.
                            _mod2 = passedValue;
                        }

                        Mod2 = _mod2;
                        FirePropertyChanged(nameof(Mod2));
                        SetCombinationString();
                        return;
                    }
                }

                _mod2 = passedValue;
                FirePropertyChanged(nameof(Mod2));
                SetCombinationString();
            }
        }
        public string Key
        {
            get => _key;
            set
            {
                // Kept in a local for the same reason as in Mod1: the lambdas must see the
                // incoming key while _mod1 and _mod2 stay as stored.
                string passedValue = value;

                // Values equal to any of these constants or resource strings are ignored outright.
                // There is no message and no notification, and _key stays as it was.
                if (passedValue == Constants.RECEPTIVE_STRING_MULTIPLE_KEYS
                    || passedValue == Constants.RECEPTIVE_STRING_NUMERIC
                    || passedValue == XM.keyboard.settitem.drdg
                    || passedValue == XM.keyboard.settitem.khfg
                    || passedValue == XM.keyboard.settitem.lidg
                    || passedValue == XM.keyboard.settitem.meed
                    || passedValue == XM.keyboard.settitem.mffg
                    || passedValue == XM.keyboard.settitem.nbcg
                    || passedValue == XM.keyboard.settitem.ojgg
                    || passedValue == XM.keyboard.settitem.pbdg
                    || passedValue == XM.keyboard.settitem.phgg
                    || passedValue == XM.keyboard.settitem.pjfg
                    || passedValue == XM.keyboard.settitem.pjgg
                    || passedValue == XM.keyboard.settitem.pkjg
                    || passedValue == XM.keyboard.settitem.affg)
                    return;

                if (_settings.IllegalShortcuts.Where(a => a.Mod1 == _mod1 && a.Mod2 == _mod2 && a.Key == passedValue || a.Mod1 == _mod2 && a.Mod2 == _mod1 && a.Key == passedValue).Count() > 0)
                {
                    MainWindowViewModel.Instance.DisplayMessage(XM.keyboard.settitem.ibhg); 

                    return;
                }

                if (_settings.SuppressKeyConflictCheck == false)
                {
                    // The key takes part in both sides of the comparison here, so an item whose
                    // stored Key is empty is skipped even if the new key matches.
                    KeyboardSettingItem? colliding = _settings.KeyboardSettingsItems.Where(a => a.Key != string.Empty && a.Mod1 == _mod1 && a.Mod2 == _mod2 && a.Key == passedValue || a.Key != string.Empty && a.Mod1 == _mod2 && a.Mod2 == _mod1 && a.Key == passedValue).FirstOrDefault();
                    if (colliding != null && colliding != this)
                    {
                        if (MainWindowViewModel.Instance.DisplayMessageYesNo(XM.keyboard.settitem.djfg + colliding.DisplayName + XM.keyboard.settitem.fmdg) == MessageBoxResult.Yes)
                        {
                            colliding.Mod1 = 0;
                            colliding.Mod2 = 0;
                            colliding.Key = string.Empty;

                            _key = passedValue;
                        }

                        // Raised whether or not the key changed, so bindings re-read the stored
                        // value. After a No answer this shows the old key again.
                        FirePropertyChanged(nameof(Key));
                        SetCombinationString();
                        return;
                    }
                }

                // Reached when no other item uses the combination, or when conflict checks are
                // suppressed.
                _key = passedValue;
                FirePropertyChanged(nameof(Key));
                SetCombinationString();
            }
        }

        //For serialization
        public string DisplayName { get => _displayName; set => _displayName = value; }

        //Where in primary commands this belongs
        public eCommandLocation CommandLocation { get => _commandLocation; set => _commandLocation = value; }

        //A human readable version of the above
        public string CommandLocationDisplayName => Constants.COMMAND_LOCATIONS[(int)_commandLocation];

        /// <summary>
        /// Raises a change notification so views bound to visibility update. Hidden writes through
        /// here.
        /// </summary>
        public Visibility Visible
        {
            get => _visible;
            set
            {
                _visible = value;
                FirePropertyChanged(nameof(Visible));
            }
        }

        public bool Hidden
        {
            get => _hidden;
            set
            {
                _hidden = value;

                // Hidden is the boolean form of Visible. true maps to Collapsed and false to
                // Visible.
                if (_hidden)
                    Visible = Visibility.Collapsed;
                else
                    Visible = Visibility.Visible;
            }
        }

        public bool Reading{ get => _reading; set => _reading = false; }

        //Built from the modifiers and the key whenever they change
        public string CombinationString
        {
            get => _combinationString;
            set
            {
                // Written only by SetCombinationString. It notifies so bound text updates after a
                // modifier or key change.
                _combinationString = value;
                FirePropertyChanged("CombinationString");
            }
        }

        /// <summary>
        /// Excluded from XML serialization. The command must be attached again after loading,
        /// because ImagePath and ExecuteCommand read it.
        /// </summary>
        [XmlIgnore]
        public Command KeyExecutableCommand
        {
            get => _keyExecutableCommand;
            set => _keyExecutableCommand = value;
        }

        public KeyboardSettingItem(KeyboardShortcutSettings settings)
        {
            _settings = settings;
        }
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. This one does not set _settings.
        /// </summary>
        public KeyboardSettingItem()
        {

        }
        public override string ToString()
        {
            return XM.keyboard.settitem.wbeg + DisplayName + XM.keyboard.settitem.pceg + Key + XM.keyboard.settitem.rdbg + License.ToString() + XM.keyboard.settitem.pmdg + Visible.ToString();
        }

        private void SetCombinationString()
        {
            // An empty key clears the display text whatever the modifiers are.
            if (_key != string.Empty)
            {
                string modString1 = GetModString(_mod1);
                string modString2 = GetModString(_mod2);

                // The second modifier is shown only together with the first. For example, mod1=0,
                // mod2=2, key "K": modString1 is empty, so both tests fail and only the key is
                // shown.
                if (modString2 != string.Empty && modString1 != string.Empty)
                {
                    CombinationString = XM.keyboard.settitem.ezfg + modString1 + XM.keyboard.settitem.gedg + modString2 + XM.keyboard.settitem.gedg + _key + XM.keyboard.settitem.ajdg;
                }
                else if (modString1 != string.Empty)
                {
                    CombinationString = XM.keyboard.settitem.ezfg + modString1 + XM.keyboard.settitem.gedg + _key + XM.keyboard.settitem.ajdg;
                }
                else
                {
                    CombinationString = XM.keyboard.settitem.ezfg + _key + XM.keyboard.settitem.ajdg;
                }
            }
            else
            {
                CombinationString = string.Empty;
            }
        }

        private string GetModString(int value)
        {
            // Only codes 1, 2 and 3 map to a modifier string. 0 and any other value give an empty
            // string, which means no modifier here.
            switch (value)
            {
                case 1:
                    return XM.keyboard.settitem.ojhg;

                case 2:
                    return XM.keyboard.settitem.lihg;

                case 3:
                    return XM.keyboard.settitem.pndg;

                default:
                    return string.Empty;
            }
        }

        public void ExecuteCommand()
        {
            MainWindowViewModel vm = MainWindowViewModel.Instance;

            // NONE skips the license check. Otherwise a Collapsed result from
            // LicenseHasAccess_Green stops execution.
            if (_license != eLicenseTypes.NONE && vm.LicenseManager.LicenseHasAccess_Green(_license) == Visibility.Collapsed)
            {
                // The one exception: a Professional item still runs when IsInUtilitiesShrinkwrap
                // is true. Every other denied case returns without running the command.
                if (_license == eLicenseTypes.Professional && vm.LicenseManager.IsInUtilitiesShrinkwrap())
                {
                }
                else
                {
                    return;
                }

            }

            string modString1 = GetModString(Mod1);
            string modString2 = GetModString(Mod2);

            string string2 = "";

            // Unlike SetCombinationString, each modifier is added on its own here. With mod1=0,
            // mod2=2, the record still holds the second modifier string, a separator and the key.
            if (!string.IsNullOrEmpty(modString1))
            {
                string2 = string2 + modString1 + XM.keyboard.settitem.hbgg;
            }
            if (!string.IsNullOrEmpty(modString2))
            {
                string2 = string2 + modString2 + XM.keyboard.settitem.hbgg;
            }

            string2 += Key;

            // A usage record is written before the command runs. It holds the combination text and
            // the command's Name.
            UsageReportUtils.AddRecord(XM.Report.keyboard, string2 + XM.keyboard.settitem.bkfg + _keyExecutableCommand.Name);

            // The command is run with a null parameter.
            _keyExecutableCommand.DoExecute(null);
        }
    }
}
