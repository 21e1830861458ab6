/*
 * Keeps the list of accountability types, loads it from and saves it to an XML file in a Settings
 * folder under a given path, and tracks whether anything has changed. The constructor hooks the
 * collection's change event, so every item added gets a property-change handler, and any add,
 * remove or item edit sets IsModified. Read replaces the list from the file, or with three
 * defaults when the file is absent, sorts loaded entries by Value and then clears IsModified.
 * Write serializes the whole object, but only while IsModified is set.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using DravoVia.Core;
using DravoVia.UI;

namespace DravoVia.Settings
{
    public class AccountabilitySettings : SettingsBase
    {
        #region Members
        #region Private

        /// <summary>
        /// Backing list exposed through Types; the shown code never reassigns it, so the handler
        /// attached in the constructor stays on this same instance.
        /// </summary>
        private ObservableCollection<AccountabilityType> _Types = new ObservableCollection<AccountabilityType>();

        private Logger logger = LogManager.GetCurrentClassLogger();

        #endregion
        #endregion

        #region Properties

        public ObservableCollection<AccountabilityType> Types
        {
            get { return _Types; }
        }

        private AccountabilityType _SelectedType;
        /// <summary>
        /// Changing the selection raises a property notification but, unlike edits to Types, does
        /// not set IsModified.
        /// </summary>
        public AccountabilityType SelectedType
        {
            get
            {
                return _SelectedType;
            }
            set
            {
                _SelectedType = value;
                FirePropertyChanged("SelectedType");
            }
        }

        #endregion

        #region Public

        #region Constructor

        public AccountabilitySettings()
        {
            _Types.CollectionChanged += TypesCollectionChanged;

        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Runs on every change to Types, including the adds made by Read and InitializeDefaults,
        /// which is why Read sets IsModified back to false after filling the list.
        /// </summary>
        void TypesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Remove handler for oldItems
            if (e.OldItems != null)
            {
                foreach (AccountabilityType item in e.OldItems)
                {
                    item.PropertyChanged -= Type_PropertyChanged;
                }
            }

            // Add handler for newItems
            if (e.NewItems != null)
            {
                foreach (AccountabilityType item in e.NewItems)
                {
                    item.PropertyChanged += Type_PropertyChanged;
                }
            }

            IsModified = true;
        }

        /// <summary>
        /// A change to any property of a contained type, such as its Color or Value, marks the
        /// whole settings object as modified.
        /// </summary>
        private void Type_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            IsModified = true;
        }

        #endregion

        /// <summary>
        /// Used by Read when no settings file exists; these entries keep this insertion order and,
        /// unlike loaded entries, are not sorted.
        /// </summary>
        protected override void InitializeDefaults()
        {
            _Types.Add(new AccountabilityType()
            {
                Value = "Client"
            });
            _Types.Add(new AccountabilityType()
            {
                Value = "Design"
            });
            _Types.Add(new AccountabilityType()
            {
                Value = "BrinoRa"
            });
        }

        public bool Read(string path)
        {
            // Clearing first means a failed load leaves the list empty rather than holding entries
            // from before.
            this._Types.Clear();

            string filePath = path + "/Settings/AccountabilitySettings.xml";
            if (!File.Exists(filePath))
            {
                this.InitializeDefaults();
                this.IsModified = false;
                return true;
            }

            try
            {
                // Read the file into stream
                FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                XmlSerializer reader = new XmlSerializer(typeof(AccountabilitySettings));
                // XmlSerializer builds a separate AccountabilitySettings and fills its Types; the
                // items are then moved into this instance's list so they pick up the change
                // handlers.
                AccountabilitySettings settings = (AccountabilitySettings)reader.Deserialize(fs);
                fs.Close();
                fs.Dispose();

                foreach (AccountabilityType type in settings.Types)
                {
                    _Types.Add(type);
                }

                // Sorting a copy and re-adding keeps the same collection instance, so anything
                // bound to Types keeps working; loaded entries end up ordered by
                // AlphanumComparator applied to their Value strings.
                List<AccountabilityType> temp = _Types.ToList();
                temp.Sort((a, b) => new AlphanumComparator().Compare(a.Value, b.Value));
                _Types.Clear();
                foreach (AccountabilityType type in temp)
                {
                    _Types.Add(type);
                }
            }
            catch (Exception e)
            {
                logger.Error(e);
                return false;
            }

            this.IsModified = false;
            return true;
        }

        public bool Write(string path)
        {
            // When nothing has changed, no file is touched and the call still reports success.
            if (!this.IsModified)
            {

                return true;
            }

            this.SetUserAndDate();

            // Uses the same path layout as Read, so the file written here is the one read back
            // next time.
            string filePath = path + "/Settings/AccountabilitySettings.xml";
            try
            {
                XmlSerializer writer = new XmlSerializer(typeof(AccountabilitySettings));
                TextWriter twriter = new StreamWriter(filePath);
                writer.Serialize(twriter, this);
                twriter.Close();

            }
            catch (Exception e)
            {
                logger.Error(e);
                return false;
            }

            return true;
        }
        #endregion 
    }
}
