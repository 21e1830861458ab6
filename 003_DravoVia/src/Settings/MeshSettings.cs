/*
 * Keeps an observable list of mesh setting items, loads it from Meshes.xml in a given folder with
 * XmlSerializer and saves it back there, and tracks unsaved edits. Items added to the list get a
 * property handler, so both list changes and item edits set IsModified. Read rebuilds the list
 * sorted by code and clears IsModified; Write does nothing while unmodified.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using NLog;
using DravoVia.Core;
using DravoVia.UI;

namespace DravoVia.Settings
{
    /// <summary>
    /// Defines the mesh settings as part of a wider collection of settings.
    /// </summary>
    public class MeshSettings : SettingsBase
    {
        /// <summary>
        /// The mesh settings list.
        /// </summary>
        private ObservableCollection<MeshSettingItem> meshes = new ObservableCollection<MeshSettingItem>();

        /// <summary>
        /// The logger instance.
        /// </summary>
        private Logger logger = LogManager.GetCurrentClassLogger();

        private MeshSettingItem selectedMesh;

        /// <summary>
        /// Initializes a new instance of the <see cref="MeshSettings"/> class.
        /// </summary>
        public MeshSettings()
        {
            AddMeshSettingCommand = Command.CreateNew(AddMeshSetting, nameof(AddMeshSetting));
            RemoveMeshSettingCommand = Command.CreateNew(RemoveMeshSetting, nameof(RemoveMeshSetting));

            // Hooked in the constructor, so instances built by XmlSerializer track changes too,
            // and the Clear and Add calls in Read pass through here.
            this.meshes.CollectionChanged += this.OnMeshesChanged;
        }

        private void OnMeshesChanged(object s, System.Collections.Specialized.NotifyCollectionChangedEventArgs arg)
        {
            // Only added items get the property handler, but any action, including the reset from
            // Clear, marks the settings modified.
            if (arg.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                foreach (MeshSettingItem item in arg.NewItems)
                    item.PropertyChanged += this.OnMeshPropertyChanged;

            this.IsModified = true;
        }

        private void OnMeshPropertyChanged(object s, System.ComponentModel.PropertyChangedEventArgs arg)
        {
            this.IsModified = true;
        }

        [XmlIgnore]
        public Command AddMeshSettingCommand { get; set; }

        [XmlIgnore]
        public Command RemoveMeshSettingCommand { get; set; }

        public ObservableCollection<MeshSettingItem> Meshes
        {
            get { return this.meshes; }
        }

        /// <summary>
        /// Gets or sets the selected mesh item.
        /// </summary>
        [XmlIgnore]
        public MeshSettingItem SelectedMesh
        {
            get { return selectedMesh; }
            set
            {
                this.selectedMesh = value;
                this.FirePropertyChanged(nameof(this.SelectedMesh));
            }
        }

        public void AddMeshSetting()
        {
            MeshSettingItem item = new MeshSettingItem();
            this.meshes.Add(item);
            // The new item starts with the MeshSettingItem defaults and is selected at once.
            this.SelectedMesh = item;
        }

        public void RemoveMeshSetting()
        {
            // Removes whatever SelectedMesh points at; if that item is not in the list, Remove
            // returns false and nothing changes.
            this.meshes.Remove(this.selectedMesh);
        }

        public bool Read(string path)
        {
            // Clearing marks the settings modified, so both successful exits reset IsModified;
            // after a failed load it stays true.
            this.meshes.Clear();

            // The folder and file name are joined with a backslash, so a path ending in one gives
            // a doubled separator.
            string file = path + @"\Meshes.xml";
            if (!File.Exists(file))
            {
                this.IsModified = false;
                return true;
            }

            try
            {
                FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                XmlSerializer serializer = new XmlSerializer(typeof(MeshSettings));
                MeshSettings r = (MeshSettings)serializer.Deserialize(fs);
                fs.Close();
                fs.Dispose();

                List<MeshSettingItem> res = r.Meshes.ToList();
                // Items are ordered by Code with AlphanumComparator before they are added,
                // whatever their order in the file.
                res.Sort((a, b) => new AlphanumComparator().Compare(a.Code, b.Code));

                foreach (var val in res)
                {
                    this.meshes.Add(val);
                }
            }
            catch (Exception ex)
            {
                this.logger.Error(ex);
                return false;
            }

            IsModified = false;
            return true;
        }

        public bool Write(string path)
        {
            if (!this.IsModified)
            {
                return true;
            }

            // Runs before serialization, so whatever it sets on this object is in place when it is
            // written.
            this.SetUserAndDate();

            string file = path + @"\Meshes.xml";

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(MeshSettings));
                TextWriter writer = new StreamWriter(file);
                serializer.Serialize(writer, this);
                writer.Close();
            }
            catch (Exception ex)
            {
                this.logger.Error(ex);
                return false;
            }

            return true;
        }
    }
}
