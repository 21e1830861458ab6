/*
 * Holds the release settings (revision options, suffixes and a tree of dynamic-path items), tracks
 * edits through IsModified, and saves or loads them as XML at the given path plus ".xml". The
 * constructor attaches change handlers to the two collections, so every add, remove or item edit
 * marks the settings as modified. Browse and Read both rebuild DynamicPath from the first branch
 * of the item tree. ResolvePath walks that tree against the file system and collects every
 * directory it matches. SettingsBase supplies the user, date and version stamp and the IsModified
 * flag, which IsModifiedOverride can freeze.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using Fluent;

using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;

namespace DravoVia.Settings
{
    /// <summary>
    /// Settings for release revision options, suffixes and dynamic paths
    /// </summary>
    public class ReleaseSettings : SettingsBase
    {
        private NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// The constructor attaches its handlers to this instance and to the options instance
        /// below, so a collection assigned later through a setter is not watched for edits.
        /// </summary>
        private ObservableCollection<StringWrapper> _suffixes = new ObservableCollection<StringWrapper>();
        private ObservableCollection<StringWrapper> _predefinedRevisionOptions = new ObservableCollection<StringWrapper>();
        /// <summary>
        /// Tree of path segments: the first root, followed down through each first child, gives
        /// DynamicPath, and ResolvePath interprets the whole tree.
        /// </summary>
        private List<DynamicPathItem> items = new List<DynamicPathItem>();

        private Command _browseCommand;
        [XmlIgnore]
        public Command BrowseCommand
        {
            get { return _browseCommand; }
            set
            {
                _browseCommand = value;
            }
        }
        private Command _browseExporterCommand;
        [XmlIgnore]
        public Command BrowseExporterCommand
        {
            get { return _browseExporterCommand; }
            set
            {
                _browseExporterCommand = value;
            }
        }
        /// <summary>
        /// Backslash-joined names along the first-child chain from the first root; only Browse and
        /// Read rebuild it, since the property has no setter.
        /// </summary>
        private string m_dynamicPath = "";
        [XmlIgnore]
        public string DynamicPath
        {
            get
            {
                return m_dynamicPath;
            }
        }


        public List<DynamicPathItem> Items
        {
            get { return items; }
            set { items = value; }
        }

        public ObservableCollection<StringWrapper> Suffixes
        {
            get { return _suffixes; }
            set
            {
                _suffixes = value;
                FirePropertyChanged("Suffixes");
            }
        }


        public ObservableCollection<StringWrapper> PredefinedRevisionOptions
        {
            get { return _predefinedRevisionOptions; }
            set
            {
                _predefinedRevisionOptions = value;
                FirePropertyChanged("PredefinedRevisionOptions");
            }
        }

        public ReleaseSettings()
            : base()
        {
            BrowseCommand = Command.CreateNew(new Action(Browse), "ReleaseSettings.BrowseCommand");

            // Any change marks the settings modified. Added items with a null or empty name become
            // "New Item" and are hooked so later edits also mark modified. Removed items are
            // unhooked.
            Suffixes.CollectionChanged += (s, e) =>
        {
            IsModified = true;
            if (e.NewItems != null)
            {
                foreach (StringWrapper item in e.NewItems)
                {
                    if (string.IsNullOrEmpty(item.Name))
                    {
                        item.Name = "New Item";
                    }

                    item.PropertyChanged += Item_PropertyChanged;
                }
            }

            if (e.OldItems != null)
            {
                foreach (object oldItem in e.OldItems)
                {
                    ((StringWrapper)oldItem).PropertyChanged -= Item_PropertyChanged;
                }
            }
        };


            // Every action marks the settings modified, but only Add actions hook the new items'
            // PropertyChanged.
            PredefinedRevisionOptions.CollectionChanged += (s, e) =>
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (StringWrapper item in e.NewItems)
                {
                    item.PropertyChanged += Item_PropertyChanged;
                }
            }

            IsModified = true;
        };



        }

        /// <summary>
        /// Seeds the four default revision options. Read calls this only when the file is missing,
        /// after clearing. Each Add raises CollectionChanged and sets IsModified, so Read resets
        /// the flag afterwards.
        /// </summary>
        protected override void InitializeDefaults()
        {
            StringWrapper item1 = new StringWrapper();
            StringWrapper item2 = new StringWrapper();
            StringWrapper item3 = new StringWrapper();
            StringWrapper item4 = new StringWrapper();

            item1.Name = "_Standard";
            item2.Name = "Pre-Release";
            item3.Name = "_Detail";
            item4.Name = "_Scaled";

            PredefinedRevisionOptions.Add(item1);
            PredefinedRevisionOptions.Add(item2);
            PredefinedRevisionOptions.Add(item3);
            PredefinedRevisionOptions.Add(item4);
        }

        private void Item_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            IsModified = true;
        }

        /// <summary>
        /// Opens the dynamic-path dialog filled with a copy of the current items. Only an OK result
        /// with at least one item replaces Items and rebuilds DynamicPath.
        /// </summary>
        private void Browse()
        {
            CyteRelDynamicPathSettingsControl ctrl = new CyteRelDynamicPathSettingsControl();
            ctrl.SetBinding(CyteRelDynamicPathSettingsControl.PathProperty, "Items");
            ctrl.DataContext = this;
            if (items != null && items.Count > 0)
            {
                items.ForEach(p => ctrl.Items.Add(p));
            }

            ctrl.ShowDialog();
            if (ctrl.DialogResult == true && ctrl.Items.Count > 0)
            {
                Items = ctrl.Items.ToList();
                m_dynamicPath = "";
                var item = Items[0];
                // Example: root "A" → first child "B" → first child "C" with no children. The loop
                // appends "\A\B", the line after it adds "\C", and removing the first character
                // gives "A\B\C".
                while (item.Children.Count > 0)
                {
                    m_dynamicPath += @"\" + item.Name;
                    item = item.Children.First();
                }
                m_dynamicPath += @"\" + item.Name;
                m_dynamicPath = m_dynamicPath.Remove(0, 1);
                FirePropertyChanged("Items");
                IsModified = true;
            }
        }

        /// <summary>
        /// Recursive matcher. A named node appends its name to the path and descends into its first
        /// child whose name does not start with '-'. A ".cyteRel" node adds no name and instead
        /// stands for every subdirectory of the current path. A leaf is recorded only if its
        /// directory exists, so a missing leaf yields nothing. Example: "Jobs" → ".cyteRel" with
        /// children "Release" and "-OLD". Under X, this lists X\Jobs\P1 and X\Jobs\OLD_P2, skips
        /// the second because it contains "OLD", and adds X\Jobs\P1\Release if that directory
        /// exists.
        /// </summary>
        public void ResolvePath(DynamicPathItem item, string currentPath, List<string> matchingPaths)
        {
            var path = (item.Name == ".cyteRel") ? currentPath : Path.Combine(currentPath, item.Name);
            if (item.Children.Count == 0 && Directory.Exists(path))
            {
                // Parallel branches add to the same list, so each add takes the lock.
                lock (matchingPaths)
                {
                    matchingPaths.Add(path);
                }
            }
            else
            {
                var child = item.Children.FirstOrDefault(p => !p.Name.StartsWith('-'));
                if (child == null)
                {
                    return;
                }

                // Remove other folders from being parsed
                var excludedChildrenList = item.Children.Except(new List<DynamicPathItem> { child }).ToList();

                if (item.Name != ".cyteRel")
                {
                    ResolvePath(child, path, matchingPaths);
                    return;
                }

                if (!Directory.Exists(path))
                {
                    return;
                }

                string[] directoryList = Directory.GetDirectories(path);

                // Each subdirectory is searched on its own parallel branch. An exception in one
                // branch is swallowed and drops only that subdirectory from the results.
                Parallel.ForEach(directoryList, potential_path =>
                {
                    try
                    {
                        // Exclude folders that begin with '-' character (Ex. -OLD, -ARCHIVE, -DEMO, and -SAMPLE)
                        foreach (var excludedPath in excludedChildrenList)
                        {
                            // Remove '-' indicator
                            var folderName = excludedPath.Name.Substring(1);
                            // Check if folder name is in potential path
                            if (potential_path.Contains(folderName))
                            {
                                return;
                            }
                        }

                        ResolvePath(child, potential_path, matchingPaths);
                    }
                    catch (Exception e)
                    {

                    }
                });
            }
        }


        /// <summary>
        /// Returns true without touching the file when nothing changed. The stamp is applied before
        /// serializing so it is saved with the file. On failure the error is logged, false is
        /// returned and IsModified stays true, because the stamp setters set it.
        /// </summary>
        public bool Write(string path)
        {
            if (!IsModified)
                return true;

            SetUserAndDate();

            string filename = path + ".xml";
            try
            {
                var serializer = new XmlSerializer(typeof(ReleaseSettings));
                TextWriter writer = new StreamWriter(filename);
                serializer.Serialize(writer, this);
                writer.Close();
            }
            catch (Exception e)
            {
                logger.Error(e);
                return false;
            }
            IsModified = false;
            return true;
        }

        /// <summary>
        /// Replaces all current content rather than merging. A missing file is not an error: it
        /// loads the defaults and returns true, leaving the settings unmodified.
        /// </summary>
        public bool Read(string path)
        {
            PredefinedRevisionOptions.Clear();
            Items.Clear();
            Suffixes.Clear();

            string filename = path + ".xml";
            if (!File.Exists(filename))
            {
                InitializeDefaults();
                IsModified = false;
                return true;
            }
            try
            {
                var deserializer = new XmlSerializer(typeof(ReleaseSettings));
                FileStream reader = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                // Deserializes into a separate instance and copies its contents into this one, so
                // bindings to these collections stay valid.
                var settings = (ReleaseSettings)deserializer.Deserialize(reader);
                reader.Close();
                reader.Dispose();


                // Revision options are re-added sorted by Name, whatever order the file holds them
                // in.
                foreach (var item in settings.PredefinedRevisionOptions.OrderBy(p => p.Name))
                {
                    PredefinedRevisionOptions.Add(item);
                }
                if (settings.Items != null)
                {
                    Items.AddRange(settings.Items);
                }
                if (settings.Suffixes != null)
                {
                    GeomUtils.ForEach(settings.Suffixes, item => Suffixes.Add(item));
                }

                var item2 = Items.FirstOrDefault();
                m_dynamicPath = "";
                // Follows the same first-child chain as Browse, passing each node's children to
                // GeomUtils.ForEach to assign Parent.
                while (item2 != null && item2.Children != null && item2.Children.Count > 0)
                {
                    GeomUtils.ForEach(item2.Children, p => p.Parent = item2);
                    m_dynamicPath += @"\" + item2.Name;
                    item2 = item2.Children.FirstOrDefault();
                }
                if (item2 != null)
                {
                    // Example: "A" → "B" → "C". The loop builds "\A\B", trimming gives "A\B", and
                    // appending gives "A\B\C".
                    m_dynamicPath = m_dynamicPath.TrimStart('\\') + @"\" + item2.Name;
                }
            }
            catch (Exception e)
            {
                logger.Error(e);
                return false;
            }
            // Clears the modified flag that the Add calls above raised, so a fresh load counts as
            // unchanged.
            IsModified = false;
            return true;
        }
    }

	/// <summary>
	/// Interaction logic for ReleaseSettingsControl.xaml
	/// </summary>
	public partial class ReleaseSettingsControl : UserControl
    {
        public ReleaseSettingsControl()
        {
            InitializeComponent();
        }
    }

    /// <summary>
    /// Base class for all settings
    /// </summary>
    public class SettingsBase : ViewModelBase
    {
        /// <summary>
        /// Each stamp setter below marks the settings modified, so loading or stamping them counts
        /// as a change until it is reset.
        /// </summary>
        private string _userName;
        private string _lastSaved;
        private string _version;
        private bool _isModified;
        private bool _isModifiedOverride;

        public string UserName
        {
            get { return _userName; }
            set
            {
                _userName = value;
                IsModified = true;
                FirePropertyChanged("UserName");
            }
        }

        public string LastSaved
        {
            get { return _lastSaved; }
            set
            {
                _lastSaved = value;
                IsModified = true;
                FirePropertyChanged("LastSaved");
            }
        }

        public string Version
        {
            get { return _version; }
            set
            {
                _version = value;
                IsModified = true;
                FirePropertyChanged("Version");
            }
        }
        [XmlIgnore]
        public bool IsModified
        {
            get { return _isModified; }
            // While the override is set, assignments are ignored, but the change notification
            // still fires.
            set { if (!IsModifiedOverride) _isModified = value; FirePropertyChanged("IsModified"); }
        }
        [XmlIgnore]
        public bool IsModifiedOverride
        {
            get { return _isModifiedOverride; }
            set { _isModifiedOverride = value; }
        }

        /// <summary>
        /// Stamps the Windows account name, the local time as a string and the executing assembly's
        /// version. Through the setters this also sets IsModified, unless the override holds.
        /// </summary>
        public void SetUserAndDate()
        {
            UserName = WindowsIdentity.GetCurrent().Name;
            LastSaved = DateTime.Now.ToString();
            Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// Hook for subclasses to seed default values; it does nothing in the base class.
        /// </summary>
        protected virtual void InitializeDefaults()
        {
        }
    }
}
