/*
 * Coordinates crane-and-zone erection planning for the active document. It registers its own scene
 * layer and a set of commands, loads two macro template files from the program's folder, and
 * listens to the main view model. When the main view model reports a change, it re-hooks the
 * active document's change events, resets the active crane and zone, and switches the document
 * tree between load-list and space styles as the user enters or leaves ribbon tab 2. Selection
 * changes in a load-list tree then set ActiveCrane and ActiveZone from the selected item or its
 * ancestors, and MeasureCoordinate turns a chosen reference index into an elevation.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.IO;
using System.Collections.ObjectModel;
using DravoVia.Geometry;
using DravoVia.Database;
using NLog;
using System.Collections.Generic;
using DravoVia.Settings;
using DravoVia.Core;
using DravoVia.UI;

namespace DravoVia
{
    public partial class ErectionManager : ViewModelBase
    {
        /// <summary>
        /// Main view model that supplies the scene, grid, view and license managers and the active
        /// document; the constructor subscribes to its PropertyChanged.
        /// </summary>
        MainWindowViewModel MVM;

        XcEntity activeCrane;
        XcEntity activeZone;
        Activity currentActivity;
        bool showColoredZones;

        // layer
        XcLayer erectionLayer = new XcLayer();

        // jobs
        List<PtJob> jobs = new List<PtJob>();

        // logger
        Logger logger = LogManager.GetCurrentClassLogger();

        // misc
        byte[] macroTemplate;
        /// <summary>
        /// Both templates are read fully into memory once, in the constructor, and kept for the
        /// manager's lifetime.
        /// </summary>
        string macroTemplatePath;
        byte[] secondMacroTemplate;
        string secondMacroTemplatePath;
        XcColor highlightColor = new XcColor(255, 235, 87);
        float customMeasureCoordinate;
        int measureFromIndex;
        int nextIndex = 1;
        bool isShowingM;

        // custom elevations
        readonly ObservableCollection<float> customElevations = new ObservableCollection<float>();
        readonly ObservableCollection<string> customElevationNames = new ObservableCollection<string>();

        public Command AddCraneCommand { get; set; }
        public Command AddZoneCommand { get; set; }
        public Command AddPieceCommand { get; set; }
        public Command ExportCommand { get; set; }
        public Command AddActivityCommand { get; set; }
        public Command ImportCyteRelCommand { get; set; }
        public Command ShowColoredZonesCommand { get; set; }
        public Command OpenProductionAssebmlyCommand { get; set; }
        public Command MoveCraneCommand { get; set; }
        public Command CranePropertiesCommand { get; set; }
        public Command ShowCranesCommand { get; set; }
        public Command NameZonesCommand { get; set; }
        /// <summary>
        /// Plain auto-property: assigning it raises no change notification, unlike ActiveCrane or
        /// ActiveZone.
        /// </summary>
        public string CraneStatus { get; set; }

        public bool IsShowingM
        {
            get => isShowingM;
            // Notifies on every assignment, even when the value is unchanged.
            set
            {
                isShowingM = value;
                FirePropertyChanged(AAb.ajX(4290));
            }
        }

        public XcEntity ActiveCrane
        {
            get => activeCrane;
            set
            {
                activeCrane = value;
                FirePropertyChanged(AAb.ajX(4291));
            }
        }

        public XcEntity ActiveZone
        {
            get => activeZone;
            set
            {
                activeZone = value;
                FirePropertyChanged(AAb.ajX(4292));
            }
        }

        /// <summary>
        /// No change notification is raised here, so bindings to CurrentActivity do not see updates
        /// made through this setter.
        /// </summary>
        public Activity CurrentActivity { get => currentActivity; set => currentActivity = value; }

        public bool ShowColoredZones
        {
            get => showColoredZones;
            // There is no equality check, so assigning the same value still reruns ShowHideMarkers
            // before notifying.
            set
            {
                showColoredZones = value;
                ShowHideMarkers();
                FirePropertyChanged(AAb.ajX(4293));
            }
        }

        /// <summary>
        /// Exposes the same readonly instance each time, so bindings observe additions and
        /// removals; MeasureCoordinate reads its elements by index.
        /// </summary>
        public ObservableCollection<float> CustomElevations => customElevations;

        public ObservableCollection<string> CustomElevationNames => customElevationNames;

        public float CustomMeasureCoordinate
        {
            get => customMeasureCoordinate;
            // Skips notification when the value is unchanged; MeasureFromIndex follows the same
            // pattern.
            set
            {
                if (customMeasureCoordinate == value) return;
                customMeasureCoordinate = value;
                FirePropertyChanged(ale.jnh("", 61579));
            }
        }

        public int MeasureFromIndex
        {
            get => measureFromIndex;
            set
            {
                if (measureFromIndex == value) return;
                measureFromIndex = value;
                FirePropertyChanged(ale.jnh("", 62928));
            }
        }

        public float MeasureCoordinate
        {
            // Maps measureFromIndex to an elevation: 0 is the datum level, 1 to 3 give zero, from
            // 5 upward the grid levels come first and then the custom elevations.
            get
            {
                // datum level
                if (measureFromIndex == 0)
                {
                    // GetValueOrDefault yields 0 when no datum level is set.
                    return MVM.GridManager.DatumZLevel.GetValueOrDefault();
                }

                if (measureFromIndex == 1 || measureFromIndex == 2 || measureFromIndex == 3)
                {
                    return 0f;
                }

                // grid levels
                var gridIndex = measureFromIndex - 5;
                // gridIndex counts from 0 at index 5, so index 5 reads the first grid level.
                var gridLevels = MVM.GridManager.GridLevels;
                if (gridIndex < gridLevels.Count)
                {
                    XcGrid grid = gridLevels[gridIndex];
                    // A grid level's elevation is the Z of the first point of its first grid line;
                    // a line with no points gives 0.
                    var points = grid.GridLines[0].Points;
                    return points.Count > 0 ? points[0].Z : 0f;
                }

                // custom elevations
                return CustomElevations[gridIndex - gridLevels.Count - 1];
            }
        }

        // constructor
        public ErectionManager(MainWindowViewModel mainVM)
        {
            // store reference to main view
            MVM = mainVM;

            // create layers
            MVM.Scene.AddLayer(AAb.ajX(4294), erectionLayer);

            // commands
            AddCraneCommand = Command.CreateNew(AddCrane, AAb.ajX(4295), AAb.ajX(4296), AAb.ajX(4297), AAb.ajX(4298), eCommandLocation.Construction, eLicenseTypes.Pt4_7, eKeyModifiers.None, eKeyModifiers.None);
            // Each command binds a handler to looked-up strings, a command location and a license
            // type; ShowColoredZones, OpenProductionAssebmly and ShowCranes require PtCXT, the
            // rest Pt4_7, and AddActivityCommand uses the short two-argument form.
            AddZoneCommand = Command.CreateNew(AddZone, AAb.ajX(4299), AAb.ajX(4300), AAb.ajX(4301), AAb.ajX(4302), eCommandLocation.Construction, eLicenseTypes.Pt4_7, eKeyModifiers.None, eKeyModifiers.None);
            AddPieceCommand = Command.CreateNew(AddPiece, AAb.ajX(4303), AAb.ajX(4304), AAb.ajX(4305), AAb.ajX(4306), eCommandLocation.Construction, eLicenseTypes.Pt4_7, eKeyModifiers.None, eKeyModifiers.None);
            ExportCommand = Command.CreateNew(Export, AAb.ajX(4307), AAb.ajX(4308), AAb.ajX(4309), AAb.ajX(4310), eCommandLocation.Construction, eLicenseTypes.Pt4_7, eKeyModifiers.None, eKeyModifiers.None);
            AddActivityCommand = Command.CreateNew(AddActivity, AAb.ajX(4311));
            ImportCyteRelCommand = Command.CreateNew(ImportCyteRel, AAb.ajX(4312), AAb.ajX(4313), AAb.ajX(4314), AAb.ajX(4315), eCommandLocation.Construction, eLicenseTypes.Pt4_7, eKeyModifiers.None, eKeyModifiers.None);
            ShowColoredZonesCommand = Command.CreateNew(ToggleColoredZones, AAb.ajX(4316), AAb.ajX(4317), AAb.ajX(4318), AAb.ajX(4319), eCommandLocation.Construction, eLicenseTypes.PtCXT, eKeyModifiers.None, eKeyModifiers.None);
            OpenProductionAssebmlyCommand = Command.CreateNew(LaunchRSB, AAb.ajX(4320), AAb.ajX(4321), AAb.ajX(4322), AAb.ajX(4323), eCommandLocation.Conceptualize, eLicenseTypes.PtCXT, eKeyModifiers.None, eKeyModifiers.None);
            MoveCraneCommand = Command.CreateNew(MoveCrane, AAb.ajX(4324), AAb.ajX(4325), AAb.ajX(4326), AAb.ajX(4327), eCommandLocation.Construction, eLicenseTypes.Pt4_7, eKeyModifiers.None, eKeyModifiers.None);
            CranePropertiesCommand = Command.CreateNew(CraneProperties, AAb.ajX(4328), AAb.ajX(4329), AAb.ajX(4330), AAb.ajX(4331), eCommandLocation.Construction, eLicenseTypes.Pt4_7, eKeyModifiers.None, eKeyModifiers.None);
            ShowCranesCommand = Command.CreateNew(ToggleCraneViewState, AAb.ajX(4332), AAb.ajX(4333), AAb.ajX(4334), AAb.ajX(4335), eCommandLocation.View, eLicenseTypes.PtCXT, eKeyModifiers.None, eKeyModifiers.None);
            NameZonesCommand = Command.CreateNew(AutoPieceNumbers, AAb.ajX(4336), AAb.ajX(4337), AAb.ajX(4338), AAb.ajX(4339), eCommandLocation.Construction, eLicenseTypes.Pt4_7, eKeyModifiers.None, eKeyModifiers.None);

            // get macro templates
            var macrosPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            macrosPath = Path.GetDirectoryName(macrosPath); // get parent folder
            // The path is joined by plain concatenation rather than Path.Combine, so any separator
            // must come from the appended string.
            macroTemplatePath = macrosPath + AAb.ajX(4340);
            // File.ReadAllBytes throws if either template file is missing or unreadable, and the
            // manager is then not constructed.
            macroTemplate = File.ReadAllBytes(macroTemplatePath);
            secondMacroTemplatePath = macrosPath + AAb.ajX(4341);
            secondMacroTemplate = File.ReadAllBytes(secondMacroTemplatePath);

            // initialize events
            InitializeEvents();
        }

        void InitializeEvents()
        {
            MVM.PropertyChanged += OnMainVMPropertyChanged;
        }

        /// <summary>
        /// The two property-name checks are separate ifs, each compared against a looked-up name.
        /// </summary>
        void OnMainVMPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // tree changed
            if (args.PropertyName == AAb.ajX(4342))
            {
                // reset active crane and zone
                ActiveZone = null;
                // These assignments raise notifications through the property setters; clearing
                // CraneStatus does not.
                ActiveCrane = null;
                CraneStatus = null;

                // hook on active doc events
                if (MVM.ActiveDoc != null)
                {
                    // Removing before adding leaves one subscription per document even when this
                    // runs repeatedly for the same document.
                    MVM.ActiveDoc.PropertyChanged -= OnActiveDocPropertyChanged;
                    MVM.ActiveDoc.PropertyChanged += OnActiveDocPropertyChanged;

                    // show hide the zone locations
                    ShowHideMarkers();

                    // update ribbon
                    UpdateRibbon();

                    // set no active zone
                    ActiveZone = null;

                    // show all if there is no trial
                    if (!MVM.LicenseManager.LicenseActivationStatus[AAb.ajX(4285)])
                    {
                        // Runs only when the license status entry looked up by this key is false.
                        MVM.ViewManager.ShowAll();
                    }

                    // zoom to entities if imported from pm tracker
                    if (XcUtils.IsStructure(MVM.ActiveDoc))
                    {
                        // Only structure documents that already contain a load-list tree get
                        // ShowToSelectedItem turned on.
                        if (MVM.ActiveDoc.Trees.Any(t => t.Style == eTreeStyle.LoadList))
                        {
                            MVM.ViewManager.ShowToSelectedItem = true;
                        }
                    }
                }
            }

            // doc tabs changed
            if (args.PropertyName == AAb.ajX(4343))
            {
                var doc = MVM.ActiveDoc;

                // The tab checks below need an active document; without one nothing changes.
                if (doc == null) return;

                // return from pt tab
                if (MVM.SelectedRibbonTabIndex != 2 && MVM.PreviousRibbonTabIndex == 2)
                {
                    // Leaving tab 2 restores full visibility, undoing the piece hiding applied on
                    // entry.
                    MVM.ViewManager.HideLoadListPieces = false;
                    MVM.ViewManager.ShowAll();
                    // Keeps the load-list tree when any top-level item is accented or has accented
                    // entities; otherwise falls back to the space-style tree.
                    if (!doc.ActiveTree.Items.Any(i => i.HasAccentedEntities || i.IsAccented))
                    {
                        doc.SetTree(eTreeStyle.SpaceStyle);
                    }
                    MVM.ClearStatusMessage();

                    return;
                }
                else if (MVM.SelectedRibbonTabIndex == 2 && XcUtils.IsStructure(doc))
                {
                    // Entering tab 2 with a structure document hides load-list pieces and makes
                    // sure the load-list tree is active.
                    MVM.ViewManager.HideLoadListPieces = true;
                    var tree = doc.ActiveTree;
                    if (tree != null)
                    {
                        // SetTree is called only when the style actually differs, so re-entering
                        // the tab does not rebuild an existing load-list tree.
                        if (tree.Style != eTreeStyle.LoadList)
                        {
                            doc.SetTree(eTreeStyle.LoadList);
                        }
                        UpdateStatusMessage();
                    }
                }
            }
        }

        void OnActiveDocPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Document events are ignored unless both an active document and an active tree exist.
            var doc = MVM.ActiveDoc;

            if (doc == null || doc.ActiveTree == null)
            {
                return;
            }

            XcTree tree = doc.ActiveTree;

            if (tree.Style == eTreeStyle.LoadList)
            {
                // selection changed
                if (args.PropertyName == AAb.ajX(4288))
                {
                    // A selection change that leaves nothing selected is ignored, so the current
                    // crane and zone stay active.
                    var item = doc.SelectedEntity;
                    if (item == null) return;

                    // crane selected
                    if (item.ImgSource == AAb.ajX(4344))
                    {
                        // Clears all accents first so only the new crane, and possibly its zone,
                        // end up accented.
                        TreeUtils.DeAccentAll(tree.Items);

                        ActiveCrane = item;
                        ActiveCrane.IsAccented = true;

                        // Keeps the active zone only if it belongs to the newly selected crane;
                        // selecting crane B while a zone of crane A is active clears the zone.
                        if (ActiveZone != null && ActiveZone.Parent != ActiveCrane)
                        {
                            ActiveZone = null;
                        }
                        UpdateStatusMessage();
                    }

                    // zone selected
                    else if (item.ImgSource == AAb.ajX(4345))
                    {
                        TreeUtils.DeAccentAll(tree.Items);

                        // A zone's crane is taken to be its direct parent in the tree.
                        ActiveCrane = item.Parent;
                        ActiveCrane.IsAccented = true;
                        ActiveZone = item;
                        ActiveZone.IsAccented = true;
                        UpdateStatusMessage();
                    }

                    // other item selected, select its crane and zone
                    else
                    {
                        if (item.Parent != null)
                        {
                            // Walks up from the item's parent and stops at the nearest zone
                            // ancestor; if no ancestor is a zone, accents and the active crane and
                            // zone are left as they were.
                            for (var ancestor = item.Parent; ancestor != null; ancestor = ancestor.Parent)
                            {
                                if (ancestor.ImgSource == AAb.ajX(4345))
                                {
                                    TreeUtils.DeAccentAll(tree.Items);

                                    // A zone without a parent leaves ActiveCrane at its previous
                                    // value, although its accent was cleared just above.
                                    if (ancestor.Parent != null)
                                    {
                                        ActiveCrane = ancestor.Parent;
                                        ActiveCrane.IsAccented = true;
                                    }

                                    ActiveZone = ancestor;
                                    ActiveZone.IsAccented = true;

                                    UpdateStatusMessage();

                                    break;
                                }
                            }
                        }
                    }
                }
                else if (args.PropertyName == AAb.ajX(4348))
                {
                    // Any change under this property name only refreshes the status message.
                    UpdateStatusMessage();
                }

                // hide-show tree item
                else if (args.PropertyName == AAb.ajX(4349))
                {
                    // Passing null lets the view manager re-evaluate visibility for the tree items
                    // itself.
                    MVM.ViewManager.ShowHideTreeItems(null);
                }
            }

            // not load list
            else
            {
                // Any property change on a document whose active tree is not a load list clears
                // the crane status.
                CraneStatus = null;
            }
        }

        /// <summary>
        /// Entry point that AddCraneCommand binds to in the constructor; the work is done by
        /// GetAddCrane.
        /// </summary>
        public void AddCrane()
        {
            GetAddCrane();
        }
    }
}
