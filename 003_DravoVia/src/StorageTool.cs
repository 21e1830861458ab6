/*
 * Creates and manages storage markers for handling steps in a visual document. Storage entities
 * are made under the selected step, with custom data fixing their mode and length, and get a
 * block-and-label geometry sized from the concrete entity's extents. Entities can be placed along
 * X, sometimes at positions from formula strings. Preset setup builds a whole handling step from a
 * HandlingSettingStorageItem: note prompts, image link, mark annotation, dimensions and a saved
 * view. The storageEntity field carries the most recently created storage entity from the import
 * methods into ImportPresetStorage's later geometry and pocketing steps.
 */
using Fluent;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.Settings;

namespace DravoVia
{
    /// <summary>
    /// Tool registered for the handling tree of visual documents; its commands drive storage
    /// import, moving, lifter storage and mark annotation, and it regenerates storage geometry when
    /// the active document changes.
    /// </summary>
    public class StorageTool : ToolBase
    {
        public Command ImportStorageCommand { get; set; }
        public Command MoveStorageCommand { get; set; }
        public Command MoveHandlingCommand { get; set; }
        public Command StoreAtLiftersCommand { get; set; }
        public Command ImportMarkAnnotationCommand { get; set; }
        public Command ImportPresetStorageCommand { get; set; }

        /// <summary>
        /// Storage orientation chosen in the options bar: 1 gives "Vertical" storage, and any other
        /// value gives "Horizontal".
        /// </summary>
        private int selectedStorageType = 1;

        private Logger _logger = LogManager.GetCurrentClassLogger();

        #region Constructors

        /// <summary>
        /// Creates a new <see cref="StorageTool"/>
        /// </summary>
        public StorageTool(MainWindowViewModel mainVM) :
            base(mainVM, eLicenseTypes.AREA, eDocType.VISUAL, eTreeStyle.HANDLING, "Storage", eCommandLocation.OPTION_ONLY, eCyteRelRequirements.NONE)
        {
            // The display labels of MoveStorageCommand and MoveHandlingCommand are paired with
            // each other's handler name, so check both lines before relabelling either.
            ImportStorageCommand = Command.CreateNew(ImportStorage, "Import Storage");
            MoveStorageCommand = Command.CreateNew(MoveStorage, "Move Handling");
            MoveHandlingCommand = Command.CreateNew(MoveHandling, "Move Storage");
            StoreAtLiftersCommand = Command.CreateNew(StoreAtLifters, "Store At Lifters");
            ImportMarkAnnotationCommand = Command.CreateNew(ImportMarkAnnotation, "Add Mark Annotation");
            ImportPresetStorageCommand = Command.CreateNew(ImportPresetStorage, "Manual Storage Setup");

            // The options bar is created here only when the base constructor has not already
            // supplied one.
            if (OptionsBar == null)
            {
                OptionsBar = new StorageOptionsBar(this);
            }
        }

        public int SelectedStorageType
        {
            get { return selectedStorageType; }
            // Listeners are notified under the name "StorageTypeComboBoxSelected", not under this
            // property's own name, so bindings must use that name to see changes.
            set { selectedStorageType = value; FirePropertyChanged("StorageTypeComboBoxSelected"); }
        }

        private bool postProcessing = false;
        /// <summary>
        /// When true, ImportPresetStorage skips adding the mark annotation even if the preset asks
        /// for one.
        /// </summary>
        public bool PostProcessing
        {
            get
            {
                return postProcessing;
            }
            set
            {
                postProcessing = value;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Shortcut to the handling section of the main view model's settings; it holds no state of
        /// its own.
        /// </summary>
        public HandlingSettings Settings
        {
            get { return _mainVM.Settings.HandlingSettings; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Most recent storage entity created by ImportStorage or ImportStorageAt;
        /// ImportPresetStorage reads it after its placement loop to finish geometry and pocketing
        /// offsets.
        /// </summary>
        XcEntity storageEntity;
        /// <summary>
        /// Creates a storage entity under the selected step, builds its geometry at the origin,
        /// registers it on the geometry layer, then refreshes step items and selects the new
        /// entity. It does nothing further if GetCreateStorageEnt returned null.
        /// </summary>
        public void ImportStorage()
        {
            storageEntity = GetCreateStorageEnt();

            if (storageEntity is null) { return; }

            XcGeometryGroup geo = GetCreateStorageGeometry(storageEntity);
            geo.HighlightColor = _mainVM.Settings.UserSettings.SelectedItemColor;
            _mainVM.GetGeometryLayer().Geometry.Add(geo);
            storageEntity.Geometry = geo;

            _mainVM.ActiveDoc.UpdateStepItems();
            _mainVM.ActiveDoc.SelectEntity(storageEntity, false);

        }

        /// <summary>
        /// Same as ImportStorage but moves the new storage to an X position, without selecting it.
        /// xLoc is in meters and is measured from the concrete entity's minimum X when that entity
        /// has geometry, otherwise from the origin.
        /// </summary>
        public void ImportStorageAt(float xLoc)
        {
            storageEntity = GetCreateStorageEnt();

            if (storageEntity is null) { return; }

            XcGeometryGroup geo = GetCreateStorageGeometry(storageEntity);
            geo.HighlightColor = _mainVM.Settings.UserSettings.SelectedItemColor;
            _mainVM.GetGeometryLayer().Geometry.Add(geo);
            storageEntity.Geometry = geo;

            _mainVM.ActiveDoc.UpdateStepItems();
            // The three rotations are all by zero degrees, so the product only serves as a base
            // matrix whose translation is set below.
            XcMatrix xcTransRotX = XcMatrix.CreateRotationX(GeomUtils.DegToRad(0));
            XcMatrix xcTransRotY = XcMatrix.CreateRotationY(GeomUtils.DegToRad(0));
            XcMatrix xcTransRotZ = XcMatrix.CreateRotationZ(GeomUtils.DegToRad(0));
            XcMatrix movementMatrix = xcTransRotX * xcTransRotY * xcTransRotZ;

            XcExtents ext = null;
            XcEntity concreteEnt = XcUtils.GetPAConcreteEntity(_mainVM.ActiveDoc.ActiveTree.Items);
            if (concreteEnt != null )
            {
                if (concreteEnt.Geometry != null)
                {
                    ext = concreteEnt.Geometry.GetExtents(true);
                }
            }

            // Example: concrete MinX of -2 and xLoc of 3 give M41 = 1; with no concrete extents
            // the same call gives M41 = 3.
            if (ext==null)
            {
                movementMatrix.M41 = xLoc;
            }
            else
            {
                movementMatrix.M41 = ext.MinX + xLoc;
            }

            // The same matrix is set on the entity, its group and every child geometry, because
            // UpdateStorageGeometry later copies the entity's Transform back onto a rebuilt group
            // and its children.
            if (storageEntity != null && storageEntity.Geometry != null && storageEntity.Geometry is XcGeometryGroup)
            {
                storageEntity.Transform = movementMatrix;
                storageEntity.Geometry.Transform = movementMatrix;
                foreach (XcGeometry geoItem in (storageEntity.Geometry as XcGeometryGroup).Geometry)
                {
                    geoItem.Transform = movementMatrix;
                }
            }

        }

        /// <summary>
        /// Preset most recently passed to ImportPresetStorage.
        /// </summary>
        HandlingSettingStorageItem storage;
        /// <summary>
        /// Builds a complete handling step from a preset. It adds a container step entity to the
        /// handling tree, places one storage per location formula, resolves note prompts, and
        /// attaches the link image. It then optionally adds a mark annotation and dimensions and
        /// stores a camera view, before building geometry and pocketing offsets for the last
        /// storage placed. storageObj must be a HandlingSettingStorageItem or the cast throws.
        /// </summary>
        public void ImportPresetStorage(object storageObj)
        {
            storage = (HandlingSettingStorageItem)storageObj;

            XcDoc doc = _mainVM.ActiveDoc;
            if (doc == null)
            {
                _mainVM.DisplayMessage("Active Document Required to Import Storage");
                return;
            }

            if (doc.GetDocType() != eDocType.VISUAL)
            {
                _mainVM.DisplayMessage("Active Document Required to Import Storage");
                return;
            }

            if (doc.ActiveTree.Style != eTreeStyle.HANDLING)
            {
                doc.SetTree(eTreeStyle.HANDLING);
            }  

            XcTree tree = doc.ActiveTree;
            // The last existing step determines the number shown in the new step's tree name.
            XcEntity lastStepItem = tree.Items.Where(a => a.IsStep == true).LastOrDefault();
            XcEntity FakeEnt = new XcEntity(_mainVM.ActiveDoc); //this fake ent is the container for each individual storage units
            FakeEnt.ImgSource = "STEP";
            // Example: if the last step sits at index 2 of the tree items, the new container is
            // named "Handling 4: " followed by the preset's step name.
            int activeTreeNumber = tree.Items.IndexOf(lastStepItem) + 2;
            FakeEnt.TreeName = "Handling " + activeTreeNumber.ToString() + ": " + storage.StepName;
            tree.Items.Add(FakeEnt);
            // Selecting the container before the loop makes it the SelectedEntity that
            // GetCreateStorageEnt reads for each storage placed below.
            doc.SelectEntity(FakeEnt, false);

            for (int i = 0; i < storage.StoragePointLocations.Count; i++)
            {
                string item = storage.StoragePointLocations[i];
                // Each location string is evaluated as a formula in feet by
                // GetCreateStorageImportart, then converted to meters for ImportStorageAt.
                float locationFt = GeomUtils.FeetToMeters(GetCreateStorageImportart(item));
                ImportStorageAt(locationFt);
            }

            string note = storage.Note;

            // A note containing "stg.sep" (any case) with a prompt between the first and last '@'
            // asks the user for text to substitute.
            if (note.ToLower().Contains("stg.sep"))
            {
                int startIndex = note.IndexOf('@');
                int endIndex = note.LastIndexOf('@');

                if (startIndex != endIndex)
                {
                    // The dialog prompt is the text between the first and last '@', with the '@'
                    // characters removed.
                    StringInput getstgSep = new StringInput(note.Substring(startIndex, endIndex - startIndex + 1).Replace("@", ""), null, true);
                    getstgSep.Owner = Application.Current.MainWindow;
                    // A cancelled dialog leaves the substitution empty, so "Stg.Sep" is removed
                    // from the note rather than kept.
                    if (getstgSep.ShowDialog().Value == false)
                    {
                        getstgSep.Result = "";
                    }
                    // Example: note "Stg.Sep ft @Enter gap@" with user input "4" first loses
                    // "@Enter gap@" and then becomes "4 ft ".
                    note = note.Replace(note.Substring(startIndex, endIndex - startIndex + 1), "");
                    note = System.Text.RegularExpressions.Regex.Replace(note, "Stg.Sep", getstgSep.Result, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                }
            }

            FakeEnt.Note = note;

            if (!string.IsNullOrEmpty(storage.Link))
            {
                FakeEnt.Link = storage.Link;
                // A non-empty link is both stored on the container and imported as an image
                // resource into the document.
                _mainVM.TreeManager.ImportImageToResources(storage.Link, doc);
            }

            if (storage.MarkAnnotation && !PostProcessing)
            {
                ImportMarkAnnotation();
            }

            if (storage.AutoDimension)
            {
                AutoDimensionBuilder.AutoDimension();
                // The flag is set on the container only when auto-dimensioning ran.
                FakeEnt.IsFirstStepItemSelected = true;
            }

            // ViewIndex 0 keeps the current view; 1 to 7 select isometric, top, bottom, left,
            // right, front or back, and any nonzero value stores the resulting camera state on the
            // container.
            if (storage.ViewIndex != 0)
            {
                switch (storage.ViewIndex)
                {
                    case 1: _mainVM.ViewManager.ViewIsometric(); break;
                    case 2: _mainVM.ViewManager.ViewTop(); break;
                    case 3: _mainVM.ViewManager.ViewBottom(); break;
                    case 4: _mainVM.ViewManager.ViewLeft(); break;
                    case 5: _mainVM.ViewManager.ViewRight(); break;
                    case 6: _mainVM.ViewManager.ViewFront(); break;
                    case 7: _mainVM.ViewManager.ViewBack(); break;
                }
                FakeEnt.SetView(_mainVM.Scene.ActiveCamera.OrthoZoom,
                                _mainVM.Scene.ActiveCamera.IsPerspective,
                                _mainVM.Scene.ActiveCamera.Transform,
                                _mainVM.Scene.ActiveCamera.Aspect);
            }

            // When no storage has been created, the geometry and pocketing steps below are
            // skipped, but the view, note and annotation work above has already been applied.
            if (storageEntity == null)
            {
                return;
            }
            // This call rebuilds the storage's ObjPoints with the mark annotation placeholder; the
            // group it returns is not attached here.
            GetCreateStorageGeometry(storageEntity);

            XcExtents ext = null;
            XcEntity paConcEntity = null;
            float offsetPocketHeight = 0;
            if (_mainVM.ActiveDoc != null)
            {
                paConcEntity = XcUtils.GetPAConcreteEntity(_mainVM.ActiveDoc.ActiveTree.Items);  
                ext = paConcEntity.Geometry.GetExtents(true);
            }

            #region Offset Storage For Pocketing Graphic
            // The pocketing offset applies only when the storage's custom data has "Pocketing" set
            // to "Yes" and the concrete entity and its extents are available.
            if (storageEntity.CustomData.ContainsKey("Pocketing") && storageEntity.CustomData["Pocketing"] == "Yes" && paConcEntity != null && ext != null)
            {
                PropertyItem propX = paConcEntity.Properties.FirstOrDefault(a => a.Name == "COG - X");
                PropertyItem propY = paConcEntity.Properties.FirstOrDefault(a => a.Name == "COG - Y");
                PropertyItem propZ = paConcEntity.Properties.FirstOrDefault(a => a.Name == "COG - Z");

                if (propX != null && propY != null && propZ != null)
                {
                    // The COG property values are parsed with float.Parse, which throws on text
                    // that is not a number.
                    float cogX = float.Parse(propX.Value);
                    float cogY = float.Parse(propY.Value);
                    float cogZ = float.Parse(propZ.Value);

                    XcVector3 globalCog = new XcVector3(cogX, cogY, cogZ);
                    // The centre of gravity is moved into world coordinates with the transform of
                    // the concrete model's first mesh before it is compared with the extents.
                    globalCog = XcVector3.TransformPosition(globalCog, (paConcEntity.Geometry as XcModel).Meshes[0].Transform);
                    // Example: extents MinY 0 and MaxY 2 with a world COG Y of 0.8 give -|1 - 0.8|
                    // = -0.2; the result is never positive.
                    offsetPocketHeight = -Math.Abs((ext.MaxY - ext.MinY) / 2 - globalCog.Y);
                }
            }
            #endregion

            // Ghosting runs with an offset of 0 when no pocketing offset was computed.
            ShippingTool.GhostInExtrusions(paConcEntity, offsetPocketHeight, storageEntity, _mainVM, null);

            _mainVM.Refresh();
            doc.UpdateStepItems();
        }

        /// <summary>
        /// Rebuilds a storage entity's geometry from its custom data, registers it on the geometry
        /// layer and reapplies the entity's current transform. It leaves the entity unchanged when
        /// the geometry cannot be built.
        /// </summary>
        public void UpdateStorageGeometry(XcEntity storageEnt)
        {

            XcGeometryGroup geo = GetCreateStorageGeometry(storageEnt);

            if (geo is null)
            {
                return;
            }

            _mainVM.GetGeometryLayer().Geometry.Add(geo);
            storageEnt.Geometry = geo;

            // Every child shares the entity's transform, matching how ImportStorageAt positions
            // storage.
            geo.Transform = (storageEnt).Transform;
            foreach (XcGeometry storageGeo in geo.Geometry)
            {
                storageGeo.Transform = storageEnt.Transform;
            }


            return;
        }

        ///////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Creates a storage entity under the selected handling step, or returns null if no step is selected.
        /// </summary>
        /// <returns></returns>
        public XcEntity GetCreateStorageEnt()
        {
            // Returns null, after showing a message, when there is no active visual document or
            // the selected entity is not a step. The tree is switched to handling style before the
            // selection is checked.
            XcDoc doc = _mainVM.ActiveDoc;
            if (doc == null)
            {
                _mainVM.DisplayMessage("Active Document Required to Import Storage");
                return null;
            }

            if (doc.GetDocType() != eDocType.VISUAL)
            {
                _mainVM.DisplayMessage("Active Document Required to Import Storage");
                return null;
            }

            if (doc.ActiveTree.Style != eTreeStyle.HANDLING)
            {
                doc.SetTree(eTreeStyle.HANDLING);
            }

            XcEntity activeEnt = doc.SelectedEntity;

            if (activeEnt == null || activeEnt.IsStep == false)
            {
                _mainVM.DisplayMessage("Select a Handling to Import Storage");
                return null;
            }


            // The "STOR_IMG" image source is what MoveStorage and UpdateAllGeometry search for to
            // find real storage entities.
            XcEntity ent = new XcEntity(doc);
            ent.ImgSource = "STOR_IMG";
            ent.TreeName = "Storage";
            #region Custom Data Addition
            XcExtents ext;

            // The concrete entity's extents give the storage length; an all-zero extents object is
            // used without an active document.
            if (_mainVM.ActiveDoc != null)
            {
                ext = XcUtils.GetPAConcreteEntity(_mainVM.ActiveDoc.ActiveTree.Items).Geometry.GetExtents(true);
            }
            else
            {
                ext = new XcExtents();
                ext.MinX = 0;
                ext.MinY = 0;
                ext.MinZ = 0;
                ext.MaxX = 0;
                ext.MaxY = 0;
                ext.MaxZ = 0;
            }

            if (SelectedStorageType == 1)
            {
                ent.CustomData.Add("Storage Mode", "Vertical");
            }
            else
            {
                ent.CustomData.Add("Storage Mode", "Horizontal");
            }

            float storageLength;

            // Example: vertical storage on concrete with Y from 0 to 3 gets length "3", while
            // horizontal storage uses the Z extent instead.
            if (SelectedStorageType == 1)
            {
                storageLength = Math.Abs(ext.MaxY - ext.MinY);
            }
            else
            {
                storageLength = Math.Abs(ext.MaxZ - ext.MinZ);
            }

            // GetCreateStorageGeometry requires this key and "Storage Mode" and returns null when
            // either is missing or the length will not parse.
            ent.CustomData.Add("Storage Length", storageLength.ToString());
            #endregion
            // The new storage becomes a move child of the selected step.
            activeEnt.AddMoveChild(ent);

            return ent;
        }

        ///////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Creates a storage entity that belongs to a separate, empty document.
        /// </summary>
        /// <returns></returns>
        public XcEntity GetCreateFakeStorageEnt()
        {
            // The entity belongs to a new empty document and is not added to any tree. Its
            // "STOR_IMG_FAKE" image source keeps it apart from real storage, and
            // OnActiveDocChanged picks it up. Its custom data is filled exactly as in
            // GetCreateStorageEnt.
            XcEntity ent = new XcEntity(new XcDoc());
            ent.ImgSource = "STOR_IMG_FAKE";
            ent.TreeName = "Storage";
            #region Custom Data Addition
            XcExtents ext;
            if (_mainVM.ActiveDoc != null)
            {
                ext = XcUtils.GetPAConcreteEntity(_mainVM.ActiveDoc.ActiveTree.Items).Geometry.GetExtents(true);
            }
            else
            {
                ext = new XcExtents();
                ext.MinX = 0;
                ext.MinY = 0;
                ext.MinZ = 0;
                ext.MaxX = 0;
                ext.MaxY = 0;
                ext.MaxZ = 0;

            }

            if (SelectedStorageType == 1)
            {
                ent.CustomData.Add("Storage Mode", "Vertical");
            }
            else
            {
                ent.CustomData.Add("Storage Mode", "Horizontal");
            }

            float storageLength;

            if (SelectedStorageType == 1)
            {
                storageLength = Math.Abs(ext.MaxY - ext.MinY);
            }
            else
            {
                storageLength = Math.Abs(ext.MaxZ - ext.MinZ);
            }

            ent.CustomData.Add("Storage Length", storageLength.ToString());
            #endregion

            return ent;
        }
        /// <summary>
        /// Builds the storage block and its "STORAGE" label in local coordinates from the entity's
        /// custom data, and records the label centre as the entity's only ObjPoint. Returns null
        /// when "Storage Length" or "Storage Mode" is missing, or when the length does not parse as
        /// a float.
        /// </summary>
        public XcGeometryGroup GetCreateStorageGeometry(XcEntity storageEnt)
        {
            XcGeometryGroup geometry = new XcGeometryGroup();

            XcExtents ext;

            if (_mainVM.ActiveDoc != null)
            {
                ext = XcUtils.GetPAConcreteEntity(_mainVM.ActiveDoc.ActiveTree.Items).Geometry.GetExtents(true);
            }
            else
            {
                ext = new XcExtents();
                ext.MinX = 0;
                ext.MinY = 0;
                ext.MinZ = 0;
                ext.MaxX = 0;
                ext.MaxY = 0;
                ext.MaxZ = 0;
            }

            // storageOffset is the storage length L from custom data and sets the block's length
            // and the label's width limit.
            float storageOffset;
            if (storageEnt.CustomData.ContainsKey("Storage Length"))
            {
                if (!float.TryParse(storageEnt.CustomData["Storage Length"], out storageOffset))
                {
                    return null;
                }
            }
            else
            {
                return null;
            }

            bool storageVertical;
            if(storageEnt.CustomData.ContainsKey("Storage Mode"))
            {
                storageVertical = (storageEnt.CustomData["Storage Mode"] == "Vertical");
            }
            else
            {
                return null;
            }

            XcVector3 sphereCenter;
            XcVector3 normalDir;
            XcVector3 extrusionDir;

            // X is the block's width axis in both modes; vertical storage extends along Y with Z
            // as depth, while horizontal storage extends along Z with Y as depth.
            if (storageVertical)
            {
                sphereCenter = XcVector3.UnitX;
                normalDir = XcVector3.UnitY;
                extrusionDir = XcVector3.UnitZ;
            }
            else //storage is horizontal
            {
                sphereCenter = XcVector3.UnitX;
                normalDir = XcVector3.UnitZ;
                extrusionDir = XcVector3.UnitY;
            }

            // The corner sits at -0.1524 across X, -0.1L along the length axis and -0.0762 in
            // depth, so the block is centred on X and starts slightly before the origin along its
            // length.
            XcVector3 blockOriginalPt = -sphereCenter * 0.1524f - normalDir * (storageOffset * 0.1f) - extrusionDir * 0.0762f;
            // pt2 to pt4 trace a closed 0.3048-by-0.0762 rectangle, and pt4 ends at depth 0
            // directly above the start corner.
            XcVector3 pt2 = blockOriginalPt + sphereCenter * 0.3048f;
            XcVector3 pt3 = pt2 + extrusionDir * 0.0762f;
            XcVector3 pt4 = pt3 - sphereCenter * 0.3048f;

            // The rectangle is extruded 1.1L + 0.1L = 1.2L along the length axis, so it spans
            // -0.1L to 1.1L; for L = 10 that is -1 to 11.
            XcMesh storageBlk = Modeller.CreateExtrudedMesh(new List<XcVector3>() { blockOriginalPt, pt2, pt3, pt4, blockOriginalPt }, normalDir, storageOffset * 1.1f + storageOffset * 0.1f);
            storageBlk.DrawColor = new XcColor(255, 128, 255, 128);
            geometry.Geometry.Add(storageBlk);

            XcText3d stepNumber = new XcText3d("stgObj");
            if (storageVertical)
            {
                // The label's reading direction runs along the length axis, reversed for
                // horizontal storage.
                stepNumber.DirectionRight = normalDir;
            }
            else
            {
                stepNumber.DirectionRight = -normalDir;
            }
            stepNumber.DirectionDown = sphereCenter;
            stepNumber.Text = "STORAGE";
            stepNumber.TextHeightMultiplier = 1;
            stepNumber.DrawColor = XcColor.Red;
            stepNumber.TextHeight = .27432f;

            // The label shrinks by 5% per pass until its width fits within the storage length L.
            while (stepNumber.GetTextWidth() > storageOffset)
            {
                stepNumber.TextHeight *= .95f;
            }

            // This traces to the middle of the length, 0.5L along the length axis at X 0, lifted
            // 0.005 above the block's top face; for L = 10 the label centre is 5 along that axis.
            stepNumber.Position = pt4 + sphereCenter * 0.1524f + (normalDir * ((storageOffset * 1.1f + storageOffset * 0.1f) / 2)) + extrusionDir * 0.005f;

            stepNumber.Center();
            stepNumber.IsLocked = true;
            geometry.Geometry.Add(stepNumber);

            // The placeholder uses the same midpoint as the label without the lift, and replaces
            // any earlier ObjPoints.
            XcVector3 markAnnotationPlaceholder = pt4 + sphereCenter * 0.1524f + (normalDir * ((storageOffset * 1.1f + storageOffset * 0.1f) / 2));
            storageEnt.ObjPoints.Clear();
            storageEnt.ObjPoints.Add(markAnnotationPlaceholder);

            return geometry;
        }

        /// <summary>
        /// Opens a move dialog for storage found from the first selected entity, using the
        /// selection itself, then its first storage child, then its parent.
        /// </summary>
        public void MoveStorage()
        {

            if (_mainVM.ActiveDoc == null)
            {
                _mainVM.DisplayMessage("Port Needs To Be Checked Out To Move Storage");
                return;
            }

            XcEntity selectedItem = _mainVM.ActiveDoc.GetSelectedEntities().FirstOrDefault();

            XcEntity originalEnt = GetSelectedItemOrFirstAttachedChildWithImageSource(selectedItem, true, true, "STOR_IMG");
            if (originalEnt == null)
            {
                _mainVM.DisplayMessage("Select Storage Object To Move.");
                return;
            }

            XcEntity ent = originalEnt;

            // Moving requires a group geometry, which is what ImportStorage and
            // UpdateStorageGeometry attach.
            XcGeometryGroup geo = ent.Geometry as XcGeometryGroup; //if this is not a group geo, we can't move the item
            if (geo == null)
            {
                _logger.Error("Selected Storage Geometry Was Not Of Type Geometry_Group");
                _mainVM.DisplayMessage("Selected Storage Object Geometry Was Not Of Type Geometry_Group.");
                return;
            }

            MoveObjWindow window = new MoveObjWindow(ent, geo, _mainVM, true);
            window.Owner = Application.Current.MainWindow;
            // The window is shown modelessly, so this method returns before the move finishes.
            window.Show();

        }

        /// <summary>
        /// Delegates to the shipping tool's move handling command when that tool is registered
        /// under its class name.
        /// </summary>
        private void MoveHandling()
        {

            ShippingTool shipTool = _mainVM.Tools[nameof(ShippingTool)] as ShippingTool;
            if (shipTool != null)
                shipTool.MoveHandlingCommand.DoExecute(null);
        }

        /// <summary>
        /// Checks for an active visual document and a selected step, switching the tree to handling
        /// style first, then opens the lifter storage window modelessly.
        /// </summary>
        public void StoreAtLifters()
        {
            XcDoc doc = _mainVM.ActiveDoc;
            if (doc == null)
            {
                _mainVM.DisplayMessage("Active Document Required to Import Mark Annotation");
                return;
            }

            if (doc.GetDocType() != eDocType.VISUAL)
            {
                _mainVM.DisplayMessage("Active Document Required to Import Mark Annotation");
                return;
            }



            if (doc.ActiveTree.Style != eTreeStyle.HANDLING)
            {
                doc.SetTree(eTreeStyle.HANDLING);
            }

            XcEntity activeEnt = doc.SelectedEntity;

            if (activeEnt == null || activeEnt.IsStep == false)
            {
                _mainVM.DisplayMessage("Select Appropriate Handling to Import Mark Annotation");
                return;
            }
            StoreAtLiftersWindow storageWin = new StoreAtLiftersWindow(_mainVM);

            storageWin.Owner = Application.Current.MainWindow;
            storageWin.Show();
        }
        /// <summary>
        /// Adds a mark annotation under the selected step, anchored at the centre of the mark end
        /// face. It stops with a message when there is no active visual document, no mark end face,
        /// or no selected step.
        /// </summary>
        public void ImportMarkAnnotation()
        {

            XcDoc doc = _mainVM.ActiveDoc;
            if (doc == null)
            {
                _mainVM.DisplayMessage("Active Document Required to Import Mark Annotation");
                return;
            }

            if (doc.GetDocType() != eDocType.VISUAL)
            {
                _mainVM.DisplayMessage("Active Document Required to Import Mark Annotation");
                return;
            }

            // The face check runs before the tree style switch, so a missing face leaves the tree
            // style unchanged.
            XcFace connectionFace = XcUtils.GetMarkEnd(_mainVM.ActiveDoc);

            if (connectionFace is null)
            {
                _mainVM.DisplayMessage("Initialize Stow Parameters To Import Mark Annotation");
                return;
            }

            if (doc.ActiveTree.Style != eTreeStyle.HANDLING)
            {
                doc.SetTree(eTreeStyle.HANDLING);
            }

            XcEntity activeEnt = doc.SelectedEntity;

            if (activeEnt == null || activeEnt.IsStep == false)
            {
                _mainVM.DisplayMessage("Select Appropriate Handling to Import Mark Annotation");
                return;
            }

            XcAnnotation mark = AnnotationJig.NewAnnotation("Mark", "Mark", _mainVM.ActiveDoc, doc.ActiveTree, activeEnt, _mainVM).Geometry as XcAnnotation;

            mark.HasLeader = false;
            mark.AnnotationOutlineType = eAnnotationOutlineType.ROUNDED;
            mark.IsBillboard = true;
            // The outline starts at the face's extents centre and faces along the face's
            // normalized facing direction.
            mark.OutlineStartPoint = connectionFace.GetExtents(true).GetCenterPoint();
            mark.RelativeFaceDirection = (connectionFace.GetFacingDirection(false).Normalized());
            _mainVM.Refresh();
        }

        /// <summary>
        /// Regenerates geometry for every "STOR_IMG" entity in the flattened active tree; it
        /// requires an active document and tree.
        /// </summary>
        public void UpdateAllGeometry()
        {
            var storageItems = _mainVM.ActiveDoc.ActiveTree.GetFlatTreeItems().Where(a => a.ImgSource == "STOR_IMG").ToList();
            foreach (XcEntity storageItem in storageItems)
            {
                UpdateStorageGeometry(storageItem);
            }
        }

        /// <summary>
        /// Search order is the entity itself, then its first direct child with the image source
        /// when find_attached is set, then its parent when also_check_parent is set. A null entity
        /// or no match gives null.
        /// </summary>
        private XcEntity GetSelectedItemOrFirstAttachedChildWithImageSource(XcEntity main, bool find_attached, bool also_check_parent, string with_img_source)
        {
            if (main == null)
            {
                return null;
            }

            if (main.ImgSource == with_img_source)
            {
                return main;
            }

            if (find_attached)
            {
                var children_ents = main.Children.Where(a => a.ImgSource == with_img_source).FirstOrDefault();
                if (children_ents != null)
                {
                    return children_ents;
                }
            }

            if (also_check_parent && main.Parent != null && main.Parent.ImgSource == with_img_source)
            {
                return main.Parent;
            }

            return null;
        }
        /// <summary>
        /// Evaluates a location formula in feet against the concrete entity's dimensions. Returns 0
        /// when the concrete has no geometry, when the separation prompt is cancelled, or when
        /// evaluation throws.
        /// </summary>
        private float GetCreateStorageImportart(string inputString)
        {
            XcExtents ext = null;

            XcEntity item = XcUtils.GetPAConcreteEntity(_mainVM.ActiveDoc.ActiveTree.Items);
            if (item != null)
            {
                if (item.Geometry != null)
                {
                    ext = item.Geometry.GetExtents(true);
                }
            }

            if (ext == null)
            {
                return 0;
            }

            // Lower-casing makes the letter substitutions and the "stg.sep" check
            // case-insensitive.
            string processedString = inputString.ToLower();

            //replacing X, Y, and Z values
            if (processedString.Contains("x"))
            {
                // Each letter becomes a length in feet: x uses the X extent, while both z and y
                // use the Y extent. Example: "x/2" with an X length of 20 ft becomes "20/2" and
                // evaluates to 10.
                float xLengthFt = GeomUtils.MetersToFeet(Math.Abs(ext.MaxX - ext.MinX));
                processedString = processedString.Replace("x", xLengthFt.ToString());
            }

            if (processedString.Contains("z"))
            {
                float zLengthFt = GeomUtils.MetersToFeet(Math.Abs(ext.MaxY - ext.MinY));
                processedString = processedString.Replace("z", zLengthFt.ToString());
            }

            if (processedString.Contains("y"))
            {
                float yLengthFt = GeomUtils.MetersToFeet(Math.Abs(ext.MaxY - ext.MinY));
                processedString = processedString.Replace("y", yLengthFt.ToString());
            }

            // A "stg.sep" token with an '@'-delimited prompt asks the user for a number that
            // replaces the token.
            if (processedString.Contains("stg.sep"))
            {
                int startIndex = processedString.IndexOf('@');
                int endIndex = processedString.LastIndexOf('@');

                if (startIndex != endIndex)
                {
                    // The prompt is cut from the original string, so it keeps its original letter
                    // case and letters the replacements above changed in the lower-cased copy.
                    int promptStart = inputString.IndexOf('@');
                    int promptEnd = inputString.LastIndexOf('@');
                    FloatInput getstgSep = new FloatInput(inputString.Substring(promptStart, promptEnd - promptStart + 1).Replace("@", ""), null, null, null, true);
                    getstgSep.Owner = Application.Current.MainWindow;
                    if (getstgSep.ShowDialog().Value == false)
                    {
                        return 0.0f;
                    }
                    // The whole '@' segment, delimiters included, is removed before the number is
                    // inserted.
                    processedString = processedString.Replace(processedString.Substring(startIndex, endIndex - startIndex + 1), "");
                    processedString = processedString.Replace("stg.sep", getstgSep.Result.ToString());
                }
            }

            try
            {
                // Any formula that still contains text the evaluator cannot parse falls into the
                // catch and yields 0.
                double result = DravoVia.Core.XcUtils.StringToFormula.Eval(processedString);
                return (float)result;
            }
            catch
            {
                //invalid equation probably closing off an "import storage at" geometry object
                return 0.0f;
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Each time the active document changes, geometry is regenerated for every "STOR_IMG_FAKE"
        /// storage in its active tree; nothing happens without an active document and tree.
        /// </summary>
        protected override void OnActiveDocChanged(XcDoc doc)
        {
            if (_mainVM.ActiveDoc != null && _mainVM.ActiveDoc.ActiveTree != null)
            {
                var storageItems = _mainVM.ActiveDoc.ActiveTree.GetFlatTreeItems().Where(a => a.ImgSource == "STOR_IMG_FAKE").ToList();

                foreach (XcEntity storageItem in storageItems)
                {
                    UpdateStorageGeometry(storageItem);
                }
            }

        }
        #endregion
    }
}
