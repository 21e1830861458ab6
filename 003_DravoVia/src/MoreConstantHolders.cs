// More constant holders the program names as X.Name (see ConstantHolders.cs): binding paths are the properties the
// main view model holds; keys of tools are their class names; every other value is the member's own name.

namespace DravoVia
{
    /// <summary>
    /// Tree image names of brace models (BracingManager.BraceGeometry.cs)
    /// </summary>
    public static class StaticImagePath
    {
        public const string BraceModel = "BraceModel";
    }

    /// <summary>
    /// Tree image names of bracing assemblies (BracingManager.AngleGeometry.cs)
    /// </summary>
    public static class XcTreeImages
    {
        public const string BracingAssm = "BracingAssm";
    }

    /// <summary>
    /// Custom data keys of the face a piece is placed on (DataImportTool.cs)
    /// </summary>
    public static class BraceUtils
    {
        public const string faceRotationKey = "faceRotationKey";
        public const string flatFaceDirectionKey = "flatFaceDirectionKey";
        public const string flatFaceKey = "flatFaceKey";
        public const string flatFaceRightDirectionKey = "flatFaceRightDirectionKey";
        public const string heightOffsetKey = "heightOffsetKey";
        public const string rotationKey = "rotationKey";
        public const string secondaryOrientationKey = "secondaryOrientationKey";
        public const string widthOffsetKey = "widthOffsetKey";
    }

    /// <summary>
    /// Binding paths (from the main view model) of the tree's show toggles (TreeManager.ViewControls.cs)
    /// </summary>
    public static class XDocSettings
    {
        public const string pathShowBraces = "BracingManager.ShowBraces";
        public const string pathShowCranes = "Settings.UserSettings.PersistantCraneViewState";
        public const string pathShowFences = "FencingManager.ShowFences";
        public const string pathShowFoundations = "ViewManager.ShowFoundations";
        public const string pathShowJoints = "ViewManager.ShowJoints";
        public const string pathShowMarkEnds = "ViewManager.ShowMarkEnds";
        public const string pathShowML = "ViewManager.ShowBasePlane";
        public const string pathShowObjs = "ViewManager.ShowObjs";
        public const string pathShowRCAreas = "ViewManager.ShowAreas";
        public const string pathShowSurfInfos = "ViewManager.ShowSurfaceInfos";
        public const string pathShowUnschPieces = "ViewManager.ShowUnscheduledPieces";
    }

    /// <summary>
    /// Binding paths (from the main view model) of the tree's show toggles (TreeManager.ViewControls.cs)
    /// </summary>
    public static class XvConst
    {
        public const string pathIsAnyBlockout = "BlockoutManager.CanShowBlockouts";
        public const string pathShowGrid = "GridManager.ShowGrid";
        public const string pathShowGridDim = "GridManager.ShowGridDimensions";
        public const string pathShowImages = "ViewManager.ShowImages";
        public const string pathShowRelated = "ViewManager.ShowReferencedDocuments";
        public const string pathShowXLBorder = "LaserManager.ShowForm";
    }

    /// <summary>
    /// Binding paths (from the main view model) of the tree's show toggles (TreeManager.ViewControls.cs)
    /// </summary>
    public static class XcConst
    {
        public const string pathBlockouts = "BlockoutManager.ShowBlockouts";
        public const string pathColoredZones = "ErectionManager.ShowColoredZones";
        public const string pathShowConns = "ConnectionManager.ShowConnections";
    }

    /// <summary>
    /// Binding paths (from the main view model) of the tree's show toggles (TreeManager.ViewControls.cs)
    /// </summary>
    public static class XXSettings
    {
        public const string pathShowPartPlan = "ViewManager.ShowMarkEnd";
    }

    /// <summary>
    /// Tree image names of the brace and piece folders (BraceReportTool.cs)
    /// </summary>
    public static class Bitmaps
    {
        public const string BraceFolderImgPath = "BraceFolderImgPath";
        public const string BringFolderImgPath = "BringFolderImgPath";
        public const string PieceFolderImgPath = "PieceFolderImgPath";
    }

    /// <summary>
    /// Name, headers and tool tips of the shipping tool's commands (ShippingTool.cs)
    /// </summary>
    public static class MainResources
    {
        public const string Shipping_Expand_Header = "Shipping_Expand_Header";
        public const string Shipping_Expand_ToolTip = "Shipping_Expand_ToolTip";
        public const string Shipping_MoveHandling_Header = "Shipping_MoveHandling_Header";
        public const string Shipping_MoveHandling_ToolTip = "Shipping_MoveHandling_ToolTip";
        public const string Shipping_Name = "Shipping_Name";
        public const string Shipping_OpenMAFile_Header = "Shipping_OpenMAFile_Header";
        public const string Shipping_OpenMAFile_ToolTip = "Shipping_OpenMAFile_ToolTip";
    }

    /// <summary>
    /// Names of the mark data commands (MarkDataTool.cs)
    /// </summary>
    public static class CommandLabels
    {
        public const string DeleteRow = "DeleteRow";
        public const string ExportToExcel = "ExportToExcel";
        public const string ImportMarkData = "ImportMarkData";
    }

    /// <summary>
    /// Name and messages of the explode levels tool (ExplodeLevelsTool.cs)
    /// </summary>
    public static class VariableText
    {
        public const string Explode_Levels = "Explode_Levels";
        public const string ExplodeLevelsErrorMsg1 = "ExplodeLevelsErrorMsg1";
        public const string ExplodeLevelsErrorMsg2 = "ExplodeLevelsErrorMsg2";
    }

    /// <summary>
    /// Names and messages of the fall protection clone command (Commands/FallProtectionCloneCommand.cs)
    /// </summary>
    public static class Xc
    {
        public const string FallProtectionEntityName = FallProtectionManager.IMG_FALLPROTECTION;
        public const string StepDetectionCommandName = "StepDetectionCommandName";
        public const string StepDetectionMatchFailedMessage = "StepDetectionMatchFailedMessage";
    }

    /// <summary>
    /// Tags of crane geometry (MoveCraneWindow.xaml.cs)
    /// </summary>
    public static class GeometryTags
    {
        public const string Crane = "Crane";
    }

    /// <summary>
    /// Tree image names of keynotes (AnnotationJig.cs)
    /// </summary>
    public static class ImageCatalog
    {
        public const string KEYNOTE = "KEYNOTE";
    }

    /// <summary>
    /// Tree image names of scenarios and levels (SnappingJigs.cs)
    /// </summary>
    public static class GlobalDataConsts
    {
        public const string LEVEL_STRING = "LEVEL_STRING";
        public const string SCENARIO_STRING = "SCENARIO_STRING";
    }

    /// <summary>
    /// Keys of tools (a tool is kept under its class name) (StoreAtLiftersWindow.cs)
    /// </summary>
    public static class ToolConstants
    {
        public const string STORE_TOOL = "StorageTool";
    }

    /// <summary>
    /// Texts of the BOM builder (BOMBuilder.cs)
    /// </summary>
    public static class LanguageForPlugin
    {
        public const string CMNT_alu_DscItm = "CMNT_alu_DscItm";
        public const string ITT_XNBO_DscItm = "ITT_XNBO_DscItm";
        public const string MID_BHR_DscItm = "MID_BHR_DscItm";
        public const string MID_PRL_DscItm = "MID_PRL_DscItm";
        public const string MID_TLA_DscItm = "MID_TLA_DscItm";
        public const string MID_WIV_DscItm = "MID_WIV_DscItm";
        public const string RVT_XNBO_DscItm = "RVT_XNBO_DscItm";
        public const string USU_Meter_MID = "USU_Meter_MID";
        public const string WARNING_DscItm = "WARNING_DscItm";
        public const string XCMNT_fPrf_DscItm = "XCMNT_fPrf_DscItm";
        public const string XRCODE_DscItm = "XRCODE_DscItm";
    }

    /// <summary>
    /// Scene layer names (MoveLaserToPlaneTool.cs, NorthTool.cs)
    /// </summary>
    public static class XID
    {
        public const string Lasers = "Lasers";
        public const string NorthArrow = "NorthArrow";
    }

    /// <summary>
    /// Class codes of connections (ConnectionReportTool.cs)
    /// </summary>
    public static class ClassCodeNames
    {
        public const string SJ = "SJ";
    }

    /// <summary>
    /// Tree image names of straps (BracingManager.StrapAndBeamGeometry.cs)
    /// </summary>
    public static class DrawUtils
    {
        public static class Prefs
        {
            public const string BRACE_IMG_SOURCE = "BRACE_IMG_SOURCE";
        }
    }

    /// <summary>
    /// Keys of the calibration tools (a tool is kept under its class name) (ProjectionManager.cs)
    /// </summary>
    public static class PluginTool
    {
        public const string CALIBRATIONTOOL = "CalibrationTool";
        public const string ZCALIBRATIONTOOL = "ZCalibrationTool";
    }

    /// <summary>
    /// Hidden strings of the axis, bounding box and table annotation tools, by index: each hands on to StringDecryptor
    /// (linked from 009) with an empty value, so a read comes back empty.
    /// </summary>
    internal static class Lan
    {
        public static readonly HiddenTable Keys = new HiddenTable();

        internal sealed class HiddenTable
        {
            public string this[int index] => StringDecryptor.Decrypt("", index);
        }
    }

    public static class XcMath
    {
        public const float PI = (float)System.Math.PI;
    }

    /// <summary>
    /// Icons of commands by name (the program's Resources/Icon folder)
    /// </summary>
    public static class IconSource
    {
        public static string GetIconSource(string name)
        {
            return "Pack://Application:,,,/Resources/Icon/" + name + ".png";
        }
    }

    /// <summary>
    /// Texts of the handling settings by key (no translations ship: the text is the key)
    /// </summary>
    public static class Languages
    {
        public static readonly TextTranslator Translator = new TextTranslator();

        public sealed class TextTranslator
        {
            public string GetString(string key)
            {
                return key;
            }
        }
    }
}
