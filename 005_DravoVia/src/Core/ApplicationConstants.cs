namespace DravoVia.Core
{
    /// <summary>
    /// Tree item images and custom data keys of the program.
    /// </summary>
    public static class ApplicationConstants
    {
        // images of the tree items that carry their own geometry (not IFC entities, see XcUtils.IsIfcEntity)
        public const string ICON_TREEITEM_MODEL_OPENED = "Modeling";
        public const string ICON_TREEITEM_MODEL_CLOSED = "CoordinationModel";
        public const string ICON_TREEITEM_LINE = "Row";
        public const string ICON_TREEITEM_PIECE = "Manufacturing";
        public const string ICON_TREEITEM_FACE = "Plywood";
        public const string ICON_TREEITEM_TEXT = "Email";
        public const string ICON_TREEITEM_ERM = "Services";
        public const string ICON_TREEITEM_STEDIMENSION = "HeadingChange";
        public const string ICON_TREEITEM_LAYOUTLINE = "StairPitch";

        // custom data key of a geometry's transform (DataWriter writes it as "GeometryTransform")
        public const string CUSTOM_DATA_GEOM_TRANSF = "GeometryTransform";
    }
}
