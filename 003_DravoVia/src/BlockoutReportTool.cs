/*
 * Builds and shows a report of the blockouts found on concrete pieces in the active structure
 * document, and lists the marks whose concrete fails its checks. OnStart saves and hides the
 * blockout display, opens the report window and runs UpdateTable on a worker thread. UpdateTable
 * gathers entities from the view manager's object types, caches their concrete info by Guid,
 * numbers the blockouts per mark and fills BlockoutItems and InvalidPieces. Selection and option
 * setters call OnSelectedChanged, which draws the selected blockouts on the tool's layer and then
 * re-applies the red highlight to invalid pieces. OnClose clears the cache and collections and
 * restores the saved blockout display and graphics options.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia;

public class BlockoutReportTool : ToolBase
{

    /// <summary>
    /// Created in OnStart and closed through CloseWindow when the tool closes.
    /// </summary>
    private BlockoutReportWindow _blockoutReportWindow;

    private ObservableCollection<XcBlockout> _blockoutItems = new ObservableCollection<XcBlockout>();

    public ObservableCollection<XcBlockout> BlockoutItems
    {
        get => _blockoutItems;
        set
        {
            _blockoutItems = value;
            FirePropertyChanged(nameof(BlockoutItems));
        }
    }

    private XcBlockout _selectedBlockout;

    public XcBlockout SelectedBlockout
    {
        get => _selectedBlockout;
        set
        {
            _selectedBlockout = value;
            FirePropertyChanged(nameof(SelectedBlockout));
        }
    }

    private ObservableCollection<XcBlockout> _selectedBlockouts = new ObservableCollection<XcBlockout>();

    /// <summary>
    /// Assigning a new collection triggers a redraw; assigning SelectedBlockout alone does not, so
    /// the single selection must be set before this collection for the redraw to see it.
    /// </summary>
    public ObservableCollection<XcBlockout> SelectedBlockouts
    {
        get => _selectedBlockouts;
        set
        {
            _selectedBlockouts = value;
            FirePropertyChanged(nameof(SelectedBlockouts));
            OnSelectedChanged();
        }
    }

    /// <summary>
    /// Read from user settings on every access. UpdateTable copies the same values into the
    /// preferences used to build the concrete info cache.
    /// </summary>
    public float MinBlockoutLengthFeet => _mainVM.Settings.UserSettings.MinBlockoutLengthFeet;

    public float MinBlockoutWidthFeet => _mainVM.Settings.UserSettings.MinBlockoutWidthFeet;


    private ObservableCollection<BlockoutReportInvalidMark> _invalidPieces = new ObservableCollection<BlockoutReportInvalidMark>();

    /// <summary>
    /// Replacing the collection raises the dependent count and visibility notifications, then
    /// paints the new marks' entities red.
    /// </summary>
    public ObservableCollection<BlockoutReportInvalidMark> InvalidPieces
    {
        get => _invalidPieces;
        set
        {
            _invalidPieces = value;
            FirePropertyChanged(nameof(InvalidPieces));
            FirePropertyChanged(nameof(InvalidPiecesFound));
            FirePropertyChanged(nameof(InvalidCount));
            FirePropertyChanged(nameof(InvalidPiecesVisibility));
            UpdateInvalidPieces();
        }
    }

    public int InvalidCount => InvalidPieces.Count;

    public bool InvalidPiecesFound => InvalidCount > 0;

    /// <summary>
    /// For every entity with geometry in every invalid mark, sets a red highlight and makes it
    /// visible, opaque and hit-testable; entities without geometry are skipped. OnSelectedChanged
    /// calls it after UpdateSelected so the red marks survive the transparency and hit-testing
    /// reset done there.
    /// </summary>
    public void UpdateInvalidPieces()
    {
        XcDoc doc = _mainVM.ActiveDoc;
        if (doc == null)
        {
            return;
        }
        foreach (BlockoutReportInvalidMark mark in _invalidPieces)
        {
            foreach (XcEntity entity in mark.Entities)
            {
                if (entity.Geometry != null)
                {
                    entity.Geometry.HighlightColor = XcColor.Red;
                    entity.IsHighlighted = true;
                    entity.IsVisible = true;
                    entity.IsTransparent = false;
                    entity.Geometry.HitTestable = true;
                }
            }
        }
    }

    public Visibility InvalidPiecesVisibility => InvalidPiecesFound ? Visibility.Visible : Visibility.Collapsed;

    private bool _invalidMode;

    /// <summary>
    /// The flag is stored and announced even when no document is open; the view changes only apply
    /// to an active document.
    /// </summary>
    public bool InvalidMode
    {
        get => _invalidMode;
        set
        {
            _invalidMode = value;
            FirePropertyChanged(nameof(InvalidMode));
            XcDoc doc = _mainVM.ActiveDoc;
            if (doc == null)
            {
                return;
            }
            if (value)
            {
                // SelectedBlockout is cleared before SelectedBlockouts is replaced, so the redraw
                // triggered by that setter finds no selection and only clears the overlay layer.
                SelectedBlockout = null;
                SelectedBlockouts = new ObservableCollection<XcBlockout>();
                doc.DeselectAll();
                doc.DehighlightAll();
                // Hides everything, then reveals only the entities of invalid marks, leaving those
                // on screen alone.
                doc.HideAll();
                foreach (BlockoutReportInvalidMark mark in InvalidPieces)
                {
                    foreach (XcEntity entity in mark.Entities)
                    {
                        entity.IsTransparent = false;
                        entity.IsVisible = true;
                    }
                }
            }
            else
            {
                doc.ShowAll();
            }
            OnSelectedChanged();
        }
    }

    public BlockoutReportTool(MainWindowViewModel mainVM) : base(mainVM, eLicenseTypes.Blockouts, eDocType.Structure, eTreeStyle.Blockouts, "Report", eCommandLocation.Blockouts, eCyteRelRequirements.None)
    {
        // The handler stays attached for the tool's lifetime and filters on IsActive itself.
        _mainVM.ViewManager.ViewEventFired += ViewManager_ViewEventFired;
    }

    /// <summary>
    /// Acts only while the tool is active and a structure document is open. On a "ResetTree" event
    /// from a ViewManager it rebuilds the object type and product code lists, which UpdateTable
    /// reads.
    /// </summary>
    private void ViewManager_ViewEventFired(object sender, ViewEventArgs e)
    {
        if (!IsActive)
        {
            return;
        }
        if (_mainVM.ActiveDoc == null)
        {
            return;
        }
        if (sender is ViewManager viewManager && e.Event == "ResetTree" && _mainVM.ActiveDoc.IsStructure())
        {
            viewManager.BuildObjTypes(_mainVM.ActiveDoc);
            viewManager.BuildProductCodes(_mainVM.ActiveDoc);
        }
    }

    /// <summary>
    /// Requires an active document, because GetTree is called on it without a null check. An empty
    /// tree ends the start with a message and deactivates the tool.
    /// </summary>
    protected override async void OnStart()
    {
        _mainVM.BlockoutManager.FirePropertyChanged("BreakOutCIPC");
        XcDoc doc = _mainVM.ActiveDoc;
        XcTree xcTree = doc.GetTree();
        if (xcTree == null || xcTree.Items == null || xcTree.Items.Count <= 0)
        {
            _mainVM.DisplayMessage("Please perform regular check first.");
            IsActive = false;
            return;
        }
        // Saved here and written back in OnClose.
        _showBlockouts = _mainVM.BlockoutManager.ShowBlockouts;
        _mainVM.BlockoutManager.ShowBlockouts = false;
        ShowAll();
        doc.SetTree(xcTree.Style);
        _mainVM.ViewManager.ShowAll();

        _blockoutReportWindow = new BlockoutReportWindow(this, _mainVM);
        _blockoutReportWindow.Owner = System.Windows.Application.Current.MainWindow;
        _mainVM.SnapWindowLocation(_blockoutReportWindow);
        _blockoutReportWindow.Show();
        // The window is shown first so its progress display is visible while the table builds.
        // UpdateTable then runs on a thread-pool thread, so its property notifications and entity
        // changes come from that thread.
        await System.Threading.Tasks.Task.Factory.StartNew(UpdateTable_Async);
    }

    /// <summary>
    /// Setting Loaded to true re-enables the ribbon and resets the progress fields. Setting
    /// InvalidMode to false shows all entities and redraws the selection.
    /// </summary>
    protected override void OnClose()
    {
        _mainVM.BlockoutManager.FirePropertyChanged("BreakOutCIPC");

        CloseWindow();
        _mainVM.IsRibbonEnabled = true;
        // Clearing the collections also discards the concrete info cache, so the next start
        // recomputes it.
        ResetCollections();

        EvaluatedPieces = 0;
        TotalPieces = 0;
        IsProgressIndeterminate = true;
        Loaded = true;
        InvalidMode = false;
        ShowAll();
        _mainVM.BlockoutManager.ShowBlockouts = _showBlockouts;

        XcDoc doc = _mainVM.ActiveDoc;
        if (doc == null)
        {
            return;
        }
        GraphicsOptionsManager.SetGraphicsOptions(doc, _mainVM.GetGeometryLayer(), _mainVM.Settings);
    }


    /// <summary>
    /// Keyed by entity Guid and built once per session from every gathered entity, including those
    /// of hidden object types. Toggling type visibility and rebuilding the table therefore reuses
    /// cached results. Min length and width changes take effect only after ResetCollections.
    /// </summary>
    private ConcurrentDictionary<Guid, ConcreteInfo> _concreteLookup;

    public void ResetCollections()
    {
        _concreteLookup = null;
        BlockoutItems.Clear();
        InvalidPieces.Clear();
    }

    /// <summary>
    /// Rebuilds both report collections from the document's default tree and the view manager's
    /// object types. While it runs, Loaded is false and the ribbon is disabled.
    /// </summary>
    public void UpdateTable()
    {
        BlockoutItems = new ObservableCollection<XcBlockout>();
        InvalidPieces = new ObservableCollection<BlockoutReportInvalidMark>();
        Loaded = false;
        IsProgressIndeterminate = true;
        Progress = 0;
        MaxProgress = 1;
        // Each Loaded assignment resets the progress fields. After this second one, MaxProgress is
        // 2, Progress is 0 and the bar is determinate, overriding the three lines above.
        Loaded = false;
        XcDoc doc = _mainVM.ActiveDoc;
        if (doc == null)
        {
            return;
        }
        XcTree xcTree = doc.GetTree(eTreeStyle.Default);
        if (xcTree == null || xcTree.Items == null || xcTree.Items.Count <= 0)
        {
            return;
        }
        ProgressString = "Gathering entities";
        List<XcBlockout> list = new List<XcBlockout>();
        IEnumerable<ObjTypeItem> objectTypes = _mainVM.ViewManager.ObjectTypes;
        ConcurrentBag<XcEntity> concreteEntities = new ConcurrentBag<XcEntity>();
        // Every entity is gathered, with its visibility set from its object type's flag, so
        // TotalPieces counts hidden types too.
        foreach (ObjTypeItem item in objectTypes)
        {
            if (item.IsVisible)
            {
                foreach (XcEntity entity in item.Entities)
                {
                    entity.IsVisible = true;
                    concreteEntities.Add(entity);
                }
                continue;
            }
            foreach (XcEntity entity2 in item.Entities)
            {
                entity2.IsVisible = false;
                concreteEntities.Add(entity2);
            }
        }
        // Example: 10 entities in visible types and 4 in hidden types give TotalPieces 14 and
        // EvaluatedPieces 10. ExcludedPieces is then 4, and its visibility turns on once loading
        // ends.
        TotalPieces = concreteEntities.Count;
        ConcreteInfoPrefs prefs = default(ConcreteInfoPrefs);
        prefs.MinBlockoutLengthFeet = _mainVM.Settings.UserSettings.MinBlockoutLengthFeet;
        prefs.MinBlockoutWidthFeet = _mainVM.Settings.UserSettings.MinBlockoutWidthFeet;
        if (_concreteLookup == null)
        {
            _concreteLookup = new ConcurrentDictionary<Guid, ConcreteInfo>();
            // TryAdd keeps the first info for a Guid; later duplicates are dropped.
            foreach (ConcreteInfo item2 in ConcreteInfoManager.GetConcreteInfos(concreteEntities.ToList(), prefs))
            {
                _concreteLookup.TryAdd(item2.Entity.Guid, item2);
            }
        }
        List<ConcreteInfo> list2 = new List<ConcreteInfo>();
        foreach (ObjTypeItem item3 in objectTypes)
        {
            if (!item3.IsVisible)
            {
                continue;
            }
            foreach (XcEntity entity3 in item3.Entities)
            {
                // The indexer throws KeyNotFoundException for a visible entity that was not in the
                // object types when the cache was built.
                list2.Add(_concreteLookup[entity3.Guid]);
            }
        }
        EvaluatedPieces = list2.Count;
        Progress++;
        ProgressString = "Reviewing concrete";
        IsProgressIndeterminate = false;
        MaxProgress += list2.Count;
        Dictionary<string, List<XcEntity>> dictionary = new Dictionary<string, List<XcEntity>>();
        Dictionary<string, string> dictionary2 = new Dictionary<string, string>();
        ObservableCollection<BlockoutReportInvalidMark> observableCollection = new ObservableCollection<BlockoutReportInvalidMark>();
        foreach (ConcreteInfo item4 in list2)
        {
            Progress++;
            // Contractor Legend entities count as pieces only when their name contains "Piece".
            if (item4.Entity.ObjectType == "Contractor Legend" && !item4.Entity.Name.Contains("Piece"))
            {
                continue;
            }
            // An entity that has blockouts contributes only those blockouts and is never listed as
            // invalid, whatever its check results.
            if (item4.Blockouts != null && item4.Blockouts.Count > 0)
            {
                foreach (XcBlockout blockout in item4.Blockouts)
                {
                    list.Add(blockout);
                }
                continue;
            }
            // Reaching the grouping below means the entity has geometry and fails at least one of
            // the two checks, so every mark added to the first dictionary also gets a reason in
            // the second.
            if ((item4.AllPass && item4.HasInsertionDirections) || item4.Entity?.Geometry == null)
            {
                continue;
            }
            string markNumber = item4.Entity.MarkNumber;
            item4.Entity.GetCode();
            if (dictionary.ContainsKey(markNumber))
            {
                dictionary[markNumber].Add(item4.Entity);
            }
            else
            {
                dictionary[markNumber] = new List<XcEntity> { item4.Entity };
            }
            // The last entity of a mark decides its reason. Example: mark M1 first fails AllPass,
            // giving "Invalid Concrete Information". A later M1 entity that passes but lacks
            // directions overwrites it with "Insertion Directions Undefined".
            if (!item4.AllPass)
            {
                dictionary2[markNumber] = "Invalid Concrete Information";
            }
            else if (!item4.HasInsertionDirections)
            {
                dictionary2[markNumber] = "Insertion Directions Undefined";
            }
        }
        Dictionary<string, List<XcBlockout>> dictionary3 = new Dictionary<string, List<XcBlockout>>();
        MaxProgress += list.Count;
        // Groups blockouts by their own Mark, keeping the gathered order within each group.
        foreach (XcBlockout item5 in list)
        {
            Progress++;
            if (dictionary3.ContainsKey(item5.Mark))
            {
                dictionary3[item5.Mark].Add(item5);
                continue;
            }
            dictionary3[item5.Mark] = new List<XcBlockout>();
            dictionary3[item5.Mark].Add(item5);
        }
        int num = 0;
        string b = string.Empty;
        string b2 = string.Empty;
        MaxProgress = dictionary3.Count;
        Progress = 0;
        ConcurrentBag<XcBlockout> concurrentBag = new ConcurrentBag<XcBlockout>();
        // Within a mark, the piece number goes up each time the blockout's entity differs from the
        // one before, and it is reset to 1 at each new mark. Example: mark A with entities E1, E1,
        // E2, E1 gives pieces 1, 1, 2, 3. The first blockout of mark B gets 1.
        foreach (KeyValuePair<string, List<XcBlockout>> item6 in dictionary3)
        {
            Progress++;
            foreach (XcBlockout item7 in item6.Value)
            {
                if (string.IsNullOrEmpty(b) || b != item7.Entity.Guid.ToString())
                {
                    num++;
                }
                b = item7.Entity.Guid.ToString();
                if (string.IsNullOrEmpty(b2) || b2 != item7.Mark)
                {
                    num = 1;
                }
                b2 = item7.Mark;
                item7.Piece = num;
                _mainVM.BlockoutManager.UpdateLengthAndWidth(item7);
                concurrentBag.Add(item7);
            }
        }
        // With no blockouts and no invalid marks the report ends here, leaving both collections
        // empty.
        if (concurrentBag.Count <= 0 && dictionary.Count <= 0)
        {
            Loaded = true;
            return;
        }
        _syncLock = new object();
        // Registers the lock with WPF binding for the collection objects the two fields hold at
        // this point.
        BindingOperations.EnableCollectionSynchronization(_blockoutItems, _syncLock);
        BindingOperations.EnableCollectionSynchronization(_invalidPieces, _syncLock);
        // Each OrderBy re-sorts the whole sequence and LINQ's sort is stable. The result is
        // therefore ordered by Mark, then Piece, then LengthMeters.
        BlockoutItems = new ObservableCollection<XcBlockout>(concurrentBag.OrderBy((XcBlockout a) => a.LengthMeters).OrderBy((XcBlockout a) => a.Piece).OrderBy((XcBlockout a) => a.Mark));
        foreach (KeyValuePair<string, List<XcEntity>> item8 in dictionary)
        {
            if (item8.Value.Any())
            {
                string key = item8.Key;
                // The code of the group's first entity stands for the whole mark.
                string text = item8.Value.FirstOrDefault()?.GetCode();
                if (dictionary2.ContainsKey(key))
                {
                    BlockoutReportInvalidMark blockoutReportInvalidMark = new BlockoutReportInvalidMark(dictionary2[key]);
                    blockoutReportInvalidMark.Mark = key;
                    blockoutReportInvalidMark.Code = text;
                    blockoutReportInvalidMark.Entities = item8.Value;
                    observableCollection.Add(blockoutReportInvalidMark);
                }
            }
        }
        // Sorted by mark; the setter also paints these entities red.
        InvalidPieces = new ObservableCollection<BlockoutReportInvalidMark>(observableCollection.OrderBy((BlockoutReportInvalidMark a) => a.Mark));
        Loaded = true;
    }

    /// <summary>
    /// The entity last shown by UpdateSelected. It lets a re-selection of the same piece skip the
    /// camera rotation.
    /// </summary>
    private XcEntity _activeEntity;

    public bool ZoomInToIndividual
    {
        get => _zoomInToIndividual;
        set
        {
            _zoomInToIndividual = value;
            FirePropertyChanged(nameof(ZoomInToIndividual));
            OnSelectedChanged();
        }
    }

    public bool ShowOnlySelectedPieces
    {
        get => _onlySelectedPieces;
        set
        {
            _onlySelectedPieces = value;
            FirePropertyChanged(nameof(ShowOnlySelectedPieces));
            OnSelectedChanged();
        }
    }

    private bool _loaded;

    /// <summary>
    /// Besides visibility, this setter drives whether the ribbon is enabled. Each assignment also
    /// resets the progress text, range and mode to their loading defaults.
    /// </summary>
    public bool Loaded
    {
        get => _loaded;
        set
        {
            _loaded = value;
            _mainVM.IsRibbonEnabled = value;
            FirePropertyChanged(nameof(Loaded));
            FirePropertyChanged(nameof(ProgressBarVisibility));
            FirePropertyChanged(nameof(DataVisibility));
            FirePropertyChanged(nameof(ExcludedPiecesVisibility));
            ProgressString = "Loading";
            MaxProgress = 2;
            Progress = 0;
            IsProgressIndeterminate = false;
        }
    }

    public Visibility ProgressBarVisibility => _loaded ? Visibility.Collapsed : Visibility.Visible;

    public Visibility DataVisibility => _loaded ? Visibility.Visible : Visibility.Collapsed;

    private int _progress;

    public int Progress
    {
        get => _progress;
        set
        {
            _progress = value;
            FirePropertyChanged(nameof(Progress));
        }
    }

    /// <summary>
    /// Starts at 100, but UpdateTable and the Loaded setter overwrite it before any report is
    /// built.
    /// </summary>
    private int _maxProgress = 100;

    public int MaxProgress
    {
        get => _maxProgress;
        set
        {
            _maxProgress = value;
            FirePropertyChanged(nameof(MaxProgress));
        }
    }

    private void CloseWindow()
    {
        _blockoutReportWindow?.Close();
    }

    private string _progressString = "";

    public string ProgressString
    {
        get => _progressString;
        set
        {
            _progressString = value;
            FirePropertyChanged(nameof(ProgressString));
        }
    }

    private int _totalPieces;

    public int TotalPieces
    {
        get => _totalPieces;
        set
        {
            _totalPieces = value;
            FirePropertyChanged("TotalPieces");
            FirePropertyChanged("ExcludedPiecesVisibility");
        }
    }

    private int _evaluatedPieces;

    public int EvaluatedPieces
    {
        get => _evaluatedPieces;
        set
        {
            _evaluatedPieces = value;
            FirePropertyChanged("EvaluatedPieces");
            FirePropertyChanged("ExcludedPiecesVisibility");
        }
    }

    public int ExcludedPieces => TotalPieces - EvaluatedPieces;

    /// <summary>
    /// Hidden while loading, and when every gathered piece was evaluated.
    /// </summary>
    public Visibility ExcludedPiecesVisibility => TotalPieces == EvaluatedPieces || !_loaded ? Visibility.Collapsed : Visibility.Visible;

    private bool _isProgresIdeterminate = true;

    public bool IsProgressIndeterminate
    {
        get => _isProgresIdeterminate;
        set
        {
            _isProgresIdeterminate = value;
            FirePropertyChanged(nameof(IsProgressIndeterminate));
        }
    }

    /// <summary>
    /// Order matters: UpdateSelected resets transparency and hit testing on all concrete, so the
    /// invalid highlight is applied afterwards. The 0.75 is passed as the time argument of the view
    /// rotation.
    /// </summary>
    private void OnSelectedChanged()
    {

        UpdateSelected(0.75f);
        UpdateInvalidPieces();
        _mainVM.ViewManager.SetTextOrientation();
    }

    /// <summary>
    /// The overlay layer is cleared first, so with no selection the previous blockout drawing
    /// disappears. All concrete is made non-hit-testable and its transparency reset, and it is
    /// hidden or shown according to ShowOnlySelectedPieces.
    /// </summary>
    private void UpdateSelected(float time)
    {
        GetLayer().Clear();
        if (_selectedBlockout == null)
        {
            return;
        }
        XcDoc doc = _mainVM.ActiveDoc;
        XcTree xcTree = doc?.GetTree();
        if (xcTree == null)
        {
            return;
        }
        doc.DeselectAll();
        doc.SetAllConcreteHitTesting(isTestable: false);
        doc.SetAllConcreteTransparency();
        if (_onlySelectedPieces)
        {
            doc.HideAll();
        }
        else
        {
            doc.ShowAll();
        }

        XcEntity entity = _selectedBlockout.Entity;
        entity.IsVisible = true;
        XcMesh xcMesh = (entity.Geometry as XcModel)?.Meshes.FirstOrDefault();
        // Without a first mesh nothing is drawn and _activeEntity keeps its previous value.
        if (xcMesh == null)
        {
            return;
        }

        IEnumerable<XcEntity> enumerable;
        if (_zoomInToIndividual)
        {
            if (_activeEntity != entity || _activeEntity == null)
            {
                // Rotates only when zooming is on, the selected entity differs from the last one
                // shown, and at most one blockout is selected.
                if (SelectedBlockouts.Count <= 1 && _selectedBlockout != null)
                {
                    // The camera looks against the blockout's thickness direction, and the up
                    // vector's Z is forced non-negative.
                    XcVector3 worldDirection = -_selectedBlockout.WorldThicknessDirection;
                    XcVector3 worldUpDirection = _selectedBlockout.WorldUpDirection;
                    worldUpDirection.Z = Math.Abs(worldUpDirection.Z);
                    XcGeometry geometry = entity.Geometry;
                    if (geometry != null)
                    {
                        _mainVM.ViewManager.RotateToNormal(worldDirection, worldUpDirection, geometry.GetExtents(useTransform: true), time);
                    }
                }
            }
        }
        _activeEntity = entity;
        enumerable = xcTree.GetFlatTreeItems().Where(XcUtils.IsConcreteEntity);
        // Each selected blockout is drawn in DodgerBlue on the layer and its entity is selected,
        // visible, opaque and hit-testable. Every concrete entity sharing its mark number is also
        // made opaque.
        foreach (XcBlockout blockout in SelectedBlockouts)
        {
            XcEntity entity2 = blockout.Entity;
            if (entity2 == null)
            {
                continue;
            }

            GetLayer().Geometry.Add(_mainVM.BlockoutManager.GetGeometry(blockout, XcColor.DodgerBlue, XcColor.DodgerBlue, _mainVM.Settings.UserSettings.ShowBlockoutText, false));
            doc.SelectEntity(entity2);
            entity2.IsHighlighted = false;
            entity2.IsVisible = true;
            entity2.IsTransparent = false;
            if (entity2.Geometry != null)
            {
                entity2.Geometry.HitTestable = true;
            }
            foreach (XcEntity item in enumerable)
            {
                if (item.MarkNumber == entity2.MarkNumber)
                {
                    item.IsTransparent = false;
                }
            }
        }
    }

    /// <summary>
    /// Undoes what UpdateSelected changes: restores hit testing and opacity on all concrete, then
    /// deselects and shows everything.
    /// </summary>
    private void ShowAll()
    {
        XcDoc doc = _mainVM.ActiveDoc;
        if (doc == null)
        {
            return;
        }
        doc.SetAllConcreteHitTesting();
        doc.SetAllConcreteTransparency(isTransparent: false);
        doc.DeselectAll();
        doc.ShowAll();
    }

    private bool _zoomInToIndividual;

    private bool _onlySelectedPieces;

    /// <summary>
    /// A new lock object is created on each table build that has results.
    /// </summary>
    private object _syncLock;

    /// <summary>
    /// Lets StartNew run UpdateTable as a parameterless action.
    /// </summary>
    private void UpdateTable_Async()
    {
        UpdateTable();
    }

    /// <summary>
    /// The blockout display setting from before OnStart, written back by OnClose.
    /// </summary>
    private bool _showBlockouts;
}
