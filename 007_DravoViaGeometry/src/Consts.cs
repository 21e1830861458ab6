namespace DravoVia.Geometry
{
    /// <summary>
    /// Tags and text pieces of the chain and ordinate dimensions
    /// </summary>
    public static class Consts
    {
        public const string XC_CHAIN_TAG_EXTEND = "XcChainExtend";
        public const string XC_CHAIN_TAG_TEXT = "XcChainText";
        public const string XC_CHAIN_TAG_OPENING = "XcChainOpening";
        public const string XC_CHAIN_TAG_CLOSURE = "XcChainClosure";
        public const string XC_CHAIN_SUFFIX_SEPARATOR = " ";
        public const string XC_ORDINATE_TAG_TEXT = "XcOrdinateText";
        public const string XC_ORDINATE_VALUE_TAG_TEXT = "XcOrdinateValueText";
        public const string XC_ORDINATE_ZERO = "0";

        /// <summary>
        /// Separates the text of a dimension from the value stored after it in the text's tag
        /// </summary>
        public const string PIPE = "|";
    }
}
