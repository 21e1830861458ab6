/*
 * Holds one open model: an IFC model read from disk plus an optional XML data document (a sidecar
 * file, or XML embedded in the IFC) carrying trees, markups, BOMs, resources and custom data,
 * together with the selection and view state bound to the UI. Load(string, ...) reads the IFC,
 * ReadData opens the data document under a lock-file scheme, and Load(IfcDocument, XDocument)
 * builds the trees and applies mark numbers and orientation. Entity, tree, markup and table
 * notifications feed IsModified and one PropertyChanged event. Close tears the state down and
 * releases the data file handle and lock file.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using DravoVia.Geometry;
using DravoVia.IFC;
using DravoVia.IFC.IFC2x3;

namespace DravoVia.Core
{
    /// <summary>
    /// XcelerayTor document
    /// </summary>
    public class XcDoc : INotifyPropertyChanged
    {
        /// <summary>
        /// Parsed data document. ReadData sets it from the sidecar data file or from the XML
        /// embedded in the IFC, and Load(IfcDocument, XDocument) sets it when it is given one.
        /// </summary>
        private XDocument _xmlDoc; // internal xml document
        /// <summary>
        /// Load(string, ...) creates a new one on every call. Its Geometry and Instances
        /// dictionaries are looked up with the same integer keys.
        /// </summary>
        private IfcDocument _ifcDoc; // model data

        /// <summary>
        /// Lock file holding the current user name, created by OpenReadWriteLock or
        /// GenerateOwnerFile. ReadData shows its content to a later user who cannot get the write
        /// lock.
        /// </summary>
        private XcTemporaryFile _ownerFile; // data file lock
        private XcTree _activeTree; // active tree.
        private XcEntity _selectedEntity; // selected entity. if you click more than once, SelectedEntities is used.
        private XcEntityGroup _selectedStepItem; // selected step tree item
        private int _selectedTabIndex; // selected tab
        /// <summary>
        /// The IsActive and IsTransparent branches of EntityPropertyChanged set this around child
        /// updates so that nested IsExpanded, IsVisible and IsTransparent notifications are not
        /// forwarded. It is saved and restored rather than cleared, so an outer suppression
        /// survives.
        /// </summary>
        private bool _suppressEvents; // property changed event enabled/disabled setting.

        /// <summary>
        /// True only while SelectEntities runs. EntityPropertyChanged then ignores IsSelected and
        /// IsMultiSelected changes, because SelectEntities fills _selectedEntities itself.
        /// </summary>
        private bool _isMultiSelecting; // in case of multi selection, Trees propertytype PropertyChanged occurs every time.
        private bool _isReadOnly; // data read-only

        // internal flags

        private bool _isLoaded; // file is loaded.
        private bool _isModified = false;//changed or not.
        private ObservableCollection<XcTree> _trees = new ObservableCollection<XcTree>();
        /// <summary>
        /// Selection order. EntityPropertyChanged keeps the focused entity last and inserts
        /// multi-selected entities before it, whereas SelectEntities puts the focused entity first.
        /// </summary>
        private List<XcEntity> _selectedEntities = new List<XcEntity>();
        private ObservableCollection<XcEntityGroup> _stepItems = new ObservableCollection<XcEntityGroup>();

        private Dictionary<string, PieceSurfaceData> _surfaceInfoDataItems = new Dictionary<string, PieceSurfaceData>();
        private string _filename = string.Empty; // xml file name. must get set.
        /// <summary>
        /// ReadData sets ReadOnlyAlways when asked to open read-only, and WriteData then refuses to
        /// write.
        /// </summary>
        private eDocAccessMode _docAccessMode = eDocAccessMode.WriteIfPossible; // access mode which is set manually by user
        private string _extraName = string.Empty;
        private Guid _extraGuid = Guid.Empty;
        private Stack<XcCommand> _undoStack = new Stack<XcCommand>();
        private ObservableCollection<XcRefDoc> _refDocs = new ObservableCollection<XcRefDoc>();
        /// <summary>
        /// Any marks GetDocType's cache as not yet computed. Close resets it to Any.
        /// </summary>
        private eDocType _docType = eDocType.Any;
        /// <summary>
        /// Unassigned marks GetApplcationType's cache as empty in the same way.
        /// </summary>
        private eDocApplication _docApplication = eDocApplication.Unassigned;
        private bool _useOverallExtents = false;
        private bool _useDisplayMarkNumbers = false;
        private DateTime _ifcModifiedDate = DateTime.Now;
        private bool _isSynced = false;  //  syncronized with CentralFile
        private string _centralFile;
        private int _designVersion = 0;
        private int _erectionVersion = 0;
        private int _schedulingVersion = 0;
        /// <summary>
        /// ok if LOCK exists.
        /// </summary>
        protected FileStream _dataFileStream;
        private DateTime? _lastRead; // last read
        private Version _version; // version
        private string _ifcModified = string.Empty; // last modified date string.
        private string _watermark = string.Empty; // watermark
        private string _measurementRounding = string.Empty; // measurement rounding string.
        /// <summary>
        /// Checked right after the data document is read: when it is non-empty, ReadData closes the
        /// data stream and disposes the lock-file object at once.
        /// </summary>
        private string _password = string.Empty; // document password
        /// <summary>
        /// Result of the most recent DataReader.Read call, made by either ReadData or
        /// Load(IfcDocument, XDocument).
        /// </summary>
        private XcMethodResult _xmlResult; // result of read method.
        private ObservableCollection<XcMarkup> _markups = new ObservableCollection<XcMarkup>(); // Markup.
        private XcMarkup _selectedMarkup; // Selected markup
        private Dictionary<string, BOM> _boms = new Dictionary<string, BOM>(); // BOMs.
        private XcBOMMarkup _selectedBOMMarkup; // selected BOM markup
        private Dictionary<string, byte[]> _resources = new Dictionary<string, byte[]>(); // Embedded binary resources
        private Dictionary<string, string> _customData = new Dictionary<string, string>(); // Custom data
        private ObservableCollection<XcTable> _markData = new ObservableCollection<XcTable>();
        private ObservableCollection<XcTable> _objData = new ObservableCollection<XcTable>();

        // Non-exported data
        public List<ErectionDimensionPlate> ErectionDimensionPlates = new List<ErectionDimensionPlate>();
        public List<XcSavedView> SavedViews = new List<XcSavedView>();
        /// <summary>
        /// Data XmlDocument. null until read.
        /// </summary>
        public XDocument XmlDoc
        {
            get
            {
                return _xmlDoc;
            }
        }

        /// <summary>
        /// IFC data
        /// </summary>
        public IfcDocument IfcDoc
        {
            get
            {
                return _ifcDoc;
            }
        }

        /// <summary>
        /// bindable list of trees
        /// </summary>
        public ObservableCollection<XcTree> Trees
        {
            get
            {
                return _trees;
            }
        }

        /// <summary>
        /// bindable currently active tree
        /// </summary>
        public XcTree ActiveTree
        {
            get
            {
                return _activeTree;
            }
            set
            {
                // The old tree is deselected first, because DeselectAll walks _activeTree. Then
                // every geometry of the old tree is hidden, nested entities included through its
                // flat item list, so only the new tree's pieces can show.
                if (_activeTree != value)
                {
                    DeselectAll();
                    if (_activeTree != null)
                    {
                        foreach (XcEntity ent in _activeTree.GetFlatTreeItems())
                        {
                            if (ent.Geometry != null)
                            {
                                ent.Geometry.IsVisible = false;
                            }
                        }
                    }
                    // ShowAll marks only the new tree's top-level items visible. When the value is
                    // null, nothing is shown, because ShowAll does nothing without an active tree.
                    _activeTree = value;
                    ShowAll();
                    FirePropertyChanged("ActiveTree");
                }
            }
        }
        /// <summary>
        /// The project file the data import opens (its dialog's filter).
        /// </summary>
        public const string dravoViaProjectFileExtension = ".re2";

        /// <summary>
        /// The model file beside a project that a document loads (the plant view loads pieces from it).
        /// </summary>
        public const string dravoViaEncryptedIFCFileExtension = ".CXP";

        /// <summary>
        /// Every entity of the full tree, those hidden in it included.
        /// </summary>
        public List<XcEntity> Entities => GetTree(eTreeStyle.Full)?.GetFlatTreeItems(true) ?? new List<XcEntity>();

        /// <summary>
        /// get tree from style
        /// </summary>
        /// <param name="style"></param>
        /// <returns></returns>
        public XcTree GetTree(eTreeStyle style = eTreeStyle.Full)
        {
            // Returns the first tree with that style, or null when no such tree has been built,
            // for example before Load or after Close.
            return Trees.Where(e => e.Style == style).FirstOrDefault();
        }
        /// <summary>
        /// bindable. last selected entity
        /// </summary>
        public XcEntity SelectedEntity
        {
            get
            {
                return _selectedEntity;
            }
            set
            {
                // A change of focus sorts the new entity's properties and rebuilds StepItems,
                // which also clears SelectedStepItem, before listeners hear that SelectedEntity
                // changed.
                if (_selectedEntity != value)
                {
                    _selectedEntity = value;
                    // sort properties each time selection changes.
                    (_selectedEntity)?.SortProperties();

                    UpdateStepItems();

                    FirePropertyChanged("SelectedEntity");
                }
            }
        }
        /// <summary>
        /// for multi selection
        /// </summary>
        public List<XcEntity> SelectedEntities
        {
            get
            {
                // Returns a copy, so callers can iterate over it while selection changes alter the
                // internal list.
                return new List<XcEntity>(_selectedEntities);
            }
        }

        /// <summary>
        /// file name
        /// </summary>
        public string Filename
        {
            get
            {
                return _filename;
            }
            set
            {
                _filename = value;
            }
        }

        /// <summary>
        /// get only. piece name derived from filename
        /// </summary>
        public string PieceName
        {
            get
            {
                // The lookahead keeps the text after the last backslash up to the final extension.
                // For example, C:\Jobs\B12.part.ifc gives B12.part, because the greedy run also
                // takes the inner dot.
                return Regex.Match(Filename, @"[^\\]+(?=\.\w+$)").Value;
            }
        }

        /// <summary>
        /// get only. read-onlye false unless user has to open the file in read-only mode.
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return _isReadOnly;
            }
        }

        /// <summary>
        /// get and set. you may want to get what's happeing with document.
        /// </summary>
        public eDocAccessMode DocAccessMode
        {
            get
            {
                return _docAccessMode;
            }
            set
            {
                _docAccessMode = value;
            }
        }

        /// <summary>
        /// single file version
        /// </summary>
        public bool IsSingleFile
        {
            get
            {
                // True when the IFC carries its own XML data. ReadData then reads that XML and
                // skips the sidecar data file and its locking.
                if (_ifcDoc != null && _ifcDoc.XmlDocument != null)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// step items
        /// </summary>
        public ObservableCollection<XcEntityGroup> StepItems
        {
            get
            {
                return _stepItems;
            }
        }

        /// <summary>
        /// surface items.
        /// </summary>
        public Dictionary<string, PieceSurfaceData> SurfaceInfoDataItems
        {
            get
            {
                return _surfaceInfoDataItems;
            }
        }

        /// <summary>
        /// fast access to surface item dictionary.
        /// </summary>
        public SortedDictionary<string, string> SurfaceItemDictionary
        {
            get
            {
                // Built anew on every get. Each surface item maps its Type to its DrawColor; when
                // several pieces share a Type, the one enumerated last wins. Keys come out sorted
                // by type.
                SortedDictionary<string, string> dic = new SortedDictionary<string, string>();

                foreach (PieceSurfaceData surfaceData in this._surfaceInfoDataItems.Values)
                {
                    foreach (var item in surfaceData.SurfaceItems)
                    {
                        dic[item.Type] = item.DrawColor;
                    }
                }

                return dic;
            }
        }

        /// <summary>
        /// bindable selected step item
        /// </summary>
        public XcEntityGroup SelectedStepItem
        {
            get
            {
                return _selectedStepItem;
            }
            set
            {
                // Guarded, so setting the same item again raises no notification.
                if (_selectedStepItem != value)
                {
                    _selectedStepItem = value;
                    FirePropertyChanged("SelectedStepItem");
                }
            }
        }

        /// <summary>
        /// last tab selected
        /// </summary>
        public int SelectedTabIndex
        {
            get
            {
                return _selectedTabIndex;
            }
            set
            {
                if (_selectedTabIndex != value)
                {
                    _selectedTabIndex = value;
                    FirePropertyChanged("SelectedTabIndex");
                }
            }
        }

        /// <summary>
        /// true if loaded
        /// </summary>
        public bool IsLoaded
        {
            get
            {
                return _isLoaded;
            }
            set
            {
                // Fires on every set, even when the value is unchanged.
                _isLoaded = value;
                FirePropertyChanged("IsLoaded");
            }
        }

        /// <summary>
        /// true if modified.
        /// </summary>
        public bool IsModified
        {
            get
            {
                return _isModified;
            }
            set
            {
                // Change-guarded, so the repeated IsModified = true calls from the handlers below
                // raise the notification only once until it is reset.
                if (_isModified != value)
                {
                    _isModified = value;
                    FirePropertyChanged("IsModified");
                }
            }
        }
        /// <summary>
        /// nested ref doc
        /// </summary>
        public ObservableCollection<XcRefDoc> RefDocs
        {
            get
            {
                return _refDocs;
            }
        }
        /// <summary>
        /// last read date
        /// </summary>
        public DateTime? LastRead
        {
            get
            {
                return _lastRead;
            }
            set
            {
                _lastRead = value;
            }
        }
        /// <summary>
        /// Version.
        /// </summary>
        public Version Version
        {
            get
            {
                return _version;
            }
            set
            {
                _version = value;
            }
        }
        /// <summary>
        /// last modified.
        /// </summary>
        public DateTime IFCModifiedDate
        {
            get
            {
                return _ifcModifiedDate;
            }
            set
            {
                _ifcModifiedDate = value;
            }
        }
        /// <summary>
        /// last modified
        /// </summary>
        public string IFCModified
        {
            get
            {
                return _ifcModified;
            }
            set
            {
                _ifcModified = value;
            }
        }
        /// <summary>
        /// watermark.
        /// </summary>
        public string Watermark
        {
            get
            {
                return _watermark;
            }
            set
            {
                // Unlike MeasurementRounding, this setter fires and marks the document modified
                // even when the value is unchanged.
                _watermark = value;
                FirePropertyChanged("Watermark");
                IsModified = true;
            }
        }

        /// <summary>
        /// measurement rounding.
        /// </summary>
        public string MeasurementRounding
        {
            get
            {
                return _measurementRounding;
            }
            set
            {
                if (_measurementRounding != value)
                {
                    _measurementRounding = value;
                    FirePropertyChanged("MeasurementRounding");
                    IsModified = true;
                }
            }
        }
        /// <summary>
        /// overall/partions
        /// </summary>
        public bool UseOverallExtentsForDimensioning
        {
            get
            {
                return _useOverallExtents;
            }
            set
            {
                if (_useOverallExtents != value)
                {
                    _useOverallExtents = value;
                    // Marked modified before the notification goes out, so listeners already see
                    // IsModified true.
                    IsModified = true;
                    FirePropertyChanged("UseOverallExtentsForDimensioning");
                }
            }
        }

        /// <summary>
        /// true if display mark numbers should be used for display labels.
        /// </summary>
        public bool UseDisplayMarkNumbers
        {
            get
            {
                return _useDisplayMarkNumbers;
            }
            set
            {
                if (_useDisplayMarkNumbers != value)
                {
                    _useDisplayMarkNumbers = value;
                    IsModified = true;
                    FirePropertyChanged("UseDisplayMarkNumbers");
                }
            }
        }
        /// <summary>
        /// true if LaserSync'd
        /// </summary>
        public bool IsSynced
        {
            get
            {
                return _isSynced;
            }
            set
            {
                // Also set by ReadSync, and only when the central file it names exists.
                _isSynced = value;
            }
        }
        /// <summary>
        /// central file name
        /// </summary>
        public string CentralFile
        {
            get
            {
                return _centralFile;
            }
            set
            {
                _centralFile = value;
            }
        }
        /// <summary>
        /// document version. for exchange with other system.
        /// </summary>
        public int DesignVersion
        {
            get
            {
                return _designVersion;
            }
            set
            {
                _designVersion = value;
            }
        }
        public int ErectionVersion
        {
            get
            {
                return _erectionVersion;
            }
            set
            {
                _erectionVersion = value;
            }
        }
        public int SchedulingVersion
        {
            get
            {
                return _schedulingVersion;
            }
            set
            {
                _schedulingVersion = value;
            }
        }
        /// <summary>
        /// document password
        /// </summary>
        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                // Fires and marks the document modified on every set. ReadData checks this value
                // after the data document is read to decide whether to release the data stream.
                _password = value;
                FirePropertyChanged("Password");
                IsModified = true;
            }
        }

        /// <summary>
        /// method result.
        /// </summary>
        public XcMethodResult XmlResult
        {
            get
            {
                return _xmlResult;
            }
        }

        /// <summary>
        /// Markup list.
        /// </summary>
        public ObservableCollection<XcMarkup> Markups
        {
            get
            {
                return _markups;
            }
        }

        public ObservableCollection<XcTable> MarkData
        {
            get
            {
                return _markData;
            }
        }

        public ObservableCollection<XcTable> ObjData
        {
            get
            {
                return _objData;
            }
        }

        public XcMarkup SelectedMarkup
        {
            get
            {
                return _selectedMarkup;
            }
            set
            {
                // No change guard: every set notifies, even with the same markup.
                _selectedMarkup = value;
                FirePropertyChanged("SelectedMarkup");
            }
        }

        /// <summary>
        /// BOMs
        /// </summary>
        public Dictionary<string, BOM> BOMs
        {
            get
            {
                return _boms;
            }
        }

        /// <summary>
        /// selected markup
        /// </summary>
        public XcBOMMarkup SelectedBOMMarkup
        {
            get
            {
                return _selectedBOMMarkup;
            }
            set
            {
                _selectedBOMMarkup = value;
                FirePropertyChanged("SelectedBOMMarkup");
            }
        }

        /// <summary>
        /// resources in the xml file.
        /// </summary>
        public Dictionary<string, byte[]> Resources
        {
            get
            {
                return _resources;
            }
        }

        /// <summary>
        /// key value pair. May contain values useful for technical office users.
        /// </summary>
        public Dictionary<string, string> CustomData
        {
            get
            {
                return _customData;
            }
        }
        /// <summary>
        /// For symbol
        /// </summary>
        public XcTemporaryFile OwnerFile
        {
            get
            {
                return _ownerFile;
            }
        }
        #region PropertyChanged

        /// <summary>
        /// Backing delegate for PropertyChanged. The custom accessors below update it without
        /// taking a lock.
        /// </summary>
        private PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// atomic property changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Lock-free update: the handler is combined with the delegate last seen, and the
                // result is swapped in only if the field still holds that delegate.
                // CompareExchange returns the value it found, and a mismatch makes the loop retry
                // with that newer value.
                PropertyChangedEventHandler handler = this._propertyChanged;
                PropertyChangedEventHandler check;
                do
                {
                    check = handler;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(check, value);
                    handler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this._propertyChanged, value2, check);
                }
                while (handler != check);
            }
            remove
            {
                // Same retry loop as the add accessor, removing the handler instead.
                PropertyChangedEventHandler handler = this._propertyChanged;
                PropertyChangedEventHandler check;
                do
                {
                    check = handler;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(check, value);
                    handler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this._propertyChanged, value2, check);
                }
                while (handler != check);
            }
        }

        /// <summary>
        /// invokes property changed event.
        /// </summary>
        /// <param name="prop"></param>
        public void FirePropertyChanged(string prop)
        {
            // The sender defaults to the document. The entity handlers pass the entity instead, so
            // listeners can tell which item changed.
            FirePropertyChanged(prop, this);
        }

        /// <summary>
        /// invokes property changed event.
        /// </summary>
        /// <param name="prop"></param>
        /// <param name="sender"></param>
        public void FirePropertyChanged(string prop, object sender)
        {
            if (this._propertyChanged != null)
            {
                this._propertyChanged(sender, new PropertyChangedEventArgs(prop));
            }
        }
        #endregion

        #region SetDocumentToAvoid Creating spurious undo events
        /// <summary>
        /// constructor
        /// </summary>
        public XcDoc()
        {
            // Tree membership and mark tables are observed here; markups are observed one by one
            // through AddMarkupListeners.
            _trees.CollectionChanged += Trees_CollectionChanged;
            _markData.CollectionChanged += MarkData_CollectionChanged;
        }

        private void MarkData_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Each mark table's PropertyChanged stays hooked while the table is in MarkData, so
            // edits inside a table also mark the document modified. Every collection action, even
            // one not handled in the switch, marks it modified below.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (var item in e.NewItems)
                    {
                        ((XcTable)item).PropertyChanged += MarkDataTable_PropertyChanged;
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (var item in e.OldItems)
                    {
                        ((XcTable)item).PropertyChanged -= MarkDataTable_PropertyChanged;
                    }
                    break;
                default:
                    break;
            }

            IsModified = true;
        }

        private void MarkDataTable_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            IsModified = true;
        }

        /// <summary>
        /// assign callback.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Trees_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Each tree's Items collection is observed while the tree is in Trees. Actions other
            // than Add and Remove are not handled here.
            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    foreach (object newItem in e.NewItems)
                    {
                        ((XcTree)newItem).Items.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(TreeItems_CollectionChanged);
                    }
                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    foreach (object oldItem in e.OldItems)
                    {
                        ((XcTree)oldItem).Items.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(TreeItems_CollectionChanged);
                    }
                    break;
            }
        }

        /// <summary>
        /// tree items changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreeItems_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Entities taken out of a tree lose their selection flags so they do not stay flagged
            // as selected. Any change to tree items marks the document modified.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                foreach (XcEntity entity in e.OldItems)
                {
                    entity.IsSelected = false;
                    entity.IsMultiSelected = false;
                }
            }
            IsModified = true;
        }

        /// <summary>
        /// subscribe to property changed.
        /// Note that this.PropertyChanged did not do the job.
        /// </summary>
        /// <param name="markup"></param>
        public void AddMarkupListeners(XcMarkup markup)
        {
            // Removing before adding keeps a single subscription even if this is called twice for
            // the same markup, because delegates to the same method and target compare equal.
            markup.PropertyChanged -= new PropertyChangedEventHandler(Markup_PropertyChanged);
            markup.PropertyChanged += new PropertyChangedEventHandler(Markup_PropertyChanged);
            IsModified = true;
        }

        /// <summary>
        /// desubscribe to property changed.
        /// </summary>
        /// <param name="markup"></param>
        public void RemoveMarkupListeners(XcMarkup markup)
        {
            markup.PropertyChanged -= new PropertyChangedEventHandler(Markup_PropertyChanged);
            IsModified = true;
        }
        /// <summary>
        /// Entity property has changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Markup_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Changes to Request do not count as edits, but MarkupChanged is raised for every
            // markup property change.
            if (e.PropertyName != "Request")
            {
                IsModified = true;
            }
            FirePropertyChanged("MarkupChanged");
        }
        #endregion

        #region Methods
        /// <summary>
        /// loads the IFC file and its attached data.
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="readOnly"></param>
        /// <param name="reportProgress"></param>
        /// <returns></returns>
        public XcMethodResult Load(string filename, bool readOnly, ReportProgressDelegate reportProgress, string parentChildPropertySetup)
        {
            // The steps run in this order: check the path, read the IFC, read the data document if
            // one exists, read the sync pointer, then build the trees. Progress is reported at 90
            // and 95, after the IFC reader's own reporting.
            XcMethodResult result = new XcMethodResult();
            if (!File.Exists(filename))
            {
                result.Success = false;
                result.Message = "File does not exist.";
                return result; // Quick error checking.
            }
            // Filename is set before reading because GetDataFilename, GetSyncFile and the
            // lock-file name all derive from it.
            _filename = filename;
            FirePropertyChanged("Filename");

            // A new IfcDocument is created for each load and stamped with the user name, the
            // domain, and this assembly's full name and version.
            _ifcDoc = new IfcDocument(Environment.UserName, Environment.UserDomainName, Assembly.GetExecutingAssembly().GetName().ToString(), Assembly.GetExecutingAssembly().GetName().Version.ToString());
            FileInfo info = new FileInfo(filename);
            // The IFC's last write time on disk is recorded before it is read.
            IFCModifiedDate = info.LastWriteTime;
            try
            {
                using (StreamReader sr = new StreamReader(filename))
                {
                    // The reader reports problems by returning a non-empty message rather than by
                    // throwing, and that message is appended to the result.
                    string inResult = _ifcDoc.Read(sr, reportProgress, parentChildPropertySetup);
                    if (!string.IsNullOrEmpty(inResult))
                    {
                        result.Success = false;
                        result.Message = "IFC document could not be read." + inResult;
                        return result;
                    }
                }
            }
            catch (Exception e)
            {
                result.Success = false;
                // Exceptions are appended through ToString, so the message includes the exception
                // type and stack trace.
                result.Message = "IFC document could not be read." + e;
                return result;
            }

            if (reportProgress != null)
            {
                reportProgress(90, "Reading processed data.");
            }
            // Data is read when a sidecar .XcElerayTor.xml exists beside the IFC or when the IFC
            // carried embedded XML. Otherwise the document loads with no stored data and still
            // succeeds.
            if (File.Exists(Path.ChangeExtension(_filename, ".XcElerayTor.xml")) || _ifcDoc.XmlDocument != null)
            {
                // ReadData's success and message become the result, but loading goes on and the
                // trees are built even if it failed.
                var readResult = ReadData(readOnly);
                result.Success = readResult.Success;
                result.Message = readResult.Message;

                // ReadSync's own result is not kept; the call only fills CentralFile and IsSynced.
                ReadSync();
            }
            else
            {
                result.Success = true;
            }

            if (reportProgress != null)
            {
                reportProgress(95, "Translating data.");
            }
            // Passing null keeps the XML document ReadData already set, so this call only builds
            // the trees from it.
            Load(_ifcDoc, null);

            // Value carries this document even when ReadData left Success false.
            result.Value = this;
            return result;
        }

        /// <summary>
        /// Make tree data from IFCDocument
        /// </summary>
        /// <param name="ifcDoc"></param>
        public bool Load(IfcDocument ifcDoc, XDocument xmlDoc)
        {
            if (_ifcDoc != ifcDoc)
            {
                _ifcDoc = ifcDoc;
            }
            // IsLoaded is set before anything can fail, so a false return still leaves the
            // document flagged as loaded.
            _isLoaded = true;
            FirePropertyChanged("IsLoaded");
            // When an XML document is supplied, it replaces _xmlDoc and DataReader fills this
            // object from it. An exception from reading returns false before any tree is built.
            if (xmlDoc != null)
            {
                _xmlDoc = xmlDoc;
                try
                {
                    _xmlResult = DataReader.Read(xmlDoc, this);
                }
                catch
                {
                    return false;
                }
            }
            // The translator's static flag is copied from this document before TreeBuilder runs,
            // so the labels it builds follow this document's setting.
            DocTranslator.UseDisplayMarkNumbers = UseDisplayMarkNumbers;
            TreeBuilder.Build(this);

            // the mark numbers given in the program are read onto the full tree, which exists only now
            XElement markNumbers = _xmlDoc?.Root?.Element(GetXMLDataTag(eDataType.Marks));
            if (markNumbers != null)
            {
                DataReader.ReadMarkNumberItems(markNumbers, this);
            }

            // In pleated-steel documents, geometry of plates, reinforcing bars, coverings,
            // discrete accessories, members and mechanical fasteners is flagged non-essential. So
            // is any object whose ObjectType reads connection in any letter case.
            if (GetDocType() == eDocType.PleatedSteel)
            {
                foreach (var ent in _ifcDoc.Geometry)
                {
                    // Geometry ids without a matching IFC instance are skipped.
                    if (_ifcDoc.Instances.ContainsKey(ent.Key))
                    {
                        var instance = _ifcDoc.Instances[ent.Key];
                        if (instance is IfcPlate || instance is IfcReinforcingBar || instance is IfcCovering || instance is IfcDiscreteAccessory || instance is IfcMember || instance is IfcMechanicalFastener)
                        {
                            ent.Value.IsEssential = false;
                        }
                        IfcObject ifcObject = instance as IfcObject;
                        if (ifcObject != null)
                        {
                            if (ifcObject.ObjectType != null)
                            {
                                if (ifcObject.ObjectType.ToString().ToLower() == "connection")
                                {
                                    ent.Value.IsEssential = false;
                                }
                            }
                        }
                    }
                }
            }
            // A stored orientation is applied to every geometry once. The flag on the IfcDocument
            // stops a later Load on the same IfcDocument from transforming the geometry again, and
            // an identity matrix is not applied at all.
            if (CustomData.ContainsKey("SamOrientationIFC") && !_ifcDoc.CustomOrientationApplied)
            {
                var matrix = XcMatrix.FromHash(CustomData["SamOrientationIFC"]);
                if (matrix != XcMatrix.Identity)
                {
                    XcUtils.TransformAll(_ifcDoc.Geometry.Values, matrix);
                    this._ifcDoc.CustomOrientationApplied = true;
                }
            }
            // The field is written directly, so any IsModified = true raised while the trees were
            // built is undone here without an IsModified notification.
            _isModified = false;
            return true;
        }
        
        public string GetProjectNumber()
        {
            // The project number comes from the IFC project's Name attribute. The result is null
            // when the IFC has no project.
            if (_ifcDoc?.IfcProject != null)
            {
                return _ifcDoc.IfcProject.Name.Value;
            }
            return null;
        }

        public string GetProjectName()
        {
            // The project name comes from the IFC project's Description attribute, with null for
            // any absent link in the chain.
            if (_ifcDoc.IfcProject != null)
            {
                return _ifcDoc?.IfcProject?.Description?.Value;
            }
            return null;
        }

        /// <summary>
        /// property has changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void EntityPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Senders that are not XcEntity are ignored. Each branch handles one property name,
            // and any other name falls to the last branch and marks the document modified.
            if (sender is XcEntity)
            {
                XcEntity ent = (XcEntity)sender;
                if (e.PropertyName == "IsSelected")
                {
                    //auto update properties
                    if (_isMultiSelecting)
                    {
                        return;
                    }

                    // Re-selecting moves the entity to the end of the list, so the last element is
                    // always the most recently focused entity, which also becomes SelectedEntity.
                    if (ent.IsSelected)
                    {
                        if (_selectedEntities.Contains(ent))
                        {
                            _selectedEntities.Remove(ent);
                        }
                        _selectedEntities.Add(ent);
                        SelectedEntity = ent;
                    }
                    else
                    {
                        // Focus is cleared only when the deselected entity was the focused one.
                        _selectedEntities.Remove(ent);
                        if (SelectedEntity == ent)
                        {
                            SelectedEntity = null;
                        }
                    }

                    // Forwarded with the entity as sender; IsMultiSelected below is forwarded with
                    // the document as sender.
                    FirePropertyChanged("IsSelected", sender);
                }
                else if (e.PropertyName == "IsMultiSelected")
                {
                    //auto update properties
                    if (_isMultiSelecting)
                    {
                        return;
                    }
                    if (ent.IsMultiSelected)
                    {
                        // A multi-selected entity goes just before the last element, so the
                        // focused entity stays last. For example, with [A, B] and B focused,
                        // multi-selecting C gives [A, C, B]. With no focus, the entity is
                        // appended.
                        if (_selectedEntities.Count > 0 && _selectedEntity != null)
                        {
                            _selectedEntities.Insert(_selectedEntities.Count - 1, ent);
                        }
                        else
                        {
                            _selectedEntities.Add(ent);
                        }
                    }
                    else
                    {
                        _selectedEntities.Remove(ent);
                    }
                    FirePropertyChanged("IsMultiSelected");
                }
                else if (e.PropertyName == "IsExpanded")
                {
                    if (!_suppressEvents)
                    {
                        // Forwarded with the entity as sender, unless a parent update is
                        // suppressing notifications.
                        FirePropertyChanged("IsExpanded", sender);
                    }
                }
                else if (e.PropertyName == "IsVisible")
                {
                    if (!_suppressEvents)
                    {
                        FirePropertyChanged("IsVisible", sender);
                    }
                }
                else if (e.PropertyName == "IsActive")
                {
                    foreach (XcEntity child in ent.Children)
                    {
                        // Each direct child copies the parent's visibility while suppression is
                        // on, so child notifications that reach this handler are not forwarded.
                        // The previous flag is restored afterwards, so an outer suppression
                        // survives.
                        bool enabled = _suppressEvents;
                        _suppressEvents = true;
                        child.IsVisible = ent.IsVisible;

                        // When the parent is not selected, children whose geometry is tagged
                        // Connection stay hidden even if the parent is visible.
                        if (!ent.IsSelected)
                        {
                            if (child.Geometry?.Tag == "Connection")
                            {
                                child.IsVisible = false;
                            }
                        }

                        _suppressEvents = enabled;
                    }
                    // One IsVisible notification for the parent stands in for the suppressed ones
                    // of its children.
                    if (!_suppressEvents)
                    {
                        FirePropertyChanged("IsVisible", sender);
                    }
                }
                else if (e.PropertyName == "IsTransparent")
                {
                    // Transparency is copied to the direct children in the same way, followed by
                    // one notification with the document as sender.
                    foreach (XcEntity child in ent.Children)
                    {
                        bool enabled = _suppressEvents;
                        _suppressEvents = true;
                        child.IsTransparent = ent.IsTransparent;
                        _suppressEvents = enabled;
                    }
                    if (!_suppressEvents)
                    {
                        FirePropertyChanged("IsTransparent");
                    }
                }
                else if (e.PropertyName == "IsModified")
                {
                    // When an entity reports its own modification, the document is marked modified
                    // and the notification is forwarded with the entity as sender.
                    IsModified = true;
                    FirePropertyChanged("IsModified", sender);
                }
                else if (e.PropertyName == "IsHighlighted")
                {
                    FirePropertyChanged("IsHighlighted", sender);
                }
                else
                {
                    IsModified = true;
                }
            }
        }

        /// <summary>
        /// Runs the code-compliance analysis of the document's code-compliance tree (the program calls it in the background,
        /// as (false, false), when a document with an unanalysed tree opens). This version holds no code rules to check, so
        /// the tree stays as it is.
        /// </summary>
        public void RunCodeAnalysis(bool showResults, bool rerun)
        {
        }

        /// <summary>
        /// Show all
        /// </summary>
        public void ShowAll()
        {
            // Only the active tree's top-level items are set here; nested entities are not touched
            // directly.
            if (_activeTree != null)
            {
                foreach (XcEntity ent in _activeTree.Items)
                {
                    ent.IsVisible = true;
                }
            }
        }

        /// <summary>
        /// Hide all
        /// </summary>
        public void HideAll()
        {
            // Like ShowAll, this affects only the top-level items.
            if (_activeTree != null)
            {
                foreach (XcEntity ent in _activeTree.Items)
                {
                    ent.IsVisible = false;
                }
            }
        }
        /// <summary>
        /// doesn't change focus.
        /// </summary>
        /// <param name="ents"></param>
        public void SelectEntities(List<XcEntity> ents)
        {
            // Null or empty input leaves the current selection unchanged.
            if (ents == null || ents.Count == 0)
            {
                return;
            }
            // While the flag is set, the handler ignores the flag changes below, so
            // _selectedEntities is rebuilt here in input order. The first entity is focused and
            // first in the list, and the rest are multi-selected after it.
            _isMultiSelecting = true;
            DeselectAll();
            _selectedEntities.Clear();

            ents[0].IsSelected = true;
            SelectedEntity = ents[0];
            _selectedEntities.Add(ents[0]);
            for (int i = 1; i < ents.Count; i++)
            {
                ents[i].IsMultiSelected = true;
                _selectedEntities.Add(ents[i]);
            }
            _isMultiSelecting = false;
            // Listeners are told once, after all flags are set, rather than once per entity.
            FirePropertyChanged("PropertiesChanged", ents[0]);
            FirePropertyChanged("SelectedItemChanged");
            return;
        }
        /// <summary>
        /// select entity
        /// </summary>
        /// <param name="ent"></param>
        /// <param name="append">shift is pressed</param>
        public void SelectEntity(XcEntity ent, bool append = false)
        {
            // Only the direct parent is expanded.
            if (ent.Parent != null)
            {
                ent.Parent.IsExpanded = true;
            }

            // A plain click clears every other selection and focuses this entity.
            if (!append)
            {
                DeselectAll();
                ent.IsSelected = true;
            }
            else
            {
                // On shift-click, the focused entity is demoted to multi-selected and the new one
                // takes focus. Through EntityPropertyChanged this gives [..., last, ent]: clearing
                // IsSelected removes last and drops focus, IsMultiSelected then appends last, and
                // selecting ent appends it and focuses it.
                XcEntity last = SelectedEntity;
                if (last != null)
                {
                    last.IsSelected = false;
                    last.IsMultiSelected = true;
                    ent.IsSelected = true;
                }
                else
                {
                    // With nothing focused, the new entity is only multi-selected, not focused.
                    ent.IsMultiSelected = true;
                }
            }
        }

        /// <summary>
        /// get selected entities.
        /// </summary>
        /// <returns></returns>
        public List<XcEntity> GetSelectedEntities()
        {
            // Returns a copy, like SelectedEntities.
            return new List<XcEntity>(_selectedEntities);
        }

        /// <summary>
        /// all entities are not selected.
        /// </summary>
        public void DeselectAll()
        {
            // The whole active tree is walked recursively, but the focused entity is skipped there
            // and cleared afterwards. That also covers a focused entity that is not in the active
            // tree.
            if (_activeTree != null)
            {
                foreach (XcEntity entity in _activeTree.Items)
                {
                    DeselectChildren(entity);
                }
            }
            if (_selectedEntity != null)
            {
                _selectedEntity.IsSelected = false;
            }
            // Dehighlighting touches only top-level items, and both notifications go out with the
            // document as sender.
            DehighlightAll();
            FirePropertyChanged("IsSelected");
            FirePropertyChanged("IsHighlighted");
        }

        /// <summary>
        /// get document type
        /// </summary>
        /// <returns></returns>
        public eDocType GetDocType()
        {
            // DocTranslator computes the type once and it is cached; Any marks the cache as empty.
            if (_docType == eDocType.Any)
            {
                _docType = DocTranslator.GetDocType(this);
            }

            return _docType;
        }
        /// <summary>
        /// Get detailed doc type
        /// </summary>
        /// <returns></returns>
        public eDocApplication GetApplcationType()
        {
            // Cached in the same way, with Unassigned as the empty marker.
            if (_docApplication == eDocApplication.Unassigned)
            {
                _docApplication = DocTranslator.GetApplicationType(this);
            }

            return _docApplication;
        }
        /// <summary>
        /// whether it's structure or doc
        /// </summary>
        /// <returns></returns>
        public bool IsStructureWorksDoc()
        {
            return DocTranslator.IsStructureWorksDoc(GetApplcationType());
        }
        /// <summary>
        /// Recursive deselect
        /// </summary>
        /// <param name="ent"></param>
        private void DeselectChildren(XcEntity ent)
        {
            // The focused entity keeps IsSelected here so that DeselectAll can clear it once at
            // the end. Multi-selection is cleared on every entity.
            if (ent != _selectedEntity)
            {
                ent.IsSelected = false;
            }
            ent.IsMultiSelected = false;
            foreach (XcEntity child in ent.Children)
            {
                DeselectChildren(child);
            }
        }

        /// <summary>
        /// all entities are not highlighted.
        /// </summary>
        public void DehighlightAll()
        {
            if (_activeTree != null)
            {
                foreach (XcEntity ent in _activeTree.Items)
                {
                    ent.IsHighlighted = false;
                }
            }
        }

        public void DehighlightAll( eTreeStyle treeName)
        {
            // Same as DehighlightAll, for the first tree of the given style. Nothing happens when
            // no such tree exists.
            XcTree tree = this.Trees.Where(e => e.Style == treeName).FirstOrDefault();
            if (tree != null)
            {
                foreach (XcEntity ent in tree.Items)
                {
                    ent.IsHighlighted = false;
                }
            }
        }

        public void DehighlightAll(XcTree tree)
        {
            // Same top-level-only dehighlighting, for a tree the caller supplies; null is ignored.
            if (tree != null)
            {
                foreach (XcEntity ent in tree.Items)
                {
                    ent.IsHighlighted = false;
                }
            }
        }

        /// <summary>
        /// get entity using geometry.
        /// </summary>
        /// <param name="geom"></param>
        /// <returns></returns>
        public XcEntity GetEntity(XcGeometry geom)
        {
            // Searches only the active tree, and returns null when there is none.
            if (ActiveTree != null)
            {
                return GetEntity(geom, ActiveTree);
            }
            return null;
        }
        /// <summary>
        /// get entity using geometry.
        /// </summary>
        /// <param name="geom"></param>
        /// <param name="tree"></param>
        /// <returns></returns>
        public XcEntity GetEntity(XcGeometry geom, XcTree tree)
        {
            // Depth-first over the top-level items. An entity matches when its own geometry is
            // geom or when its dimension geometries include geom, and the first match in tree
            // order is returned.
            foreach (XcEntity ent in tree.Items)
            {
                if (ent.Geometry != null && ent.Geometry == geom)
                {
                    return ent;
                }
                var dims = XcUtils.GetDims(ent);
                if (dims.Count > 0 && dims.Contains<XcGeometry>(geom))
                {
                    return ent;
                }
                XcEntity child = GetEntity(ent, geom);
                if (child != null)
                {
                    return child;
                }
            }
            return null;
        }
        /// <summary>
        /// get entity using id of entity
        /// </summary>
        /// <param name="id"></param>
        /// <param name="tree"></param>
        /// <returns></returns>
        public XcEntity GetEntity(int id, XcTree tree)
        {
            // Linear scan of the flattened tree built with the true flag, the same list Entities
            // uses, so every call walks the whole tree. The first entity with that ID wins.
            foreach (XcEntity ent in tree.GetFlatTreeItems(true))
            {
                if (ent.ID == id)
                {
                    return ent;
                }
            }
            return null;
        }
        /// <summary>
        /// recursive version.
        /// </summary>
        /// <param name="ent"></param>
        /// <param name="geom"></param>
        /// <returns></returns>
        public XcEntity GetEntity(XcEntity ent, XcGeometry geom)
        {
            // Recursive part of the geometry search, with the same match rules. Each child is
            // checked and then searched into before its next sibling.
            foreach (XcEntity child in ent.Children)
            {
                if (child.Geometry != null && child.Geometry == geom)
                {
                    return child;
                }
                var dims = XcUtils.GetDims(child);
                if (dims.Count > 0 && dims.Contains<XcGeometry>(geom))
                {
                    return child;
                }
                XcEntity gc = GetEntity(child, geom);
                if (gc != null)
                {
                    return gc;
                }
            }
            return null;
        }

        /// <summary>
        /// close.
        /// </summary>
        private bool _closing = false;

        /// <summary>
        /// True only while Close runs, so listeners reacting to the notifications Close raises can
        /// tell teardown apart from user changes.
        /// </summary>
        public bool Closing
        {
            get { return _closing; }
        }
        public void Close()
        {
            _closing = true;
            // Focus and selection are cleared directly first. The DeselectAll triggered by
            // ActiveTree = null below then finds no focused entity and clears IsSelected on every
            // entity of the old tree.
            _selectedEntity = null;
            _selectedEntities.Clear();
            _selectedStepItem = null;
            _stepItems.Clear();
            // Setting ActiveTree to null also hides every geometry of the old tree before the
            // trees are dropped.
            ActiveTree = null;
            _trees.Clear();
            _filename = string.Empty;
            FirePropertyChanged("Filename");
            // The type caches are reset so the next Load recomputes them.
            _docType = eDocType.Any;
            _docApplication = eDocApplication.Unassigned;
            // ClearUndoHistory runs while Closing is still true, so its IsUndoEnabled notification
            // arrives during teardown.
            ClearUndoHistory();
            IFCModified = string.Empty;
            Markups.Clear();
            IsModified = false;
            _isReadOnly = false;
            FirePropertyChanged("IsReadOnly");
            _lastRead = null;

            // The data file handle is closed and the lock-file object is disposed and dropped,
            // ending this instance's hold on the data file.
            if (_dataFileStream != null)
            {
                _dataFileStream.Close();
                _dataFileStream.Dispose();
                _dataFileStream = null;
            }
            if (_ownerFile != null)
            {
                _ownerFile.Dispose();
                _ownerFile = null;
            }
            
            // Closed is raised while Closing is still true; the flag drops only afterwards.
            FirePropertyChanged("Closed");
            _closing = false;
        }
        /// <summary>
        /// tells us whether we have data to export/import etc.
        /// </summary>
        /// <returns></returns>
        public bool HasData()
        {
            // True when the loaded IFC document has an instance table.
            if (_ifcDoc.Instances != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Get document config setting.
        /// </summary>
        /// <returns></returns>
        public string GetConfig()
        {
            // Only production assemblies have a config, which is the description of the concrete
            // entity found among the active tree's top-level items. Otherwise the result is an
            // empty string.
            if (XcUtils.IsProductionAssembly(this))
            {
                var ent = XcUtils.GetPAConcreteEntity(_activeTree.Items);
                if (ent != null)
                {
                    return ent.Description;
                }
            }
            return string.Empty;
        }

        #region 整備工程

        /// <summary>
        /// update step view
        /// </summary>
        public void UpdateStepItems()
        {
            // Rebuilt from scratch on each change of focus. Only entities flagged IsStep
            // contribute their child groups.
            StepItems.Clear();
            SelectedStepItem = null;
            if (SelectedEntity != null && SelectedEntity.IsStep)
            {
                foreach (XcEntityGroup group in SelectedEntity.GetChildGroups())
                {
                    StepItems.Add(group);
                }
            }
        }

        #endregion 整備工程

        public void SetTree(eTreeStyle treeType)
        {
            // The switch goes through ActiveTree, so selection is cleared and visibility swapped.
            // An unknown style leaves the active tree as it is.
            XcTree tree = this.Trees.Where(e => e.Style == treeType).FirstOrDefault();
            if (tree != null)
            {
                this.ActiveTree = tree;
            }
        }

        /// <summary>
        /// get sync file name
        /// </summary>
        /// <returns></returns>
        public string GetSyncFile()
        {
            // Sidecar names share the document's directory and base name, so C:\Jobs\B12.ifc gives
            // C:\Jobs\B12.sync. The form and multilaser position files use .fpos and .mlpos in the
            // same way.
            if (string.IsNullOrEmpty(_filename))
            {
                return null;
            }
            string fn = Path.GetFileNameWithoutExtension(_filename);
            return Path.GetDirectoryName(_filename) + @"\" + fn + ".sync";
        }
        /// <summary>
        /// get form position file name
        /// </summary>
        /// <returns></returns>
        public string GetFormPositionFile()
        {
            if (string.IsNullOrEmpty(_filename))
            {
                return null;
            }
            string fn = Path.GetFileNameWithoutExtension(_filename);
            return Path.GetDirectoryName(_filename) + @"\" + fn + ".fpos";
        }
        /// <summary>
        /// get multilaser position file.
        /// </summary>
        /// <returns></returns>
        public string GetMultilaserPositionFile()
        {
            if (string.IsNullOrEmpty(_filename))
            {
                return null;
            }
            string fn = Path.GetFileNameWithoutExtension(_filename);
            return Path.GetDirectoryName(_filename) + @"\" + fn + ".mlpos";
        }

        /// <summary>
        /// sync if exists.
        /// </summary>
        public XcMethodResult ReadSync()
        {
            // The sync file holds the path of a central file, and IsSynced is set only when that
            // path exists. An absent sync file counts as success, and so does a central file that
            // does not exist, though CentralFile then still holds the path that was read.
            XcMethodResult result = new XcMethodResult();
            string syncFile = GetSyncFile();
            if (string.IsNullOrEmpty(syncFile))
            {
                result.Success = true;
                return result;
            }
            if (!File.Exists(syncFile))
            {
                result.Success = true;
                return result;
            }
            try
            {
                _centralFile = File.ReadAllText(syncFile);
            }
            catch (Exception e)
            {
                result.Success = false;
                result.Message = e.ToString();
                return result;
            }
            if (!File.Exists(_centralFile))
            {
                result.Success = true;
                return result;
            }
            _isSynced = true;
            result.Success = true;
            return result;
        }

        /// <summary>
        /// read multilaser positionldocument
        /// </summary>
        /// <returns></returns>
        public XcMethodResult ReadMultilaserPosition()
        {
            // When the position file or the MultiLaser tree is absent, the call succeeds with
            // nothing applied.
            XcMethodResult result = new XcMethodResult();
            string file = GetMultilaserPositionFile();
            if (string.IsNullOrEmpty(file))
            {
                result.Success = true;
                return result;
            }
            if (!File.Exists(file))
            {
                result.Success = true;
                return result;
            }
            XcTree folders = GetTree(eTreeStyle.MultiLaser);
            if (folders == null)
            {
                result.Success = true;
                return result;
            }
            XcMultilaserPosition position = null;

            try
            {
                // The file holds an XML-serialized XcMultilaserPosition, the same type
                // WriteMultiLaserPosition writes.
                XmlSerializer xml = new XmlSerializer(typeof(XcMultilaserPosition));
                using (FileStream fs = File.Open(file, FileMode.Open))
                {
                    position = (XcMultilaserPosition)xml.Deserialize(fs);
                }
            }
            catch (Exception e)
            {
                result.Success = false;
                result.Message = e.ToString();
                return result;
            }
            if (position == null)
            {
                result.Success = false;
                result.Message = "Invalid file.";
                return result;
            }

            // Each saved folder position is matched by Guid against the children of the MultiLaser
            // tree's first top-level item, and its transform is rebuilt from the stored hash.
            // Entries with no matching folder are skipped.
            foreach (var item in position.FolderPositions)
            {
                XcMultilaserFolderPosition f = item;
                XcMatrix matrix = XcMatrix.FromHash(f.TransformHash);
                XcEntity folder = folders.Items[0].Children.Where(e => e.Guid == f.Guid).FirstOrDefault();
                if (folder != null)
                {
                    folder.Transform = matrix;
                }
            }

            result.Success = true;
            return result;
        }
        /// <summary>
        /// write multilaser's position document.
        /// </summary>
        /// <returns></returns>
        public XcMethodResult WriteMultiLaserPosition()
        {
            XcMethodResult result = new XcMethodResult();
            string file = GetMultilaserPositionFile();
            if (string.IsNullOrEmpty(file))
            {
                result.Success = false;
                return result;
            }
            try
            {
                // An existing file is deleted first; if the delete fails, the method stops before
                // anything is serialized.
                if (File.Exists(file))
                {
                    File.Delete(file);
                }
            }
            catch
            {
                result.Success = false;
                result.Message = "failed to overwrite the file.";
                return result;
            }
            XcMultilaserPosition position = new XcMultilaserPosition();
            // Positions come from whichever tree is active, not from the MultiLaser tree by style.
            // They are taken from the children of its first top-level item whose ImgSource is
            // Daikei, and each is stored as its Guid and transform hash for ReadMultilaserPosition
            // to restore.
            var topFolders = ActiveTree.Items[0].Children.Where(e => e.ImgSource == "Daikei");
            foreach (XcEntity topFolder in topFolders)
            {
                XcMultilaserFolderPosition fp = new XcMultilaserFolderPosition() { Guid = topFolder.Guid, TransformHash = topFolder.Transform.Hash };
                position.FolderPositions.Add(fp);
            }

            try
            {
                XmlSerializer xml = new XmlSerializer(typeof(XcMultilaserPosition));
                using (FileStream fs = new FileStream(file, FileMode.Create))
                {
                    xml.Serialize(fs, position);
                }
            }
            catch (Exception e)
            {
                result.Success = false;
                result.Message = e.ToString();
                return result;
            }
            result.Success = true;
            return result;
        }

        /// <summary>
        /// The XML tag of a kind of data in the data file: the name DataReader reads it under.
        /// </summary>
        public static string GetXMLDataTag(eDataType dataType)
        {
            // Maps each data kind to its element name in the data document, so changing a string
            // changes what DataReader looks for. Several kinds share a tag: Description and
            // IfcDescription, FullHierarchy and IfcFullHierarchy, ObjectType and IfcObjectType,
            // Shading and ShadingMode. Some tags differ from the kind's name; for example, Color
            // gives DrawColor, DrawColor gives Color and M1 gives M0. Any unlisted kind falls back
            // to its enum name.
            switch (dataType)
            {
                case eDataType.A: return "A";
                case eDataType.Accountability1: return "Accountability1";
                case eDataType.Accountability2: return "Accountability2";
                case eDataType.Accountability3: return "Accountability3";
                case eDataType.ArcPoint: return "Arcpoint";
                case eDataType.Author: return XcGlobal.CC_MARKUP_AUTHOR;
                case eDataType.B: return "B";
                case eDataType.BOMMarkup: return "BOMMarkup";
                case eDataType.BOMs: return "BomsNew";
                case eDataType.BasePlane: return "BasePlane";
                case eDataType.Billboard: return "IsBillboard";
                case eDataType.BotMeasueFlag: return "BotTextIsMeasurement";
                case eDataType.BotText: return "BotText";
                case eDataType.CamProjection: return "ProjectionMatrix";
                case eDataType.CenterPoint: return "CenterPoint";
                case eDataType.Code: return "Code";
                case eDataType.Color: return "DrawColor";
                case eDataType.Comp: return "IsChecked";
                case eDataType.Complete: return "BomCompleteCheck";
                case eDataType.CustomData: return "CustomData";
                case eDataType.Date: return XcGlobal.CC_MARKUP_DATE;
                case eDataType.Description: return "Description";
                case eDataType.DimLabels: return "ErectionDimensionPlates";
                case eDataType.DimSet: return XcGlobal.CC_TREE_DIMENSIONVERTEXSET;
                case eDataType.Dimension: return "Dimension";
                case eDataType.DimensionDirection: return "DimensionDirection";
                case eDataType.DirectionDownSize: return "DirectionDownSize";
                case eDataType.DirectionRightSize: return "DirectionRightSize";
                case eDataType.Distance: return "key";
                case eDataType.DownDirection: return "DirectionDown";
                case eDataType.DrafterCheck: return "DraftCheck";
                case eDataType.DrawColor: return "Color";
                case eDataType.DrawOutlines: return "DrawOutlines";
                case eDataType.ElevationDirection: return "ElevationDirection";
                case eDataType.EndPt: return "EndPoint";
                case eDataType.EndText: return "EndText";
                case eDataType.EngineerCheck: return "EngCheck";
                case eDataType.ExtensionDirection: return "ExtensionDirection";
                case eDataType.ExtensionGap: return "ExtensionGap";
                case eDataType.ExtensionLength: return "ExtensionLength";
                case eDataType.ExtensionStartOffset: return "OriginTabDistance";
                case eDataType.FlipHorizontal: return "IsTextFlippedHorizontally";
                case eDataType.FlipVertical: return "IsTextFlippedVertically";
                case eDataType.Full: return "FullData";
                case eDataType.FullHierarchy: return "FullHierarchy";
                case eDataType.G: return "G";
                case eDataType.GeometryData: return "GeometryType";
                case eDataType.Guid: return "Guid";
                case eDataType.HasLeader: return "HasLeader";
                case eDataType.HasNode: return "HasLeaderNode";
                case eDataType.IfcDescription: return "Description";
                case eDataType.IfcFullHierarchy: return "FullHierarchy";
                case eDataType.IfcName: return "ItemName";
                case eDataType.IfcObjectType: return "ObjectType";
                case eDataType.IfcRGuid: return "IFCGuid";
                case eDataType.ImageSource: return "TopLevelEntity";
                case eDataType.InsetKids: return "ChildrenItems";
                case eDataType.IsDashed: return "IsDashed";
                case eDataType.ItemNode: return "Item";
                case eDataType.LaserChildList: return "Items";
                case eDataType.LeaderPosition: return "LeaderPosition";
                case eDataType.Levels: return "LevelData";
                case eDataType.Line1Point: return "Line1Point";
                case eDataType.Line2Point: return "Line2Point";
                case eDataType.LineWidth: return "LineWidthMult";
                case eDataType.Link: return "Link";
                case eDataType.LinkedGuids: return "LinkedEntityGuids";
                case eDataType.M1: return "M0";
                case eDataType.M11: return "Row0";
                case eDataType.M2: return "M1";
                case eDataType.M21: return "Row1";
                case eDataType.M3: return "M2";
                case eDataType.M31: return "Row2";
                case eDataType.M4: return "M3";
                case eDataType.M41: return "Row3";
                case eDataType.Mark: return "MarkNumber";
                case eDataType.Marks: return "MarkNumberItems";
                case eDataType.Markup: return "Markup";
                case eDataType.Markups: return "Markups";
                case eDataType.MaxX: return "MaxX";
                case eDataType.MaxY: return "MaxY";
                case eDataType.MaxZ: return "MaxZ";
                case eDataType.MinX: return "MinX";
                case eDataType.MinY: return "MinY";
                case eDataType.MinZ: return "MinZ";
                case eDataType.ModelSpace: return "Location";
                case eDataType.Name: return XcGlobal.CC_MARKUP_NAME;
                case eDataType.NonBOM: return "NonBOM";
                case eDataType.Normal: return "Normal";
                case eDataType.Note: return "Note";
                case eDataType.NoteCrit: return "IsNoteCritical";
                case eDataType.ObjPath: return "ObjPath";
                case eDataType.ObjType: return "ObjType";
                case eDataType.ObjectType: return "ObjectType";
                case eDataType.Origin: return "Center";
                case eDataType.OutlineType: return "AnnotationOutlineType";
                case eDataType.Overlap: return "Overlap";
                case eDataType.Parts: return "TreeData";
                case eDataType.Persp: return "CameraPerspectiveEnabled";
                case eDataType.Point: return "Point";
                case eDataType.PointInfo: return "PointInfo";
                case eDataType.PointInfos: return "PointsData";
                case eDataType.Points: return "Vertices";
                case eDataType.Polygons: return "Polygons";
                case eDataType.Position: return "Position";
                case eDataType.Quan: return "Quantity";
                case eDataType.R: return "R";
                case eDataType.Refdo: return "RefDoc";
                case eDataType.RelativeFaceDirection: return "RelativeFaceDirection";
                case eDataType.Resources: return "Resources";
                case eDataType.RightDirection: return "DirectionRight";
                case eDataType.Row: return "Row";
                case eDataType.RowFontColor: return "RowFontColor";
                case eDataType.Rows: return "Rows";
                case eDataType.SavedViews: return "SavedViews";
                case eDataType.Schedule: return "ScheduleData";
                case eDataType.Selected: return "TreeStyle";
                case eDataType.Shading: return "ShadingMode";
                case eDataType.ShadingMode: return "ShadingMode";
                case eDataType.Shape: return "Shape";
                case eDataType.Shape3dType: return "Type";
                case eDataType.Shapes: return "Shapes";
                case eDataType.StartPt: return "StartPoint";
                case eDataType.StartText: return "StartText";
                case eDataType.Status: return XcGlobal.CC_MARKUP_STATUS;
                case eDataType.StepItemDimension: return "IsDimensionEnabled";
                case eDataType.StepItemDimensionType: return "DimensionType";
                case eDataType.StepItemNode: return "StepItem";
                case eDataType.StepItemSelected: return "IsFirstWPItemSelected";
                case eDataType.Style: return "Style";
                case eDataType.Suffix: return "Suffix";
                case eDataType.TableName: return "TableName";
                case eDataType.Tables: return "MarkTables";
                case eDataType.Tag: return "Tag";
                case eDataType.Text: return "Text";
                case eDataType.TextAlignment: return "TextAlignment";
                case eDataType.TextHeight: return "TextHeight";
                case eDataType.TextHeightMultiplier: return "TextHeightMultiplier";
                case eDataType.TextPosition: return "Value";
                case eDataType.ToolMode: return "ToolState";
                case eDataType.TopMeasureFlag: return "TopTextIsMeasurement";
                case eDataType.TopText: return "TopText";
                case eDataType.Transform: return "Transform";
                case eDataType.Tree: return "StepData";
                case eDataType.TreeName: return XcGlobal.CC_TREE_NAME_TAG;
                case eDataType.TreeNameRO: return "IsTreeNameReadOnly";
                case eDataType.Triangle: return "Triangle";
                case eDataType.Triangles: return "Triangles";
                case eDataType.Type: return XcGlobal.CC_MARKUP_TYPE;
                case eDataType.TypeColor: return XcGlobal.CC_MARKUP_TYPECOLOR;
                case eDataType.Views: return "ViewData";
                case eDataType.X: return "X";
                case eDataType.XcBOM: return "Bom";
                case eDataType.XcSavedView: return "SavedView";
                case eDataType.Y: return "Y";
                case eDataType.Z: return "Z";
                case eDataType.Zoom: return "CameraZoom";
                case eDataType.Rotation: return "Rotation";
                default: return dataType.ToString();
            }
        }

        /// <summary>
        /// get data filename derived from doc file name.
        /// </summary>
        /// <returns></returns>
        public string GetDataFilename()
        {
            // For example, C:\Jobs\B12.ifc gives C:\Jobs\B12.XcElerayTor.xml. The result is null
            // when no filename is set.
            if (string.IsNullOrEmpty(_filename))
            {
                return null;
            }
            return Path.ChangeExtension(_filename, ".XcElerayTor.xml");
        }

        /// <summary>
        /// reads the file.
        /// </summary>
        /// <param name="readOnly"></param>
        /// <returns></returns>
        public XcMethodResult ReadData(bool readOnly)
        {
            XcMethodResult result = new XcMethodResult();

            // XML embedded in the IFC takes precedence over any sidecar data file, and no stream
            // or lock file is opened for it.
            if(this._ifcDoc.XmlDocument != null)
            {
                _xmlDoc = this._ifcDoc.XmlDocument;
                _xmlResult = DataReader.Read(_xmlDoc, this);

                result.Success = true;
                return result;
            }

            if (string.IsNullOrEmpty(GetDataFilename()))
            {
                result.Success = true;
                return result;
            }

            // A read-only request pins DocAccessMode to ReadOnlyAlways, which makes WriteData
            // refuse later.
            if (readOnly)
            {
                DocAccessMode = eDocAccessMode.ReadOnlyAlways;
                if (!OpenReadOnly())
                {
                    result.Success = false;
                    result.Message = "could not read the attached document.";
                    return result;
                }
            }
            else
            {
                // Otherwise the exclusive write lock is tried. When another user holds it, the
                // method falls back to a shared read-only open and reports who holds the lock.
                if (!OpenReadWriteLock())
                {
                    DocAccessMode = eDocAccessMode.WriteIfPossible;
                    FileInfo info = new FileInfo(GetDataFilename());
                    // For C:\Jobs\B12.XcElerayTor.xml, the file name is prefixed with .lock_ and
                    // the .xml extension is removed, giving C:\Jobs\.lock_B12.XcElerayTor.
                    string lockFile = info.FullName.Replace(info.Name, ".lock_" + info.Name).Replace(info.Extension, "");
                    if (File.Exists(lockFile))
                    {
                        // The lock file holds the holder's user name, as written by
                        // OpenReadWriteLock or GenerateOwnerFile.
                        string readOwner = File.ReadAllText(lockFile);

                        if (!string.IsNullOrEmpty(readOwner))
                        {
                            result.Message = "(" + readOwner + ") is already editing the document... opened in read-only.";
                        }
                        else
                        {
                            result.Message = "The file is locked by another user. opened in read-only.";
                        }
                    }
                    else
                    {
                        result.Message = "The file is locked by another user. opened in read-only.";
                    }

                    // If even the read-only open fails, the owner message is replaced by a read
                    // failure. Otherwise the owner message stays, and the read still ends with
                    // Success true.
                    if (!OpenReadOnly())
                    {
                        result.Success = false;
                        result.Message = "could not read the attached document.";
                        return result;
                    } 
                }
            }

            _xmlDoc = new XDocument();
            try
            {
                // The document is read from the held stream, which stays open afterwards unless a
                // password is set, so the read-write handle keeps blocking other writers.
                _xmlDoc = XDocument.Load(_dataFileStream);
                _xmlResult = DataReader.Read(_xmlDoc, this);
                // With a password set, the stream is closed and the lock-file object disposed
                // right after reading.
                if (!string.IsNullOrEmpty(_password))
                {
                    _dataFileStream.Close();
                    if (_ownerFile != null)
                    {
                        _ownerFile.Dispose();
                    }
                }
            }
            catch (Exception e)
            {
                // Only the exception message, without the stack trace, is reported for XML errors.
                result.Success = false;
                result.Message = "Xml read error." + e.Message;
                return result;
            }
            result.Success = true;
            return result;
        }

        /// <summary>
        /// writes the data file.
        /// </summary>
        /// <returns></returns>
        public XcMethodResult WriteData(string dataPath = null)
        {
            XcMethodResult result = new XcMethodResult();
            // Only a document opened read-only on request is refused here. A fallback read-only
            // open leaves WriteIfPossible set, so it goes on to OpenWrite below.
            if (DocAccessMode == eDocAccessMode.ReadOnlyAlways)
            {
                result.Success = false;
                result.Message = "document is set to read only.";
                return result;
            }
            if (dataPath == null)
            {
                dataPath = GetDataFilename();
            }
            if (string.IsNullOrEmpty(GetDataFilename()))
            {
                result.Success = false;
                result.Message = "Null Data file.";
                return result;
            }
            // OpenWrite replaces the held stream with one that creates or empties the data file
            // before DataWriter writes. The new stream stays open afterwards and allows others to
            // read.
            if (!OpenWrite())
            {
                result.Success = false;
                result.Message = "could not open the attached document.";
                return result;
            }
            try
            {
                DataWriter.Write(this, _dataFileStream);
            }
            catch (Exception e)
            {
                result.Success = false;
                result.Message = e.Message;
                return result;
            }
            result.Success = true;
            return result;
        }

        /// <summary>
        /// locks the data file only when update needed.
        /// </summary>
        /// <returns></returns>
        public bool OpenReadWriteLock()
        {
            // Any earlier handle is closed first so that this instance does not block its own
            // open.
            if (_dataFileStream != null)
            {
                _dataFileStream.Close();
                _dataFileStream.Dispose();
                _dataFileStream = null;
            }

            try
            {
                // ReadWrite access with FileShare.Read makes another process that asks for write
                // access fail with a sharing error. OpenReadOnly, which asks for Read access with
                // FileShare.ReadWrite, still succeeds, and that is how a second user falls back to
                // read-only.
                _dataFileStream = new FileStream(GetDataFilename(), FileMode.Open, FileAccess.ReadWrite, FileShare.Read);
                FileInfo info = new FileInfo(GetDataFilename());
                string lockFile = info.FullName.Replace(info.Name, ".lock_" + info.Name).Replace(info.Extension, "");
                // A leftover lock file is deleted and rewritten with this user's name. A failure
                // in this step also releases the stream and reports no lock.
                if (File.Exists(lockFile))
                {
                    File.Delete(lockFile);
                }
                _ownerFile = new XcTemporaryFile(lockFile);
                _ownerFile.Write(Environment.UserName);
            }
            catch
            {
                if (_dataFileStream != null)
                {
                    _dataFileStream.Close();
                    _dataFileStream.Dispose();
                    _dataFileStream = null;
                }
                return false;
            }
            // Holding the lock clears the read-only state.
            this._isReadOnly = false;
            FirePropertyChanged("IsReadOnly");
            return true;
        }

        /// <summary>
        /// unlocks the data file so other users can see.
        /// </summary>
        /// <returns></returns>
        public bool OpenWrite()
        {
            if (_dataFileStream != null)
            {
                _dataFileStream.Close();
                _dataFileStream.Dispose();
                _dataFileStream = null;
            }
            try
            {
                // FileMode.Create makes a new file or empties an existing one. Write access with
                // FileShare.Read lets others read while this instance writes.
                _dataFileStream = new FileStream(GetDataFilename(), FileMode.Create, FileAccess.Write, FileShare.Read);
            }
            catch
            {
                if (_dataFileStream != null)
                {
                    _dataFileStream.Close();
                    _dataFileStream.Dispose();
                    _dataFileStream = null;
                }
                return false;
            }
            this._isReadOnly = false;
            FirePropertyChanged("IsWrite");
            return true;
        }

        /// <summary>
        /// unlocks the data file so other users can see.
        /// </summary>
        /// <returns></returns>
        public bool OpenReadOnly()
        {
            if (_dataFileStream != null)
            {
                _dataFileStream.Close();
                _dataFileStream.Dispose();
                _dataFileStream = null;
            }
            try
            {
                // Read access with FileShare.ReadWrite succeeds even while another instance holds
                // the read-write lock, and the document is then marked read-only.
                _dataFileStream = new FileStream(GetDataFilename(), FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            }
            catch
            {
                if (_dataFileStream != null)
                {
                    _dataFileStream.Close();
                    _dataFileStream.Dispose();
                    _dataFileStream = null;
                }
                return false;
            }
            this._isReadOnly = true;
            FirePropertyChanged("IsReadOnly");
            return true;
        }

        /// <summary>
        /// lock LOCK_(filename)
        /// </summary>
        public void GenerateOwnerFile()
        {
            // Any lock-file object this instance holds is replaced by a new one naming the current
            // user, using the same naming rule as OpenReadWriteLock.
            if (_ownerFile != null)
            {
                _ownerFile.Dispose();
            }

            FileInfo info = new FileInfo(GetDataFilename());
            string ownerFile = info.FullName.Replace(info.Name, ".lock_" + info.Name).Replace(info.Extension, "");
            if (File.Exists(ownerFile))
            {
                File.Delete(ownerFile);
            }
            _ownerFile = new XcTemporaryFile(ownerFile);
            _ownerFile.Write(Environment.UserName);
        }
        #endregion

        #region Undo methods.
        /// <summary>
        /// enable/disable undo
        /// </summary>
        public bool IsUndoEnabled
        {
            get
            {
                // Undo is possible whenever at least one command is on the stack.
                if (_undoStack.Count > 0)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// undo.
        /// </summary>
        public void Undo()
        {
            if (_undoStack.Count > 0)
            {
                // The command is popped before UnExecute and kept nowhere, so an undone command
                // cannot be replayed through this class.
                XcCommand cmd = _undoStack.Pop();
                FirePropertyChanged("UndoHistory");
                FirePropertyChanged("IsUndoEnabled");
                cmd.UnExecute();
            }
        }

        /// <summary>
        /// push command.
        /// </summary>
        /// <param name="cmd"></param>
        public void InsertUndoCommand(XcCommand cmd)
        {
            // The newest command goes on top, so Undo reverses commands in the reverse of their
            // insertion order.
            _undoStack.Push(cmd);
            FirePropertyChanged("UndoHistory");
            FirePropertyChanged("IsUndoEnabled");
        }
        /// <summary>
        /// view undo history. readonly.
        /// </summary>
        public ObservableCollection<XcCommand> UndoHistory
        {
            get
            {
                ObservableCollection<XcCommand> history = new ObservableCollection<XcCommand>();
                // Stack.ToArray lists the top first, so the newest command comes first in the
                // history. A new collection is built on every get.
                foreach (XcCommand cmd in _undoStack.ToArray())
                {
                    history.Add(cmd);
                }
                return history;
            }
        }
        /// <summary>
        /// call in new with PutUndo
        /// </summary>
        public void ClearUndoHistory()
        {
            // Only IsUndoEnabled is notified here.
            _undoStack.Clear();
            FirePropertyChanged("IsUndoEnabled");
        }
        #endregion

        #region Copies
        /// <summary>
        /// get geometry.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public XcGeometry GetGeometryEntity(int id)
        {
            // The result is null when the id has no geometry.
            if (_ifcDoc.Geometry.ContainsKey(id))
            {
                return _ifcDoc.Geometry[id];
            }
            return null;
        }

        #endregion

        /// <summary>
        /// customdata retrieved.
        /// </summary>
        /// <returns></returns>
        public XcMatrix GetOrientationOverride()
        {
            // The override is stored in CustomData as a matrix hash; the identity matrix is
            // returned when it is absent.
            if (CustomData.ContainsKey("XcOrientationOverride"))
            {
                return XcMatrix.FromHash(CustomData["XcOrientationOverride"]);
            }
            return XcMatrix.Identity;
        }
        #region scramble

        /// <summary>
        /// encrypts a string.
        /// </summary>
        /// <param name="plainText"></param>
        /// <returns></returns>
        public string EncryptString(string plainText)
        {
            try
            {
                // A fixed passcode goes through PasswordDeriveBytes with a null salt to give 32
                // bytes used as the AES key. The 16 UTF-8 bytes in the array named key are passed
                // as the CBC IV. DecryptString derives the same key and IV, so the two must change
                // together.
                string Passcode = "PASSCODE_PLACEHOLDER";
                byte[] key = Encoding.UTF8.GetBytes("IV_PLACEHOLDER16");
                byte[] toEncryptArray = UTF8Encoding.UTF8.GetBytes(plainText);
                PasswordDeriveBytes pdb = new PasswordDeriveBytes(Passcode, null);

                byte[] encryptArray = pdb.GetBytes(32);

                var ccm = Aes.Create();
                ccm.Mode = CipherMode.CBC;
                ICryptoTransform cTransform = ccm.CreateEncryptor(encryptArray, key);
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, cTransform, System.Security.Cryptography.CryptoStreamMode.Write);

                cStream.Write(toEncryptArray, 0, toEncryptArray.Length);
                // FlushFinalBlock writes the last padded block. Without it, the output would lack
                // the final block and could not be decrypted.
                cStream.FlushFinalBlock();
                byte[] encryptedArray = mStream.ToArray();
                mStream.Close();
                cStream.Close();

                // The ciphertext is returned as Base64, so it can be stored as text.
                return Convert.ToBase64String(encryptedArray);
            }
            catch
            {
                // Any failure returns the plain text unchanged, so the result alone does not tell
                // whether encryption happened.
                return plainText;
            }
        }

        public string DecryptString(string cipherText)
        {
            // Reverse of EncryptString with the same derived key and IV. Input that is not valid
            // Base64, or that fails to decrypt, is returned unchanged.
            try
            {
                string Passcode = "PASSCODE_PLACEHOLDER";

                byte[] key = Encoding.UTF8.GetBytes("IV_PLACEHOLDER16");
                byte[] decryptArray = Convert.FromBase64String(cipherText);
                PasswordDeriveBytes pdb = new PasswordDeriveBytes(Passcode, null);

                byte[] deCryptArray = pdb.GetBytes(32);
                var aes = Aes.Create();
                aes.Mode = CipherMode.CBC;
                ICryptoTransform cTransform = aes.CreateDecryptor(deCryptArray, key);
                MemoryStream mStream = new MemoryStream(decryptArray);
                CryptoStream cStream = new CryptoStream(mStream, cTransform, System.Security.Cryptography.CryptoStreamMode.Read);
                // The output buffer is sized to the ciphertext, which is never shorter than the
                // plaintext under CBC padding. Only the bytes actually read are decoded as UTF-8.
                byte[] outputArray = new byte[decryptArray.Length];
                int readBytes = cStream.Read(outputArray, 0, outputArray.Length);
                mStream.Close();
                cStream.Close();
                return Encoding.UTF8.GetString(outputArray, 0, readBytes);
            }
            catch
            {
                return cipherText;
            }
        }
        #endregion
    }
}
