namespace DravoVia.Geometry
{
    public enum eShadingMode
    {
        ShadedWithEdges,
        Shaded,
        Edges,
        HiddenEdges,
        Wireframe,
        ShadedWithWireframe,
        HiddenEdge = HiddenEdges,
        OutlineAndCenter,
        CenterOnly,
        // named by the program's other versions
        FLAT, None, NoLighting, Smooth, SmoothWithEdges, FlatWithEdge, Phong, Gradient, Midtone, Solid, Transparent,
        MaterialColor, Default, ForceOff, WireDrawing, Surface_And_Wireframe, WireframeOnefaceGoraud, Triangles,
        Objects, Component, WingedEdgesOnly,
        Flat = FLAT
    }

    //Orthographic
    public enum eView
    {
        Top, Bottom,
        Left, Right,
        Front, Back,
        Isometric,
        // named by the program's other versions
        XYTop, XYBottom, XZLeft, XZRight, YZFront, YZBack,
        NORTH, SOUTH, EAST, WEST,
        TOP = Top, BOTTOM = Bottom, ISO = Isometric
    }

    public enum eGraphicsBackend
    {
        OpenGL,
    }

    /// <summary>
    /// OnlyEssential is for Reports and Minimaps
    /// </summary>
    public enum eLevelOfDetail
    {
        OnlyEssential, Full, Feature, Low, Medium, LOD_0, LOW = Low
    }

    public enum eAntialiasingMode
    {
        None, FXAA, SSAA, MSAA,
        FastApproximateAntialiasing = FXAA,
        SuperSampling = SSAA,
        MultisampledSuperSampling = MSAA,
        HardwareMSAA,
        Off, Full, Major, End
    }

    public enum eDimensionEntityType
    {
        None, Point, Line,
        Vertex, Center, LineNearestPt, External, IfcData, StWpcENode, StWpcEEntity, TEMP_POINT
    }

    public enum eDimensionStyle
    {
        Chain, Ordinate, OrdinateValueOnly,
        Normal, Stacked, DoubleEnded
    }

    public enum eDefinedElevationDir
    {
        UpLeft, UpRight, DownLeft, DownRight
    }
    public enum eShape3dType
    {
        Rectangle = 1, Circle = 2, Ellipse = 2, Arrow = 3, Cloud = 4,
        RECTANGLE = Rectangle, ELLIPSE = Ellipse, ARROW = Arrow, CLOUD = Cloud
    }

    public enum eTopMostPriority
    {
        None,
        Medium,
        High,
        Low,
        Plane,
        ENTITY
    }


    public enum eSelectionNodeType
    {
        Circle,
        Square,
        Multiple,
        Diamond,
        Control,
        Grip
    }

    /// <summary>
    /// Text will Align in specified position
    /// </summary>
    public enum eTextAlignment
    {
        Left,
        Center,
        Right,
        Below,
        Inline
    }

    /// <summary>
    /// Text will center related to the chosen point
    /// </summary>
    public enum eFontCentering
    {
        /// <summary>
        /// For normal text, label, titleblock items, dimensions won't be offsetted and will just center over the specified point
        /// This is the same as the old version if compatibility is needed
        /// Measured in actual screen pixels, so overlap while viewed doesn't happen often
        /// </summary>
        CenterDirRight,

        /// <summary>
        /// Center involves measured point by half its height, same for dimensions (which are the center of the grip text)
        /// </summary>
        CenterDirDown,

        /// <summary>
        /// Center both horizontally and vertically, basically both options above combined
        /// </summary>
        CenterBoth,

        /// <summary>
        /// For useful bubble text, offset vertically by default by half its height. This is almost like the center option for math but with the offset lenght (set by user or default 500mm) on towards upwards
        /// Dimensions 1 is above and dim 2 is below, Both Dims will be centered
        /// </summary>
        OffsetVertical,

        /// <summary>
        /// For elevation, center horizontally and then offset the vertical point by hald the text's height
        /// </summary>
        CenterRightOffsetVert,

        /// <summary>
        /// For few cases (currently only Grid Tag text-style bubble only), this is the translation point of the text.
        /// </summary>
        None
    }

    public enum eTextureQuality
    {
        NearestNeighbor,
        Linear,
        LinearMipmapping,
        Low = NearestNeighbor,
        Medium = Linear,
        High = LinearMipmapping
    }

    public enum eAnnotationOutlineType
    {
        Rectangle,
        Arrow,
        Elevation,
        Circle,
        Pill,
        Triangle,
        ElevRef,
        None,
        ROUNDED,
        Round,
        OutlineRectangle,
        TwoPoint,
        TableCell,
        Line,
        Dot,
        ELEV_RIGHT,
        NONE = None,
        CIRCLE = Circle
    }

    public enum eImagePositionType
    {
        TopLeft,
        TopRight,
        BottomRight,
        BottomLeft,
        Centered,
        BottomCentered,
        LeftCentered,
        TopCenter,
        MiddleLeft = LeftCentered,
        MiddleCenter = Centered
    }

    public enum eElevationOrientation
    {
        /// <summary>
        /// Arrow points to the left and Normal (separating) line points to the right
        /// </summary>
        Left,
        /// <summary>
        /// Arrow points to the right and Normal (separating) line points to the left
        /// </summary>
        Right
    }

    public enum eTableColumnType
    {
        None,
        DateTime,
        Text,
        Number,
        UserName,
        CheckBox,
        String,
        Numeric,
        Int,
        Decimal,
        Bool,
        Date,
        User,
        CheckMark,
        DaysTill,
        Left,
        Username = UserName
    }
}
