/*
 * Holds the fixed tooltip texts for the measuring and annotation commands, each exposed as a
 * read-only static property. The properties use interpolated strings with no placeholders, so
 * every call returns the same constant text. A new tooltip needs only another property here.
 */
using DravoVia.Core;

namespace DravoVia
{
    public static class ToolTips
    {
        public static string Measure
        {
            get
            {
                return $"Measure the distance between two points.";
            }
        }

        public static string Dimension
        {
            get
            {
                return $"Add a dimension.";
            }
        }

        public static string Angle
        {
            get
            {
                return $"Add an angle dimension.";
            }
        }

        public static string Elevation
        {
            get
            {
                return $"Add an elevation symbol.";
            }
        }

        public static string Annotation
        {
            get
            {
                return $"Add a Text box.";
            }
        }

        public static string Callout
        {
            get
            {
                return $"Add a text box callout.";
            }
        }

        public static string TableAnnotation
        {
            get
            {
                return $"Add a table.";
            }
        }
    }
}
