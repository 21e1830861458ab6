namespace DravoVia
{
    /// <summary>
    /// Names the grid manager and its grids use: property names it raises, custom data keys of the document, layer,
    /// folder and tag names. Each value is the name it stands for (the property, key or tag of that name).
    /// </summary>
    public static class StringLiterals
    {
        // properties raised (the names of the properties)
        public const string ActiveDoc = "ActiveDoc";
        public const string ShowGrid = "ShowGrid";
        public const string ShowGridDims = "ShowGridDimensions";
        public const string GridManager_GridLayer = "GridLayer";
        public const string GridLevelName = "GridLevelNames";

        // the IfcPresentationLayerAssignment that holds the grids' origin point
        public const string IFC_GRIDS = "Grids";

        // tree folder of the grid dimensions and its two groups
        public const string GRID_DIMENSIONS_FOLDER = "Grid Dimensions";
        public const string NORTH_SOUTH = "North-South";
        public const string EAST_WEST = "East-West";

        // grids built for the elevation views (their Tag) and their level lines (their Name, with the level's index)
        public const string VERTICAL_GRID = "VerticalGrid";
        public const string VerticalNSGridName = VERTICAL_GRID + "NS";
        public const string VerticalEWGridName = VERTICAL_GRID + "EW";
        public const string GRID_LEVEL_LINE_NAME = "L";

        // level name and elevation in the list of grid levels
        public const string GRID_DISPLAY_DELIMETER = " : ";

        // tags of a grid's bubbles: the end, then GridLineID (one character), then the line's key
        public const string START_BUBBLE = "StartBubble";
        public const string END_BUBBLE = "EndBubble";
        public const string GridLineID = "#";

        public static class DocData
        {
            public const string CD_GridEdits = "GridEdits";
            public const string CD_IFC_TimeStamp = "IfcTimeStamp";
        }

        public static class Images
        {
            public const string RULER_16_SRC = "appbar_ruler_triangle";
            public const string DIMENSION_16_SRC = "Img_Dimension";
        }

        public static class MeasureLayers
        {
            public const string LAYER_GRID = "Grid";
            public const string LAYER_GRID_EDIT = "GridEdit";
            public const string LAYER_GRID_DRAG = "GridDrag";
            public const string LAYER_GRID_PREVIEW = "GridPreview";
        }

        public static class Commands
        {
            public const string CMD_SHOW_GRID = "Show Grid";
            public const string CMD_SHOW_GRID_ID = "ShowGridCommand";
            public const string CMD_SHOW_GRID_DESC = "Show Grid";
            public const string CMD_SHOW_GRID_HELP_KEY = "ShowGrid";
            public const string CMD_SHOW_GRID_DIMS = "Show Grid Dimensions";
            public const string CMD_SHOW_GRID_DIMS_ID = "ShowGridDimsCommand";
            public const string CMD_SHOW_GRID_DIMS_DESC = "Show Grid Dimensions";
            public const string CMD_SHOW_GRID_DIMS_HELP_KEY = "ShowGridDims";
        }
    }
}
