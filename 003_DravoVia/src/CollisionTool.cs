/*
 * Finds where the meshes of entities intersect, either within the active document or between the
 * active document and its loaded referenced documents, and lists those intersections in a tool
 * window. OnStart chooses the documents, records each mesh's draw colour through FindColors, may
 * ask whether only the selected entities take part, opens the window and starts the async
 * FindCollisions. FindCollisions runs the pairwise boolean tests on a background task and collects
 * XcCollision results, each holding a red intersection mesh. SetColors(true) then recolours the
 * models and UpdateCollisions filters the results by minimum volume into the bound collection.
 * OnClose restores the recorded colours through SetColors(false) and clears all shared state.
 */
using NLog;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    /// <summary>
    /// Runs as an outliner tool for every document type. The IsActive flag inherited from ToolBase
    /// also serves as the stop signal that the parallel worker loops poll.
    /// </summary>
    public class CollisionTool : ToolBase
    {
        #region Member variables

        /// <summary>
        /// Created for each run in OnStart and closed and nulled in OnClose. Closing it from the UI
        /// deactivates the tool through CollisionWindow_Closed.
        /// </summary>
        CollisionsWindow collisionWindow;
        /// <summary>
        /// Holds every result of the last run without filtering; filteredCollisions is the subset
        /// currently shown.
        /// </summary>
        List<XcCollision> collisions = new List<XcCollision>();
        ObservableCollection<XcCollision> filteredCollisions = new ObservableCollection<XcCollision>();
        double progress;
        /// <summary>
        /// Stays at 10 until FindCollisions replaces it with the number of entity pairs to test.
        /// </summary>
        double progressMax = 10;
        /// <summary>
        /// Measured in tenths of a cubic millimetre, so a value of 25 means a threshold of 2.5.
        /// </summary>
        int filterValue;
        bool progressVisible = true;
        List<XcDoc> docs = new List<XcDoc>();
        /// <summary>
        /// True only when the active document is IFC and referenced documents are loaded. It
        /// switches FindCollisions to comparing documents against each other.
        /// </summary>
        bool matchIFCDoc;

        XcCollision selectedCollision;
        /// <summary>
        /// For each document, maps an EntityId to its meshes' colours in mesh order. FindColors
        /// fills it and SetColors(false) reads it back by mesh index.
        /// </summary>
        Dictionary<XcDoc, Dictionary<int, List<XcColor>>> originalColors = new Dictionary<XcDoc, Dictionary<int, List<XcColor>>>();

        private Logger m_Logger = LogManager.GetCurrentClassLogger();

        #endregion

        #region Public properties

        /// <summary>
        /// Setting the value re-filters the results at once and notifies FilterText, whose text is
        /// derived from it.
        /// </summary>
        public int FilterValue
        {
            get
            {
                return filterValue;
            }
            set
            {
                filterValue = value;
                FirePropertyChanged("FilterValue");
                FirePropertyChanged("FilterText");
                UpdateCollisions();
            }
        }
        public string FilterText
        {
            // For example, a FilterValue of 15 displays a minimum volume of 1.5.
            get { return $"Collisions Min Volume {FilterValue / 10f} cubic mm"; }
        }
        public XcCollision SelectedCollision
        {
            get
            {
                return selectedCollision;
            }
            // A non-null selection zooms the view to the collision mesh's extents; setting null
            // only raises the notification.
            set
            {
                selectedCollision = value;
                FirePropertyChanged("SelectedCollision");

                if (selectedCollision != null)
                {
                    _mainVM.ViewManager.ZoomToFit(selectedCollision.CollisionMesh.GetExtents(true));
                    _mainVM.Refresh();
                }
            }
        }

        /// <summary>
        /// How far are we in the process.
        /// </summary>
        public double Progress
        {
            get { return progress; }
            set
            {
                progress = value;
                FirePropertyChanged("Progress");
            }
        }

        /// <summary>
        /// The maximum amount of progress.
        /// </summary>
        public double ProgressMax
        {
            get { return progressMax; }
            set
            {
                progressMax = value;
                FirePropertyChanged("ProgressMax");
            }
        }

        /// <summary>
        /// Show or hide the progress bar.
        /// </summary>
        public bool ProgressVisible
        {
            get { return progressVisible; }
            set
            {
                progressVisible = value;
                FirePropertyChanged("ProgressVisible");
            }
        }

        /// <summary>
        /// Exposes only the filtered collisions, never the full result list.
        /// </summary>
        public ObservableCollection<XcCollision> Collisions
        {
            get { return filteredCollisions; }
        }

        #endregion

        #region Constructor

        public CollisionTool(MainWindowViewModel mainVM) : base(
        mainVM: mainVM,
        license: eLicenseTypes.COLLISION_TOOL,
        docType: eDocType.ALL,
        treeStyle: eTreeStyle.REGULAR,
        icon: "Collisions",
        toolLocation: eCommandLocation.OUTLINER,
        cyteRelRequirements: eCyteRelRequirements.NONE)
        {
        }

        #endregion

        #region Tool events

        protected override void OnStart()
        {
            if (_mainVM.ActiveDoc == null)
            {
                IsActive = false;
                return;
            }

            // Resets the state from any earlier run before the documents are chosen again.
            matchIFCDoc = false;
            collisions.Clear();

            filteredCollisions.Clear();

            bool collideWithSelectedOnly = false;

            #region Get Collisions

            docs.Clear();
            originalColors.Clear();

            if (_mainVM.ActiveDoc.GetDocType() == eDocType.IFC)
            {
                GetLinkedDocuments();

                // GetLinkedDocuments adds nothing when no referenced documents are loaded, so a
                // count of 0 means the active document is checked against itself.
                if (docs.Count == 0)
                {
                    docs.Add(_mainVM.ActiveDoc);
                }
                else
                {
                    matchIFCDoc = true;
                }
            }
            else
            {
                docs.Add(_mainVM.ActiveDoc);
            }

            // Must run before FindCollisions, because SetColors(true) later overwrites the mesh
            // colours that are recorded here.
            FindColors();

            // Warn user that they selected multiple items, so we're not checking for collisions of just one.
            if (_mainVM.ActiveDoc.GetDocType() == eDocType.MODEL)
            {
                // Uses the same filter as the model branch of FindCollisions: concrete entities
                // and entities with that image source are left out.
                List<XcEntity> selectedEntities = _mainVM.ActiveDoc.GetSelectedEntities()
                                                                   .GetFlattenedEntities()
                                                                   .Where(a => !a.IsConcreteEntity() && a.ImgSource != "pack://application:,,,/EAConnect3;component/Images/Light_Bulb_16.png")
                                                                   .ToList();
                // The dialog appears only when more than one entity passes the filter. With zero
                // or one, collideWithSelectedOnly stays false and all visible entities are
                // checked.
                if (selectedEntities.Count > 1)
                {
                    OptionsDialogWindow optionsDialog = new OptionsDialogWindow();
                    optionsDialog.Message = "Collisions with Selected, or All Items?";
                    optionsDialog.Note = "Choose if only the Selected collisions should be calculated.";

                    OptionsDialogButton optionOne = new OptionsDialogButton();
                    OptionsDialogButton optionTwo = new OptionsDialogButton();

                    optionOne.OptionText = "Collisions with Selected Only";
                    optionTwo.OptionText = "Collisions with all Visible Entities";

                    optionOne.UriString = "../DravoVia.UI;component/Images/Cancel_16.png";
                    optionTwo.UriString = "../DravoVia.UI;component/Images/Camera_16.png";

                    optionsDialog.Options.Add(optionOne);
                    optionsDialog.Options.Add(optionTwo);

                    optionsDialog.Owner = App.Current.MainWindow;

                    bool? result = optionsDialog.ShowDialog();

                    // Cancelling the dialog deactivates the tool before any window opens or any
                    // search starts.
                    if (result == true)
                    {
                        collideWithSelectedOnly = optionsDialog.OptionOneBool;
                    }
                    else
                    {
                        IsActive = false;
                        return;
                    }
                }
            }

            Progress = 0;
            ProgressVisible = true;

            collisionWindow = new CollisionsWindow(this);
            collisionWindow.Owner = App.Current.MainWindow;
            collisionWindow.Show();

            collisionWindow.Closed += CollisionWindow_Closed;

            // FindCollisions is async void, so OnStart returns while the search is still running
            // and the results arrive later.
            FindCollisions(!collideWithSelectedOnly);

            #endregion
        }

        /// <summary>
        /// Rebuilds the shown list and the mesh visibility from the full result list.
        /// </summary>
        void UpdateCollisions()
        {
            filteredCollisions.Clear();
            foreach (XcCollision collision in collisions)
            {
                // The comparison is strict: with FilterValue 0, only collisions with a volume
                // above 0 are listed, and one exactly at the threshold is hidden.
                if (collision.Volume > (FilterValue / 10f))
                {
                    filteredCollisions.Add(collision);
                    collision.CollisionMesh.IsVisible = true;
                }
                else
                {
                    collision.CollisionMesh.IsVisible = false;
                }
            }

            FirePropertyChanged("Collisions");
            _mainVM.Refresh();
        }

        /// <summary>
        /// With true, it sets every model mesh to the colour (65, R, G, B) built from its
        /// geometry's colour and shows the collision meshes. With false, it restores the recorded
        /// colours and hides the collision meshes.
        /// </summary>
        void SetColors(bool useRed)
        {
            if (useRed)
            {
                // Make shapes red
                foreach (XcDoc doc in docs)
                {
                    foreach (XcEntity entity in doc.ActiveTree.GetFlatTreeItems(true))
                    {
                        if (entity.Geometry is XcModel && entity.Geometry != null && entity.Geometry.EntityId != -1)
                        {
                            foreach (XcMesh mesh in (entity.Geometry as XcModel).Meshes)
                            {
                                mesh.DrawColor = new XcColor(65, entity.Geometry.DrawColor.R, entity.Geometry.DrawColor.G, entity.Geometry.DrawColor.B);
                            }
                        }
                    }
                }

                // Every collision mesh is made visible here, whatever the filter;
                // UpdateCollisions, which runs next in FindCollisions, hides those below the
                // threshold.
                foreach (XcCollision collision in collisions)
                {
                    collision.CollisionMesh.IsVisible = true;
                }
            }
            else
            {
                // Return shapes to original colors
                foreach (XcDoc doc in docs)
                {
                    // Colours are restored by mesh index, so this step relies on each model
                    // keeping the mesh count it had when FindColors ran.
                    Dictionary<int, List<XcColor>>? kvp = originalColors[doc];

                    if (kvp != null)
                    {
                        foreach (XcEntity entity in doc.ActiveTree.GetFlatTreeItems(true))
                        {
                            // If it's an IFC entity, then set color back to orginal color.
                            if (entity.Geometry != null && entity.Geometry.EntityId != -1 && entity.Geometry is XcModel && entity.Geometry.EntityId != -1)
                            {
                                for (int i = 0; i < (entity.Geometry as XcModel).Meshes.Count; i++)
                                {
                                    (entity.Geometry as XcModel).Meshes[i].DrawColor = kvp[entity.Geometry.EntityId][i];
                                }
                            }
                        }
                    }
                }

                foreach (XcCollision collision in collisions)
                {
                    collision.CollisionMesh.IsVisible = false;
                }
            }

            _mainVM.Refresh();
        }

        /// <summary>
        /// Clearing IsActive also stops the worker loops in FindCollisions, which check it before
        /// each entity pair.
        /// </summary>
        void CollisionWindow_Closed(object sender, EventArgs e)
        {
            IsActive = false;
            ProgressVisible = true;
        }

        protected override void OnClose()
        {
            // Colours are restored before docs and originalColors are cleared, because SetColors
            // reads both.
            SetColors(false);

            filteredCollisions.Clear();
            collisions.Clear();

            docs.Clear();
            originalColors.Clear();

            matchIFCDoc = false;

            if (collisionWindow != null)
            {
                collisionWindow.Close();
                collisionWindow = null;
            }
        }

        protected override void OnActiveDocChanged(XcDoc doc)
        {
            // Any change of active document ends the tool, which runs OnClose cleanup.
            IsActive = false;
        }

        #endregion

        #region Logic

        /// <summary>
        /// Chooses one of three modes: IFC documents against each other, one IFC document against
        /// itself, or one model document against itself. View manipulation stays disabled until the
        /// search ends.
        /// </summary>
        async private void FindCollisions(bool useAllItems = true)
        {
            _mainVM.ViewManager.ManipulationEnabled = false;

            if (matchIFCDoc)
            {
                try
                {
                    // Walks every ordered pair of distinct documents, so each pair of documents is
                    // searched twice, once in each order; three documents give six searches.
                    foreach (XcDoc doc1 in docs)
                    {
                        foreach (XcDoc doc2 in docs)
                        {
                            if (doc1 != doc2)
                            {
                                List<XcEntity> items1 = doc1.ActiveTree.GetFlatTreeItems(true);
                                List<XcEntity> items2 = doc2.ActiveTree.GetFlatTreeItems(true);

                                ProgressMax = items1.Count * items2.Count;


                                // The synchronous worker runs on a thread-pool task. Awaiting it
                                // returns here on the calling context, where collisions is
                                // updated.
                                var task = Task.Factory.StartNew(() => FindCollisions(items1, items2, doc1.Filename, doc2.Filename));
                                await task;
                                var results = task.Result;

                                foreach (XcCollision collision in results)
                                {
                                    collisions.Add(collision);
                                }

                                ProgressVisible = false;
                            }
                        }
                    }
                }
                catch
                {
                    // Any exception ends the run after logging, so the manipulation, colour and
                    // filtering steps after the branches are not reached.
                    m_Logger.Warn("CollisionTool - Error matching Doc: Unknown error");
                    return;
                }
            }
            else if (_mainVM.ActiveDoc.GetDocType() == eDocType.IFC)
            {
                var doc = _mainVM.ActiveDoc;
                List<XcEntity> items = doc.ActiveTree.GetFlatTreeItems(true);
                // Unlike the model branch, this keeps only the concrete entities.
                items = items.Where(XcUtils.IsConcreteEntity).ToList();

                // One Progress step is counted for each ordered pair, including an entity paired
                // with itself, so 40 items give a maximum of 1600.
                ProgressMax = items.Count * items.Count;

                var task = Task.Factory.StartNew(() => FindCollisions(items, items, filename: "", filename2: ""));
                await task;
                var results = task.Result;

                foreach (XcCollision collision in results)
                {
                    collisions.Add(collision);
                }

                ProgressVisible = false;
            }
            else
            {
                var doc = _mainVM.ActiveDoc;
                List<XcEntity> items;
                // Either every visible entity passing the filter or only the filtered selection,
                // depending on the dialog answer in OnStart.
                if (useAllItems)
                {
                    items = doc.ActiveTree.GetFlatTreeItems(true);
                    items = items.Where(a => !a.IsConcreteEntity() && a.ImgSource != "pack://application:,,,/EAConnect3;component/Images/Light_Bulb_16.png").ToList();

                }
                else
                {
                    List<XcEntity> selectedItems = _mainVM.ActiveDoc.GetSelectedEntities()
                                                                    .GetFlattenedEntities()
                                                                    .Where(a => !a.IsConcreteEntity() && a.ImgSource != "pack://application:,,,/EAConnect3;component/Images/Light_Bulb_16.png")
                                                                    .ToList();

                    items = selectedItems;
                }

                ProgressMax = items.Count * items.Count;

                var task = Task.Factory.StartNew(() => FindCollisions(items, items, filename: "", filename2: ""));
                await task;
                var results = task.Result;

                foreach (XcCollision collision in results)
                {
                    collisions.Add(collision);
                }


                ProgressVisible = false;
            }

            _mainVM.ViewManager.ManipulationEnabled = true;

            SetColors(true);

            UpdateCollisions();
        }

        /// <summary>
        /// Tests each source entity against each target entity in parallel and returns the
        /// collisions found. Pairs of an entity with itself, pairs with a null IfcObj and pairs
        /// without XcModel geometry are skipped but still counted as progress.
        /// </summary>
        ConcurrentBag<XcCollision> FindCollisions(List<XcEntity> source, List<XcEntity> target, string filename = "", string filename2 = "")
        {
            var results = new ConcurrentBag<XcCollision>();

            XcLayer layer = GetLayer();

            Parallel.ForEach(source, item1 =>
            {
                // These IsActive checks let a closed window stop the search early.
                if (IsActive == false)
                    return;

                foreach (XcEntity item2 in target)
                {
                    if (IsActive == false)
                        return;

                    if (item1 == item2)
                    {
                        Progress++;
                        continue;
                    }
                    else if (item1.IfcObj == null || item2.IfcObj == null)
                    {
                        Progress++;
                        continue;
                    }

                    XcModel m1 = item1.Geometry as XcModel;
                    XcModel m2 = item2.Geometry as XcModel;

                    if (m1 == null || m2 == null)
                    {
                        Progress++;
                        continue;
                    }

                    foreach (XcMesh mesh1 in m1.Meshes)
                    {
                        foreach (XcMesh mesh2 in m2.Meshes)
                        {
                            XcExtents extents1 = mesh1.GetExtents(true);
                            XcExtents extents2 = mesh2.GetExtents(true);

                            // A bounding-box overlap test within a tolerance of 0.0001 and a
                            // minimum of two faces per mesh rule out pairs before the costly
                            // boolean step.
                            if (extents1 != null && extents2 != null && mesh1.MeshData.SimpleFaces.Count > 1 && mesh2.MeshData.SimpleFaces.Count > 1)
                            {
                                if (extents1.IntersectsWith(extents2, 0.0001f))
                                {
                                    // Doing Boolean operation on the Meshes

                                    XcMesh m = mesh1.Clone(true);
                                    // The mesh transform is reset to identity and then applied to
                                    // the geometry, so both copies are in the same coordinate
                                    // space for the boolean operation.
                                    m.Transform = XcMatrix.Identity;
                                    m.TransformBy(mesh1.Transform);

                                    XcMesh m3 = mesh2.Clone(true);
                                    m3.Transform = XcMatrix.Identity;
                                    m3.TransformBy(mesh2.Transform);

                                    XcMesh intersection = (new BooleanModeller(m, m3)).GetIntersection();

                                    // An intersection counts as a collision only when it has more
                                    // than three vertices.
                                    if (intersection != null && intersection.MeshData.Vertices.Length > 3)
                                    {
                                        // Scans the results gathered so far for a collision with
                                        // the same entity pair and file names, so a pair with
                                        // several intersecting meshes is recorded only once.
                                        XcCollision? check = results.FirstOrDefault(a => a.Equals(item1, item2, filename, filename2));

                                        // If not one of the same collisions, add it
                                        if (check == null)
                                        {
                                            intersection.DrawColor = XcColor.Red;
                                            intersection.TopMostPriority = eTopMostPriority.ENTITY;

                                            // The mesh stays hidden until SetColors and
                                            // UpdateCollisions decide whether to show it.
                                            intersection.IsVisible = false;

                                            // The layer's geometry is shared by all parallel
                                            // iterations, so additions go through its lock.
                                            lock (layer.LayerLock)
                                                layer.Geometry.Add(intersection);

                                            XcCollision collision = new XcCollision(item1, filename, item2, filename2, intersection);

                                            results.Add(collision);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    Progress++;
                }
            });

            return results;
        }

        /// <summary>
        /// Records the current mesh colours of every model geometry whose EntityId is not -1. When
        /// entities share an EntityId, the one read last wins.
        /// </summary>
        void FindColors()
        {
            foreach (XcDoc doc in docs)
            {
                if (!originalColors.ContainsKey(doc))
                {
                    originalColors.Add(doc, new Dictionary<int, List<XcColor>>());
                }

                Dictionary<int, List<XcColor>> dict = originalColors[doc];

                foreach (XcEntity entity in doc.ActiveTree.GetFlatTreeItems(true))
                {
                    if (entity.Geometry is XcModel && entity.Geometry != null && entity.Geometry.EntityId != -1)
                    {
                        List<XcColor> colors = new List<XcColor>();

                        foreach (XcMesh mesh in (entity.Geometry as XcModel).Meshes)
                        {
                            colors.Add(mesh.DrawColor);
                        }

                        dict[entity.Geometry.EntityId] = colors;
                    }
                }
            }
        }

        /// <summary>
        /// Adds all loaded referenced documents and then the active document. Nothing is added when
        /// no referenced documents are loaded, which lets OnStart detect the single-document case.
        /// </summary>
        void GetLinkedDocuments()
        {
            if (_mainVM.ActiveDoc == null)
            {
                return;
            }

            if (_mainVM.ReferencedDocsManager.LoadedDocs.Count == 0)
            {
                return;
            }

            foreach (XcDoc doc in _mainVM.ReferencedDocsManager.LoadedDocs)
            {
                docs.Add(doc);
            }

            docs.Add(_mainVM.ActiveDoc);
        }

        #endregion
    }
}
