/*
 * Turns an image file name supplied by a WPF binding into a BitmapImage loaded from a relative
 * "../3DIcons/" URI, and does not convert back. Convert passes the name to GetImageUri, which
 * fills a static name-to-URI dictionary on its first call and then looks the name up. Names
 * missing from the dictionary resolve to the "None.png" entry, so a name that is not in the table
 * still yields an image rather than an error. The dictionary is shared by every converter instance
 * and stays built for the life of the process. Failures while constructing the bitmap are caught
 * and turned into a null result.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;


namespace DravoVia.UI
{


    ///<summary>
    /// Converting image file names to bitmap images
    ///</summary>
    public class ImgSourceConverter : System.Windows.Data.IValueConverter
    {
        #region Actions

        /// <summary>
        /// Static cache mapping a bare file name to its relative icon URI, shared by all instances;
        /// it stays null until the first GetImageUri call fills it.
        /// </summary>
        private static Dictionary<string, Uri> _storedUri;

        /// <summary>
        /// Binding-side conversion: the bound value must be a file name string, which is mapped to
        /// a URI and then wrapped in a BitmapImage, or null if construction throws.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A non-string value throws InvalidCastException here, outside the try block; a null
            // value casts to a null string and reaches GetImageUri.
            string imageFileUriString = (string)value;

            // Runs before the try, so anything thrown by the lookup (for example,
            // ArgumentNullException from the dictionary when the name is null) reaches the binding
            // instead of being swallowed.
            Uri imageFileUri = GetImageUri(imageFileUriString);

            try
            {
                // The BitmapImage(Uri) constructor starts loading the image, so a bad or
                // unreachable URI can throw here; the catch below turns that into a null source.
                return (imageFileUri != null ? new BitmapImage(imageFileUri) : null);
            }
            catch { }
            // Reached only when the bitmap constructor threw, so the bound image property receives
            // null.
            return null;
        }

        /// <summary>
        /// Conversion is one-way; bindings using this converter should not push values back to the
        /// source.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any attempt to convert an image back to a name fails immediately.
            throw new NotSupportedException();
        }

        #endregion

        #region Functions

        /// <summary>
        /// Resolves a name to its stored URI, falling back to the "None.png" entry, e.g.
        /// "32Room.png" gives "../3DIcons/32Room.png" while "Foo.png" gives "../3DIcons/None.png".
        /// </summary>
        public Uri GetImageUri(string str)
        {
            // Lazy one-time initialisation: the table is built only on first use and reused
            // afterwards.
            if (_storedUri == null)
                _FillDictionary();
            // The dictionary uses the default comparer, so matching is case-sensitive:
            // "16room.png" misses and falls back to None.png.
            if (_storedUri.ContainsKey(str))
                return _storedUri[str];
            // Depends on "None.png" being present in the table; without it every unknown name
            // would throw KeyNotFoundException.
            return _storedUri["None.png"];
        }

        /// <summary>
        /// Builds the whole name-to-URI table in one pass; Dictionary.Add throws ArgumentException
        /// on a repeated key, so every name added here must be unique.
        /// </summary>
        private static void _FillDictionary()
        {
            // The field is assigned before entries are added, so an exception partway through
            // leaves a non-null, partly filled table that later calls will use as is.
            _storedUri = new Dictionary<string, Uri>();
            // Each key maps to "../3DIcons/" followed by the same file name as a relative URI; the
            // 16-pixel set of names comes first, followed by 32 and 64 variants of the same names.
            _storedUri.Add("16FloatingCalc.png", new Uri("../3DIcons/16FloatingCalc.png", UriKind.Relative));
            _storedUri.Add("16FloorPlan.png", new Uri("../3DIcons/16FloorPlan.png", UriKind.Relative));
            _storedUri.Add("16Material_Aluminum.png", new Uri("../3DIcons/16Material_Aluminum.png", UriKind.Relative));
            _storedUri.Add("16Material_Carbon_Steel.png", new Uri("../3DIcons/16Material_Carbon_Steel.png", UriKind.Relative));
            _storedUri.Add("16Material_Cast_Iron.png", new Uri("../3DIcons/16Material_Cast_Iron.png", UriKind.Relative));
            _storedUri.Add("16Material_Castable_Mortar.png", new Uri("../3DIcons/16Material_Castable_Mortar.png", UriKind.Relative));
            _storedUri.Add("16Material_Ceramic.png", new Uri("../3DIcons/16Material_Ceramic.png", UriKind.Relative));
            _storedUri.Add("16Material_Class_A_Tube.png", new Uri("../3DIcons/16Material_Class_A_Tube.png", UriKind.Relative));
            _storedUri.Add("16Material_Composite_Insulation.png", new Uri("../3DIcons/16Material_Composite_Insulation.png", UriKind.Relative));
            _storedUri.Add("16Material_Concrete.png", new Uri("../3DIcons/16Material_Concrete.png", UriKind.Relative));
            _storedUri.Add("16Material_Fire_Proof_Mortar.png", new Uri("../3DIcons/16Material_Fire_Proof_Mortar.png", UriKind.Relative));
            _storedUri.Add("16Material_Foil.png", new Uri("../3DIcons/16Material_Foil.png", UriKind.Relative));
            _storedUri.Add("16Material_Foil_Insulation.png", new Uri("../3DIcons/16Material_Foil_Insulation.png", UriKind.Relative));
            _storedUri.Add("16Material_Fusible_Alloy.png", new Uri("../3DIcons/16Material_Fusible_Alloy.png", UriKind.Relative));
            _storedUri.Add("16Material_Galvanized_Steel.png", new Uri("../3DIcons/16Material_Galvanized_Steel.png", UriKind.Relative));
            _storedUri.Add("16Material_Glass.png", new Uri("../3DIcons/16Material_Glass.png", UriKind.Relative));
            _storedUri.Add("16Material_Insulation.png", new Uri("../3DIcons/16Material_Insulation.png", UriKind.Relative));
            _storedUri.Add("16Properties.png", new Uri("../3DIcons/16Properties.png", UriKind.Relative));
            _storedUri.Add("16Revision.png", new Uri("../3DIcons/16Revision.png", UriKind.Relative));
            _storedUri.Add("16Room.png", new Uri("../3DIcons/16Room.png", UriKind.Relative));
            _storedUri.Add("16RoomCalc.png", new Uri("../3DIcons/16RoomCalc.png", UriKind.Relative));
            _storedUri.Add("16RoomTag.png", new Uri("../3DIcons/16RoomTag.png", UriKind.Relative));
            // These two names use an underscore after the size and exist only at 64, with no 16 or
            // 32 counterparts.
            _storedUri.Add("64_Working_plane.png", new Uri("../3DIcons/64_Working_plane.png", UriKind.Relative));
            _storedUri.Add("64_Xtras_AEC_tools.png", new Uri("../3DIcons/64_Xtras_AEC_tools.png", UriKind.Relative));
            _storedUri.Add("32FloatingCalc.png", new Uri("../3DIcons/32FloatingCalc.png", UriKind.Relative));
            _storedUri.Add("32FloorPlan.png", new Uri("../3DIcons/32FloorPlan.png", UriKind.Relative));
            _storedUri.Add("32Material_Aluminum.png", new Uri("../3DIcons/32Material_Aluminum.png", UriKind.Relative));
            _storedUri.Add("32Material_Carbon_Steel.png", new Uri("../3DIcons/32Material_Carbon_Steel.png", UriKind.Relative));
            _storedUri.Add("32Material_Cast_Iron.png", new Uri("../3DIcons/32Material_Cast_Iron.png", UriKind.Relative));
            _storedUri.Add("32Material_Castable_Mortar.png", new Uri("../3DIcons/32Material_Castable_Mortar.png", UriKind.Relative));
            _storedUri.Add("32Material_Ceramic.png", new Uri("../3DIcons/32Material_Ceramic.png", UriKind.Relative));
            _storedUri.Add("32Material_Class_A_Tube.png", new Uri("../3DIcons/32Material_Class_A_Tube.png", UriKind.Relative));
            _storedUri.Add("32Material_Composite_Insulation.png", new Uri("../3DIcons/32Material_Composite_Insulation.png", UriKind.Relative));
            _storedUri.Add("32Material_Concrete.png", new Uri("../3DIcons/32Material_Concrete.png", UriKind.Relative));
            _storedUri.Add("32Material_Fire_Proof_Mortar.png", new Uri("../3DIcons/32Material_Fire_Proof_Mortar.png", UriKind.Relative));
            _storedUri.Add("32Material_Foil.png", new Uri("../3DIcons/32Material_Foil.png", UriKind.Relative));
            _storedUri.Add("32Material_Foil_Insulation.png", new Uri("../3DIcons/32Material_Foil_Insulation.png", UriKind.Relative));
            _storedUri.Add("32Material_Fusible_Alloy.png", new Uri("../3DIcons/32Material_Fusible_Alloy.png", UriKind.Relative));
            _storedUri.Add("32Material_Galvanized_Steel.png", new Uri("../3DIcons/32Material_Galvanized_Steel.png", UriKind.Relative));
            _storedUri.Add("32Material_Glass.png", new Uri("../3DIcons/32Material_Glass.png", UriKind.Relative));
            _storedUri.Add("32Material_Insulation.png", new Uri("../3DIcons/32Material_Insulation.png", UriKind.Relative));
            _storedUri.Add("32Properties.png", new Uri("../3DIcons/32Properties.png", UriKind.Relative));
            _storedUri.Add("32Revision.png", new Uri("../3DIcons/32Revision.png", UriKind.Relative));
            _storedUri.Add("32Room.png", new Uri("../3DIcons/32Room.png", UriKind.Relative));
            _storedUri.Add("32RoomCalc.png", new Uri("../3DIcons/32RoomCalc.png", UriKind.Relative));
            _storedUri.Add("32RoomTag.png", new Uri("../3DIcons/32RoomTag.png", UriKind.Relative));
            _storedUri.Add("64FloatingCalc.png", new Uri("../3DIcons/64FloatingCalc.png", UriKind.Relative));
            _storedUri.Add("64FloorPlan.png", new Uri("../3DIcons/64FloorPlan.png", UriKind.Relative));
            _storedUri.Add("64Material_Aluminum.png", new Uri("../3DIcons/64Material_Aluminum.png", UriKind.Relative));
            _storedUri.Add("64Material_Carbon_Steel.png", new Uri("../3DIcons/64Material_Carbon_Steel.png", UriKind.Relative));
            _storedUri.Add("64Material_Cast_Iron.png", new Uri("../3DIcons/64Material_Cast_Iron.png", UriKind.Relative));
            _storedUri.Add("64Material_Castable_Mortar.png", new Uri("../3DIcons/64Material_Castable_Mortar.png", UriKind.Relative));
            _storedUri.Add("64Material_Ceramic.png", new Uri("../3DIcons/64Material_Ceramic.png", UriKind.Relative));
            _storedUri.Add("64Material_Class_A_Tube.png", new Uri("../3DIcons/64Material_Class_A_Tube.png", UriKind.Relative));
            _storedUri.Add("64Material_Composite_Insulation.png", new Uri("../3DIcons/64Material_Composite_Insulation.png", UriKind.Relative));
            _storedUri.Add("64Material_Concrete.png", new Uri("../3DIcons/64Material_Concrete.png", UriKind.Relative));
            _storedUri.Add("64Material_Fire_Proof_Mortar.png", new Uri("../3DIcons/64Material_Fire_Proof_Mortar.png", UriKind.Relative));
            _storedUri.Add("64Material_Foil.png", new Uri("../3DIcons/64Material_Foil.png", UriKind.Relative));
            _storedUri.Add("64Material_Foil_Insulation.png", new Uri("../3DIcons/64Material_Foil_Insulation.png", UriKind.Relative));
            _storedUri.Add("64Material_Fusible_Alloy.png", new Uri("../3DIcons/64Material_Fusible_Alloy.png", UriKind.Relative));
            _storedUri.Add("64Material_Galvanized_Steel.png", new Uri("../3DIcons/64Material_Galvanized_Steel.png", UriKind.Relative));
            _storedUri.Add("64Material_Glass.png", new Uri("../3DIcons/64Material_Glass.png", UriKind.Relative));
            _storedUri.Add("64Material_Insulation.png", new Uri("../3DIcons/64Material_Insulation.png", UriKind.Relative));
            _storedUri.Add("64Properties.png", new Uri("../3DIcons/64Properties.png", UriKind.Relative));
            _storedUri.Add("64Revision.png", new Uri("../3DIcons/64Revision.png", UriKind.Relative));
            _storedUri.Add("64Room.png", new Uri("../3DIcons/64Room.png", UriKind.Relative));
            _storedUri.Add("64RoomCalc.png", new Uri("../3DIcons/64RoomCalc.png", UriKind.Relative));
            _storedUri.Add("64RoomTag.png", new Uri("../3DIcons/64RoomTag.png", UriKind.Relative));
            // Fallback entry read by GetImageUri for any name not found above; keep this key when
            // editing the table.
            _storedUri.Add("None.png", new Uri("../3DIcons/None.png", UriKind.Relative));
        }

        #endregion
    }
}
