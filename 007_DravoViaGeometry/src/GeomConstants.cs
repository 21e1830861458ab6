/*
 * Compile-time constants shared across the geometry code for drawing sizes, separator characters,
 * number formatting, bubble names and line width multipliers.
 */
namespace DravoVia.Geometry
{
    public static class GeomConstants
    {
        public const int MinimumDrawablePixelSize = 10;
        public const float PointScreenRadius = 6;
        public const int CircleSegments = 30;
        public const int DashSize = 8;

        public const string SEPARATOR_COLL = "█";
        public const string SEPARATOR_PROPS = "▄";
        public const string SEPARATOR_PROPS2 = "▀";

        /// <summary>
        /// The three sections format positive, negative and zero values, keeping at most five
        /// decimals without trailing zeros: 1.5000 prints as "1.5" and -0.25 as "-0.25".
        /// </summary>
        public const string FloatStringFormat = "0.#####;-0.#####;0";

        public const string GRID_LINE_START_BUBBLE = "GridLineStartBubble";
        public const string GRID_LINE_END_BUBBLE = "GridLineEndBubble";

        public const int NORMAL_LINE_WIDTH_MULTIPLIER = 1;
        public const int THICK_LINE_WIDTH_MULTIPLIER = 2;
        public const int EXTRA_THICK_LINE_WIDTH_MULTIPLIER = 4;
    }
}
