/*
 * Holds the erection configuration: activities, auto activity items (named groups of activities),
 * braces and cranes. It also holds the selection state and commands an editing view binds to. Each
 * collection is loaded from and saved to Config\Erection.xml under a given folder. Every item
 * added to a collection has its PropertyChanged hooked, and any collection or item change sets
 * IsModified; Read clears that flag after loading and Write checks it to skip saving when nothing
 * changed. The brace header, footer and extension strings mirror the selected brace's enum values,
 * and the auto activity index chooses which item's activity list the add and delete actions edit.
 */
namespace DravoVia.Settings
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;
    using NLog;
    using DravoVia.Core;

    public class ErectionSettings : SettingsBase
    {
        /// <summary>
        /// The collections are created once and exposed only through getters, so loading and
        /// editing always fill these same instances and their CollectionChanged subscriptions from
        /// the constructor are never lost.
        /// </summary>
        private ObservableCollection<Activity> activities = new ObservableCollection<Activity>();
        private ObservableCollection<AutoActivityItem> autoActivityItems = new ObservableCollection<AutoActivityItem>();
        private ObservableCollection<XcBrace> braces = new ObservableCollection<XcBrace>();
        private ObservableCollection<XcCrane> cranes = new ObservableCollection<XcCrane>();

        /// <summary>
        /// The selection fields below are view state only; their public properties are all marked
        /// XmlIgnore, so none of them is written to the file.
        /// </summary>
        private Activity selectedActivity;
        /// <summary>
        /// -1 means no auto activity item is chosen, and SelectedAutoActivityItem then returns
        /// null.
        /// </summary>
        private int selectedAutoActivityIndex = -1;
        private Activity selectedAutoActivity;

        private XcBrace selectedBrace;
        /// <summary>
        /// These start from the same Welded, Welded and None values the SelectedBrace setter falls
        /// back to when the selection is cleared.
        /// </summary>
        private string selectedHeader = eBraceHeading.Welded.ToString();
        private string selectedFooter = eBraceFooting.Welded.ToString();
        private string selectedExtension = eBraceExtension.None.ToString();

        private XcCrane selectedCrane;

        private Logger logger = LogManager.GetCurrentClassLogger();

        public bool TempTog { get; set; }

        public ErectionSettings()
        {
            // Each command wraps one of the private actions below. The second argument is a string
            // that names the condition the command is tied to.
            this.NewActivityCommand = Command.CreateNew(this.NewActivity, "OnCanExecute_DocumentOpen");
            this.DeleteActivityCommand = Command.CreateNew(this.DeleteActivity, "OnCanExecute_HasSelectedActivity");
            this.AddAutoActivityCommand = Command.CreateNew(this.AddAutoActivity, "OnCanExecute_HasSelectedActivity");
            this.DeleteAutoActivityCommand = Command.CreateNew(this.DeleteAutoActivity, "OnCanExecute_HasSelectedAutoActivity");

            this.NewBraceCommand = Command.CreateNew(this.NewBrace, "OnCanExecute_DocumentOpen");
            this.DeleteBraceCommand = Command.CreateNew(this.DeleteBrace, "OnCanExecute_HasSelectedBrace");

            this.NewCraneCommand = Command.CreateNew(this.NewCrane, "OnCanExecute_DocumentOpen");
            this.DeleteCraneCommand = Command.CreateNew(this.DeleteCrane, "OnCanExecute_HasSelectedCrane");

            // Hooking the collection events here makes every later add, remove or clear, including
            // those done by Read and InitializeDefaults, mark the settings as modified.
            this.activities.CollectionChanged += this.Activities_CollectionChanged;
            this.autoActivityItems.CollectionChanged += this.AutoActivityItems_CollectionChanged;
            this.braces.CollectionChanged += this.Braces_CollectionChanged;
            this.cranes.CollectionChanged += this.Cranes_CollectionChanged;
        }

        /// <summary>
        /// Only added items get their PropertyChanged hooked, so edits inside any brace in the list
        /// also set IsModified. Any other action, such as Remove or the Reset raised by Clear, only
        /// sets the flag.
        /// </summary>
        private void Braces_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    ((XcBrace)item).PropertyChanged += this.ErectionSettings_PropertyChanged;
                }
            }

            this.IsModified = true;
        }

        /// <summary>
        /// Shared by every brace; it ignores which brace or property changed.
        /// </summary>
        private void ErectionSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.IsModified = true;
        }

        // called from XAML
        public void ToggleBoomAngle()
        {
            // Flips the lock flag on the crane that is currently selected. A PropertyChanged named
            // after XcCrane.BoomAngle is then raised on this settings object, so bindings that use
            // that name can re-read it.
            this.SelectedCrane.LockBoomAngle = !this.SelectedCrane.LockBoomAngle;
            this.FirePropertyChanged(nameof(XcCrane.BoomAngle));
        }


        /// <summary>
        /// Same pattern as the brace handler: new cranes get their property changes routed to
        /// IsModified, and every collection change sets it too.
        /// </summary>
        private void Cranes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    ((XcCrane)item).PropertyChanged += this.ErectionSettings_PropertyChangedCrane;
                }
            }

            this.IsModified = true;
        }

        private void ErectionSettings_PropertyChangedCrane(object sender, PropertyChangedEventArgs e)
        {
            this.IsModified = true;
        }

        /// <summary>
        /// Same pattern for the flat activity list; renaming any activity after it is added marks
        /// the settings as modified.
        /// </summary>
        private void Activities_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    ((Activity)item).PropertyChanged += this.ErectionSettings_PropertyChangedActivities;
                }
            }

            this.IsModified = true;
        }

        private void ErectionSettings_PropertyChangedActivities(object sender, PropertyChangedEventArgs e)
        {
            this.IsModified = true;
        }

        /// <summary>
        /// Same pattern for auto activity items.
        /// </summary>
        private void AutoActivityItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    ((AutoActivityItem)item).PropertyChanged += this.AutoActivityItem_PropertyChanged;
                }
            }

            this.IsModified = true;
        }

        private void AutoActivityItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.IsModified = true;
        }

        /// <summary>
        /// Fills the collections when no settings file exists. Each add raises CollectionChanged
        /// and sets IsModified, which is why Read resets the flag afterwards.
        /// </summary>
        protected override void InitializeDefaults()
        {
            // Thirteen default activities are added in this order; Read sorts only the lists it
            // loads from file, not these.
            this.activities.Add(new Activity { Name = "Prepare" });
            this.activities.Add(new Activity { Name = "Move" });
            this.activities.Add(new Activity { Name = "Questing" });
            this.activities.Add(new Activity { Name = "Adjust" });
            this.activities.Add(new Activity { Name = "Packing" });
            this.activities.Add(new Activity { Name = "Extend" });
            this.activities.Add(new Activity { Name = "Remove Braces" });
            this.activities.Add(new Activity { Name = "Remove Slings" });
            this.activities.Add(new Activity { Name = "Auto" });
            this.activities.Add(new Activity { Name = "Welding" });
            this.activities.Add(new Activity { Name = "Testing" });
            this.activities.Add(new Activity { Name = "NDT X-Ray" });
            this.activities.Add(new Activity { Name = "NDT UT" });

            // Twelve default auto activity items, created by name with the constructor that takes
            // a name.
            this.autoActivityItems.Add(new AutoActivityItem("Welded Jacking"));
            this.autoActivityItems.Add(new AutoActivityItem("Welded Dragging"));
            this.autoActivityItems.Add(new AutoActivityItem("Welded Questing"));
            this.autoActivityItems.Add(new AutoActivityItem("Welded Moving"));
            this.autoActivityItems.Add(new AutoActivityItem("Welded Adjust"));
            this.autoActivityItems.Add(new AutoActivityItem("Welded Extend"));
            this.autoActivityItems.Add(new AutoActivityItem("Welded Lifting"));
            this.autoActivityItems.Add(new AutoActivityItem("Welded Keyway"));
            this.autoActivityItems.Add(new AutoActivityItem("Swing Dragging"));
            this.autoActivityItems.Add(new AutoActivityItem("JTX"));
            this.autoActivityItems.Add(new AutoActivityItem("JTX Weld"));
            this.autoActivityItems.Add(new AutoActivityItem("JTX Hydraulic"));

            // Welded Jacking gets its own new Prepare and Move objects. They share names with, but
            // are separate instances from, the entries added to the activity list above.
            this.autoActivityItems.FirstOrDefault(a => a.Name == "Welded Jacking").Activities.Add(new Activity { Name = "Prepare" });
            this.autoActivityItems.FirstOrDefault(a => a.Name == "Welded Jacking").Activities.Add(new Activity { Name = "Move" });

            // Three default braces, each 6.000 in diameter, with lengths 13, 20 and 31 that match
            // the lengths in their names.
            var a = new XcBrace();
            a.Name = "13.0m Brace";
            a.Length = 13.00;
            a.Diameter = 6.000;
            a.IsToggleCap = false;
            this.braces.Add(a);

            var b = new XcBrace();
            b.Name = "20.0m Brace";
            b.Length = 20.00;
            b.Diameter = 6.000;
            a.IsToggleCap = false;
            this.braces.Add(b);

            var c = new XcBrace();
            c.Name = "31.0m Brace";
            c.Length = 31.00;
            c.Diameter = 6.000;
            a.IsToggleCap = false;
            this.braces.Add(c);
        }

        /// <summary>
        /// Replaces the current contents with what is stored under the given folder. It returns
        /// true when the file is missing (defaults are used) or loads without error, and false when
        /// reading or deserializing throws.
        /// </summary>
        public bool Read(string path)
        {
            // Clearing first means a failed load below leaves the lists empty or partly filled,
            // never mixed with older entries.
            this.activities.Clear();
            this.braces.Clear();
            this.cranes.Clear();
            this.autoActivityItems.Clear();

            // The file is always Config\Erection.xml under the folder passed in, joined with a
            // literal backslash.
            var filename = path + "\\Config\\Erection.xml";
            if (!File.Exists(filename))
            {
                this.InitializeDefaults();
                // Defaults count as unchanged, so Write skips them until the user edits something.
                this.IsModified = false; // just defaults

                return true;
            }

            try
            {
                // The XML is read into a separate ErectionSettings instance. Its items are then
                // copied into this instance's collections so the handlers hooked in this
                // constructor see each add.
                var serializer = new XmlSerializer(typeof(ErectionSettings));
                var stream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                // The serializer fills the deserialized instance's get-only collections through
                // their getters, the same way Write produces them from this instance.
                var settings = (ErectionSettings)serializer.Deserialize(stream);
                stream.Close();
                stream.Dispose();

                // Each list is sorted by Name with AlphanumComparator before copying, so the order
                // shown comes from the names, not from the file.
                var activitiesList = settings.Activities.ToList();
                activitiesList.Sort((a, b) => new AlphanumComparator().Compare(a.Name, b.Name));

                var autoActivitiesList = settings.AutoActivityItems.ToList();
                autoActivitiesList.Sort((a, b) => new AlphanumComparator().Compare(a.Name, b.Name));

                var bracesList = settings.Braces.ToList();
                var cranesList = settings.Cranes.ToList();
                bracesList.Sort((a, b) => new AlphanumComparator().Compare(a.Name, b.Name));
                cranesList.Sort((a, b) => new AlphanumComparator().Compare(a.Name, b.Name));

                // Adding through the collections, rather than assigning them, runs the
                // CollectionChanged handlers, which hook each item's PropertyChanged and set
                // IsModified.
                foreach (var activity in activitiesList)
                {
                    this.activities.Add(activity);
                }

                foreach (var item in autoActivitiesList)
                {
                    this.autoActivityItems.Add(item);
                }

                foreach (var brace in bracesList)
                {
                    this.braces.Add(brace);
                }

                foreach (var crane in cranesList)
                {
                    this.cranes.Add(crane);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged rather than rethrown; callers learn of the failure only
                // from the false result.
                this.logger.Error(ex);
                return false;
            }

            // exceptions cases for default items
            if (this.autoActivityItems.FirstOrDefault(a => a.Name == "Welded Jacking") == null)
            {
                // When the file has no Welded Jacking item, one is rebuilt from the loaded
                // activities named Prepare and Move. Unlike the defaults, it holds the same
                // Activity instances that are in the Activities list.
                var item = new AutoActivityItem();
                item.Activities.Add(this.activities.FirstOrDefault(a => a.Name == "Prepare"));
                item.Activities.Add(this.activities.FirstOrDefault(a => a.Name == "Move"));

                item.Name = "Welded Jacking";
                this.autoActivityItems.Add(item);
            }

            // The adds above have set IsModified, so it is cleared here: a freshly loaded state
            // counts as unsaved only after a real edit.
            this.IsModified = false;
            return true;
        }

        /// <summary>
        /// Saves the whole object as XML to the same Config\Erection.xml path that Read uses.
        /// Properties marked XmlIgnore, meaning commands and selections, are left out. It returns
        /// true when nothing was modified or the save worked, and false after logging an exception.
        /// </summary>
        public bool Write(string path)
        {
            // IsModified is not cleared here after a successful save; only Read resets it.
            if (!this.IsModified)
            {
                return true; // nothing to save
            }

            // Runs the base class step before serializing, so whatever it sets is part of the
            // written file.
            this.SetUserAndDate();

            var filename = path + "\\Config\\Erection.xml";
            try
            {
                var serializer = new XmlSerializer(typeof(ErectionSettings));
                // StreamWriter replaces any existing file at this path.
                TextWriter writer = new StreamWriter(filename);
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

        #region Activities

        /// <summary>
        /// Commands are runtime objects, so they are kept out of the XML.
        /// </summary>
        [XmlIgnore]
        public Command NewActivityCommand { get; set; }
        [XmlIgnore]
        public Command DeleteActivityCommand { get; set; }
        [XmlIgnore]
        public Command AddAutoActivityCommand { get; set; }
        [XmlIgnore]
        public Command DeleteAutoActivityCommand { get; set; }

        /// <summary>
        /// Getter-only, yet serialized: XmlSerializer writes a collection property through its
        /// getter and fills it on read.
        /// </summary>
        public ObservableCollection<Activity> Activities => this.activities;

        public ObservableCollection<AutoActivityItem> AutoActivityItems => this.autoActivityItems;

        /// <summary>
        /// Set by the view. Delete removes this activity, and the add action appends it to the
        /// selected auto item.
        /// </summary>
        [XmlIgnore]
        public Activity SelectedActivity
        {
            get
            {
                return this.selectedActivity;
            }

            set
            {
                // Reference comparison, so assigning the same activity again raises no
                // notification.
                if (this.selectedActivity != value)
                {
                    this.selectedActivity = value;
                    this.FirePropertyChanged(nameof(this.SelectedActivity));
                }
            }
        }

        /// <summary>
        /// Position in AutoActivityItems. Unlike the other selections, it has no equality check, so
        /// every assignment notifies.
        /// </summary>
        [XmlIgnore]
        public int SelectedAutoActivityIndex
        {
            get
            {
                return this.selectedAutoActivityIndex;
            }

            set
            {
                // An index at or past the end of a non-empty list opens the AutoActivityTypeWindow
                // dialog, bound to this object. For example, with 12 items, index 12 opens it and
                // index 11 does not. The null check stops a second dialog from opening while one
                // is already showing.
                if (value >= this.autoActivityItems.Count && this.autoActivityItems.Count > 0 && this.autoActivityTypeWindow == null)
                {
                    this.autoActivityTypeWindow = new AutoActivityTypeWindow();
                    this.autoActivityTypeWindow.DataContext = this;
                    this.autoActivityTypeWindow.ShowDialog();
                    // Cleared after ShowDialog returns, so a later out-of-range index can open the
                    // dialog again.
                    this.autoActivityTypeWindow = null;
                }

                // The value is stored even when it is out of range; SelectedAutoActivityItem then
                // yields null until a valid index is set.
                this.selectedAutoActivityIndex = value;
                this.FirePropertyChanged(nameof(this.SelectedAutoActivityIndex));
                // The item is computed from the index, so its notification must be raised here
                // whenever the index changes.
                this.FirePropertyChanged(nameof(this.SelectedAutoActivityItem));
            }
        }

        /// <summary>
        /// Derived from the index on every read. It returns null for -1, negatives or any index not
        /// below the count, so callers must check it.
        /// </summary>
        [XmlIgnore]
        public AutoActivityItem SelectedAutoActivityItem
        {
            get
            {
                if (this.selectedAutoActivityIndex < 0 || this.selectedAutoActivityIndex >= this.autoActivityItems.Count)
                {
                    return null;
                }

                return this.AutoActivityItems[this.selectedAutoActivityIndex];
            }
        }

        /// <summary>
        /// The activity selected inside the chosen auto item's own list; it is the one
        /// DeleteAutoActivity removes.
        /// </summary>
        [XmlIgnore]
        public Activity SelectedAutoActivity
        {
            get
            {
                return this.selectedAutoActivity;
            }

            set
            {
                if (this.selectedAutoActivity != value)
                {
                    this.selectedAutoActivity = value;
                    this.FirePropertyChanged(nameof(this.SelectedAutoActivity));
                }
            }
        }

        /// <summary>
        /// Non-null only while the dialog is open; it is the re-entry guard used by
        /// SelectedAutoActivityIndex.
        /// </summary>
        private AutoActivityTypeWindow autoActivityTypeWindow;

        /// <summary>
        /// Adds an activity built with the parameterless constructor; the user names it afterwards,
        /// and the rename sets IsModified through the hooked handler.
        /// </summary>
        private void NewActivity()
        {
            var activ = new Activity();
            this.activities.Add(activ);
        }

        /// <summary>
        /// Removes only from the flat list. Auto activity items that hold the same instance keep
        /// it.
        /// </summary>
        private void DeleteActivity()
        {
            if (this.selectedActivity != null)
            {
                this.activities.Remove(this.selectedActivity);
            }
        }

        /// <summary>
        /// The same Activity instance is added to the auto item's list, not a copy. Nothing here
        /// stops the same activity being added twice.
        /// </summary>
        public void AddAutoActivity()
        {
            if (this.selectedActivity != null && this.SelectedAutoActivityItem != null)
            {
                this.SelectedAutoActivityItem.Activities.Add(this.selectedActivity);
            }
        }

        /// <summary>
        /// Does nothing unless both an auto item and an activity inside it are selected.
        /// </summary>
        public void DeleteAutoActivity()
        {
            if (this.SelectedAutoActivityItem != null && this.selectedAutoActivity != null)
            {
                this.SelectedAutoActivityItem.Activities.Remove(this.selectedAutoActivity);
            }
        }
        #endregion

        #region Braces
        [XmlIgnore]
        public Command NewBraceCommand { get; set; }
        [XmlIgnore]
        public Command DeleteBraceCommand { get; set; }

        public ObservableCollection<XcBrace> Braces => this.braces;

        /// <summary>
        /// Besides storing the brace, the setter loads its Heading, Footing and Extensions into the
        /// three string selections, so pickers bound to those strings show the new brace's values.
        /// </summary>
        [XmlIgnore]
        public XcBrace SelectedBrace
        {
            get
            {
                return this.selectedBrace;
            }

            set
            {
                if (this.selectedBrace != value)
                {
                    // The field must be set before the string setters run. Those setters write
                    // back into selectedBrace, and in the other order the new brace's values would
                    // be written into the previous brace.
                    this.selectedBrace = value;

                    if (value != null)
                    {
                        this.SelectedHeader = this.selectedBrace.Heading.ToString();
                        this.SelectedFooter = this.selectedBrace.Footing.ToString();
                        this.SelectedExtension = this.selectedBrace.Extensions.ToString();
                    }
                    else
                    {
                        // With no brace selected, the pickers return to the same defaults the
                        // fields start with, and nothing is written back because selectedBrace is
                        // null.
                        this.SelectedHeader = eBraceHeading.Welded.ToString();
                        this.SelectedFooter = eBraceFooting.Welded.ToString();
                        this.SelectedExtension = eBraceExtension.None.ToString();
                    }

                    this.FirePropertyChanged(nameof(this.SelectedBrace));
                }
            }
        }

        /// <summary>
        /// Enum.GetNames returns the names in order of their underlying values; these are the
        /// choices offered for SelectedHeader.
        /// </summary>
        [XmlIgnore]
        public string[] BraceHeaders => Enum.GetNames(typeof(eBraceHeading));

        [XmlIgnore]
        public string[] BraceFootings => Enum.GetNames(typeof(eBraceFooting));

        [XmlIgnore]
        public string[] BraceExtensions => Enum.GetNames(typeof(eBraceExtension));

        /// <summary>
        /// The string form of the selected brace's Heading. Setting it stores the string and, when
        /// a brace is selected, parses it into the brace.
        /// </summary>
        [XmlIgnore]
        public string SelectedHeader
        {
            get
            {
                return this.selectedHeader;
            }

            set
            {
                this.selectedHeader = value;

                if (this.selectedBrace != null)
                {
                    // Enum.Parse is case-sensitive here and throws for null or for any string that
                    // is not an eBraceHeading name. Only values taken from BraceHeaders are sure
                    // to parse.
                    this.selectedBrace.Heading = (eBraceHeading)Enum.Parse(typeof(eBraceHeading), value);
                }

                this.FirePropertyChanged(nameof(this.SelectedHeader));
            }
        }

        [XmlIgnore]
        public string SelectedFooter
        {
            get
            {
                return this.selectedFooter;
            }

            set
            {
                this.selectedFooter = value;

                if (this.selectedBrace != null)
                {
                    this.selectedBrace.Footing = (eBraceFooting)Enum.Parse(typeof(eBraceFooting), value);
                }

                this.FirePropertyChanged(nameof(this.SelectedFooter));
            }
        }

        /// <summary>
        /// Same pattern as SelectedHeader, for the brace's Extensions value with names from
        /// BraceExtensions.
        /// </summary>
        [XmlIgnore]
        public string SelectedExtension
        {
            get
            {
                return this.selectedExtension;
            }

            set
            {
                this.selectedExtension = value;

                if (this.selectedBrace != null)
                {
                    this.selectedBrace.Extensions = (eBraceExtension)Enum.Parse(typeof(eBraceExtension), value);
                }

                this.FirePropertyChanged(nameof(this.SelectedExtension));
            }
        }

        /// <summary>
        /// Adds a brace built with the parameterless constructor; its heading, footing and
        /// extension are whatever XcBrace defaults to.
        /// </summary>
        private void NewBrace()
        {
            var brace = new XcBrace();
            this.braces.Add(brace);
        }

        /// <summary>
        /// Removing the selected brace does not clear SelectedBrace, so the strings still mirror
        /// the removed brace until the selection changes.
        /// </summary>
        private void DeleteBrace()
        {
            if (this.selectedBrace != null)
            {
                this.braces.Remove(this.selectedBrace);
            }
        }
        #endregion

        #region Cranes
        [XmlIgnore]
        public Command NewCraneCommand { get; set; }
        [XmlIgnore]
        public Command DeleteCraneCommand { get; set; }

        /// <summary>
        /// Read by ToggleBoomAngle and set by the view; only changes of reference raise a
        /// notification.
        /// </summary>
        [XmlIgnore]
        public XcCrane SelectedCrane
        {
            get
            {
                return this.selectedCrane;
            }

            set
            {
                if (this.selectedCrane != value)
                {
                    this.selectedCrane = value;
                    this.FirePropertyChanged(nameof(this.SelectedCrane));
                }
            }
        }

        /// <summary>
        /// Serialized through its getter, like Braces and Activities.
        /// </summary>
        public ObservableCollection<XcCrane> Cranes => this.cranes;

        private void NewCrane()
        {
            var crane = new XcCrane();
            this.cranes.Add(crane);
        }

        /// <summary>
        /// Removes the selected crane from the list only; the selection itself is left unchanged.
        /// </summary>
        private void DeleteCrane()
        {
            if (this.selectedCrane != null)
            {
                this.cranes.Remove(this.selectedCrane);
            }
        }
        #endregion
    }
}
