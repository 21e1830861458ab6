/*
 * Declares the int-backed enumerations of DravoVia.Core for faces, normals, meshes, points,
 * dimensions, licences, tree styles, documents, entity kinds, bracing, shipping, drag and drop and
 * test modes. None of them holds logic. A member without an initializer takes the previous
 * member's value plus one, so the first member, usually 0, is what an unset field holds. Several
 * enums reuse a name that another enum has at a different number, and some hold names that differ
 * only in case, so a value has to be moved between enums by name, not by cast.
 */
using System;

namespace DravoVia.Core
{
    /// <summary>
    /// Face is 0 and so the default; the later names continue the count, giving FormMinMax 5,
    /// Placement 6 and Vertex 7.
    /// </summary>
    public enum eFaceType
    {
        Face,
        Triangle,
        Polygon,
        EndFaces,
        Coplanar,
        // names the program (003) uses
        FormMinMax,
        Placement,
        Vertex
    }

    /// <summary>
    /// BottomLeft is 0, so an unset placement is BottomLeft; Artwork follows Center and is 5.
    /// </summary>
    public enum eFacePlacementType
    {
        BottomLeft,
        BottomRight,
        TopLeft,
        TopRight,
        Center,
        // names the program (003) uses
        Artwork
    }

    /// <summary>
    /// Face and Vertex are 0 and 1 here but 0 and 7 in eFaceType, so casting between the two enums
    /// turns Vertex into Triangle or the reverse.
    /// </summary>
    public enum eNormalType
    {
        Face,
        Vertex,
        // names the program (003) uses
        Simplified,
        Smooth
    }

    public enum eBoundingType
    {
        Box,
        Circle,
        Rectangle
    }

    public enum eMeshType
    {
        Meshes,
        Rings,
        // names the program (003) uses
        FirstRing,
        MeshPreview
    }

    /// <summary>
    /// Origins (1) and ORIGINS (3) are separate members, so a case-sensitive Enum.Parse of
    /// "ORIGINS" yields 3, and a test against Origins does not match it.
    /// </summary>
    public enum ePointType
    {
        Points,
        Origins,
        // names the program (003) uses
        MESHVERTS,
        ORIGINS
    }

    public enum eBenchmarkGeometryType
    {
        ShadedWithEdges,
        HiddenEdges,
        Text,
        Lines,
        Nodes,
        // names the program (003) uses
        Points,
        ShadedWithWireframe,
        Wireframe
    }

    /// <summary>
    /// WingedEdges is 0, so a default edge type is WingedEdges, not Nones (1).
    /// </summary>
    public enum eEdgeType
    {
        WingedEdges,
        // names the program (003) uses
        Nones
    }

    public enum ePropertyTranslationOption
    {
        Metadata,
        Name,
        Description,
        ObjectType,
        // names the program (003) uses
        EntityType,
        IFCEntityAttribute
    }

    public enum ePropertyType
    {
        Code,
        Description,
        Mark,
        PartName,
        // names the program (003) uses
        Color,
        Global,
        Layer,
        Task
    }

    /// <summary>
    /// File is 0 and None is 15, so an unset location is File. Home is 1 here but 0 in eRibbonTab,
    /// so a cast between the two shifts every tab by one, e.g. eRibbonTab.Home becomes File.
    /// </summary>
    public enum eCommandLocation
    {
        File,
        Home,
        Design,
        Erection,
        Scheduling,
        Laser,
        Collaboration,
        Views,
        Tests,
        Misc,
        NotUsed,
        BackStage,
        ViewMenu,
        TopBar,
        Removed,
        None,
        // names the program (003) uses
        APP_MENU_TOOLS_BRACING, ActionsRibbon, AddOn, All, Analyze, Annotate, AppMenu, BeamSummary, BenchmarkTool,
        Blockouts, Both, BottomLeft, BracingRibbon, CommandBar, Conceptualize, Construction, Context, ContextMenu,
        ContextRightMouse, CyteRel, DesignTab, DeviceContextMenu, Dialog, Dims, EDIT_TOOLS, Ebom, Edit, Editing,
        Environment, FenceCommand, FileMenu, Geometry, GlobalCADTab_Action, Graphics, Hidden, HomeLicense,
        HorizontalToolbar, Input, Insert, Keyboard, LaserShapes, LeftCommandBar, Local, MANAGE_RIBBON_MENU, MARKUPS,
        MainMenu, MainRibbon, MainView, ManagementAction, MarkNumbers, MenuOnly, Menu_Modify, Meta, NewButton,
        OPTION_ONLY, OUTLINER, OnSheet, PD_ID_Option_Element, Primary, Process, ProjectExplorer, QATDropDown,
        QuickAccess, RIBBON, RIBBON_MODELER, RIBBON_TAB_TABASSIST, Ribbon, RibbonButton, RibbonDesign, RibbonHome,
        RibbonIFCTab, RibbonMainTabMainPanel, RibbonOnly, RibbonPanel, RightClick, ScenePopup, Secondary, ShowInText,
        Structure, TimelineContextMenu, ToolTip, Toolbar, Tools, ToolsFramingNode, ToolsList, ToolsTab, Trees, View,
        ViewTab, Visualisation, Visualization, _unknown, developer, eLaser
    }

    public enum eConversionNameType
    {
        Void,
        SingleRebar,
        Firestop,
        DrainFlange,
        JunctionBox,
        ErectionDevice,
        MeshSurface,
        // names the program (003) uses
        ConversionTypeBOSS,
        ConversionTypeCOG,
        ConversionTypeCORE,
        ConversionTypeDETAIL,
        ConversionTypeDIE,
        ConversionTypeJIG,
        ConversionTypeRODS
    }

    /// <summary>
    /// Faces is 0 and None is 4, so a default analysis type is Faces; "no analysis" must be set
    /// explicitly as None.
    /// </summary>
    public enum eConcreteInfoAnalysisType
    {
        Faces,
        Blockouts,
        Reveals,
        Insertions,
        // names the program (003) uses
        None
    }

    /// <summary>
    /// TreeName 0, ProductCode 1, MarkNumber 2, Parent 3, ALL 4, CODE 5, ENTITY 6, MARK 7, Name 8:
    /// MARK and MarkNumber, and Name and TreeName, are distinct values.
    /// </summary>
    public enum eSearchOption
    {
        TreeName,
        ProductCode,
        MarkNumber,
        Parent,
        // names the program (003) uses
        ALL,
        CODE,
        ENTITY,
        MARK,
        Name
    }

    public enum eGridType
    {
        LowestX,
        LowestY
    }

    /// <summary>
    /// Aligned is 1 here but 0 in eDimensionDirection, while Axis is 4 in both, so only some
    /// members survive a cast between them.
    /// </summary>
    public enum eDimensionSetType
    {
        Auto,
        Aligned,
        Horizontal,
        Vertical,
        Axis
    }

    /// <summary>
    /// X_Axis (1) and X (6) are separate members, as are Y_Axis 2 and Y 7, and Z_Axis 3 and Z 8, so
    /// a switch that handles X_Axis does not catch X.
    /// </summary>
    public enum eDimensionDirection
    {
        Aligned,
        X_Axis,
        Y_Axis,
        Z_Axis,
        Axis,
        // names the program (003) uses
        FromEdge,
        X,
        Y,
        Z
    }

    /// <summary>
    /// None comes first, so an unset licence field defaults to None; Any is kept apart
    /// from the concrete licence kinds.
    /// </summary>
    public enum eLicenseTypes
    {
        /// <summary>
        /// NONE and noLicense, declared at the end, are set to this value 0, so parsing either
        /// gives None; ToString on 0 may return any of the three names.
        /// </summary>
        None,
        QC,
        Laser,
        Scheduling,
        Erection,
        Design,
        UniversalIFC,
        FreeLicense,
        CannonLicense,
        Internal,
        /// <summary>
        /// All is 10; the ALL alias at the end takes the same value, so eLicenseTypes.ALL ==
        /// eLicenseTypes.All.
        /// </summary>
        All,
        AccessControl,
        Professional,
        Design_Verification,
        NotSupported,
        LayoutOptimizer,
        RayTracing,
        RayTracingLayout,
        AdvancedKerf,
        IndustryCAD,
        BlueCloud,
        ThreeDP,
        Art,
        Block,
        Pro,
        Enterprise,
        /// <summary>
        /// Any is 26, so the names after it start at 27 with ANALYZER and run on from there.
        /// </summary>
        Any,
        // names the program (003) uses
        ANALYZER, AREA, Advanced, BASIC, Blockouts, Bridge, COLLISION_TOOL, CS, Community,
        ComponentOption, CyteRel, DEMO, DESIGN, DETAILING, DIMENSION, Default, DravoViaADV, DrawingSetOut, Ebom,
        Everything, Experimental, Expert, Export, Free, Freemium, Freestyle, Full, GENERIC, General, LaserManagement,
        LaserProfilingV2, Lite, Management, Mark2Erection, MarkEdit, Node, ObvanixTools, Office, PD_ID_Production,
        PEND, PlansManagement_License, Premium, ProjectSetup, Pt4_7, PtCXT, RAYFoundation, ReinforceDesigner, Royal,
        SIRA, SectionModeling, Simulation, Special, Standard, SteelSE, Steel_Elements, TIER_0, Team, Tier1, Tier3,
        /// <summary>
        /// The aliases follow here because a member without a value counts on from the one before:
        /// an alias placed in the middle, such as NONE = None, would make the next member 1 and
        /// clash with QC.
        /// </summary>
        Tiered, Tools, Trial, Viewer, Virtual, WALL_PLACEMENT, XbrFreeEdition, XceleRAYtor_Steel, eDraw,
        // other names of existing kinds (last, so that no kind shares another's value)
        NONE = None, ALL = All, noLicense = None
    }

    /// <summary>
    /// NONE (9) and none (20) are members of their own, not aliases of None (0), so a check against
    /// None does not match them.
    /// </summary>
    public enum eCyteRelRequirements
    {
        /// <summary>
        /// None is the zero value, so a default requirement asks for no cyterel.
        /// </summary>
        None, Cloud, Legacy, CloudOrLegacy,
        // names the program (003) uses
        Any,
        Disabled,
        DoNotUseCyteRel,
        Hidden,
        NA,
        NONE,
        NeedsCsvData,
        NotApplicable,
        OptionalRequiredWithData,
        Receiving,
        RequireConcrete,
        Required,
        RequiredWithData,
        StaticDataRead,
        Unsupported,
        Unused,
        none
    }

    public enum eGridDirection
    {
        Up,
        Down,
        Any
    }

    /// <summary>
    /// None is 0 and so the default; the added names continue from LowSide (8), giving DoNotMove 9
    /// up to Strand 13.
    /// </summary>
    public enum eDimensionType
    {
        None,
        Chain,
        Ordinate,
        WorkPoints,
        WorkPointsFlipped,
        HighSide,
        Clearances,
        StructureDim,
        LowSide,
        // names the program (003) uses
        DoNotMove,
        Face,
        Key,
        Planes,
        Strand
    }

    /// <summary>
    /// Bottom (2) and Bot (3) are distinct values; HighSide is 1 here but 5 in eDimensionType, so a
    /// conversion between the two has to go by name.
    /// </summary>
    public enum eErectionDimensionDimType
    {
        Origin,
        HighSide,
        Bottom,
        // names the program (003) uses
        Bot,
        Top
    }

    /// <summary>
    /// Full, the first, is the default; the members after Any are the names the program (003) uses.
    /// </summary>
    public enum eTreeStyle
    {
        Full,
        ProjectView,
        ComponentTypeView,
        LoadList,
        Schedule,
        Levels,
        GroupIfcTypes,
        Marks,
        Steps,
        /// <summary>
        /// MultiLaser is 9; PA at the end of the list is set to it, so both names give 9 and
        /// ToString on 9 may return either.
        /// </summary>
        MultiLaser,
        Views,
        Any,
        // names the program (003) uses
        AF,
        All,
        Angle,
        Annotation,
        ApplicationMenu,
        Archetype,
        AssembliesContainingIndividualParts,
        Assembly,
        Asteroids,
        Attributes,
        Auto,
        BENCHMARK,
        Blockouts,
        Brace,
        Bracing,
        Buyout,
        CG,
        CONSTRUCTION_SCHEDULE,
        CRANE,
        ChangeOrder,
        ComponentBrowser,
        Containers,
        Custom,
        /// <summary>
        /// DEFAULT and Default are two members with different values, as are LASER and Laser, and
        /// ERECTION and Erection.
        /// </summary>
        DEFAULT,
        DRONE_INVENTORY,
        Default,
        Demo,
        Design,
        DesignBlocks,
        DimensionSet,
        Dimensions,
        Discipline,
        DrawingProduction,
        DrawingSpace,
        ELEMENT,
        ERECTION,
        Ebom,
        Elevation,
        Erection,
        ErectionPlan,
        Erector,
        ExplodeLevels,
        Fab,
        Fabricator,
        FallProtection,
        FileTree,
        Flat,
        FlatTools,
        FormWork,
        GLTest,
        General,
        Geometry,
        Group,
        HANDLING,
        Items,
        ItemsAdded,
        JobList,
        LASER,
        LIGHTS,
        LOGISTICS,
        Laser,
        Layout,
        LayoutSetOut,
        LibraryBlocks,
        Load_Lists,
        MISC,
        Main,
        MainTree,
        Mark,
        MiscBreadthOnly,
        Model,
        ModelTree,
        MoldAssembly,
        MoveObject,
        MultiColor,
        NamePrefix8,
        NoSettings,
        NoStyle,
        None,
        Normal,
        Nothing,
        OBJECT,
        Objects,
        Overlay,
        PAXcelerate,
        PD_ID_Style_Element,
        Pages,
        PartFiles,
        PieceSchematic,
        Pieces,
        Pour,
        PreCast,
        ProductTree,
        Production,
        Project,
        REGULAR,
        REPORT,
        ReinforcedConcrete,
        Revisions,
        RootNode,
        SHOWFACES,
        SINGLEFILE_TUBE_2D3D,
        SPATIAL,
        STEP,
        SWExporter,
        Scheduling,
        Schematic,
        Section,
        Select,
        ShapeManager,
        Simple,
        SiteTreeStyle,
        SpaceStyle,
        Spatial,
        Standard,
        Steel,
        StepWork,
        StorageShipping,
        Structure,
        Support,
        TABBED,
        Tag,
        Technical,
        Texturing,
        Tree,
        Treeview,
        UnNestHandling,
        View,
        WallsBreadthOnly,
        WorkAreas,
        WpcByType,
        XceleCharts,
        eLaser,
        eSectionModel,
        eTreeBoM,
        eTreeCodeCompliance,
        eTreeTypes,
        threeDModel,
        /// <summary>
        /// Had another member followed PA without a value, it would take 10, the value of Views.
        /// </summary>
        PA = MultiLaser // the program's (003) name of the multi-laser tree, last so no style shares another's value
    }

    public enum eSuperMultiFunction
    {
        Colors,
        OnlyDifferent,
        FixConcrete,
        // names the program (003) uses
        CloseReset,
        CompareAll,
        ToggleOnlyDifferent
    }

    /// <summary>
    /// Structure is 0, Any 3 and None 4, so an unset document type is Structure; ANY, ALL and All
    /// are members apart from Any, with values of their own.
    /// </summary>
    public enum eDocType
    {
        Structure,
        Piece,
        Unknown,
        Any,
        None,
        AnyOrNone,
        Core,
        PleatedSteel,
        // names the program (003) uses
        AF_ASDBuild,
        ALL,
        ANY,
        AWSIM_3D_LaserProduct,
        All,
        Architecture,
        Assembly,
        Both,
        CAD,
        Collater,
        Concrete,
        Crane,
        CyteRel,
        DOCUMENT_ANY,
        Default,
        Design,
        Design3D,
        Document,
        Drawing,
        DrawingZoneExplorer,
        Erection,
        Full,
        General,
        Geometry,
        Graphics,
        IFC,
        ISD,
        Ifc,
        Ifc0,
        Laser,
        LaserRun,
        Libraries,
        MATERIAL,
        MDOC,
        MODEL,
        MODEL_VIEW,
        Marker,
        Mesh,
        ModeSelect,
        Model,
        NA,
        Nest,
        Node3D,
        None3dg,
        PIECE,
        Part2d,
        Part3d,
        PlanMark,
        PreStress,
        Presentation,
        Project,
        Queue,
        RevitDocument,
        SYSTEM,
        Scan,
        Scene,
        SceneView,
        Schematic,
        Standard,
        StructuralModel,
        SupportPortal,
        Technical,
        Tekla,
        ThreeD,
        UNDEFINED,
        UnNesting,
        VISUAL,
        View,
        XArtWork,
        XCT,
        XIS,
        XcLaser,
        eDT_IFC,
        ePanelized,
        eSectionModel,
        model,
        vector
    }

    /// <summary>
    /// StructureWorks is 0, Unknown 6 and Unassigned 7, so an unset application reads as
    /// StructureWorks rather than Unassigned.
    /// </summary>
    public enum eDocApplication
    {
        StructureWorks,
        Solidworks,
        DravoVia,
        Revit,
        Tekla,
        AutoCAD,
        Unknown,
        Unassigned,
        // names the program (003) uses
        Buyout,
        CyteRel,
        Erector,
        General,
        HelpDoc,
        In2D3D,
        KPM,
        Nesting,
        Rhino,
        RstabV10,
        SpeedSteel,
        UltimateSteel,
        XRAYDETAIL
    }

    /// <summary>
    /// The values of the enum are the exact literals that appear in the IFC files, therefore any change here will break the IFC reading.
    /// In some other future file format other than IFC, this map will have to be extended again
    /// </summary>
    public enum eIfcColorProperty
    {
        IfcClass,
        ObjectType
    }

    public enum eAutoDimensionType
    {
        Concrete,
        Shipping,
        Storage,
        FallProtection,
        // names the program (003) uses
        ConcretePoints,
        Curb,
        Numbered,
        Rebar
    }

    /// <summary>
    /// Z 0, Y 1, X 2, None 3: the default is Z, not None, and eSectionViewOption runs X 0, Y 1, Z
    /// 2, so a cast between them swaps X and Z.
    /// </summary>
    public enum eAutoStepsOption
    {
        Z,
        Y,
        X,
        None,
        // names the program (003) uses
        Level, Mark, MarkReverse, StepByFloor, WallLine
    }

    public enum eAutoStepsNameType
    {
        Code,
        PartName,
        SWConfiguration,
        Default,
        // names the program (003) uses
        AUTOSTEP_NAME_ANGLE_LEVEL,
        AUTOSTEP_NAME_CRGROUP_MATERIAL,
        AUTOSTEP_NAME_CUSTOM,
        AUTOSTEP_NAME_FABTABTYPE_LEVEL,
        AssemblyComponent,
        AssemblyWithBOMnumbers,
        ConfigName,
        PartNumber,
        ProductCode,
        SplitPart
    }

    /// <summary>
    /// Values are explicit and have gaps (20, 31, 33 to 35, 50 to 55, 59, 60, 70 to 98 and more),
    /// so an int cast into one of them names no member and Enum.IsDefined returns false.
    /// </summary>
    public enum eStWpcEEntityType
    {
        None = 0,
        //General
        Job = 1,
        Structure = 2,
        DetailDrawingAssembly = 3,
        Grid = 4,
        Ramp = 5,
        FoundationSubStructure = 6,
        EmbedAssembly = 7,
        Connection = 8,
        SubStructure = 9,
        Layout = 10,
        //Structural
        Column = 11,
        Beam = 12,
        DoubleTee = 13,
        SingleTee = 14,
        Wall = 15,
        Spandrel = 16,
        HollowCore = 17,
        Stair = 18,
        FlatSlab = 19,
        GenericProduct = 21,
        //Material/Reinforcing
        Concrete = 22,
        RebarCage = 23,
        Mesh = 24,
        Strand = 25,
        SingleRebar = 26,
        //Embeds
        ErectionMaterial = 27,
        Embed = 28,
        Plate = 29,
        SpecialPlate = 30,
        Foundation = 32,
        LiftLoop = 36,
        SpecialLiftingLoop = 37,
        ErectionDevice = 38,
        SpecialErectionDevice = 39,
        GenericEmbedAssembly = 40,
        HandlingInsert = 41,
        SpecialHandlingInsert = 42,
        Pad = 43,
        SpecialPad = 44,
        GenericForm = 45,
        ConcreteBody = 46,
        SpecialErectionMaterial = 47,
        ErectionInsert = 48,
        SpecialErectionInsert = 49,
        //COB Entities
        InsulationBody = 56,
        SteelBody = 57,
        WoodBody = 58,
        MeshSurface = 61,
        StrandBody = 62,
        ProductionAssembly = 63,
        LibrarySubStructure = 64,
        CompositeProduct = 65,
        CompositeProductionAssembly = 66,
        Brick = 67,
        ReinforcementAssembly = 68,
        ArchitecturalProductionAssembly = 69,
        //Other component types
        SubStructureRef = 99,
        ProductCode = 101,
        Mark = 102,
        Envelope = 104,
        ConnectionFolder = 106,
        //Drawings/Drawing objects
        PieceDetailDrawing = 202,
        ErectionDrawing = 203,
        DetailDrawing = 205,
        //Steel Objects
        SteelColumn = 301,
        SteelBeam = 302,
        //THIS IS THE END OF THE LIST FOR A STWPCE FILE
        //Start with SWConfig
        DrawnBeam = 400,
        DrawnColumn = 401,
        DrawnDoubleTee = 402,
        DrawnFlatSlab = 403,
        DrawnGenericProduct = 404,
        DrawnHollowcore = 405,
        DrawnSingleTee = 406,
        DrawnSpandrel = 407,
        DrawnWall = 408,
        DrawnMark = 409,
        Configuration = 410,
        DrawnConfiguration = 411,
        SLDeck = 412,
        SWPart = 900,
        SWAssembly = 901,
        Product = 902,
        // names the program (003) uses
        ASSEMBLY,
        BeamPieceMark,
        BlockoutInstance,
        ConnectionPlate,
        ConcreteBlock,
        DeckPanel,
        EET_CONCRETE_ELEMENT,
        EET_STEEL_ELEMENT,
        EmbedPlate,
        EmbeddedAssembly,
        FOLDER,
        GeraldLine,
        HolesAbove1550,
        HolesBelow1550,
        /// <summary>
        /// INVALID is one of the counted values above 902, not 0; the default of this enum is None.
        /// </summary>
        INVALID,
        ITEM,
        Insert,
        LIFTER,
        LIFTER_A,
        LIFTER_B,
        LIFTER_C,
        PART,
        PLATE,
        Pier,
        Pilaster,
        RAILING,
        STAIR,
        STEEL_COMPONENT_PLATE,
        STEP,
        STWPCE_BLOCK,
        STWPC_E_PLAN_SECT,
        SpliceBarAssembly,
        StRebar,
        StWpcEDrawingEnt,
        WallStandardCase,
        eAssembly,
        eDimensionElement,
        eDrawingNote,
        eEmbedModel,
        eEmbedPlate,
        eFormworkElemMark,
        eModel
    }

    public enum eBraceExtension
    {
        None,
        FiveFootExtension,
        TenFootExtension
    }

    /// <summary>
    /// W27x178 is 0 and thus the default size; Normal is 6, not 0.
    /// </summary>
    public enum eBraceBeamSize
    {
        W27x178,
        W10x112,
        W12x14,
        W8x35,
        S24x121,
        S12x35,
        // names the program (003) uses
        Normal,
        W10_45,
        W14_22,
        W16_36,
        W18_50,
        W18_97,
        W21_147
    }

    public enum eBraceBeamType
    {
        Beam,
        // names the program (003) uses
        W_Rod
    }

    /// <summary>
    /// SingleBoltShoe is 2 and ColumnBrace 1 here, but 5 and 11 in eBraceFooting, so heading and
    /// footing values do not convert by cast.
    /// </summary>
    public enum eBraceHeading
    {
        None,
        ColumnBrace,
        SingleBoltShoe,
        DoubleBoltShoe,
        TripleBoltShoe,
        // names the program (003) uses
        Left,
        LeftHead,
        Right,
        RightStop,
        TENSION,
        Welded
    }

    public enum eBraceFooting
    {
        None,
        Deadman,
        PerpendicularDeadmen,
        InlineDeadmen,
        Anchor,
        SingleBoltShoe,
        DoubleBoltShoe,
        DDBracing,
        DDBracingInsert,
        SpandrelSaddle,
        TeeBracing,
        ColumnBrace,
        ITBeamSaddle,
        // names the program (003) uses
        Adjustable,
        Angle,
        Basic,
        Check,
        Clamp,
        Housed,
        NonFlat,
        Plate,
        Sleve,
        SteelAngle,
        Timber,
        TwoByFour,
        TwoBySix,
        Welded
    }

    public enum eFallProtectionAnchor
    {
        None,
        Both,
        Start,
        End,
        Removable,
        // names the program (003) uses
        GapAnchor,
        WallAnchor
    }

    /// <summary>
    /// Flat starts at 1, so 0, the value of an unset field, names no member; AntonovAN124 counts on
    /// from Belly and is 4.
    /// </summary>
    public enum eShippingTrailerType
    {
        Flat = 1,
        DropDeck = 2,
        Belly = 3,
        // names the program (003) uses
        AntonovAN124,
        Drone,
        Flatbed,
        RGN,
        StepDeck,
        TIE_DOWN
    }

    /// <summary>
    /// Rack starts at 1, so 0 names no member; BOX is 4 and RACK 6, a member apart from Rack.
    /// </summary>
    public enum eShippingEquipmentType
    {
        Rack = 1,
        Dunnage = 2,
        Rocker = 3,
        // names the program (003) uses
        BOX,
        Equipment,
        RACK,
        Spacer,
        Stakes,
        Stanchion,
        Trailer,
        WCB
    }

    /// <summary>
    /// Pour1 is 0 and FirstPour 5, Pour2 1 and SecondPour 6: the two spellings are distinct values.
    /// </summary>
    public enum eDualDeckOption
    {
        Pour1,
        Pour2,
        Trusses,
        Selected,
        // names the program (003) uses
        Auto,
        FirstPour,
        SecondPour
    }

    public enum eRibbonTab
    {
        Home,
        Design,
        Erection,
        Scheduling,
        Laser,
        Collaboration,
        Views,
        Tests
    }

    /// <summary>
    /// ReadOnlyAlways is 0, so an unset mode never asks for write access.
    /// </summary>
    public enum eDocAccessMode
    {
        ReadOnlyAlways,
        WriteIfPossible
    }

    public enum eDragDropRule
    {
        Unrestricted, // default case - anything allowed
        RestrictAll, // only allow moving directly before/after sibling.  Destination parent displays drop indicator only if all selected nodes are children of the same parent.
        RestrictParent, // destination parent and destination drop location must be unchanged for all nodes
        RestrictLevel // only allow changes that don't change depth in tree
    }

    /// <summary>
    /// Above is 0, so an unset operation is Above; None is 3 and NONE 14, two distinct values.
    /// </summary>
    public enum eDragDropOperation
    {
        Above,
        Below,
        Into,
        None,
        // names the program (003) uses
        MOVED_TO_SAME_LEVEL,
        MOVED_TO_SAME_PARENT,
        MOVED_UP,
        MOVE_AFTER,
        MOVE_BEFORE,
        MOVE_INTO,
        MoveAfter,
        MoveBefore,
        MoveCenter,
        MoveIn,
        NONE,
        NOT_ALLOWED
    }

    public enum eGLTestType
    {
        Clipping,
        RayCast,
        CameraPosition,
        MousePosition,
        // names the program (003) uses
        DeltaTime,
        InvProj,
        MousePositionData,
        NearestHit
    }

    public enum eLineJigPointMode
    {
        MousePoint,
        EntityOrigin
    }
    public enum eSectionViewOption
    {
        X,
        Y,
        Z
    }
}
