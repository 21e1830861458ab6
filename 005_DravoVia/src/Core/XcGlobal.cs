namespace DravoVia.Core
{
    /// <summary>
    /// Tags, keys and tree images shared by the document reader and writer.
    /// </summary>
    public static class XcGlobal
    {
        // tree item images (non-IFC items; each is one XcUtils.IsIfcEntity does not take for an IFC entity)
        public const string CC_FONTTXT_ADD = "Button";
        public const string CC_FONTTXT_RENRILORLOGO = "Robin";

        // badge of a tree item that holds a saved view
        public const string CC_FONTTXT_EYE = "\uE7B3";

        // tree item tags of the data file
        public const string CC_TREE_NAME_TAG = "TreeName";
        public const string CC_TREE_DIMENSIONVERTEXSET = "DimensionVertexSet";

        // markup tags of the data file
        public const string CC_MARKUP_NAME = "Name";
        public const string CC_MARKUP_STATUS = "Status";
        public const string CC_MARKUP_AUTHOR = "Author";
        public const string CC_MARKUP_DATE = "Date";
        public const string CC_MARKUP_TYPE = "Type";
        public const string CC_MARKUP_TYPECOLOR = "TypeColor";

        // custom data value that stands for a number that is not a number, and the value it is read as
        public const string CC_TAG_EX_NAN = "NaN";
        public const string CC_TAG_EX_NAN_CONVERT = "0";

        // object type of a surface info item that names none
        public const string CC_OTYPE_PIECE = "Piece";

        // key prefix of the resources that hold PDF files
        public const string CC_PDF_BYTES_PRE = "PDF";

        // key of the mark tables
        public const string MarkTableRepKey = "MarkTable";
    }
}
