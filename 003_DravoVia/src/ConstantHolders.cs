// Constant holders the program names as X.Name and that were missing. Where the code reads or writes the same value
// elsewhere under a literal (a custom data key, a layer name, a font), the value is that literal; every other value is
// the member's own name.

namespace DravoVia
{
    /// <summary>
    /// Names and texts the tools, jigs and settings name as Strings.X: jig and layer keys, custom data keys, command names and messages (AnnotationManager.cs, AnnotationTool.cs, AutoDimensionJig.cs, BenchmarkTool.cs, BracingManager.BraceMesh.cs, FlythroughTool.cs, Settings/KeyboardShortcutSettings.cs, Settings/LaborMinutesSettings.cs, TreeManager.ViewControls.cs, ViewsManager.cs)
    /// </summary>
    public static class Strings
    {
        public const string AddCodeCommand = "AddCodeCommand";
        public const string AddPCodeCommand = "AddPCodeCommand";
        public const string Annotation_Annotation = "Annotation_Annotation";
        public const string Annotation_Header = "Annotation_Header";
        public const string Annotation_TableAnnotation = "Annotation_TableAnnotation";
        public const string Annotation_UnititledTable = "Annotation_UnititledTable";
        public const string ApplyBlockoutsDescr = "ApplyBlockoutsDescr";
        public const string ApplyBlockoutsText = "ApplyBlockoutsText";
        public const string ApplyBlockoutsTip = "ApplyBlockoutsTip";
        public const string ClearKeyboardCommand = "ClearKeyboardCommand";
        public const string Command_ConvertToCustom_Text = "Command_ConvertToCustom_Text";
        public const string Command_DeselectAllNodes_Desc = "Command_DeselectAllNodes_Desc";
        public const string Command_DeselectAllNodes_Text = "Command_DeselectAllNodes_Text";
        public const string Command_SelectAllNodes_Desc = "Command_SelectAllNodes_Desc";
        public const string Command_SelectAllNodes_Text = "Command_SelectAllNodes_Text";
        public const string ConcreteInfoCheckText = "ConcreteInfoCheckText";
        public const string DeleteCodeCommand = "DeleteCodeCommand";
        public const string DeletePCodeCommand = "DeletePCodeCommand";
        public const string EmptyString = "";
        public const string ErectionCheckText = "ErectionCheckText";
        public const string FlythroughTool_Elevation = "FlythroughTool_Elevation";
        public const string FlythroughTool_MapViewModePanel = "FlythroughTool_MapViewModePanel";
        public const string FlythroughTool_ToggleCrouchCommandName = "FlythroughTool_ToggleCrouchCommandName";
        public const string FlythroughTool_ToolName = "FlythroughTool_ToolName";
        public const string FollowSelectionDescr = "FollowSelectionDescr";
        public const string FollowSelectionText = "FollowSelectionText";
        public const string FollowSelectionTip = "FollowSelectionTip";
        public const string IsolateSelectionDescr = "IsolateSelectionDescr";
        public const string IsolateSelectionText = "IsolateSelectionText";
        public const string item_Annotation = "item_Annotation";
        public const string item_CloudTree = "item_CloudTree";
        // the key AnnotationTool adds its jig under (tool_Annotation + " Jig") and finds it by
        public const string jig_Annotation = tool_Annotation + " Jig";
        public const string MeasurePropertiesView_MeasureToolName = "MeasurePropertiesView_MeasureToolName";
        public const string ShowBracesCheck = "ShowBracesCheck";
        public const string ShowBracesDescr = "ShowBracesDescr";
        public const string ShowBracesTip = "ShowBracesTip";
        public const string ShowColoredZonesCheck = "ShowColoredZonesCheck";
        public const string ShowColoredZonesDescr = "ShowColoredZonesDescr";
        public const string ShowColoredZonesTip = "ShowColoredZonesTip";
        public const string ShowConnectionsText = "ShowConnectionsText";
        public const string ShowConnectionsTip = "ShowConnectionsTip";
        public const string ShowConnectionsTipInfo = "ShowConnectionsTipInfo";
        public const string ShowCranesCheck = "ShowCranesCheck";
        public const string ShowCranesDescr = "ShowCranesDescr";
        public const string ShowCranesTip = "ShowCranesTip";
        public const string ShowFoundationsCheck = "ShowFoundationsCheck";
        public const string ShowFoundationsDescr = "ShowFoundationsDescr";
        public const string ShowFoundationsTip = "ShowFoundationsTip";
        public const string ShowGridCheck = "ShowGridCheck";
        public const string ShowGridNumbText = "ShowGridNumbText";
        public const string ShowGridNumbTip = "ShowGridNumbTip";
        public const string ShowGridTip = "ShowGridTip";
        public const string ShowImagesText = "ShowImagesText";
        public const string ShowImagesTip = "ShowImagesTip";
        public const string ShowImagesTipInfo = "ShowImagesTipInfo";
        public const string ShowJointsDescr = "ShowJointsDescr";
        public const string ShowJointThreadsCheck = "ShowJointThreadsCheck";
        public const string ShowJointThreadsDescr = "ShowJointThreadsDescr";
        public const string ShowMarkEndsCheck = "ShowMarkEndsCheck";
        public const string ShowMarkEndsDescr = "ShowMarkEndsDescr";
        public const string ShowMarkEndsTip = "ShowMarkEndsTip";
        public const string ShowMarkLinesDescr = "ShowMarkLinesDescr";
        public const string ShowMarkLinesText = "ShowMarkLinesText";
        public const string ShowObjsCheck = "ShowObjsCheck";
        public const string ShowObjsDescr = "ShowObjsDescr";
        public const string ShowObjsTip = "ShowObjsTip";
        public const string ShowPartPlanCheck = "ShowPartPlanCheck";
        public const string ShowPartPlanDescr = "ShowPartPlanDescr";
        public const string ShowPieceTextWindow = "ShowPieceTextWindow";
        public const string ShowPieceTextWindowDesc = "ShowPieceTextWindowDesc";
        public const string ShowRCAreasCheck = "ShowRCAreasCheck";
        public const string ShowRCAreasTip = "ShowRCAreasTip";
        public const string ShowRelatedSurfacesDescr = "ShowRelatedSurfacesDescr";
        public const string ShowRelatedSurfacesText = "ShowRelatedSurfacesText";
        public const string ShowRelatedSurfacesTip = "ShowRelatedSurfacesTip";
        public const string ShowSurfaceInfosCheck = "ShowSurfaceInfosCheck";
        public const string ShowSurfaceInfosDescr = "ShowSurfaceInfosDescr";
        public const string ShowSurfaceInfosTip = "ShowSurfaceInfosTip";
        public const string ShowTempFencesCheck = "ShowTempFencesCheck";
        public const string ShowTempFencesDescr = "ShowTempFencesDescr";
        public const string ShowTempFencesTip = "ShowTempFencesTip";
        public const string ShowUnschedPiecesCheck = "ShowUnschedPiecesCheck";
        public const string ShowUnschedPiecesDescr = "ShowUnschedPiecesDescr";
        public const string ShowUnschedPiecesTip = "ShowUnschedPiecesTip";
        public const string ShowXLBorderCheck = "ShowXLBorderCheck";
        public const string ShowXLBorderDescr = "ShowXLBorderDescr";
        public const string StrAdd_a_cloud_marking = "StrAdd_a_cloud_marking";
        public const string StrAdd_a_new_revision_tag_ = "StrAdd_a_new_revision_tag_";
        public const string StrAdd_Folder = "StrAdd_Folder";
        public const string StrAdd_View_Folder = "StrAdd_View_Folder";
        public const string StrAddCloud = "StrAddCloud";
        public const string StrAddNew_Saved_View_to_Tree = "StrAddNew_Saved_View_to_Tree";
        public const string StrAddRevision = "StrAddRevision";
        public const string StrAddView = "StrAddView";
        public const string StrApply_the_selected_saved_view = "StrApply_the_selected_saved_view";
        public const string StrApplyView = "StrApplyView";
        public const string StrArea_Cloud = "StrArea_Cloud";
        public const string StrArial = "Arial";
        public const string StrAuto_Name = "StrAuto_Name";
        public const string StrAuto_Name_Views_by_Order = "StrAuto_Name_Views_by_Order";
        public const string StrBlock_File_32x32_png = "StrBlock_File_32x32_png";
        public const string StrBlock_GenerateDrawings_32x32_png = "StrBlock_GenerateDrawings_32x32_png";
        public const string StrBlock_Save_View = "StrBlock_Save_View";
        public const string StrBlock_ZoomSelected16x16_png = "StrBlock_ZoomSelected16x16_png";
        public const string StrCopy_View_Position = "StrCopy_View_Position";
        public const string StrCopy_View_Position_to_Selected = "StrCopy_View_Position_to_Selected";
        public const string StrCreate_pdf_of_all_saved_views = "StrCreate_pdf_of_all_saved_views";
        public const string StrCreate_pdf_of_selected_saved_view = "StrCreate_pdf_of_selected_saved_view";
        public const string StrDimensions_Virtual = "StrDimensions_Virtual";
        public const string StrError_capturing_image = "StrError_capturing_image";
        public const string StrExport_Saved_View_Screenshot_To_Pdf = "StrExport_Saved_View_Screenshot_To_Pdf";
        public const string StrExport_Views_To_Pdf = "StrExport_Views_To_Pdf";
        public const string StrFailed__Non_zero_dimensions_required = "StrFailed__Non_zero_dimensions_required";
        public const string StrGear1_16x16_png = "StrGear1_16x16_png";
        public const string StrHow_would_you_like_to_print_your_views_ = "StrHow_would_you_like_to_print_your_views_";
        public const string StrLine_Drawing = "StrLine_Drawing";
        public const string StrListUL16x16_png = "StrListUL16x16_png";
        public const string StrNaming_folder_entries_like_this_is_currently_a_manual_operation_but_will_be_automated_in_future_releases_n_N_nContinue = "StrNaming_folder_entries_like_this_is_currently_a_manual_operation_but_will_be_automated_in_future_releases_n_N_nContinue";
        public const string StrNew_View_Folder = "StrNew_View_Folder";
        public const string StrNot_Completed_Not_all_selections_were_views_ = "StrNot_Completed_Not_all_selections_were_views_";
        public const string StrNothing_Selected_select_a_revision_first_ = "StrNothing_Selected_select_a_revision_first_";
        public const string StrNothing_Selected_select_a_saved_view_first_ = "StrNothing_Selected_select_a_saved_view_first_";
        public const string StrNothing_Selected_select_two_or_more_Saved_Views_first_ = "StrNothing_Selected_select_two_or_more_Saved_Views_first_";
        public const string StrPdf_Virtual = "StrPdf_Virtual";
        public const string StrRevision_Virtual = "StrRevision_Virtual";
        public const string StrSAVEDVIEWGUID = "SAVEDVIEWGUID";
        public const string StrScreenshot = "StrScreenshot";
        public const string StrScreenshot_All_Saved_Views = "StrScreenshot_All_Saved_Views";
        public const string StrUpdate_the_selected_view_with_current_view = "StrUpdate_the_selected_view_with_current_view";
        public const string StrUpdateView = "StrUpdateView";
        public const string StrxRay_ChangeOrder = "StrxRay_ChangeOrder";
        public const string StrxRay_StreamLine = "StrxRay_StreamLine";
        public const string StrZoom_Virtual = "StrZoom_Virtual";
        public const string SurfaceDimsDescr = "SurfaceDimsDescr";
        public const string SurfaceDimsText = "SurfaceDimsText";
        public const string tool_Annotation = "tool_Annotation";
        public const string Tool_Benchmarking = "Tool_Benchmarking";
        public const string Tool_Benchmarking_AnimationStyle = "Tool_Benchmarking_AnimationStyle";
        public const string Tool_Benchmarking_Format = "Tool_Benchmarking_Format";
        public const string VW_Annotation_Layer = "VW_Annotation_Layer";
        public const string VW_AnnotationPositionCustomData = "VW_AnnotationPositionCustomData";
        public const string VW_Callout_Layer = "VW_Callout_Layer";
        public const string VW_PosKeyIdentifier = "VW_PosKeyIdentifier";
        // between a callout's leader position and its position: CustomDataUtils.DeserializeAnnotationPostions splits a pair on ':'
        public const string VW_PosPainIdentifier = ":";
        public const string vw_TreeName = "vw_TreeName";
        public const string XcEntity_ParameterDescription_TreeDisplayMode = "XcEntity_ParameterDescription_TreeDisplayMode";
    }

    /// <summary>
    /// Custom data keys of trailers, braces and dimension items, the values stored under them, and scene layer names (AutoDimensionBuilder.cs, BraceSoldierTool.cs, BraceStrapTool.cs, MoveTrailerWindow.xaml.cs, ScreenshotUtils.cs, ShippingTool.cs, StepsBuilder.cs)
    /// </summary>
    public static class XcConstants
    {
        public const string Auto = "Auto";
        public const string AxisLayerName = "AxesLayer";
        public const string CDF_BRACE_HEIGHT_SOLDIER = "CDF_BRACE_HEIGHT_SOLDIER";
        public const string CDF_BRACE_HEIGHT_SOLDIER_MAX = "CDF_BRACE_HEIGHT_SOLDIER_MAX";
        public const string CDF_BRACE_HEIGHT_SOLDIER_MAX_FACE = "CDF_BRACE_HEIGHT_SOLDIER_MAX_FACE";
        public const string CDF_BRACE_OFFSET_SOLDIER = "CDF_BRACE_OFFSET_SOLDIER";
        public const string CDF_BRACE_OFFSET_SOLDIER_MAX = "CDF_BRACE_OFFSET_SOLDIER_MAX";
        public const string CDF_BRACE_OFFSET_SOLDIER_MAX_FACE = "CDF_BRACE_OFFSET_SOLDIER_MAX_FACE";
        public const string CDF_BRACE_OFFSET_STRAP = "CDF_BRACE_OFFSET_STRAP";
        public const string CDF_BRACE_OFFSET_STRAP_MAX = "CDF_BRACE_OFFSET_STRAP_MAX";
        public const string CDF_BRACE_OFFSET_STRAP_MAX_FACE = "CDF_BRACE_OFFSET_STRAP_MAX_FACE";
        public const string CurbsType = "CurbsType";
        public const string CUSTOM_DATA_DIRECTION = "CUSTOM_DATA_DIRECTION";
        public const string CUSTOM_DATA_DIRECTION_INBOUND = "CUSTOM_DATA_DIRECTION_INBOUND";
        public const string CUSTOM_DATA_FLIP_STATUS = "CUSTOM_DATA_FLIP_STATUS";
        public const string CUSTOM_DATA_FLIP_STATUS_FLIPPED = "CUSTOM_DATA_FLIP_STATUS_FLIPPED";
        public const string CUSTOM_DATA_FLIP_STATUS_ORIGINAL = "CUSTOM_DATA_FLIP_STATUS_ORIGINAL";
        public const string CUSTOM_DATA_MODE = "CUSTOM_DATA_MODE";
        public const string CUSTOM_DATA_MODE_HORIZONTAL = "CUSTOM_DATA_MODE_HORIZONTAL";
        public const string CUSTOM_DATA_OVERHEAD = "CUSTOM_DATA_OVERHEAD";
        // the tandem position the trailer window moves: the key the trailer geometry reads it by (ShippingTool.TrailerGeometry.cs)
        public const string CUSTOM_DATA_STACKING_HEIGHT = DravoVia.Core.Constants.TANDEM_POSITION;
        public const string DimType = "DimType";
        public const string InsideBlockoutLength = "InsideBlockoutLength";
        public const string InsideBlockoutWidth = "InsideBlockoutWidth";
        public const string LayoutLayerName = "UtilityLayer";
        public const string NumberedType = "NumberedType";
        public const string Overall = "Overall";
        public const string True = "True";
        public static class DualDeckParts
        {
            public const string EnvelorSupports = "EnvelorSupports";
        }
    }

    /// <summary>
    /// Tree image names, geometry tags, custom data keys and texts of the erection dimension tool (ErectionDimensionTool.cs, Settings/MeshSettingItem.cs, Settings/PieceTextSettings.cs)
    /// </summary>
    public static class Res
    {
        public const string ASSEMBLYPOS = "ASSEMBLYPOS";
        // the deleted dimensions' and elevations' prefixes: ErectionDimensionTool reads a dimension's hash after the ':' and
        // cuts a restored entry out taking the prefixes as 10 and 11 characters long
        public const string Cus_DimDeleteKey = "DimDelete:";
        public const string Cus_DimensionExtensionKey = "Cus_DimensionExtensionKey";
        public const string Cus_ElevationDeleteKey = "ElevDelete:";
        public const string Cus_ElevationDimDeleteKey = "Cus_ElevationDimDeleteKey";
        public const string Cus_ZoneTagKey = "Cus_ZoneTagKey";
        public const string Dim_Tool_PreviousPiece_Name = "Dim_Tool_PreviousPiece_Name";
        public const string Dim_Tool_RestoreDeleted_Name = "Dim_Tool_RestoreDeleted_Name";
        public const string Dim_Tool_ToggleMapView_Name = "Dim_Tool_ToggleMapView_Name";
        public const string Err_Erection_NotConvert_Msg = "Err_Erection_NotConvert_Msg";
        // the tags SurfaceInfoManager.GetMatchingSurfaceInfoGeometry gives the mark-end faces and the other surface faces
        public const string Geom_MarkEnd = "SurfaceInfo_MarkEnd";
        public const string Geom_SurfaceInfoTopText = "SurfaceInfo_Other";
        public const string Img_Annotations = "Img_Annotations";
        public const string Img_AttachmentModel = "Img_AttachmentModel";
        public const string Img_EmbedGroup = "Img_EmbedGroup";
        public const string Img_EntityTypeGeneral = "Img_EntityTypeGeneral";
        public const string Img_ErectionConcrete = "Img_ErectionConcrete";
        public const string Img_ErectionContainer = "Img_ErectionContainer";
        public const string Img_ErectionJoint = "Img_ErectionJoint";
        public const string Img_ErrectionSet = "Img_ErrectionSet";
        public const string Img_HoleGroup = "Img_HoleGroup";
        public const string Img_InsertGroup = "Img_InsertGroup";
        public const string Img_WalkSideEntity = "Img_WalkSideEntity";
        public const string MESHPROFILE = "MESHPROFILE";
        public const string ROUNDINGPOS_MIDDLE = "ROUNDINGPOS_MIDDLE";
        public const string ROUNDINGTYPE_UP = "ROUNDINGTYPE_UP";
        public const string Txt_ArrowsNotShown_Msg = "Txt_ArrowsNotShown_Msg";
        public const string Txt_ErectionDimensioning = "Txt_ErectionDimensioning";
        public const string Txt_ErectionObjectType = "Txt_ErectionObjectType";
        public const string Txt_Pieces = "Txt_Pieces";
        public const string Txt_WalkSide = "Txt_WalkSide";
        public const string Txt_ZoneTagValue = "Txt_ZoneTagValue";
        public const string Warn_Erect_CutContainers_Msg = "Warn_Erect_CutContainers_Msg";
        public const string Warn_Erection_NoDocs_Msg = "Warn_Erection_NoDocs_Msg";
        public const string Warn_Erection_NotMatching_Msg = "Warn_Erection_NotMatching_Msg";
        public const string Warn_Erection_PrevDim_Msg = "Warn_Erection_PrevDim_Msg";
        public const string WEIGHT = "WEIGHT";
    }

    /// <summary>
    /// Tree image names the laser builder sorts entities by (LaserBuilder.cs, ProjectionManager.cs)
    /// </summary>
    public static class Icons
    {
        public const string Bearing = "Bearing";
        public const string BlueConcrete = "BlueConcrete";
        public const string BlueConcreteBlur = "BlueConcreteBlur";
        public const string BridgeElement = "BridgeElement";
        public const string COLORGREEN = "COLORGREEN";
        public const string ComponentEmbed = "ComponentEmbed";
        public const string ConcreteColumn = "ConcreteColumn";
        public const string ConcreteSlab = "ConcreteSlab";
        public const string ConcreteSlab15 = "ConcreteSlab15";
        public const string ConcreteSlab5 = "ConcreteSlab5";
        public const string ConcreteSlabUnknown = "ConcreteSlabUnknown";
        public const string ConcreteWall = "ConcreteWall";
        public const string DrainFlange = "DrainFlange";
        public const string FireStopSystem = "FireStopSystem";
        public const string Geometry = "Geometry";
        public const string Group = "Group";
        public const string JunctionBox = "JunctionBox";
        public const string Opening = "Opening";
        public const string OpeningBlockout = "OpeningBlockout";
        public const string Plate = "Plate";
        public const string PurpleConcrete = "PurpleConcrete";
        public const string Rebar = "Rebar";
        public const string RedConcrete = "RedConcrete";
        public const string RedConcreteBlur = "RedConcreteBlur";
        public const string SteelLabel = "SteelLabel";
        public const string StiffeningWall = "StiffeningWall";
        public const string Stud = "Stud";
        public const string YellowConcrete = "YellowConcrete";
    }

    /// <summary>
    /// Tree image names of steps, dimension sets and zones (ConnectionReportTool.cs, StepsBuilder.cs)
    /// </summary>
    public static class ImageSources
    {
        public const string ChainDimList = "ChainDimList";
        public const string ConnectionHardware = "ConnectionHardware";
        public const string Dimension = "Dimension";
        public const string FilAcross = "FilAcross";
        public const string FilInRotatedWall = "FilInRotatedWall";
        public const string Ladder = "Ladder";
        public const string SWHardware = "SWHardware";
        public const string SWStiffnerPlate = "SWStiffnerPlate";
        public const string TempXceleratorImage = "TempXceleratorImage";
        public const string Toolbox = "Toolbox";
        public const string UDBeam = "UDBeam";
        public const string Xcelerator = "Xcelerator";
        public const string ZoneImage = "ZoneImage";
    }

    /// <summary>
    /// Messages of the erection manager and the laser tools (ErectionManager.ImportAndAssemblies.cs, MoveLaserToPlaneTool.cs)
    /// </summary>
    public static class Resources
    {
        public const string ERROR_FAILED_TO_READ_PROJECT = "ERROR_FAILED_TO_READ_PROJECT";
        public const string ERROR_INFO_NOT_SET = "ERROR_INFO_NOT_SET";
        public const string ERROR_INVALID_CRANE = "ERROR_INVALID_CRANE";
        public const string ERROR_INVALID_ZONE = "ERROR_INVALID_ZONE";
        public const string ERROR_NO_MODEL_LOADED = "ERROR_NO_MODEL_LOADED";
        public const string ERROR_NO_ZONE = "ERROR_NO_ZONE";
        public const string ERROR_PROJECT_MISSING = "ERROR_PROJECT_MISSING";
        public const string ERROR_PROJECT_NOT_LOADED = "ERROR_PROJECT_NOT_LOADED";
        public const string ERROR_RSB_FILE_FAILED = "ERROR_RSB_FILE_FAILED";
        public const string SELECT_AT_LEAST_ONE_LASER = "SELECT_AT_LEAST_ONE_LASER";
    }

    /// <summary>
    /// Custom data keys of soldier and strap braces and the values stored under them (SoldierPropertiesWindow.cs, StrapPropertiesWindow.cs)
    /// </summary>
    public static class BConst
    {
        public const string Brace_Flip = "Flip";
        public const string Brace_Offset = "Brace_Offset";
        public const string Brace_Offsetmax = "Brace_Offsetmax";
        public const string Data_False = "False";
        public const string Data_True = "True";
    }

    /// <summary>
    /// Custom data keys of braces (BracingManager.BraceGeometry.cs)
    /// </summary>
    public static class StaticStrings
    {
        public const string BraceModel = "BraceModel";
        public const string CDBraceAssemblyNumber = "CDBraceAssemblyNumber";
        public const string CDBraceColor = "CDBraceColor";
        public const string CDBraceColumn = "CDBraceColumn";
        public const string CDBraceDirection = "CDBraceDirection";
        public const string CDBraceExtensionHorizontalAdjust = "CDBraceExtensionHorizontalAdjust";
        public const string CDBraceExtensionLength = "CDBraceExtensionLength";
        public const string CDBraceExtensionType = "CDBraceExtensionType";
        public const string CDBraceExtensionVerticalAdjust = "CDBraceExtensionVerticalAdjust";
        public const string CDBraceFace = "CDBraceFace";
        public const string CDBraceFootingDepth = "CDBraceFootingDepth";
        public const string CDBraceFootingSetting = "CDBraceFootingSetting";
        public const string CDBraceFootingType = "CDBraceFootingType";
        public const string CDBraceFootingWidth = "CDBraceFootingWidth";
        public const string CDBraceGeometryValidity = "CDBraceGeometryValidity";
        public const string CDBraceGroupNumber = "CDBraceGroupNumber";
        public const string CDBraceHeadingLength = "CDBraceHeadingLength";
        public const string CDBraceHeadingType = "CDBraceHeadingType";
        public const string CDBraceIndex = "CDBraceIndex";
        public const string CDBraceMeshFaceIndex = "CDBraceMeshFaceIndex";
        public const string CDBraceOffsetHorizontalAdjust = "CDBraceOffsetHorizontalAdjust";
        public const string CDBraceOffsetVerticalAdjust = "CDBraceOffsetVerticalAdjust";
        public const string CDBracePlateThickness = "CDBracePlateThickness";
        public const string CDBraceRow = "CDBraceRow";
        public const string CDBraceType = "CDBraceType";
    }

    /// <summary>
    /// Custom data keys of shipping structures and the font of their texts (ShippingTool.EquipmentGeometry.cs)
    /// </summary>
    public static class LIBDesignXStrings
    {
        public const string MTM_angleenabled_key = "MTM_angleenabled_key";
        public const string MTM_angleradius_key = "MTM_angleradius_key";
        public const string MTM_barcenterlines_key = "MTM_barcenterlines_key";
        public const string MTM_blockageheight_key = "MTM_blockageheight_key";
        public const string MTM_deckheight_key = "MTM_deckheight_key";
        public const string MTM_deckwidth_key = "MTM_deckwidth_key";
        public const string MTM_designid_barge = "MTM_designid_barge";
        public const string MTM_designid_fenders = "MTM_designid_fenders";
        public const string MTM_designid_pier = "MTM_designid_pier";
        public const string MTM_designinfo_key = "MTM_designinfo_key";
        public const string MTM_displayangle = "MTM_displayangle";
        public const string MTM_fontarial = "Arial";
        public const string MTM_griders_key = "MTM_griders_key";
        public const string MTM_gvwrlabel_key = "MTM_gvwrlabel_key";
        public const string MTM_lateraloffset_key = "MTM_lateraloffset_key";
        public const string MTM_overallheight_key = "MTM_overallheight_key";
        public const string MTM_plate1length_key = "MTM_plate1length_key";
        public const string MTM_plate1orient_key = "MTM_plate1orient_key";
        public const string MTM_plate2length_key = "MTM_plate2length_key";
        public const string MTM_plate2orient_key = "MTM_plate2orient_key";
        public const string MTM_plateend_key = "MTM_plateend_key";
        public const string MTM_platelength_key = "MTM_platelength_key";
        public const string MTM_plateside_key = "MTM_plateside_key";
        public const string MTM_platewidth_key = "MTM_platewidth_key";
        public const string MTM_structure_plate_orient_horiz = "MTM_structure_plate_orient_horiz";
        public const string MTM_structure_plate_orient_vert = "MTM_structure_plate_orient_vert";
        public const string MTM_structuredimunits_key = "MTM_structuredimunits_key";
        public const string MTM_structureheight_key = "MTM_structureheight_key";
        public const string MTM_structureplateunits_key = "MTM_structureplateunits_key";
    }

    /// <summary>
    /// Custom data keys of braces, their default values and the tree image names of brace items (BracingManager.Helpers.cs)
    /// </summary>
    public static class D
    {
        public const string Bottom = "Bottom";
        public const string ImgBrace = "ImgBrace";
        public const string ImgBraceConnector = "ImgBraceConnector";
        public const string ImgBraceGroup = "ImgBraceGroup";
        public const string ImgBraceItem = "ImgBraceItem";
        public const string ImgConnectors = "ImgConnectors";
        public const string JustifyX = "JustifyX";
        public const string JustifyZ = "JustifyZ";
        public const string Left = "Left";
        public const string OffsetBRX = "OffsetBRX";
        public const string OffsetTLPosition = "OffsetTLPosition";
        public const string OffsetTLX = "OffsetTLX";
        public const string OffsetTLZ = "OffsetTLZ";
        public const string OffsetTRPosition = "OffsetTRPosition";
        public const string OffsetTRX = "OffsetTRX";
        public const string OffsetTRZ = "OffsetTRZ";
        public const string OffsetX = "OffsetX";
        public const string OffsetZ = "OffsetZ";
    }

    /// <summary>
    /// Custom data keys and tree image names of angle, slot and rectangle braces (BraceAngleTool.cs)
    /// </summary>
    public static class XcConsts
    {
        public const string ANGLE_CD_EntityMinY = "ANGLE_CD_EntityMinY";
        public const string ANGLE_CD_LenPlane = "ANGLE_CD_LenPlane";
        public const string ANGLE_CD_LenPlaneLower = "ANGLE_CD_LenPlaneLower";
        public const string ANGLE_CD_OffsetMinX = "ANGLE_CD_OffsetMinX";
        public const string ANGLE_CD_OffsetMinY = "ANGLE_CD_OffsetMinY";
        public const string ANGLE_CD_SelCtr = "ANGLE_CD_SelCtr";
        public const string ANGLE_CD_SelNorm = "ANGLE_CD_SelNorm";
        public const string RECT_CD_RotAngle = "RECT_CD_RotAngle";
        public const string RECT_CD_RotAngleSelPlane = "RECT_CD_RotAngleSelPlane";
        public const string RECT_CD_RotAngleSelPlaneTop = "RECT_CD_RotAngleSelPlaneTop";
        public const string SLOT_CD_EntityMinZ = "SLOT_CD_EntityMinZ";
        public const string SLOT_CD_Height = "SLOT_CD_Height";
        public const string SLOT_CD_HeightBase = "SLOT_CD_HeightBase";
        public const string SLOT_CD_Width = "SLOT_CD_Width";
        public const string SLOT_CD_WidthBkdrop = "SLOT_CD_WidthBkdrop";
        public const string XC_Img_Angle = "XC_Img_Angle";
        public const string XC_Img_Brace = "XC_Img_Brace";
        public const string XC_Img_HSSRect = "XC_Img_HSSRect";
        public const string XC_Img_Slot = "XC_Img_Slot";
        public const string XC_Img_Width = "XC_Img_Width";
        public const string XCCD_AngleOffsetMinXAsInch = "XCCD_AngleOffsetMinXAsInch";
        public const string XCCD_AngleOffsetMinYAsInch = "XCCD_AngleOffsetMinYAsInch";
        public const string XCCD_RectRotAngDeg = "XCCD_RectRotAngDeg";
        public const string XCCD_SlotHeightAsFt = "XCCD_SlotHeightAsFt";
        public const string XCCD_SlotHeightBaseAsFt = "XCCD_SlotHeightBaseAsFt";
    }

    /// <summary>
    /// Custom data keys of cranes (ErectionManager.CraneGeometry.cs)
    /// </summary>
    public static class XcCDKeys
    {
        public const string Boom1MaxExtension = "Boom1MaxExtension";
        public const string BoomHookClearance = "BoomHookClearance";
        public const string BoomMaximumDistance = "BoomMaximumDistance";
        public const string CraneType = "CraneType";
        public const string InnerBoomOffset = "InnerBoomOffset";
        public const string IsLuffingJib = "IsLuffingJib";
        public const string LuffingJibAngle = "LuffingJibAngle";
        public const string LuffingJibLength = "LuffingJibLength";
        public const string MaxLiftHeight = "MaxLiftHeight";
        public const string MaxOverallLength = "MaxOverallLength";
        public const string MaxOverallWidth = "MaxOverallWidth";
        public const string OuterBoomOffset = "OuterBoomOffset";
        public const string ReferenceHeight = "ReferenceHeight";
        public const string RightBoomAngle = "RightBoomAngle";
    }

    /// <summary>
    /// Custom data keys of braces (BracingManager.AngleGeometry.cs)
    /// </summary>
    public static class XcTreeCustomText
    {
        public const string BraceInvertRibFlip = "BraceInvertRibFlip";
        public const string BraceLocCode = "BraceLocCode";
        public const string BraceLocDir = "BraceLocDir";
        public const string BraceLocOffset = "BraceLocOffset";
        public const string BraceLocOffsetLast = "BraceLocOffsetLast";
        public const string BraceLocStart = "BraceLocStart";
        public const string BraceLocStartLast = "BraceLocStartLast";
        public const string BraceRibDepth = "BraceRibDepth";
        public const string BraceSlope = "BraceSlope";
        public const string BraceType = "BraceType";
        public const string BraceWidth = "BraceWidth";
    }

    /// <summary>
    /// Custom data keys of braces and straps (BracingManager.StrapAndBeamGeometry.cs)
    /// </summary>
    public static class GeometryMgmtData
    {
        public const string BRACE_PARAMETER_CONNECTION_POS = "BRACE_PARAMETER_CONNECTION_POS";
        public const string BRACE_PARAMETER_CONNECTION_VEC = "BRACE_PARAMETER_CONNECTION_VEC";
        public const string BRACE_PARAMETER_OFFSET = "BRACE_PARAMETER_OFFSET";
        public const string BRACE_PARAMETER_ROD_END_POS = "BRACE_PARAMETER_ROD_END_POS";
        public const string BRACE_PARAMETER_ROD_START_POS = "BRACE_PARAMETER_ROD_START_POS";
        public const string BRACE_PARAMETER_S1_THICKNESS = "BRACE_PARAMETER_S1_THICKNESS";
        public const string BRACE_PARAMETER_SIDE1_DIMEN = "BRACE_PARAMETER_SIDE1_DIMEN";
        public const string BRACE_PARAMETER_SIDE2_DIMEN = "BRACE_PARAMETER_SIDE2_DIMEN";
        public const string BRACE_PARAMETER_SIZE = "BRACE_PARAMETER_SIZE";
        public const string BRACE_PARAMETER_SPACING = "BRACE_PARAMETER_SPACING";
        public const string BRACE_PARAMETER_TYPE = "BRACE_PARAMETER_TYPE";
        public const string STRAP_PARAMETER_BRACE_FACING = "STRAP_PARAMETER_BRACE_FACING";
        public const string STRAP_PARAMETER_COLLAR_DIAM = "STRAP_PARAMETER_COLLAR_DIAM";
        public const string STRAP_PARAMETER_COLLAR_POS = "STRAP_PARAMETER_COLLAR_POS";
        public const string STRAP_PARAMETER_LENGTH = "STRAP_PARAMETER_LENGTH";
        public const string STRAP_PARAMETER_THICKNESS = "STRAP_PARAMETER_THICKNESS";
        public const string STRAP_PARAMETER_WALL_FACE_INDEX = "STRAP_PARAMETER_WALL_FACE_INDEX";
    }

    /// <summary>
    /// Jig keys, property names, tree names and texts of the erection wall layout tool (ErectionWallLayoutTool.cs)
    /// </summary>
    public static class Language
    {
        public static class Instruction
        {
            public const string SelectWallsToEdit = "SelectWallsToEdit";
        }
        public static class Label
        {
            public const string ErectionDimension = "ErectionDimension";
            public const string Plank = "Plank";
        }
        public static class Property
        {
            public const string AngleDimension = "AngleDimension";
            public const string IsAngling = "IsAngling";
            public const string IsDimensioning = "IsDimensioning";
            public const string IsMeasuring = "IsFreeMeasuring"; // the property whose change it tells
            public const string IsTableAnnotation = "IsTableAnnotation";
            public const string SelectedEntity = "SelectedEntity";
        }
        public static class Text
        {
            public const string Dims = "Dims";
        }
        public static class Tool
        {
            public const string AngleDimension = "AngleDimension";
            public const string Dimension = "Dimension";
            public const string MapAreaSelect = "MapAreaSelect";
            public const string Measure = "Measure";
            public const string TableAnnotation = "TableAnnotation";
        }
        public static class Viewer
        {
            public const string Command_PermanentDim = "Command_PermanentDim";
            // also the key the tool finds its dimension jig by, which it adds under Tool.Dimension
            public const string Command_RunningDim = Tool.Dimension;
        }
    }

    /// <summary>
    /// Jig keys and texts of the dimension set tool (DimensionSetTool.cs)
    /// </summary>
    public static class Loc
    {
        public const string Angle = "Angle";
        public const string AutoDims = "AutoDims";
        public const string DimensionSelectionWarning = "DimensionSelectionWarning";
        public const string DimensionTool = "DimensionTool";
        public const string Distance = "Distance";
        public const string NoPartInLibrary = "NoPartInLibrary";
        public const string ReferenceLine = "ReferenceLine";
        public const string WorkPoint = "WorkPoint";
    }

    /// <summary>
    /// Custom data keys of load list positions (LoadListSetDateTool.cs)
    /// </summary>
    public static class LoadListPositionDataKeys
    {
        public const string erectionDate = "erectionDate";
    }

    /// <summary>
    /// Property names, column names and sheet names of the connection report (ConnectionReportTool.cs)
    /// </summary>
    public static class VariableNames
    {
        public const string AllItems = "AllItems";
        public const string AssemblyName = "AssemblyName";
        public const string ByCountryTables = "ByCountryTables";
        public const string ConnectionID = "ConnectionID";
        public const string ConnectionTool = "ConnectionTool";
        public const string CreateExcelExceptionMessage = "CreateExcelExceptionMessage";
        public const string DataTable = "DataTable";
        public const string ExportConnectionReport = "ExportConnectionReport";
        public const string SelectedReport = "SelectedReport";
        public const string TotalMinutes = "TotalMinutes";
    }

    /// <summary>
    /// Custom data keys of fall protection items (FallProtectionPropertiesWindow.xaml.cs)
    /// </summary>
    public static class XceCoreConstants
    {
        public const string BimGeneratedZ = "BimGeneratedZ";
        public const string BimSyncLength = "BimSyncLength";
        public const string BimSyncMaxX = "BimSyncMaxX";
        public const string BimSyncMaxY = "BimSyncMaxY";
        public const string BimSyncMaxZ = "BimSyncMaxZ";
        public const string GroundZ = "GroundZ";
        public const string HorizontalAnchorLength = "HorizontalAnchorLength";
    }

    /// <summary>
    /// Property set names read from pieces (ExportMarkNumbersTool.cs)
    /// </summary>
    public static class StaticPropertySets
    {
        public const string CyteRel = "CyteRel";
    }

    /// <summary>
    /// Property names read from pieces (ExportMarkNumbersTool.cs)
    /// </summary>
    public static class PropertyNames
    {
        public const string PAsetNumber = "PAsetNumber";
        public const string Usage = "Usage";
        public const string Volume = "Volume";
        public const string Weight = "Weight";
    }

    /// <summary>
    /// Property names read from pieces (ExportMarkNumbersTool.cs)
    /// </summary>
    public static class PredefinedProperties
    {
        public static class CyteRel
        {
            public const string VolumeReq = "VolumeReq";
            public const string WeightReq = "WeightReq";
        }
        public static class Generic
        {
            public const string Length = "Length";
            public const string Width = "Width";
        }
    }

    /// <summary>
    /// Property set names read from pieces (ExportMarkNumbersTool.cs)
    /// </summary>
    public static class PredefinedPropertySets
    {
        public const string General = "General";
    }

    /// <summary>
    /// File names of company settings (added to the settings folder) (Settings/FormSettings.cs, Settings/GeneralCompanySettings.cs)
    /// </summary>
    public static class FilenameConstants
    {
        public const string FormsConfig = "\\FormsConfig.xml";
        public const string GeneralSettings = "\\GeneralSettings.xml";
    }

    /// <summary>
    /// Custom data keys of fall protection items (Commands/FallProtectionCloneCommand.cs)
    /// </summary>
    public static class XcStepDetection
    {
        public const string EndPointKey = "EndPointKey";
        public const string Length1Key = "Length1Key";
        public const string Offset1Key = "Offset1Key";
        public const string Offset2Key = "Offset2Key";
        public const string PlatformDistance = "PlatformDistance";
        public const string RelPt1Key = "RelPt1Key";
        public const string RelPt2Key = "RelPt2Key";
        public const string StartPointKey = "StartPointKey";
        public const string VecDir1Key = "VecDir1Key";
        public const string VecDir2Key = "VecDir2Key";
        public const string VecPt1Key = "VecPt1Key";
        public const string VecPt2Key = "VecPt2Key";
        public const string Vector1OffsetKey = "Vector1OffsetKey";
        public const string Vector2OffsetKey = "Vector2OffsetKey";
    }

    /// <summary>
    /// Keys of the erection dimension and annotation sets, their custom data and tool keys (ErectionDimensionBuilder.cs)
    /// </summary>
    public static class constants
    {
        public const string ANCHOR_BOLT_ASSEMBLY = "ANCHOR_BOLT_ASSEMBLY";
        public const string CUSTOM_AEREC_ANN_POS_NAME = "CUSTOM_AEREC_ANN_POS_NAME";
        public const string CUSTOM_ANN_POS_NAME = "CUSTOM_ANN_POS_NAME";
        public const string CUSTOM_DIM_EXT_NAME = "CUSTOM_DIM_EXT_NAME";
        public const string CUSTOM_EREC_ANN_POS_NAME = "CUSTOM_EREC_ANN_POS_NAME";
        public const string CUSTOM_PLATE_ANN_POS_NAME = "CUSTOM_PLATE_ANN_POS_NAME";
        public const string DOC_CUSTOM_AEREC_ANN_POS = "DOC_CUSTOM_AEREC_ANN_POS";
        public const string DOC_CUSTOM_ANN_POS = "DOC_CUSTOM_ANN_POS";
        public const string DOC_CUSTOM_DIM_EXT = "DOC_CUSTOM_DIM_EXT";
        public const string DOC_CUSTOM_EREC_ANN_POS = "DOC_CUSTOM_EREC_ANN_POS";
        public const string DOC_CUSTOM_PLATE_ANN_POS = "DOC_CUSTOM_PLATE_ANN_POS";
        public const string ERECTION_ANNOTATION = "ERECTION_ANNOTATION";
        public const string ERECTION_AUTO_ANN_CONECONCRETE = "ERECTION_AUTO_ANN_CONECONCRETE";
        public const string ERECTION_AUTO_ANN_CONNDER = "ERECTION_AUTO_ANN_CONNDER";
        public const string ERECTION_AUTO_ANN_GERALD = "ERECTION_AUTO_ANN_GERALD";
        public const string ERECTION_AUTO_ANN_PLATE = "ERECTION_AUTO_ANN_PLATE";
        public const string ERECTION_AUTO_ANN_PLATE_BOT = "ERECTION_AUTO_ANN_PLATE_BOT";
        public const string ERECTION_AUTO_DIM_BLOCKOUT = "ERECTION_AUTO_DIM_BLOCKOUT";
        public const string ERECTION_AUTO_DIM_BOX = "ERECTION_AUTO_DIM_BOX";
        public const string ERECTION_AUTO_DIM_CONECONCRETE = "ERECTION_AUTO_DIM_CONECONCRETE";
        public const string ERECTION_AUTO_DIM_FOUSTEEL = "ERECTION_AUTO_DIM_FOUSTEEL";
        public const string ERECTION_AUTO_DIM_FOUSTEEL_HOSTID = "ERECTION_AUTO_DIM_FOUSTEEL_HOSTID";
        public const string ERECTION_AUTO_DIM_GRID = "ERECTION_AUTO_DIM_GRID";
        public const string ERECTION_AUTO_DIM_GRID_HOSTID = "ERECTION_AUTO_DIM_GRID_HOSTID";
        public const string ERECTION_AUTO_DIM_OVERALL = "ERECTION_AUTO_DIM_OVERALL";
        public const string ERECTION_AUTO_DIM_SQUEEZEDIN = "ERECTION_AUTO_DIM_SQUEEZEDIN";
        public const string ERECTION_AUTO_DIM_SQUEEZEDIN_HOSTID = "ERECTION_AUTO_DIM_SQUEEZEDIN_HOSTID";
        public const string ERECTION_BLOCKOUT_DIMENSIONS = "ERECTION_BLOCKOUT_DIMENSIONS";
        public const string ERECTION_CONCRETE_DIMENSIONS = "ERECTION_CONCRETE_DIMENSIONS";
        public const string ERECTION_CONNECTION_ANNOTATION = "ERECTION_CONNECTION_ANNOTATION";
        public const string ERECTION_DIM_CON_PLATE = "ERECTION_DIM_CON_PLATE";
        public const string ERECTION_DIM_CON_PLATE2 = "ERECTION_DIM_CON_PLATE2";
        public const string ERECTION_DIM_PART = "ERECTION_DIM_PART";
        public const string ERECTION_DIM_PART2 = "ERECTION_DIM_PART2";
        public const string ERECTION_DIM_PLATE = "ERECTION_DIM_PLATE";
        public const string ERECTION_DIM_PLATE2 = "ERECTION_DIM_PLATE2";
        public const string ERECTION_GRID_DIMENSIONS = "ERECTION_GRID_DIMENSIONS";
        public const string ERECTION_NEAR_CONCRETE_DIMENSIONS = "ERECTION_NEAR_CONCRETE_DIMENSIONS";
        public const string ERECTION_OVERALL_DIMENSIONS = "ERECTION_OVERALL_DIMENSIONS";
        public const string ERECTION_TOP_BEAM = "ERECTION_TOP_BEAM";
        public const string ERECTION_TOP_GRID = "ERECTION_TOP_GRID";
        public const string ERECTION_TOP_OF = "ERECTION_TOP_OF";
        public const string ERECTION_TOP_OF_FORM = "ERECTION_TOP_OF_FORM";
        public const string ERECTION_WELD_ANN = "ERECTION_WELD_ANN";
        public const string ERECTIONPLATE_ANNOTATION = "ERECTIONPLATE_ANNOTATION";
        public const string IFC_CLASS_STEEL = "IFC_CLASS_STEEL";
        public const string TOOLBOX_D_ERM_ID = nameof(ErectionDimensionTool);
        public const string WPC_ELEM_DERIVED = "WPC_ELEM_DERIVED";
    }

    /// <summary>
    /// Tree image names of the erection wall layout tool (ErectionWallLayoutTool.cs)
    /// </summary>
    public static class ImageManager
    {
        public const string AngleDimension = "AngleDimension";
        public const string CalloutEmpty = "CalloutEmpty";
        public const string Callouts = "Callouts";
        public const string Erection = "Erection";
        public const string MeasurementType = "MeasurementType";
        public const string PlaneJoints = "PlaneJoints";
        public const string SelectModelViewer = "SelectModelViewer";
    }

    /// <summary>
    /// Entries the erection wall layout tool adds to the document's "dp" custom data for what it removed (ErectionWallLayoutTool.cs);
    /// the tool reads the removed line dimensions back as the '&' separated "dl:" entries
    /// </summary>
    public static class CSMarkupInfo
    {
        public const string RemoveAnnotation = "&da:";
        public const string RemoveElement = "&dl:";
    }

    /// <summary>
    /// Tree names of markups (ErectionWallLayoutTool.cs)
    /// </summary>
    public static class MarkupTypes
    {
        public const string Stakeout = "Stakeout";
    }

    /// <summary>
    /// Tree image names of trailers, equipment and their parts (ShippingTool.CalculatorWindow.cs)
    /// </summary>
    public static class ImageLib
    {
        public const string Default = "Default";
        public const string ModelL = "ModelL";
        public const string Operation = "Operation";
        public const string Shape = "Shape";
    }

    /// <summary>
    /// Custom data keys of a trailer's insert point (ShippingTool.cs)
    /// </summary>
    public static class PieceConstants
    {
        public const string Adjust_Insert_Point = "Adjust_Insert_Point";
        public const string InsertPointX = "InsertPointX";
        public const string InsertPointY = "InsertPointY";
        public const string InsertPointZ = "InsertPointZ";
    }

    /// <summary>
    /// Window titles (StringInput.cs)
    /// </summary>
    public static class Messages
    {
        public const string StringInputWindowTitle = "StringInputWindowTitle";
    }

    /// <summary>
    /// Questions of the level tools (EditLevelsTool.cs)
    /// </summary>
    public static class Message
    {
        public const string AUTO_BUILD_LEVELS = "AUTO_BUILD_LEVELS";
    }
}
