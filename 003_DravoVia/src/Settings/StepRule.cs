/*
 * Holds one step rule as an editable settings item: a name and name type, product code, view and
 * dimension options, suffix and auto-name options, a note with link and criticality flag, and an
 * ordered list of CombineWithItem entries. Every settable property raises a change notification,
 * and NameType also rewrites Name when the custom name type is chosen. Commands built in the
 * constructor add, remove and reorder list entries by SelectedCombineWithIndex and open a modal
 * editing window. IDataErrorInfo supplies validation text for one column. Duplicate copies the
 * stored state through the setters and clones each list entry.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Xml.Serialization;
using DravoVia.Core;
using DravoVia.UI;

namespace DravoVia.Settings
{
    public class StepRule : ViewModelBase, IDataErrorInfo, IDuplicatableEditableItem
    {
        [XmlIgnore]
        public Command AddCombineWithCommand { get; set; }

        [XmlIgnore]
        public Command RemoveCombineWithCommand { get; set; }

        [XmlIgnore]
        public Command MoveCombineWithUpCommand { get; set; }

        [XmlIgnore]
        public Command MoveCombineWithDownCommand { get; set; }

        [XmlIgnore]
        public Command OpenWindowCommand { get; set; }

        /// <summary>
        /// Computed on each read from all names of eAutoStepsNameType; not serialized.
        /// </summary>
        [XmlIgnore]
        public string[] NameTypes { get { return Enum.GetNames(typeof(eAutoStepsNameType)); } }

        private string _Name = ale.jnh("", 59578);
        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
                FirePropertyChanged(ale.jnh("", 59838));
            }
        }

        /// <summary>
        /// Defaults to the name of AUTOSTEP_NAME_CRGROUP_MATERIAL, stored as a string rather than
        /// the enum value.
        /// </summary>
        private string _NameType = eAutoStepsNameType.AUTOSTEP_NAME_CRGROUP_MATERIAL.ToString();
        public string NameType
        {
            get { return _NameType; }
            set
            {
                _NameType = value;
                FirePropertyChanged(ale.jnh("", 57610));

                // Choosing the custom name type replaces Name through its setter, which raises
                // Name's own notification after this one; other name types leave Name as it was.
                if (_NameType == eAutoStepsNameType.AUTOSTEP_NAME_CUSTOM.ToString())
                {
                    Name = ale.jnh("", 61538);
                }
            }
        }

        private string _ProductCode;
        public string ProductCode
        {
            get { return _ProductCode; }
            set
            {
                _ProductCode = value;
                FirePropertyChanged(ale.jnh("", 62907));
            }
        }

        private bool _IsFirstStepItemSelected = true;
        public bool IsFirstStepItemSelected
        {
            get
            {
                return _IsFirstStepItemSelected;
            }

            set
            {
                _IsFirstStepItemSelected = value;
                FirePropertyChanged(ale.jnh("", 61989));
            }
        }

        private bool _IsViewEnabled = true;
        public bool IsViewEnabled
        { 
            get
            {
                return _IsViewEnabled;
            }

            set
            {
                _IsViewEnabled = value;
                FirePropertyChanged(ale.jnh("", 63179));
            }
        }

        private string _View = ale.jnh("", 60541);
        public string View
        {
            get
            {
                return _View;
            }

            set
            {
                _View = value;
                FirePropertyChanged(ale.jnh("", 59732));
            }
        }

        private bool _IsDimensionEnabled = true;
        public bool IsDimensionEnabled
        {
            get
            {
                return _IsDimensionEnabled;
            }

            set
            {
                _IsDimensionEnabled = value;
                FirePropertyChanged(ale.jnh("", 62281));
            }
        }

        private string _DimensionType = ale.jnh("", 59218);
        public string DimensionType
        {
            get
            {
                return _DimensionType;
            }

            set
            {
                _DimensionType = value;
                FirePropertyChanged(ale.jnh("", 61949));
            }
        }

        private bool _IncludeSuffix = false;
        public bool IncludeSuffix
        {
            get
            {
                return _IncludeSuffix;
            }

            set
            {
                _IncludeSuffix = value;
                FirePropertyChanged(ale.jnh("", 58189));
            }
        }

        private string _SuffixOption = ale.jnh("", 58566);
        public string SuffixOption
        {
            get
            {
                return _SuffixOption;
            }

            set
            {
                _SuffixOption = value;
                FirePropertyChanged(ale.jnh("", 59573));
            }
        }

        private ObservableCollection<CombineWithItem> _CombineWithList = new ObservableCollection<CombineWithItem>();
        public ObservableCollection<CombineWithItem> CombineWithList
        {
            get
            {
                return _CombineWithList;
            }

            // Raises two notifications, since CombineWithText is derived from the list and changes
            // with it.
            set
            {
                _CombineWithList = value;
                FirePropertyChanged(ale.jnh("", 60426));
                FirePropertyChanged(ale.jnh("", 59102));
            }
        }

        /// <summary>
        /// -1 means no entry is selected; the move and remove methods check for it.
        /// </summary>
        private int _SelectedCombineWithIndex = -1;
        [XmlIgnore]
        public int SelectedCombineWithIndex
        {
            get
            {
                return _SelectedCombineWithIndex;
            }

            set
            {
                _SelectedCombineWithIndex = value;
                FirePropertyChanged(ale.jnh("", 60629));
            }
        }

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
                FirePropertyChanged(ale.jnh("", 58573));
            }
        }

        /// <summary>
        /// Not serialized; a fresh three-entry list per instance.
        /// </summary>
        [XmlIgnore]
        public List<string> GroupByProperties { get; set; } = new List<string>()
        {
            ale.jnh("", 62460),
            ale.jnh("", 58015),
            ale.jnh("", 58283)
        };

        public string CombineWithText
        {
            // Joins each entry's ToString result, that is its Name, with the separator from
            // ale.jnh; an empty list gives an empty string. Editing an entry's Name in place
            // raises no CollectionChanged, because CombineWithItem has no change notification;
            // only adding, removing or moving entries triggers the handler.
            get
            {
                return String.Join(ale.jnh("", 62036), CombineWithList);
            }
        }

        private string _CombineWith;
        public string CombineWith
        {
            get
            {
                return _CombineWith;
            }

            set
            {
                _CombineWith = value;
                FirePropertyChanged(ale.jnh("", 62793));
            }
        }

        private string _AutoNameOption = ale.jnh("", 59837);
        public string SelectedAutoNameOption
        {
            get
            {
                return _AutoNameOption;
            }

            set
            {
                _AutoNameOption = value;
                FirePropertyChanged(ale.jnh("", 60874));
            }
        }

        private string _CustomStepName = ale.jnh("", 57538);

        public string CustomStepName
        {
            get
            {
                return _CustomStepName;
            }

            set
            {
                _CustomStepName = value;
                FirePropertyChanged(ale.jnh("", 59701));
            }
        }

        private string _Note;
        public string Note
        {
            get
            {
                return _Note;
            }

            set
            {
                _Note = value;
                FirePropertyChanged(ale.jnh("", 61526));
            }
        }

        private string _Link;

        public string Link
        {
            get
            {
                return _Link;
            }

            set
            {
                _Link = value;
                FirePropertyChanged(ale.jnh("", 58457));
            }
        }

        private bool _IsNoteCritical = false;
        public bool IsNoteCritical
        {
            get
            {
                return _IsNoteCritical;
            }

            set
            {
                _IsNoteCritical = value;
                FirePropertyChanged(ale.jnh("", 62671));
            }
        }

        /// <summary>
        /// Part of IDataErrorInfo; returns a fixed string from ale.jnh regardless of state.
        /// </summary>
        [XmlIgnore]
        public string Error { get { return ale.jnh("", 61247); } }

        [XmlIgnore]
        public string this[string columnName]
        {
            // Queried by data binding for each validated property; delegates to
            // GetErrorsFromDataInfo.
            get
            {
                return GetErrorsFromDataInfo(columnName);
            }
        }

        public StepRule()
        {
            AddCombineWithCommand = Command.CreateNew(AddNewCombineWith, ale.jnh("", 61747));
            RemoveCombineWithCommand = Command.CreateNew(RemoveCombineWith, ale.jnh("", 60783));
            OpenWindowCommand = Command.CreateNew(OpenWindow, ale.jnh("", 62872));
            MoveCombineWithDownCommand = Command.CreateNew(MoveCombineWithDown, ale.jnh("", 59543));
            MoveCombineWithUpCommand = Command.CreateNew(MoveCombineWithUp, ale.jnh("", 59543));
            // Hooks the initial list so adding, removing or moving entries raises a notification
            // on this rule.
            CombineWithList.CollectionChanged += CombineWithList_CollectionChanged;
        }

        private void MoveCombineWithUp()
        {
            // Nothing happens when no entry is selected (-1) or the first one is. Item and target
            // index are taken before RemoveAt, so the insert uses positions from before the
            // removal; from index 2 the entry goes to 1 and the selection follows it through the
            // setter.
            if (SelectedCombineWithIndex > 0)
            {
                int newIndex = SelectedCombineWithIndex - 1;
                var item = CombineWithList[SelectedCombineWithIndex];
                CombineWithList.RemoveAt(SelectedCombineWithIndex);
                CombineWithList.Insert(newIndex, item);
                SelectedCombineWithIndex = newIndex;
            }
        }

        private void MoveCombineWithDown()
        {
            // Skips when nothing is selected or the last entry is; in a three-entry list, the
            // entry at index 1 moves to 2.
            if (SelectedCombineWithIndex != -1
                && SelectedCombineWithIndex != CombineWithList.Count - 1)
            {
                int newIndex = SelectedCombineWithIndex + 1;
                var item = CombineWithList[SelectedCombineWithIndex];
                CombineWithList.RemoveAt(SelectedCombineWithIndex);
                CombineWithList.Insert(newIndex, item);
                SelectedCombineWithIndex = newIndex;
            }
        }

        private void CombineWithList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Raises one notification per collection change, so a move done as RemoveAt plus
            // Insert raises two.
            FirePropertyChanged(ale.jnh("", 60113));
        }

        private void OpenWindow()
        {
            // The window receives this rule and is modal with the settings window as owner;
            // ShowDialog blocks until it closes.
            AutoStepsSettingsCombineWithWindow window = new AutoStepsSettingsCombineWithWindow(this);
            window.Owner = SettingsWindow.Instance;
            window.ShowDialog();
        }

        private void RemoveCombineWith()
        {
            // Removes the selected entry when one is selected; the index itself is left as it was.
            if (SelectedCombineWithIndex != -1)
            {
                CombineWithList.RemoveAt(SelectedCombineWithIndex);
            }
        }

        private void AddNewCombineWith()
        {
            // Appends an entry with its default Name and NameType; the CollectionChanged handler
            // then raises a notification.
            CombineWithList.Add(new CombineWithItem());
        }

        string GetErrorsFromDataInfo(string propertyName)
        {
            // Returns a message only when the queried property name and the current Name both
            // match specific strings from ale.jnh; every other case yields string.Empty, meaning
            // no error.
            if (propertyName == ale.jnh("", 58212) && Name == ale.jnh("", 59706))
            {
                return ale.jnh("", 60413);
            }
            else
            {
                return string.Empty;
            }
        }

        public IDuplicatableEditableItem Duplicate()
        {
            // Starts from a new rule, so the commands and the list's CollectionChanged hook are
            // created fresh for the copy.
            var item = new StepRule();

            // NameType must be set before Name: if it is the custom type, its setter overwrites
            // Name, and the next line then restores the original name; reversed, a copy with the
            // custom type would lose its name.
            item.NameType = _NameType;
            item.Name = _Name;
            // Every value goes through its setter, so each raises a change notification on the new
            // item.
            item.ProductCode = _ProductCode;
            item.IsFirstStepItemSelected = _IsFirstStepItemSelected;
            item.IsViewEnabled = _IsViewEnabled;
            item.View = _View;
            item.IsDimensionEnabled = _IsDimensionEnabled;
            item.DimensionType = _DimensionType;
            item.IncludeSuffix = _IncludeSuffix;
            item.SuffixOption = _SuffixOption;
            item.CombineWith = _CombineWith;
            item.SelectedAutoNameOption = _AutoNameOption;
            item.CustomStepName = _CustomStepName;
            item.Note = _Note;
            item.Link = _Link;
            item.IsNoteCritical = _IsNoteCritical;

            foreach (var obj in _CombineWithList)
            {
                // Each entry is cloned, so editing the copy's entries leaves the original's
                // untouched; each Add also raises a notification through the hooked handler.
                item.CombineWithList.Add(obj.Clone());
            }

            // Set after the list is filled, so the copied index refers to a list of the same
            // length.
            item.SelectedCombineWithIndex = _SelectedCombineWithIndex;

            return item;
        }
    }
}
