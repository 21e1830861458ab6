/*
 * Holds the program's shared literal values: point-size texts, command paths, save separators,
 * unit and option labels, custom-data keys, license levels, messages and image keys. It also has
 * two helpers that convert between point-size text and numbers. Every member is static or const,
 * so callers read them through the type name. Nothing here changes at run time except, possibly,
 * the elements of the two readonly arrays. Both helpers depend on the "pt" ending of the
 * TEXT_SIZES entries and fall back to fixed defaults, 1 and "4pt", when the input does not match.
 */
using System;
using System.Collections.Generic;
using DravoVia.Geometry;
namespace DravoVia.Core;
/// <summary>
/// The class is not declared static, although it has no instance members; every use goes through
/// the type name.
/// </summary>
public class Constants
{
    /// <summary>
    /// Eight point sizes in ascending order, each ending in "pt". GetTextSizeFromValue walks this
    /// array by index, and GetValueFromTextSize only parses texts with that ending, so any new
    /// entry needs the same suffix.
    /// </summary>
    public static readonly string[] TEXT_SIZES = { "2pt", "4pt", "8pt", "10pt", "12pt", "16pt", "24pt", "36pt" };
    /// <summary>
    /// Ten command paths, each made of two comma-separated parts: the same first part in every
    /// entry, then a part that differs per command. Each whole string is one array element, so the
    /// comma belongs to the value and does not separate elements.
    /// </summary>
    public static readonly string[] COMMAND_LOCATIONS = { "DFM.GUI.CADLibrary.Ribbons.RibbonAssemblies,DFM.GUI.CADLibrary.Ribbons.Command_CreateHalfCuts_Assembly", "DFM.GUI.CADLibrary.Ribbons.RibbonAssemblies,DFM.GUI.CADLibrary.Ribbons.Command_CreateAllCuts_Assembly", "DFM.GUI.CADLibrary.Ribbons.RibbonAssemblies,DFM.GUI.CADLibrary.Ribbons.Command_CreateCompleteCuts_Assembly", "DFM.GUI.CADLibrary.Ribbons.RibbonAssemblies,DFM.GUI.CADLibrary.Ribbons.Command_CreateRebar_Assembly", "DFM.GUI.CADLibrary.Ribbons.RibbonAssemblies,DFM.GUI.CADLibrary.Ribbons.Command_CreateOblongMesh_Assembly", "DFM.GUI.CADLibrary.Ribbons.RibbonAssemblies,DFM.GUI.CADLibrary.Ribbons.Command_CreateMesh", "DFM.GUI.CADLibrary.Ribbons.RibbonAssemblies,DFM.GUI.CADLibrary.Ribbons.Command_CreateRebarCage_Assembly", "DFM.GUI.CADLibrary.Ribbons.RibbonAssemblies,DFM.GUI.CADLibrary.Ribbons.Command_CreateSeadecks_Assembly", "DFM.GUI.CADLibrary.Ribbons.RibbonAssemblies,DFM.GUI.CADLibrary.Ribbons.Command_CreateLaserFrame_Assembly", "DFM.GUI.CADLibrary.Ribbons.RibbonAssemblies,DFM.GUI.CADLibrary.Ribbons.Command_CreateLaserTrailSection_Assembly" };
    public const float MOUSE_MOVE_TOLERANCE = 5f;
    /// <summary>
    /// Separates saved items. DeserializeRevisionEntries splits on the first character only, so a
    /// longer value would still split on '|' alone.
    /// </summary>
    public const string DELIMETER_SAVE = "|";
    /// <summary>
    /// Separates the fields inside one saved item, nested within DELIMETER_SAVE; for a revision
    /// entry the fields are number, description and date, in that order. Only the first character
    /// is used, and a description that contains it shifts the fields after it.
    /// </summary>
    public const string DELIMETER_SCHEMA_ITEM = "~";
    /// <summary>
    /// Unit system labels. METRIC is also the start of METRIC_MM, so telling them apart needs a
    /// whole-string comparison rather than a prefix test.
    /// </summary>
    public const string METRIC = "Metric";
    /// <summary>The keyboard settings' texts that are no key (KeyboardSettingItem.Key refuses them); nothing else gives their text, so each is its own name.</summary>
    public const string RECEPTIVE_STRING_MULTIPLE_KEYS = "RECEPTIVE_STRING_MULTIPLE_KEYS";
    public const string RECEPTIVE_STRING_NUMERIC = "RECEPTIVE_STRING_NUMERIC";
    /// <summary>Keys of the view model's tools (the tool's class name, as it registers them).</summary>
    public const string TOOL_NAME_SHIP = "ShippingTool";
    public const string TOOL_NAME_MARK_DATA = "MarkDataTool";
    /// <summary>Image sources the shipping tool finds a selection's trailer and equipment by.</summary>
    public const string USE_AS_TRAILER = "Trailer";
    public const string USE_AS_EQUIPMENT = "Equipment";
    /// <summary>Custom data keys and values of the shipping tool's trailers and racks (ShippingTool.EquipmentAndTrailer.cs). The stretch and
    /// the tandem position are the keys the trailer's geometry reads (ShippingTool.TrailerGeometry.cs), the tandem's default the 64 it
    /// and the tandem window take when unset; every other value is the member's own name.</summary>
    public const string TRAILER_EXPANSION = "slideAdjust";
    public const string TANDEM_POSITION = "axleStart";
    /// <summary>
    /// This is text, not a number, so a caller that needs 64 as a value must parse it first.
    /// </summary>
    public const string TANDEM_POSITION_SINGLE = "64";
    public const string ENTITY_TYPE = "ENTITY_TYPE";
    public const string TRAILER_SINGLE = "TRAILER_SINGLE";
    public const string TRAILER_TANDEM = "TRAILER_TANDEM";
    public const string BLOCK_HEIGHT = "BLOCK_HEIGHT";
    public const string RACK_HEIGHT = "RACK_HEIGHT";
    public const string RACKTILT = "RACKTILT";
    public const string RACKTILT_1 = "RACKTILT_1";
    public const string METRIC_MM = "Metric (mm)";
    /// <summary>
    /// The pairing here matches METRIC: IMPERIAL is the start of IMPERIAL_DECIMAL, so a prefix test
    /// on it would match both.
    /// </summary>
    public const string IMPERIAL = "Imperial";
    public const string IMPERIAL_DECIMAL = "Imperial (Decimal)";
    /// <summary>
    /// License levels are six distinct integers, from 6 for premium down to 1 for QC. The members
    /// are plain ints, so code holding a level holds only the number, and swapping two values swaps
    /// what those levels mean.
    /// </summary>
    public const int LICENSE_PREMIUM = 6;
    public const int LICENSE_DESIGN = 5;
    public const int LICENSE_ERECTION = 4;
    public const int LICENSE_SCHEDULING = 3;
    public const int LICENSE_LASER = 2;
    public const int LICENSE_QC = 1;
    /// <summary>
    /// These are labels of the two properties offered for colouring. Each is two words with a
    /// space, and must be written exactly as shown.
    /// </summary>
    public const string COLOR_PROPERTY_IFC_CLASS = "IFC Class";
    public const string COLOR_PROPERTY_OBJECT_TYPE = "Object Type";
    /// <summary>
    /// Dimension set type labels: the single word "XYZ" and the spaced "Point to Point".
    /// </summary>
    public const string DIMENSION_SET_TYPE_XYZ = "XYZ";
    public const string DIMENSION_SET_TYPE_POINT_TO_POINT = "Point to Point";
    /// <summary>
    /// Nine naming choices, each value being the label text itself.
    /// </summary>
    public const string NAMING_NO_TEXT = "No Text";
    public const string NAMING_KEEP_EXISTING_TEXT = "Keep Existing Text";
    public const string NAMING_CODE = "Code";
    public const string NAMING_ALL_CODES = "All Codes";
    public const string NAMING_DESCRIPTION = "Description";
    public const string NAMING_CODE_AND_DESCRIPTION = "Code And Description";
    public const string NAMING_CODE_AND_FORM_FACE = "Code And Form Face";
    /// <summary>
    /// Unlike the other combined labels, this one writes "and" in lower case and uses a slash, so a
    /// case-sensitive match must use this exact value.
    /// </summary>
    public const string NAMING_CODE_AND_TOP_BOT = "Code and Top/Bottom";
    public const string NAMING_CUSTOM = "Custom";
    /// <summary>
    /// Rounding steps written as inch fractions; the \" escape puts an inch mark in each value, so
    /// ROUNDING_EIGHTH is the four characters 1/8".
    /// </summary>
    public const string ROUNDING_HALF = "1/2\"";
    public const string ROUNDING_FOURTH = "1/4\"";
    public const string ROUNDING_EIGHTH = "1/8\"";
    public const string ROUNDING_SIXTEENTH = "1/16\"";
    /// <summary>
    /// A colour written as "#" followed by six hexadecimal digits: the red, green and blue bytes,
    /// in that order.
    /// </summary>
    public const string XRAY_BLUE = "#2b579a";
    /// <summary>The program's command line (App): a first argument that opens no document, a second that opens it without the user interface (compared in lower case), and the usage record of a file opened from it.</summary>
    public const string XcelNoDocText = "nodoc";
    public const string XcelNoGUIParam = "-nogui";
    public const string ActivationFileOpenedEvent = "Activation File Opened";
    /// <summary>
    /// These two are complete English sentences, unlike the brace messages further down, whose
    /// values are only their own names.
    /// </summary>
    public const string NO_ZONES_MESSAGE = "This document does not have Zones. Create Zones before using.";
    public const string NO_LEVELS_MESSAGE = "This document does not have Levels. Create Levels before using.";
    /// <summary>
    /// Image keys. The value, not the member name, is the key, and a few values differ from their
    /// names: IMG_INSULATING_BODY is "InsulationBody", and IMG_DRAWN_HOLLOW_CORE is
    /// "DrawnHollowcore" with a lower-case c, while IMG_HOLLOW_CORE is "HollowCore".
    /// </summary>
    public const string IMG_ARCH_DRAWING_ASSEMBLY = "ArchDrawingAssembly";
    public const string IMG_BEAM = "Beam";
    public const string IMG_BUILDING = "Building";
    public const string IMG_COLUMN = "Column";
    public const string IMG_COMPOSITE_PRODUCT = "CompositeProduct";
    public const string IMG_COMPOSITE_PRODUCTION_ASSEMBLY = "CompositeProductionAssembly";
    public const string IMG_CONCRETE = "Concrete";
    public const string IMG_CONCRETE_BODY = "ConcreteBody";
    public const string IMG_CONFIGURATION_FOLDER = "ConfigurationFolder";
    public const string IMG_CONNECTION = "Connection";
    public const string IMG_CONNECTION_FOLDER = "ConnectionFolder";
    public const string IMG_DOUBLE_TEE = "DoubleTee";
    public const string IMG_DRAWING_ASSEMBLY = "DrawingAssembly";
    public const string IMG_DRAWN_ARCH_16 = "DrawnArch16";
    public const string IMG_DRAWN_ASTERISK = "DrawnAsterisk";
    public const string IMG_DRAWN_BEAM = "DrawnBeam";
    public const string IMG_DRAWN_COLUMN = "DrawnColumn";
    public const string IMG_DRAWN_COMPOSITE_PRODUCT = "DrawnCompositeProduct";
    public const string IMG_DRAWN_CONFIGURATION_FOLDER = "DrawnConfigurationFolder";
    public const string IMG_DRAWN_DOUBLE_TEE = "DrawnDoubleTee";
    public const string IMG_DRAWN_FLAT_SLAB = "DrawnFlatSlab";
    public const string IMG_DRAWN_GENERIC_PRODUCT = "DrawnGenericProduct";
    public const string IMG_DRAWN_HOLLOW_CORE = "DrawnHollowcore";
    public const string IMG_DRAWN_MARK_NO = "DrawnMarkNo";
    public const string IMG_DRAWN_SINGLE_TEE = "DrawnSingleTee";
    public const string IMG_DRAWN_SPANDREL = "DrawnSpandrel";
    public const string IMG_DRAWN_WALL = "DrawnWall";
    public const string IMG_EH_ASSEMBLY = "EHAssembly";
    public const string IMG_EMBED_ASSEMBLY = "EmbedAssembly";
    public const string IMG_EMBED = "Embed";
    public const string IMG_EMBED_ITEM = "EmbedItem";
    public const string IMG_ENVELOPE = "Envelope";
    public const string IMG_ERECTION_DEVICE = "ErectionDevice";
    public const string IMG_ERECTION_INSERT = "ErectionInsert";
    public const string IMG_ERECTION_ITEM = "ErectionItem";
    public const string IMG_ERECTION_MATERIAL = "ErectionMaterial";
    public const string IMG_FLAT_SLAB = "FlatSlab";
    public const string IMG_FOUNDATION = "Foundation";
    public const string IMG_FOUNDATION_ASSEMBLY = "FoundationAssembly";
    public const string IMG_FOUNDATION_SUBSTRUCTURE = "FoundationSubStructure";
    public const string IMG_GENERIC_EMBED_ASSEMBLY = "GenericEmbedAssembly";
    public const string IMG_GENERIC_PRODUCT = "GenericProduct";
    public const string IMG_GRID = "Grid";
    public const string IMG_HANDLING_DEVICE = "HandlingDevice";
    public const string IMG_HANDLING_INSERT = "HandlingInsert";
    public const string IMG_HOLLOW_CORE = "HollowCore";
    public const string IMG_INSULATING_BODY = "InsulationBody";
    public const string IMG_JOB = "Job";
    public const string IMG_LIB_SUBSTRUCTURE = "LibSubStructure";
    public const string IMG_LIFTING_LOOP = "LiftingLoop";
    public const string IMG_MARK_NO = "MarkNo";
    public const string IMG_MESH = "Mesh";
    public const string IMG_MESH_SURFACE = "MeshSurface";
    public const string IMG_PAD = "Pad";
    public const string IMG_PLATE = "Plate";
    public const string IMG_PRODUCT_CODE = "ProductCode";
    public const string IMG_PRODUCTION_ASSEMBLY = "ProductionAssembly";
    public const string IMG_RAMP = "Ramp";
    public const string IMG_REBAR = "Rebar";
    public const string IMG_REBAR_CAGE = "RebarCage";
    public const string IMG_REINFORCEMENT_ASSEMBLY = "ReinforcementAssembly";
    public const string IMG_SINGLE_REBAR = "SingleRebar";
    public const string IMG_SINGLE_TEE = "SingleTee";
    public const string IMG_SITE = "Site";
    public const string IMG_SL_DECK = "SLDeck";
    public const string IMG_SPANDREL = "Spandrel";
    public const string IMG_SPECIAL_ERECTION_DEVICE = "SpecialErectionDevice";
    public const string IMG_SPECIAL_ERECTION_INSERT = "SpecialErectionInsert";
    public const string IMG_SPECIAL_ERECTION_ITEM = "SpecialErectionItem";
    public const string IMG_SPECIAL_ERECTION_MATERIAL = "SpecialErectionMaterial";
    public const string IMG_SPECIAL_HANDLING_DEVICE = "SpecialHandlingDevice";
    public const string IMG_SPECIAL_LIFTING_LOOP = "SpecialLiftingLoop";
    public const string IMG_SPECIAL_PAD = "SpecialPad";
    public const string IMG_SPECIAL_PLATE = "SpecialPlate";
    public const string IMG_STEEL_BEAM = "SteelBeam";
    public const string IMG_STEEL_BODY = "SteelBody";
    public const string IMG_STEEL_COLUMN = "SteelColumn";
    public const string IMG_STOREY = "Storey";
    public const string IMG_STRAND = "Strand";
    public const string IMG_STRAND_BODY = "StrandBody";
    public const string IMG_STRUCTURE = "Structure";
    public const string IMG_SUBSTRUCTURE = "SubStructure";
    public const string IMG_SUBSTRUCTURE_REF = "SubStructureRef";
    public const string IMG_WALL = "Wall";
    public const string IMG_WALL_SELECTED = "WallSelected";
    public const string IMG_WOOD_BODY = "WoodBody";
    public const string IMG_BRICK = "Brick";
    public const string IMG_STAIR = "Stair";
    /// <summary>
    /// These values repeat class names of the IFC standard, such as IfcWall and IfcBeam, exactly as
    /// that standard writes them.
    /// </summary>
    public const string IMG_IFC_PROJECT = "IfcProject";
    public const string IMG_IFC_SITE = "IfcSite";
    public const string IMG_IFC_BUILDING = "IfcBuilding";
    public const string IMG_IFC_BUILDING_STOREY = "IfcBuildingStorey";
    public const string IMG_IFC_ELEMENT_ASSEMBLY = "IfcElementAssembly";
    public const string IMG_IFC_BUILDING_ELEMENT = "IfcBuildingElement";
    public const string IMG_IFC_FOOTING = "IfcFooting";
    public const string IMG_IFC_OPENING = "IfcOpening";
    public const string IMG_IFC_PROJECTION = "IfcProjection";
    public const string IMG_IFC_SLAB = "IfcSlab";
    public const string IMG_IFC_PLATE = "IfcPlate";
    public const string IMG_IFC_GRID = "IfcGrid";
    public const string IMG_IFC_BEAM = "IfcBeam";
    public const string IMG_IFC_COLUMN = "IfcColumn";
    public const string IMG_IFC_WALL_STANDARD_CASE = "IfcWallStandardCase";
    public const string IMG_IFC_SPACE = "IfcSpace";
    public const string IMG_IFC_BUILDING_ELEMENT_PROXY = "IfcBuildingElementProxy";
    public const string IMG_IFC_ANNOTATION = "IfcAnnotation";
    public const string IMG_IFC_WALL = "IfcWall";
    public const string IMG_IFC_REINFORCING_BAR = "IfcReinforcingBar";
    public const string IMG_IFC_REINFORCING_MESH = "IfcReinforcingMesh";
    public const string IMG_IFC_TENDON = "IfcTendon";
    public const string IMG_IFC_STAIR = "IfcStair";
    public const string IMG_IFC_RAILING = "IfcRailing";
    public const string IMG_DEFAULT = "Default";
    public const string IMG_STEP = "Step";
    public const string IMG_STEP_VIEW = "StepView";
    public const string IMG_SURFACE_INFO = "SurfaceInfo";
    public const string IMG_DIMENSION = "Dimension";
    public const string IMG_DIMENSION_SET = "DimensionSet";
    public const string IMG_ANGLE_DIMENSION = "AngleDimension";
    public const string IMG_LASER = "Laser";
    public const string IMG_OBJ = "Obj";
    public const string IMG_IMAGE = "Image";
    public const string IMG_ANNOTATION = "Annotation";
    public const string IMG_VIEW = "View";
    public const string IMG_REVISION = "Revision";
    public const string IMG_VOID = "Void";
    /// <summary>
    /// The value writes "Firestop" with a lower-case s, so it does not follow the member name's
    /// word split.
    /// </summary>
    public const string IMG_FIRE_STOP = "Firestop";
    public const string IMG_DRAIN_FLANGE = "DrainFlange";
    public const string IMG_CRANE = "Crane";
    public const string IMG_ZONE = "Zone";
    public const string IMG_ACTIVITY = "Activity";
    public const string IMG_BRACE = "Brace";
    public const string IMG_BRACE_SOLDIER = "BraceSoldier";
    public const string IMG_BRACE_ANGLE = "BraceAngle";
    public const string IMG_BRACE_STRAP = "BraceStrap";
    public const string IMG_BRACE_BEAM = "BraceBeam";
    // custom-data keys of a brace (BracingManager.CreateEntities.cs), each its own name
    public const string BRACE_LOCAL_W_KEY = "BRACE_LOCAL_W_KEY";
    public const string BRACE_LOCAL_H_KEY = "BRACE_LOCAL_H_KEY";
    public const string BRACE_LOCAL_ORIENT_KEY = "BRACE_LOCAL_ORIENT_KEY";
    public const string BRACE_OBJ_RELATIVE_ROT_KEY = "BRACE_OBJ_RELATIVE_ROT_KEY";
    public const string BRACE_SPINE_DIR_KEY = "BRACE_SPINE_DIR_KEY";
    public const string BRACE_ORIENT_DIR_KEY = "BRACE_ORIENT_DIR_KEY";
    public const string BRACE_MODE_KEY = "BRACE_MODE_KEY";
    public const string BRACE_MIN_PULLBACK_DIST_KEY_BRACE = "BRACE_MIN_PULLBACK_DIST_KEY_BRACE";
    public const string BRACE_MIN_PULLBACK_DIST_KEY_SOLDIER = "BRACE_MIN_PULLBACK_DIST_KEY_SOLDIER";
    public const string BRACE_MIN_PULLBACK_DIST_KEY_ANGLE = "BRACE_MIN_PULLBACK_DIST_KEY_ANGLE";
    public const string BRACE_MIN_PULLBACK_DIST_KEY_STRAP = "BRACE_MIN_PULLBACK_DIST_KEY_STRAP";
    // tree names and messages of the bracing manager (BracingManager.CreateEntities.cs): the member's own name, as in 003's constant holders
    public const string BRACE_STRAP_NAME = "BRACE_STRAP_NAME";
    public const string BRACE_SOLDIER_NAME = "BRACE_SOLDIER_NAME";
    public const string BRACE_ANGLE_NAME = "BRACE_ANGLE_NAME";
    public const string BRACE_BRACE_BEAM_NAME = "BRACE_BRACE_BEAM_NAME";
    /// <summary>
    /// SPOT_ELEVATION sits among the brace texts, but its value is also simply its own name.
    /// </summary>
    public const string SPOT_ELEVATION = "SPOT_ELEVATION";
    public const string BRACE_BRACE_BEAM_PLR_WARNING = "BRACE_BRACE_BEAM_PLR_WARNING";
    public const string BRACE_BRACE_BEAM_SELECT_VISIBLE_PLR_WARNING = "BRACE_BRACE_BEAM_SELECT_VISIBLE_PLR_WARNING";
    public const string INTERFERING_BRACE_WARNING = "INTERFERING_BRACE_WARNING";
    public const string FAILED_BRACE_TITLE = "FAILED_BRACE_TITLE";
    /// <summary>
    /// Image keys continue here, after the brace constants, in the same style as above.
    /// </summary>
    public const string IMG_FALL_PROTECTION = "FallProtection";
    public const string IMG_FENCE = "Fence";
    public const string IMG_EXPANSION_JOINT = "ExpansionJoint";
    public const string IMG_PLANT = "Plant";
    public const string IMG_FORM = "Form";
    public const string IMG_POUR = "Pour";
    public const string IMG_SETUP_DAY = "SetupDay";
    public const string IMG_MISSED_DAY = "MissedDay";
    /// <summary>
    /// Same text as USE_AS_TRAILER, and IMG_EQUIPMENT holds the same text as USE_AS_EQUIPMENT;
    /// changing only one member of a pair makes the two differ.
    /// </summary>
    public const string IMG_TRAILER = "Trailer";
    public const string IMG_EQUIPMENT = "Equipment";
    public const string IMG_STORAGE = "Storage";
    public const string IMG_FOLDER = "Folder";
    public const string IMG_MARKUP = "Markup";
    public const string IMG_SHEET = "Sheet";
    public const string IMG_LEVEL = "Level";
    public const string IMG_REFERENCE_LINE = "ReferenceLine";
    public const string IMG_WORK_POINTS = "WorkPoints";
    public const string IMG_REFERENCE_DOC = "ReferenceDoc";
    /// <summary>
    /// Turns a point-size text into a number. Any text without the "pt" ending gives 1, and a null
    /// text throws at the EndsWith call.
    /// </summary>
    public static float GetValueFromTextSize(string sizeStr)
    {
        // EndsWith with a string argument compares under the current culture and is
        // case-sensitive, so "8PT" is not accepted and returns 1.
        if (sizeStr.EndsWith("pt"))
        {
            string input = sizeStr.Remove(sizeStr.Length - 1);
            float result = 1f;
            float.TryParse(input, out result);
            return result;
        }
        return 1f;
    }

    /// <summary>
    /// Maps a number back to an entry of TEXT_SIZES by comparing it through GeomUtils.FloatEquals,
    /// and returns the text of the first entry accepted.
    /// </summary>
    public static string GetTextSizeFromValue(float val)
    {
        // The loop starts at index 1, so "2pt" at index 0 is never examined or returned here.
        for (int i = 1; i < TEXT_SIZES.Length; i++)
        {
            string text = TEXT_SIZES[i];
            string input = text.Remove(text.Length - 1);
            float result = 1f;
            float.TryParse(input, out result);
            // The first entry FloatEquals accepts is returned; later entries are not checked once
            // one matches.
            if (GeomUtils.FloatEquals(val, result))
            {
                return text;
            }
        }
        // This fallback is the literal "4pt", the same text as TEXT_SIZES[1], but it is not read
        // from the array, so it stays the same if the array is edited.
        return "4pt";
    }
}
