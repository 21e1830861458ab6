/*
 * Provides the shipping tool: it creates the commands for trailers, equipment and mark/annotation
 * items, sends a move request to the right command based on the selected item's kind, and places
 * an imported trailer relative to the concrete piece in the active document. ImportTrailer obtains
 * the trailer entity and its geometry group and, when the trailer asks for it, works out a
 * downward Y offset from the concrete's insert-point properties. It then calls GhostInExtrusions,
 * which applies that offset, links extruded or "claeys"-typed entities whose extents straddle a
 * panel face, adds the geometry to the layer and selects the trailer. Mark/annotation import and
 * move are handed to StorageTool when it is registered.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using NLog;
using DravoVia.Graphics;
using System.Collections.Concurrent;
using System.Windows;
using System.Windows.Media;
using DravoVia.Database;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.Settings;

namespace DravoVia
{
    public partial class ShippingTool : ToolBase
    {
        #region Commands
        /// <summary>
        /// All of these are assigned in the constructor; MoveHandling runs MoveTrailerCommand and
        /// MoveEquipmentCommand itself through DoExecute(null) rather than through the UI.
        /// </summary>
        public Command ImportTrailerCommand { get; set; }
        public Command MoveTrailerCommand { get; set; }
        public Command ExpandTrailerCommand { get; set; }
        public Command ImportEquipmentCommand { get; set; }
        public Command MoveEquipmentCommand { get; set; }
        public Command MoveHandlingCommand { get; set; }
        public Command ImportMarkAnnotationCommand { get; set; }
        #endregion
        /// <summary>
        /// Backing field for SelectedShippingType, starting at 1.
        /// </summary>
        private int selectedShippingType = 1;

        private NLog.Logger _Logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Backing field for ManipulationAvailable; manipulation starts out allowed.
        /// </summary>
        private bool manipulationAvail = true;

        private ObservableCollection<ShippingCalculatorSupportEntity> trailers = new ObservableCollection<ShippingCalculatorSupportEntity>();
        private ObservableCollection<ShippingCalculatorSupportEntity> equipment = new ObservableCollection<ShippingCalculatorSupportEntity>();
        private string backFill = "";
        private string equipmentNumber = "";
        private string orderName = "";
        private string projectName= "";
        private string clientName = "";
        
        private Command buildSTages;
        private Command auxCommand1;
        private Command auxCommand2;

        private double xOffset;
        private double yOffset;
        private double pageWidth;
        private double pageHeight;

        private ShippingCalculatorSupportEntity trailerSup;
        private ShippingCalculatorSupportEntity equipSup;

        private XcEntity trailerShipXcEntity;

        private double trailerWidth;
        private double sideFill;
        private double trailerLength;
        private double trailerHeight;

        private double fillUnits;
        
        private float gridSpace;
        private int xSpace;
        private int ySpace;

        /// <summary>
        /// The base registers the tool as Enterprise-licensed, for Standard documents and the
        /// StorageShipping tree. Every command is assigned before SetCommands runs, and ??= keeps
        /// any options bar that is already set instead of replacing it.
        /// </summary>
        public ShippingTool(MainWindowViewModel mainVM) : base(mainVM, eLicenseTypes.Enterprise, eDocType.Standard, eTreeStyle.StorageShipping, MainResources.Shipping_Name, eCommandLocation.Both)
        {
            // Only the two import commands forward a command parameter; Expand, Move and Location
            // also carry tooltip, header, icon and Context placement.
            ImportTrailerCommand = Command.CreateNew((trailerObj) => ImportTrailer(trailerObj), "ImportTrailer");
            MoveTrailerCommand = Command.CreateNew(() => MoveTrailer(), "MoveTrailer");
            ExpandTrailerCommand = Command.CreateNew(() => ExpandTrailer(), "Expand", MainResources.Shipping_Expand_ToolTip, MainResources.Shipping_Expand_Header, "ShippingAssembly.png", eCommandLocation.Context, eLicenseTypes.Enterprise);
            ImportEquipmentCommand = Command.CreateNew((eqObj) => ImportEquipment(eqObj), "ImportEquipment");
            MoveEquipmentCommand = Command.CreateNew(() => MoveEquipment(), "MoveEquipment");
            MoveHandlingCommand = Command.CreateNew(() => MoveHandling(), "Move", MainResources.Shipping_MoveHandling_ToolTip, MainResources.Shipping_MoveHandling_Header, "MoveShipping.ico", eCommandLocation.Context, eLicenseTypes.Enterprise);
            ImportMarkAnnotationCommand = Command.CreateNew(() => ImportMarkAnnotation(), "Location", MainResources.Shipping_OpenMAFile_ToolTip, MainResources.Shipping_OpenMAFile_Header, "ImportMarks.ico", eCommandLocation.Context, eLicenseTypes.Enterprise);
            SetCommands();
            OptionsBar ??= new ShippingOptionsBar(this);
        }

        /// <summary>
        /// The as cast gives null when the Tools entry is not a StorageTool, and then the import is
        /// skipped without any message.
        /// </summary>
        private void ImportMarkAnnotation()
        {
            StorageTool storageTool = _mainVM.Tools[nameof(StorageTool)] as StorageTool;
            if (storageTool != null)
                storageTool.ImportMarkAnnotation();
        }

        /// <summary>
        /// Reads through to the main view model on every access, so changes to the handling
        /// settings show up at once.
        /// </summary>
        public HandlingSettings Settings
        {
            get
            {
                return _mainVM.Settings.HandlingSettings;
            }
        }

        public bool ManipulationAvailable
        {
            get
            {
                return manipulationAvail;
            }
            set
            {
                // Raises the change notification on every set, even when the value is unchanged.
                manipulationAvail = value;
                base.FirePropertyChanged("ManipulationAvailable");
            }
        }

        public int SelectedShippingType
        {
            get { return selectedShippingType; }
            set
            {
                selectedShippingType = value;
                FirePropertyChanged("SelectedShippingType");
            }
        }

        /// <summary>
        /// Resolves the first selected entity to one of the three handled kinds and runs the
        /// matching move command. The ImgSource text of the resolved item decides the branch.
        /// </summary>
        public void MoveHandling()
        {
            if (_mainVM.ActiveDoc == null)
            {
                _mainVM.DisplayMessage("No storage or shipping document in work area.");
                return;
            }

            // Only the first selected entity is considered; an empty selection passes null to
            // TryToFindItem.
            var selection = TryToFindItem(_mainVM.ActiveDoc.GetSelectedEntities().FirstOrDefault(), true, true, new List<string> { "Trailer", "Equipment", "Mark/Annotation" });

            if (selection == null)
            {
                _mainVM.DisplayMessage("No trailer entity selected.");
                return;
            }

            // Anything that is neither "Trailer" nor "Equipment", which covers "Mark/Annotation",
            // falls to StorageTool's move command.
            if (selection.ImgSource == "Trailer")
                MoveTrailerCommand.DoExecute(null);
            else if (selection.ImgSource == "Equipment")
                MoveEquipmentCommand.DoExecute(null);
            else
            {
                StorageTool storageTool = _mainVM.Tools[nameof(StorageTool)] as StorageTool;
                if (storageTool != null)
                    storageTool.MoveStorageCommand.DoExecute(null);
            }
        }

        /// <summary>
        /// Accepts a trailer item or a preset item; a parameter of any other type does nothing.
        /// </summary>
        public void ImportTrailer(object trailerObj)
        {
            if (trailerObj is HandlingSettingTrailerItem)
            {
                var trailer = (HandlingSettingTrailerItem)trailerObj;
                XcEntity trailerXc = GetCreateTrailerEnt(trailer);

                // Stops before any geometry is built if no trailer entity was obtained.
                if (trailerXc == null)
                    return;

                XcGeometryGroup trailerGroup = GetCreateTrailerGeometry(trailerXc);

                XcExtents extents = null;
                XcEntity concrete = null;
                float yAdjustment = 0;

                // Without an active document, concrete and extents stay null, so the adjustment
                // block is skipped and yAdjustment stays 0.
                if (_mainVM.ActiveDoc != null)
                {
                    concrete = XcUtils.GetPAConcreteEntity(_mainVM.ActiveDoc.ActiveTree.Items);
                    if (concrete != null)
                        extents = concrete.Geometry.GetExtents(true);
                }

                // The offset is computed only when the trailer's custom data flags
                // Adjust_Insert_Point as true and a concrete entity with extents exists. All three
                // insert-point properties must also be present.
                if (trailerXc.CustomData.ContainsKey(PieceConstants.Adjust_Insert_Point) && trailerXc.CustomData[PieceConstants.Adjust_Insert_Point] == XcConstants.True && concrete != null && extents != null)
                {
                    var propX = concrete.Properties.FirstOrDefault(px => px.Name == PieceConstants.InsertPointX);
                    var propY = concrete.Properties.FirstOrDefault(py => py.Name == PieceConstants.InsertPointY);
                    var propZ = concrete.Properties.FirstOrDefault(pz => pz.Name == PieceConstants.InsertPointZ);
                    if (propX != null && propY != null && propZ != null)
                    {
                        // float.Parse uses the current culture and throws on text it cannot read
                        // as a number.
                        float insertPropX = float.Parse(propX.Value);
                        float insertPropY = float.Parse(propY.Value);
                        float insertPropZ = float.Parse(propZ.Value);

                        var _insertPt = new XcVector3(insertPropX, insertPropY, insertPropZ);

                        // Applies the first mesh's transform to the insert point before its Y is
                        // compared with the concrete's extents.
                        _insertPt = XcVector3.TransformPosition(_insertPt, (concrete.Geometry as XcModel).Meshes[0].Transform);
                        // The offset is minus the distance between the extents' half-height and
                        // the insert Y, so it is never positive. With MinY 0, MaxY 10 and insert Y
                        // 2: |5 − 2| = 3, giving −3. Insert Y 8 also gives −3.
                        yAdjustment = -Math.Abs( (extents.MaxY - extents.MinY) / 2 - _insertPt.Y);
                    }
                }

                GhostInExtrusions(concrete, yAdjustment, trailerXc, _mainVM, trailerGroup);
            }
            else if (trailerObj is HandlingSettingPresetItem)
            {
                ImportPresetShipping(trailerObj, false);
            }
        }
        
        /// <summary>
        /// Static, so it takes the main view model as a parameter. It dereferences
        /// _mainVM.ActiveDoc without a check, so an active document is required. With no concrete
        /// entity it only applies the offset, registers the geometry and selects the trailer.
        /// </summary>
        public static void GhostInExtrusions(XcEntity concrete, float yAdjustment, XcEntity trailerXc, MainWindowViewModel _mainVM, XcGeometryGroup trailerGroup = null)
        {
            // The same translation is composed onto both the entity and its geometry group, so the
            // two stay aligned.
            XcMatrix matrix = XcMatrix.CreateTranslation(0, yAdjustment, 0);

            trailerXc.Transform *= matrix;
            if (trailerGroup != null)
                trailerGroup.Transform *= matrix;

            if (concrete != null)
            {
                XcExtents panelExtents = DimensionPoints.GetFormExtents(concrete);

                // Candidates are entities in the StorageShipping tree that are extruded, or that
                // have a property whose name contains "type" and whose value is "claeys", compared
                // case-insensitively. ToList takes a snapshot before the loop.
                foreach (var formEntity in _mainVM.ActiveDoc.GetTree(eTreeStyle.StorageShipping).GetFlatTreeItems().Where(en => en.IsExtruded || (en.Properties.Any(p => p.Name.ToLower().Contains("type") && p.Value.ToLower() == "claeys"))).ToList())
                {
                    // Skips the trailer's own parent, which also receives the links.
                    if (formEntity != trailerXc.Parent)
                    {
                        XcExtents ext = XcUtils.GetStepIfcExtents(formEntity);
                        if (ext != null)
                        {
                            // Each test asks whether the entity's range on one axis spans one
                            // panel face, with a 0.01 margin. Panel MaxZ 5 and entity Z 4..6 gives
                            // 4.01 < 5 and 5.99 > 5, so it is linked. Entity MinZ 4.995 fails,
                            // because 5.005 is not below 5. The else-if chain adds each entity at
                            // most once per call.
                            if (ext.MinZ + 0.01f < panelExtents.MaxZ && ext.MaxZ - 0.01f > panelExtents.MaxZ)
                            {
                                trailerXc.Parent.LinkedEntities.Add(formEntity);                                
                            }
                            else if (ext.MinZ + 0.01f < panelExtents.MinZ && ext.MaxZ - 0.01f > panelExtents.MinZ)
                            {
                                trailerXc.Parent.LinkedEntities.Add(formEntity);                                
                            }
                            else if (ext.MinX + 0.01f < panelExtents.MinX && ext.MaxX - 0.01f > panelExtents.MinX)
                            {
                                trailerXc.Parent.LinkedEntities.Add(formEntity);                                
                            }
                            else if (ext.MinX + 0.01f < panelExtents.MaxX && ext.MaxX - 0.01f > panelExtents.MaxX)
                            {
                                trailerXc.Parent.LinkedEntities.Add(formEntity);                                
                            }
                            else if (ext.MinY + 0.01f < panelExtents.MinY && ext.MaxY - 0.01f > panelExtents.MinY)
                            {
                                trailerXc.Parent.LinkedEntities.Add(formEntity);                                
                            }
                            else if (ext.MinY + 0.01f < panelExtents.MaxY && ext.MaxY - 0.01f > panelExtents.MaxY)
                            {
                                trailerXc.Parent.LinkedEntities.Add(formEntity);                                
                            }
                        }
                    }
                }
            }

            // The geometry is added to the layer and attached to the entity only when a group was
            // supplied. It uses the user's selection color for highlighting.
            if (trailerGroup != null)
            {
                trailerGroup.HighlightColor = _mainVM.Settings.UserSettings.SelectedItemColor;
                _mainVM.GetGeometryLayer().Geometry.Add(trailerGroup);
                trailerXc.Geometry = trailerGroup;
            }

            // Step items are refreshed before the trailer is selected.
            _mainVM.ActiveDoc.UpdateStepItems();
            _mainVM.ActiveDoc.SelectEntity(trailerXc, false);
        }
    }
}
