/*
 * Keeps a scene layer in step with the markup selected in the active document, and turns the
 * document's markup tree into commands to add, delete, reorder, drag, copy and paste markups and
 * their shapes. When the active document reports a new SelectedMarkup,
 * MarkupManager_ComponentSelectedEvent assigns Markup, which refills the layer from that markup's
 * shapes. Unless LinkedMarkupSuppressed is set, the same handler also restores the markup's tools,
 * linked entity selection and camera. Shapes are drawn through a ShapeJig: CreateShape prepares
 * and starts it, and ShapeJig_OnEnd stores the finished shape in both the layer and the current
 * markup.
 */
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.Settings;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using DravoVia.Commands;

namespace DravoVia
{
    /// <summary>
    /// Markup methods that are not directly related to commands 
    /// </summary>
    public class MarkupManager
    {
        /// <summary>
        /// Name given to a markup with no selected entities; AddMarkup also compares against it to
        /// tell whether a real name has been started yet.
        /// </summary>
        private const string DefaultMarkupName = "New Markup";

        private MainWindowViewModel mainVM;
        /// <summary>
        /// Holds exactly the shapes of the current markup; the Markup setter clears and refills it,
        /// and shape creation and deletion keep it in step with markup.Shapes.
        /// </summary>
        private XcLayer markupLayer = new XcLayer();
        private ShapeJig? shapeJig;
        private XcMarkup? markup;
        /// <summary>
        /// Choices offered for accountability types: an empty entry first, then each configured
        /// type value, rebuilt whenever the settings list changes.
        /// </summary>
        private ObservableCollection<string> typesCollection = new ObservableCollection<string>();
        private ObservableCollection<string> accountabilityCollection = new ObservableCollection<string>();
        /// <summary>
        /// When true, a change of SelectedMarkup still updates Markup and the layer, but skips
        /// restoring the markup's tools, linked entities and camera.
        /// </summary>
        private bool linkedMarkupSuppressed = false;

        #region Variables

        /// <summary>
        /// Add Markup Command
        /// </summary>
        public Command AddMarkupCommand { get; set; }

        /// <summary>
        /// Add Folder Command
        /// </summary>
        public Command AddFolderCommand { get; set; }

        /// <summary>
        /// Delete Markup Command
        /// </summary>
        public Command DeleteMarkupCommand { get; set; }

        /// <summary>
        /// Move Markup Up Command
        /// </summary>
        public Command MoveMarkupUpCommand { get; set; }

        /// <summary>
        /// Move Markup Down Command
        /// </summary>
        public Command MoveMarkupDownCommand { get; set; }

        /// <summary>
        /// Create Shape Command
        /// </summary>
        public Command CreateShapeCommand { get; set; }

        /// <summary>
        /// Delete Shape Command
        /// </summary>
        public Command DeleteShapeCommand { get; set; }

        /// <summary>
        /// Copy Markup Command
        /// </summary>
        public Command CopyMarkupCommand { get; set; }

        /// <summary>
        /// Paste Markup Command
        /// </summary>
        public Command PasteMarkupCommand { get; set; }

        /// <summary>
        /// XcMarkup
        /// </summary>
        public XcMarkup? Markup
        {
            get => markup;
            set
            {
                // Only a different reference triggers the rebuild, so assigning the same markup
                // again neither clears the layer nor calls Refresh.
                if (this.markup != value)
                {
                    this.markup = value;
                    // Clearing first means assigning null leaves the layer empty, and a new markup
                    // never shows shapes left over from the previous one.
                    this.markupLayer.Clear();
                    if (this.markup != null && this.markup.Shapes.Count > 0)
                    {
                        foreach (XcShapeBase shape in this.markup.Shapes)
                            this.markupLayer.Geometry.Add(shape);
                    }

                    mainVM.Refresh();
                }
            }
        }

        public ObservableCollection<string> TypesCollection => typesCollection;

        public ObservableCollection<string> AccountabilityCollection => accountabilityCollection;

        public bool LinkedMarkupSuppressed
        {
            get => linkedMarkupSuppressed;
            set => linkedMarkupSuppressed = value;
        }

        public ShapeJig? ShapeJig => shapeJig;

        #endregion Variables

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public MarkupManager(MainWindowViewModel mainVM)
        {
            this.mainVM = mainVM;
            // The layer is registered with the scene before its flags are set, so the scene holds
            // this same instance with depth buffering off and an Order one above its starting
            // value.
            this.mainVM.Scene.AddLayer("Markup", markupLayer);
            this.markupLayer.IsDepthBufferEnabled = false;
            this.markupLayer.Order = this.markupLayer.Order + 1;
            // Subscribing here is what links future ActiveDoc changes to this manager; without it
            // no SelectedMarkup change would ever reach the layer.
            AddSubscriptions();
            this.shapeJig = new ShapeJig(mainVM);
            // The jig's own layer is marked as not sectionable, so shapes being drawn are not
            // treated as sectionable scene content.
            this.shapeJig.Layer.IsSectionable = false;

            AddMarkupCommand = Command.CreateNew(() => AddMarkup(), "add markup",
                "cmd/Descriptions/AddMarkup",
                "AddMarkupIconFormat", "",
                eCommandLocation.MARKUPS, eLicenseTypes.ALL, eKeyModifiers.None, eKeyModifiers.None, "");

            AddFolderCommand = Command.CreateNew(() => AddFolder(), "add folder",
                "cmd/Descriptions/AddFolder",
                "AddFolderIconFormat", "",
                eCommandLocation.MARKUPS, eLicenseTypes.ALL, eKeyModifiers.None, eKeyModifiers.None, "");

            DeleteMarkupCommand = Command.CreateNew(() => DeleteMarkup(), "delete markup",
                "cmd/Descriptions/DeleteMarkup",
                "DeleteMarkupIconFormat", "",
                eCommandLocation.MARKUPS, eLicenseTypes.ALL, eKeyModifiers.None, eKeyModifiers.None, "");

            MoveMarkupUpCommand = Command.CreateNew(() => MoveMarkupUp(), "move markup up",
                "cmd/Descriptions/MoveMarkupUp",
                "MoveMarkupUpIconFormat", "",
                eCommandLocation.MARKUPS, eLicenseTypes.ALL, eKeyModifiers.None, eKeyModifiers.None, "");

            MoveMarkupDownCommand = Command.CreateNew(() => MoveMarkupDown(), "move markup down",
                "cmd/Descriptions/MoveMarkupDown",
                "MoveMarkupDownIconFormat", "",
                eCommandLocation.MARKUPS, eLicenseTypes.ALL, eKeyModifiers.None, eKeyModifiers.None, "");

            CreateShapeCommand = Command.CreateNew(() => CreateShape(), "create markup shape");
            DeleteShapeCommand = Command.CreateNew(() => DeleteShape(), "delete markup shape");

            CopyMarkupCommand = Command.CreateNew(() => CopyMarkupToClipboard(), "copy markup");
            PasteMarkupCommand = Command.CreateNew(() => PasteMarkupFromClipboard(), "paste markup");

            // The handler is attached before the first fill; both the fill and the handler produce
            // the same list, an empty entry followed by each type's Value.
            this.mainVM.Settings.AccountabilitySettings.Types.CollectionChanged += AccountabilityTypes_CollectionChanged;
            typesCollection.Add(string.Empty);
            foreach (AccountabilityType type in this.mainVM.Settings.AccountabilitySettings.Types)
            {
                this.typesCollection.Add(type.Value);
            }
            // The first entry is an empty string, so the list always offers a blank choice ahead
            // of the fixed accountability values.
            accountabilityCollection.Add("");
            accountabilityCollection.Add("Unknown");
            accountabilityCollection.Add("SideA");
            accountabilityCollection.Add("SideB");
            accountabilityCollection.Add("Point1");
            accountabilityCollection.Add("Point2");
            accountabilityCollection.Add("Point3");
            accountabilityCollection.Add("Point4");
        }

        private void AccountabilityTypes_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Any kind of change (add, remove, move, reset) rebuilds the whole list from the
            // settings rather than applying the single change.
            typesCollection.Clear();
            typesCollection.Add(string.Empty);
            foreach (AccountabilityType type in this.mainVM.Settings.AccountabilitySettings.Types)
            {
                this.typesCollection.Add(type.Value);
            }
        }

        private void AddSubscriptions()
        {
            this.mainVM.PropertyChanged += MainVM_ActiveDocChangedEvent;
            return;
        }

        private void MainVM_ActiveDocChangedEvent(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ActiveDoc")
            {
                // Removing the handler before adding it stops the same document from getting a
                // second subscription when it becomes active again.
                if (this.mainVM.ActiveDoc != null)
                {
                    this.mainVM.ActiveDoc.PropertyChanged -= MarkupManager_ComponentSelectedEvent;
                    this.mainVM.ActiveDoc.PropertyChanged += MarkupManager_ComponentSelectedEvent;
                }
            }
            return;
        }
        #endregion Constructors

        /// <summary>
        /// Create a shape that will accompany a markup.  This event is raised on a Create New Shape command.
        /// </summary>
        public void CreateShape()
        {
            XcDoc? doc = mainVM.ActiveDoc;
            if (doc == null) return;

            // Rebuilds the jig shape from the markup's current shape index and draw color before
            // any check, so the jig never starts with a stale type or color.
            UpdateShapeJigShape();

            // The jig starts only when a markup is selected and the index maps to a known shape
            // type; otherwise the user is asked to select or add a markup.
            if (mainVM.ActiveDoc!.SelectedMarkup != null && this.shapeJig!.Shape != null)
            {
                // The handler is attached for each start and ShapeJig_OnEnd detaches it, so one
                // finished drawing is handled exactly once.
                this.shapeJig!.OnJigEnd += ShapeJig_OnEnd;
                this.shapeJig.Start();
                mainVM.Refresh();
            }
            else
            {
                mainVM.DisplayMessage("Please select/add a Markup to continue.");
            }
        }

        public void DeleteShape()
        {
            XcDoc? doc = mainVM.ActiveDoc;
            if (doc == null) return;

            if (mainVM.ActiveDoc!.SelectedMarkup != null && mainVM.ActiveDoc.SelectedMarkup.Shapes.Count > 0)
            {
                // Removes the most recently added shape, since shapes are appended in creation
                // order; a markup with no shapes leaves the method doing nothing.
                XcShapeBase shape = mainVM.ActiveDoc.SelectedMarkup.Shapes.Last<XcShapeBase>();
                // The shape is taken out of both the layer and the markup so the view and the
                // stored markup stay identical.
                this.markupLayer!.Geometry!.Remove(shape);
                mainVM.ActiveDoc.SelectedMarkup.Shapes.Remove(shape);
                mainVM.Refresh();
            }                
        }

        /// <summary>
        /// OnEnd event from the Shape Jig
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShapeJig_OnEnd(object? sender, EventArgs e)
        {
            // Detached first so a later jig run does not call this handler twice.
            this.shapeJig!.OnJigEnd -= ShapeJig_OnEnd;

            if (markup == null)
                return;

            // The jig's shape object is stored directly; the next CreateShape makes a new instance
            // for each of the four handled types, so the stored shape is not drawn over.
            if (shapeJig?.Shape != null)
            {
                this.markupLayer.Geometry.Add(shapeJig.Shape);
                this.markup.Shapes.Add(shapeJig.Shape);
            }
            else
            {
                // Writing 0 and then the saved index makes any logic tied to a change of
                // SelectedShapeIndex run again for the saved value; when the saved index is
                // already 0, both writes are 0.
                int savedIndex = markup.SelectedShapeIndex;
                markup.SelectedShapeIndex = 0;
                markup.SelectedShapeIndex = savedIndex;
            }
        }

        private async void MarkupManager_ComponentSelectedEvent(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "SelectedMarkup")
            {
                // Assigning Markup here is what refreshes the markup layer for the newly selected
                // markup, including null when the selection is cleared.
                this.Markup = this.mainVM.ActiveDoc!.SelectedMarkup;

                if (this.Markup != null && !LinkedMarkupSuppressed)
                {
                    this.mainVM.ActiveDoc.DeselectAll();
                    // For a production assembly the whole model is hidden and only the concrete
                    // panel entity, when one is found, is shown again before the linked entities
                    // are revealed.
                    if (XcUtils.IsProductionAssembly(this.mainVM.ActiveDoc))
                    {
                        this.mainVM.ActiveDoc.HideAll();
                        XcEntity? panelEntity = XcUtils.GetPAConcreteEntity(this.mainVM.ActiveDoc.ActiveTree.GetFlatTreeItems());
                        if (panelEntity != null)
                        {
                            panelEntity.IsVisible = true;
                        }
                    }
                    // Tools are only turned on from the flags AddMarkup saved; a tool whose flag
                    // is false is left as it is, not switched off.
                    if (this.Markup.ErectionDimToolRunning)
                    {
                        mainVM.Tools[nameof(ErectionDimensionTool)].IsActive = true;
                    }
                    if (this.Markup.ErectionEmbedPlanToolRunning)
                    {
                        mainVM.Tools[nameof(ErectionEmbedPlanTool)].IsActive = true;
                    }
                    if (this.Markup.ErectionWallLayoutToolRunning)
                    {
                        mainVM.Tools[nameof(ErectionWallLayoutTool)].IsActive = true;
                    }
                    // The await returns control to the code that changed SelectedMarkup and
                    // resumes afterwards, so that code's remaining work, such as AddMarkup storing
                    // the camera, happens before the linked entities and camera are applied.
                    await Task.Factory.StartNew(() => System.Threading.Thread.Sleep(1));

                    List<XcEntity> flatTreeEntities = this.mainVM.ActiveDoc.ActiveTree.GetFlatTreeItems();
                    List<XcEntity> linkedEntities = new List<XcEntity>();
                    // Each linked Guid is matched against the flattened tree; Guids with no
                    // matching entity are skipped, so a markup whose entities were removed still
                    // opens.
                    foreach (Guid guid in this.Markup.LinkedEntityGuids)
                    {
                        XcEntity? foundEntity = flatTreeEntities.FirstOrDefault(E => E.Guid == guid);
                        if (foundEntity != null)
                        {
                            foundEntity.IsVisible = true;
                            linkedEntities.Add(foundEntity);
                        }
                    }

                    // Only the entities that were found are made visible and selected, after
                    // DeselectAll cleared the previous selection.
                    this.mainVM.ActiveDoc.SelectEntities(linkedEntities);

                    // Restores the camera position and orthographic zoom saved with the markup,
                    // then text orientation is reset to suit the new view.
                    this.mainVM.Scene.ActiveCamera.Transform = this.Markup.CameraTransform;
                    this.mainVM.Scene.ActiveCamera.OrthoZoom = this.Markup.CameraZoom;
                    this.mainVM.ViewManager.SetTextOrientation();
                }
            }
            else if (e.PropertyName == "Refresh")
            {
                // On a document refresh the jig shape is rebuilt too, so a changed shape index or
                // draw color applies to the next shape drawn.
                this.mainVM.Refresh();
                UpdateShapeJigShape();
            }
        }

        /// <summary>
        ///  Update Shape Jig Type
        /// </summary>
        public void UpdateShapeJigShape()
        {
            if (this.markup != null && shapeJig != null)
            {
                // The cast applies before the addition, so index 0 maps to the eShape3dType member
                // with value 1, index 1 to value 2, and so on.
                switch ((eShape3dType)this.markup.SelectedShapeIndex + 1)
                {
                    case eShape3dType.RECTANGLE:
                        {
                            this.shapeJig.Shape = new XcRectangle();
                            shapeJig.Shape.DrawColor = this.markup.DrawColor;
                            return;
                        }
                    case eShape3dType.ELLIPSE:
                        {
                            this.shapeJig.Shape = new XcEllipse();
                            shapeJig.Shape.DrawColor = this.markup.DrawColor;
                            return;
                        }
                    case eShape3dType.ARROW:
                        {
                            this.shapeJig.Shape = new XcArrow();
                            shapeJig.Shape.DrawColor = this.markup.DrawColor;
                            return;
                        }
                    case eShape3dType.CLOUD:
                        {
                            this.shapeJig.Shape = new XcCloud();
                            shapeJig.Shape.DrawColor = this.markup.DrawColor;
                            return;
                        }
                    // An index outside the four handled types leaves the jig's current shape
                    // untouched, which may be null if none was ever set.
                    default:
                        return;
                }
            }
            return;
        }

        /// <summary>
        /// Add Folder event
        /// </summary>
        public void AddFolder()
        {
            XcDoc? doc = mainVM.ActiveDoc;
            if (doc == null)
                return;

            XcMarkup markup = new XcMarkup();
            // The "folder" image source is the marker AddMarkup and DragDropMarkup test to treat a
            // markup as a folder.
            markup.ImgSource = "folder";
            markup.Name = "Markup Folder";
            string currentWindowsUser = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
            markup.Author = currentWindowsUser;
            // Folders are always added at the root, whatever markup is selected.
            doc.Markups.Add(markup);
            markup.IsSelected = true;
            // Setting SelectedMarkup after IsSelected lets the document's change notification
            // drive MarkupManager_ComponentSelectedEvent with the folder already marked as
            // selected.
            doc.SelectedMarkup = markup;
        }

        public void AddMarkup()
        {
            XcDoc? doc = mainVM.ActiveDoc;
            if (doc == null)
                return;

            string name = DefaultMarkupName;

            List<XcEntity> xcEntities = doc.GetSelectedEntities();
            XcMarkup markup = new XcMarkup();

            // Builds the name from the selected entities' tree names; for entities named A, B and
            // C the result is "A : B : C", and with no selection it stays "New Markup".
            foreach (XcEntity ent in xcEntities)
            {
                if (name == DefaultMarkupName)
                {
                    name = ent.TreeName!;
                }
                else
                {
                    name += " : " + ent.TreeName;
                }
                // Every selected entity is linked by Guid, which is how
                // MarkupManager_ComponentSelectedEvent later finds and reselects them.
                markup.LinkedEntityGuids.Add(ent.Guid);
            }

            markup.Name = name;
            markup.ImgSource = "shapes";
            string currentWindowsUser = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
            markup.Author = currentWindowsUser;
            // The "/" in the format is the current culture's date separator, so the stored text
            // depends on the machine's culture.
            markup.Date = DateTime.Today.Date.ToString("MM/dd/yy");

            // The active state of each erection tool is saved so that selecting this markup later
            // can turn the same tools back on.
            markup.ErectionDimToolRunning = this.mainVM.Tools[nameof(ErectionDimensionTool)].IsActive;
            markup.ErectionEmbedPlanToolRunning = this.mainVM.Tools[nameof(ErectionEmbedPlanTool)].IsActive;
            markup.ErectionWallLayoutToolRunning = this.mainVM.Tools[nameof(ErectionWallLayoutTool)].IsActive;
            if (doc.SelectedMarkup != null)
            {
                // The parent is searched only among the root markups' direct children, so a
                // selection nested deeper than one level sends the new markup to the root.
                XcMarkup? parent = doc.Markups.FirstOrDefault(x => x.Children.Contains(doc.SelectedMarkup));
                // A selected folder receives the new markup as a child; a selected markup inside a
                // folder gets it as a sibling; anything else adds it at the root.
                if (doc.SelectedMarkup.ImgSource == "folder")
                {
                    doc.SelectedMarkup.Children.Add(markup);
                }
                else if (parent != null)
                {
                    parent.Children.Add(markup);
                }
                else
                {
                    doc.Markups.Add(markup);
                }
            }
            else
            {
                doc.Markups.Add(markup);
            }
            markup.IsSelected = true;
            doc.SelectedMarkup = markup;
            // Listeners are added after the markup is placed and selected.
            doc.AddMarkupListeners(markup);

            // This relies on Markup already being the new markup, which the SelectedMarkup handler
            // assigns; if that handler runs synchronously it is paused at its await here, so the
            // camera stored now is the one it then applies.
            this.Markup!.CameraTransform = mainVM.Scene.ActiveCamera.Transform;
            this.Markup.CameraZoom = mainVM.Scene.ActiveCamera.OrthoZoom;
        }

        /// <summary>
        /// Delete the selected Markups
        /// </summary>
        public void DeleteMarkup()
        {
            if (this.mainVM.ActiveDoc == null)
                return;

            if (this.mainVM.ActiveDoc.SelectedMarkup != null)
            {
                // With the setting on, the whole delete is refused if any selected markup has a
                // different author, so nothing is removed partly.
                if (this.mainVM.Settings.UserSettings.PreventMarkupDeletes)
                {
                    string currentWindowsUser = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
                    XcMarkup? otherAuthorMarkup = GetSelectedMarkups().FirstOrDefault(x => x.Author != currentWindowsUser);
                    if (otherAuthorMarkup != null)
                    {
                        this.mainVM.DisplayMessage("Only the author can delete this markup: " + otherAuthorMarkup.Author);
                        return;
                    }
                }
                // GetSelectedMarkups returns a new list, so removing markups from the document's
                // collections inside this loop does not disturb the iteration.
                foreach (XcMarkup markup in GetSelectedMarkups())
                {
                    this.mainVM.ActiveDoc.RemoveMarkupListeners(markup);
                    // A selected child whose folder was removed earlier in the loop is no longer
                    // found under doc.Markups, so the root Remove simply finds nothing for it.
                    XcMarkup? parent = GetParentMarkup(markup, this.mainVM.ActiveDoc.Markups);
                    if (parent == null)
                    {
                        this.mainVM.ActiveDoc.Markups.Remove(markup);
                    }
                    else
                    {
                        parent.Children.Remove(markup);
                    }
                }
            }
        }

        /// <summary>
        ///  Move Markup up
        /// </summary>
        public void MoveMarkupUp()
        {
            if (this.mainVM.ActiveDoc == null)
                return;

            // Only the first selected markup moves, taken in the order GetSelectedMarkups builds:
            // root markups first, each followed by its selected children.
            XcMarkup? selectedMarkup = GetSelectedMarkups().FirstOrDefault();
            if (selectedMarkup != null)
            {
                // The markup is moved within the collection that holds it, either the root list or
                // its parent's Children, so it never changes level.
                XcMarkup? parent = GetParentMarkup(selectedMarkup, this.mainVM.ActiveDoc.Markups);
                if (parent == null)
                {
                    MoveMarkupUp(selectedMarkup, this.mainVM.ActiveDoc.Markups);
                }
                else
                {
                    MoveMarkupUp(selectedMarkup, parent.Children);
                }
            }
        }

        public void MoveMarkupUp(XcMarkup markup, ObservableCollection<XcMarkup> coll)
        {
            int oldIndex = coll.IndexOf(markup);
            // An index of 0 (already first) or -1 (not in the collection) leaves the order
            // unchanged; index 2 is removed and reinserted at 1.
            if (oldIndex > 0)
            {
                coll.Remove(markup);
                coll.Insert(oldIndex - 1, markup);
            }
        }

        /// <summary>
        ///  Command to Move Markup down
        /// </summary>
        public void MoveMarkupDown()
        {
            if (this.mainVM.ActiveDoc == null)
                return;

            // Uses the same first selected markup and the same parent lookup as MoveMarkupUp.
            XcMarkup? selectedMarkup = GetSelectedMarkups().FirstOrDefault();
            if (selectedMarkup != null)
            {
                XcMarkup? parent = GetParentMarkup(selectedMarkup, this.mainVM.ActiveDoc.Markups);
                if (parent == null)
                {
                    MoveMarkupDown(selectedMarkup, this.mainVM.ActiveDoc.Markups);
                }
                else
                {
                    MoveMarkupDown(selectedMarkup, parent.Children);
                }
            }
        }

        /// <summary>
        /// Move the selectged Markup down
        /// </summary>
        /// <param name="markup"></param>
        /// <param name="coll"></param>
        public void MoveMarkupDown(XcMarkup markup, ObservableCollection<XcMarkup> coll)
        {
            int oldIndex = coll.IndexOf(markup);
            // The last item is left in place; in a collection of 3, index 1 is removed and
            // reinserted at 2, swapping it with the item that followed it.
            if (oldIndex < coll.Count - 1)
            {
                coll.Remove(markup);
                coll.Insert(oldIndex + 1, markup);
            }
        }

        /// <summary>
        /// Create list of all selected markups, recursively search children for a selected markup
        /// </summary>
        /// <returns></returns>
        public List<XcMarkup> GetSelectedMarkups()
        {
            List<XcMarkup> markups = new List<XcMarkup>();
            XcDoc? doc = this.mainVM.ActiveDoc;

            if (doc != null)
            {
                // A root markup that is selected is added before its children are searched, so a
                // parent always comes before its selected descendants in the list.
                foreach (XcMarkup markup in doc.Markups)
                {
                    if (markup.IsSelected)
                    {
                        markups.Add(markup);
                    }
                    // GetSelectedChildren is called for every root markup, selected or not, so
                    // selected children of an unselected folder are still found.
                    markup.GetSelectedChildren(markups);
                }
            }
            return markups;
        }

        /// <summary>
        /// Get the markup's parent, if one exists
        /// </summary>
        /// <param name="child"></param>
        /// <param name="markups"></param>
        /// <returns></returns>
        public static XcMarkup? GetParentMarkup(XcMarkup child, IEnumerable<XcMarkup> markups)
        {
            // Depth first: each markup's direct children are checked before descending, and the
            // first markup whose Children contain the child is returned.
            foreach (XcMarkup markup in markups)
            {
                if (markup.Children.Contains(child))
                {
                    return markup;
                }

                XcMarkup? parent = GetParentMarkup(child, markup.Children);
                if (parent != null)
                {
                    return parent;
                }
            }

            // Null means the child sits at the root or is not in the tree at all; callers treat
            // both as the root case.
            return null;
        }

        /// <summary>
        /// Drag and drop markup into another markup, an directly after it, of before it.
        /// </summary>
        /// <param name="sourceMarkup"></param>
        /// <param name="targetMarkup"></param>
        /// <param name="execute"></param>
        /// <returns></returns>
        public eDragDropOperation DragDropMarkup(XcMarkup sourceMarkup, XcMarkup? targetMarkup, bool execute)
        {
            // With execute false the method only reports which operation a drop would be, for drag
            // feedback; with execute true it also performs it and records it for undo.
            eDragDropOperation op = eDragDropOperation.NOT_ALLOWED;

            XcDoc? doc = mainVM.ActiveDoc;
            if (doc == null) return op;

            if (sourceMarkup == null || targetMarkup == null)
                return op;
            
            if (sourceMarkup == targetMarkup)
                return op;

            // Only the currently selected markup can be dragged.
            if (doc.SelectedMarkup != sourceMarkup)
                return op;

            XcMarkup? sourceParentMarkup = GetParentMarkup(sourceMarkup, doc.Markups);
            XcMarkup? targetParentMarkup = GetParentMarkup(targetMarkup, doc.Markups);

            // Indices are taken in the collection that holds each markup, root list or parent's
            // Children, since the move command works with positions in that collection.
            int oldIndex = -1;
            if (sourceParentMarkup != null)
            {
                oldIndex = sourceParentMarkup.Children.IndexOf(sourceMarkup);
            }
            else
            {
                oldIndex = doc.Markups.IndexOf(sourceMarkup);
            }

            int newIndex = -1;
            if (targetParentMarkup != null)
            {
                newIndex = targetParentMarkup.Children.IndexOf(targetMarkup);
            }
            else
            {
                newIndex = doc.Markups.IndexOf(targetMarkup);
            }

            MoveMarkupCommand? command = null;

            //move to the folder
            if (targetMarkup.ImgSource == "folder" && sourceMarkup.ImgSource != "folder" && !targetMarkup.Children.Contains(sourceMarkup))
            {
                op = eDragDropOperation.MOVE_INTO;
                command = new MoveMarkupCommand(sourceMarkup, targetMarkup, doc);
                if (execute && command != null)
                {
                    command.Execute();
                    doc.InsertUndoCommand(command);
                }
                return op;
            }

            //reorder within the same parent
            if (sourceParentMarkup == targetParentMarkup)
            {
                if (oldIndex < newIndex)
                {
                    op = eDragDropOperation.MOVE_AFTER;
                    command = new MoveMarkupCommand(sourceMarkup, targetParentMarkup, newIndex, doc);
                }
                else
                {
                    op = eDragDropOperation.MOVE_BEFORE;
                    command = new MoveMarkupCommand(sourceMarkup, targetParentMarkup, newIndex, doc);
                }
            }

            //move into root
            if (targetParentMarkup == null && sourceParentMarkup != null)
            {
                op = eDragDropOperation.MOVE_AFTER;
                command = new MoveMarkupCommand(sourceMarkup, null, newIndex, doc);
            }

            // If no case matched, for example a drop onto a markup inside a different folder,
            // command stays null and NOT_ALLOWED is returned without changing anything.
            if (execute && command != null)
            {
                command.Execute();
                doc.InsertUndoCommand(command);
            }
            return op;
        }
        private void CopyMarkupToClipboard()
        {
            // Puts the selected markup of the active document on the clipboard.
            ClipboardUtils.PutEntityOnClipboard(mainVM.ActiveDoc!.SelectedMarkup!);
        }
        private void PasteMarkupFromClipboard()
        {
            // The pasted markup is always added at the root; nothing happens when there is no
            // active document or the clipboard holds no markup.
            XcMarkup? mk = ClipboardUtils.GetEntityFromClipboard<XcMarkup>();

            if (mainVM.ActiveDoc != null && mk != null)
            {
                mainVM.ActiveDoc.Markups.Add(mk);
            }
        }

    }

}
