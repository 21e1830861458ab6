/*
 * Turns a short name string coming from a data binding into a BitmapImage by looking the name up
 * in a static table of relative resource URIs. Convert casts the bound value to a string and hands
 * it to EvaluateString. EvaluateString builds the shared table through FillBitmapDataBase the
 * first time it is needed and then returns the URI stored under that exact name. Convert builds
 * the BitmapImage from that URI and returns null if construction throws. The table is static, so
 * it is built once and shared by every converter instance, and ConvertBack is unsupported, so data
 * only moves from source to target.
 */
using System;
using System.Collections.Generic;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace DravoVia.UI
{
    /// <summary>
    /// Diese Klasse hilft beim binden eines Strings an ein BitmapItem.
    /// </summary>
    public class StringBitmapConverter : IValueConverter
    {
        /// <summary>
        /// Die BitmapDataBase
        /// </summary>
        static Dictionary<string, Uri> bitmapDataBase;

        /// <summary>
        /// Diese Methode konvertiert aus einem String eine BitmapImage
        /// </summary>
        /// <param name="value">der Input String</param>
        /// <param name="targetType">nicht benötigt</param>
        /// <param name="parameter">nicht benötigt</param>
        /// <param name="culture">nicht benötigt</param>
        /// <returns>Eine BitmapImage</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
                // The value must be a string: any other type makes this cast throw
                // InvalidCastException. A null value casts to null, and the dictionary lookup in
                // EvaluateString then throws ArgumentNullException. Both happen before the try
                // block, so neither is turned into a null result.
                string input = (string)value;
                // The lookup runs outside the try, so only errors raised while the BitmapImage
                // itself is created are caught below.
                Uri uriIN = EvaluateString(input);
            try
            {
                // A new BitmapImage is created on every call; only the URI table is cached, not
                // the images.
                return new BitmapImage(uriIN);
            }
            catch
            {
                
            }
            // Reached only when the BitmapImage constructor threw and the empty catch swallowed
            // the exception, so the binding target receives null instead of an image.
            return null;
        }
        /// <summary>
        /// Wird nicht genutzt.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Converting an image back into its name is not supported. The converter therefore
            // fits only bindings that move data from source to target, and any attempt to write
            // back throws NotSupportedException.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Diese Funktion findet den Dateipfad zum dem im String angegebenen Bild.
        /// </summary>
        /// <param name="input">Der Bildname</param>
        /// <returns>der Dateipfad als uri</returns>
        private Uri EvaluateString (string input)
        {
            // Filling the table lazily means it is built on the first lookup by any instance and
            // then reused for the rest of the process, because the field is static.
            if (bitmapDataBase == null) {  FillBitmapDataBase(); }
            // The match is exact and case-sensitive under the dictionary's default string
            // comparer, and trailing spaces or underscores count. For example, "spe_081" and
            // "spe_081 " find different entries, and "SPE_081" finds neither.
            if (bitmapDataBase.ContainsKey(input)) {  return bitmapDataBase[input]; }
            return bitmapDataBase["default"];
        }

        /// <summary>
        /// Diese Funktion befüllt bei Bedarf ein statisches Dictionary mit den Pfaden für die Bitmaps.
        /// </summary>
        static void FillBitmapDataBase ()
        {
            // The table is assigned to the static field before any entry is added. From then on,
            // EvaluateString treats it as filled.
            bitmapDataBase = new Dictionary<string, Uri>();
            // Every key must be unique, because Dictionary.Add throws ArgumentException on a
            // repeated key, and that exception would surface from the first Convert call. Values
            // may repeat freely: for example, ill_100 and phy_1_4 both point at
            // Verlaufsbild_Abb29_KCD.png. All paths are relative URIs under /Resources/BitmapData.
            bitmapDataBase.Add("ill_040", new Uri("/Resources/BitmapData/Illustrations/Verlaufsbild_absorbed_energy_KCD.png", UriKind.Relative));
            bitmapDataBase.Add("des_1_5", new Uri("/Resources/BitmapData/Iconique_Bilder/Abwesenheit_18V_KCD.png", UriKind.Relative));
            bitmapDataBase.Add("200_030", new Uri("/Resources/BitmapData/Illustrations/Verlaufsbild_Abb29Open_KCD.png", UriKind.Relative));
            bitmapDataBase.Add("lit_010", new Uri("/Resources/BitmapData/Illustrations/Bild_Typische_Daten_2_KCD.png", UriKind.Relative));
            bitmapDataBase.Add("ill_150", new Uri("/Resources/BitmapData/Illustrations/Verlaufsbild_Abb29X-Radiographics_KCD.png", UriKind.Relative));
            bitmapDataBase.Add("lit_040", new Uri("/Resources/BitmapData/Iconique_Bilder/Genauigkeit_20Ausgewaehlter_KCD.png", UriKind.Relative));
            // des_1_7 reuses the same file as lit_040, and des_2_0 does the same further down.
            // Distinct keys sharing one image are allowed.
            bitmapDataBase.Add("des_1_7", new Uri("/Resources/BitmapData/Iconique_Bilder/Genauigkeit_20Ausgewaehlter_KCD.png", UriKind.Relative));
            bitmapDataBase.Add("ill_100", new Uri("/Resources/BitmapData/Illustrations/Verlaufsbild_Abb29_KCD.png", UriKind.Relative));
            bitmapDataBase.Add("spe_076", new Uri("/Resources/BitmapData/Illustrations/Bild1_NormaleXray-Mikroskopidaten_KCD.png", UriKind.Relative));
            bitmapDataBase.Add("lit_090", new Uri("/Resources/BitmapData/Iconique_Bilder/Abloesen_16Dateien_KCD.png", UriKind.Relative));
            bitmapDataBase.Add("phy_1_4", new Uri("/Resources/BitmapData/Illustrations/Verlaufsbild_Abb29_KCD.png", UriKind.Relative));
            bitmapDataBase.Add("spe_054", new Uri("/Resources/BitmapData/Illustrations/Verlaufsbild_Abb29Open_KCD.png", UriKind.Relative));
            bitmapDataBase.Add("des_1_1", new Uri("/Resources/BitmapData/Iconique_Bilder/Laden_11von_Dateien_KCD.png", UriKind.Relative));
            bitmapDataBase.Add("lit_080", new Uri("/Resources/BitmapData/Iconique_Bilder/Diashow_19_KCD.png", UriKind.Relative));
            bitmapDataBase.Add("spe_060", new Uri("/Resources/BitmapData/Illustrations/Bild_Container_Day_Night_Modi_KCD.png", UriKind.Relative));
            bitmapDataBase.Add("ill_080", new Uri("/Resources/BitmapData/Illustrations/Verlaufsbild_Abb29Open_KCD.png", UriKind.Relative));
            bitmapDataBase.Add("ill_050", new Uri("/Resources/BitmapData/Illustrations/Verlaufsbild_Abb29Open_KCD.png", UriKind.Relative));
            bitmapDataBase.Add("des_2_0", new Uri("/Resources/BitmapData/Iconique_Bilder/Genauigkeit_20Ausgewaehlter_KCD.png", UriKind.Relative));
            bitmapDataBase.Add("spe_066", new Uri("/Resources/BitmapData/Illustrations/image20_KCD.png", UriKind.Relative));
            bitmapDataBase.Add("200_040", new Uri("/Resources/BitmapData/Illustrations/Verlaufsbild_Abb29X-Radiographics_KCD.png", UriKind.Relative));
            // This is the entry com_050 keeps, because the later TryAdd for the same key does not
            // replace it.
            bitmapDataBase.Add("com_050", new Uri("/Resources/BitmapData/Antworten/1FussAussenBemossungDerstraling.png", UriKind.Relative));
            bitmapDataBase.Add("com_210", new Uri("/Resources/BitmapData/Antworten/1FussAussenBemossungDerstraling.png", UriKind.Relative));
            bitmapDataBase.Add("spe_057", new Uri("/Resources/BitmapData/Illustrations/Verlaufsbild_Abb29X-Radiographics_KCD.png", UriKind.Relative));
            bitmapDataBase.Add("com_130", new Uri("/Resources/BitmapData/Antworten/2250PharmazeutischesQualittsbehlter.png", UriKind.Relative));
            bitmapDataBase.Add("com_150", new Uri("/Resources/BitmapData/Antworten/6Assemblierungsvorlage.png", UriKind.Relative));
            bitmapDataBase.Add("com_180", new Uri("/Resources/BitmapData/Antworten/6Assemblierungsvorlage.png", UriKind.Relative));
            bitmapDataBase.Add("con_adv_080", new Uri("/Resources/BitmapData/Antworten/BeleuchtungKrper.png", UriKind.Relative));
            bitmapDataBase.Add("con_adv_120", new Uri("/Resources/BitmapData/Antworten/BeleuchtungKrper.png", UriKind.Relative));
            bitmapDataBase.Add("con_adv_140", new Uri("/Resources/BitmapData/Antworten/BeleuchtungKrper.png", UriKind.Relative));
            bitmapDataBase.Add("com_020", new Uri("/Resources/BitmapData/Antworten/ExtrahierenvonlichenJahres-sFrbwechsel(VE:10).png", UriKind.Relative));
            bitmapDataBase.Add("spe_055", new Uri("/Resources/BitmapData/Illustrations/Bild_Abb29x_KCD.png", UriKind.Relative));
            bitmapDataBase.Add("res_002", new Uri("/Resources/BitmapData/Antworten/ExtrahierenvonlichenJahres-sFrbwechsel(VE:10).png", UriKind.Relative));
            bitmapDataBase.Add("adv_070", new Uri("/Resources/BitmapData/Antworten/Fljigkeiten.png", UriKind.Relative));
            bitmapDataBase.Add("400_010", new Uri("/Resources/BitmapData/Iconique_Bilder/Stacking_17Bilder_in_Ordner_KCD.png", UriKind.Relative));
            bitmapDataBase.Add("com_120", new Uri("/Resources/BitmapData/Antworten/HherequanitativeEntscheidungskriteriaverfgbar.png", UriKind.Relative));
            bitmapDataBase.Add("com_240", new Uri("/Resources/BitmapData/Antworten/HherequanitativeEntscheidungskriteriaverfgbar.png", UriKind.Relative));
            // Only the exact name "spe_081" gets this entry. The key with a trailing space further
            // down is separate and points at a differently spelled file.
            bitmapDataBase.Add("spe_081", new Uri("/Resources/BitmapData/Illustrations/Mikroskop_Daten_Fremdstoff-Partikel_KCD.png", UriKind.Relative));
            bitmapDataBase.Add("lit_150", new Uri("/Resources/BitmapData/Antworten/ImAllgemeinenGumminherentesAttenuationsniveauwirderwartet.png", UriKind.Relative));
            bitmapDataBase.Add("spe_082", new Uri("/Resources/BitmapData/Antworten/KleinereAbsorption_http_www.ndt.net_article_bsa-Iran-06_summary06.htm.png", UriKind.Relative));
            bitmapDataBase.Add("res_015", new Uri("/Resources/BitmapData/Antworten/Protokoll.png", UriKind.Relative));
            // The trailing space makes this a key distinct from "spe_081", so Add does not throw.
            // A binding reaches this entry only if its string ends in that space.
            bitmapDataBase.Add("spe_081 ", new Uri("/Resources/BitmapData/Illustrations/Mikroskp_Daten_Fremdstoff-Partikel_KCD.png", UriKind.Relative));
            bitmapDataBase.Add("lit_160", new Uri("/Resources/BitmapData/Illustrations/Bild1_NormaleXray-Mikroskopidaten_KCD.png", UriKind.Relative));
            bitmapDataBase.Add("res_017", new Uri("/Resources/BitmapData/Antworten/ruler_region_of_interest_light.png", UriKind.Relative));
            bitmapDataBase.Add("spe_052", new Uri("/Resources/BitmapData/Antworten/RanddefektMit50PixelnVerkleinerunggewhlt.png", UriKind.Relative));
            // "com_210_ " with its trailing space is distinct from com_210 and from com_210_0,
            // com_210_1 and com_210_2. All of these except com_210 map to
            // 1FussAussenBemossung.png.
            bitmapDataBase.Add("com_210_ ", new Uri("/Resources/BitmapData/Antworten/1FussAussenBemossung.png", UriKind.Relative));
            bitmapDataBase.Add("adv_014", new Uri("/Resources/BitmapData/Antworten/8J1Wirbeibeim.png", UriKind.Relative));
            bitmapDataBase.Add("spe_053", new Uri("/Resources/BitmapData/Antworten/IntelligenteErkennungdurchHintergrundvergleich.png", UriKind.Relative));
            bitmapDataBase.Add("spe_078", new Uri("/Resources/BitmapData/Antworten/MikroskopischeProbeVorher.png", UriKind.Relative));
            bitmapDataBase.Add("adv_027", new Uri("/Resources/BitmapData/Antworten/Schwundmaterial.png", UriKind.Relative));
            bitmapDataBase.Add("adv_063", new Uri("/Resources/BitmapData/Antworten/DichteBestimmungpfanne-22.png", UriKind.Relative));
            // TryAdd returns false here because com_050 is already present, so the table keeps the
            // earlier 1FussAussenBemossungDerstraling.png path. Unlike Add, it does not throw, so
            // the rest of the table is still filled.
            bitmapDataBase.TryAdd("com_050", new Uri("/Resources/BitmapData/Antworten/2050zusttzlichenStopfenSteckplatzRundrum.png", UriKind.Relative));
            bitmapDataBase.Add("adv_013", new Uri("/Resources/BitmapData/Antworten/Eingabemaske.png", UriKind.Relative));
            bitmapDataBase.Add("spe_067", new Uri("/Resources/BitmapData/Antworten/KleinesPixelZoom.png", UriKind.Relative));
            bitmapDataBase.Add("geo_rg2", new Uri("/Resources/BitmapData/Antworten/SmartmodeEndbearbeitung.png", UriKind.Relative));
            bitmapDataBase.Add("spe_064", new Uri("/Resources/BitmapData/Illustrations/Bild_principaleXRayIntensittsmessungSchritt3_KCD.png", UriKind.Relative));
            bitmapDataBase.Add("res_004", new Uri("/Resources/BitmapData/Antworten/FreischaltkodeWaehlenundAktivieren.png", UriKind.Relative));
            bitmapDataBase.Add("spe_047", new Uri("/Resources/BitmapData/Antworten/4Hilfeliniengeteilt.png", UriKind.Relative));
            bitmapDataBase.Add("200_080", new Uri("/Resources/BitmapData/Illustrations/Light_in_pi_Pfade_gespiegelt_KCD.png", UriKind.Relative));
            bitmapDataBase.Add("spe_077", new Uri("/Resources/BitmapData/Illustrations/Bild_Sublimation_Autoklavierung_VIS_KCD.png", UriKind.Relative));
            bitmapDataBase.Add("spe_021", new Uri("/Resources/BitmapData/Antworten/Pixel360.png", UriKind.Relative));
            bitmapDataBase.Add("sta_017", new Uri("/Resources/BitmapData/Antworten/RScriptCubicBezierLotsPlus.png", UriKind.Relative));
            bitmapDataBase.Add("pat_7_4", new Uri("/Resources/BitmapData/InstrukionsBilder/esel/PFEILBitte_Salbute_drcken_KCD.png", UriKind.Relative));
            bitmapDataBase.Add("geo_rg6", new Uri("/Resources/BitmapData/Antworten/SmartmodeEndbearbeitung.png", UriKind.Relative));
            // "com_240_ " with its trailing space is a separate key from com_240, which maps to a
            // different file.
            bitmapDataBase.Add("com_240_ ", new Uri("/Resources/BitmapData/Antworten/4Typische.png", UriKind.Relative));
            bitmapDataBase.Add("com_210_2", new Uri("/Resources/BitmapData/Antworten/1FussAussenBemossung.png", UriKind.Relative));
            bitmapDataBase.Add("spe_034", new Uri("/Resources/BitmapData/Antworten/Kopie(IterativePeakErkennungbeiBildern1und2)von100_Der_Abb29.png", UriKind.Relative));
            bitmapDataBase.Add("geo_rg4", new Uri("/Resources/BitmapData/Antworten/SmartmodeEndbearbeitung.png", UriKind.Relative));
            bitmapDataBase.Add("com_210_1", new Uri("/Resources/BitmapData/Antworten/1FussAussenBemossung.png", UriKind.Relative));
            bitmapDataBase.Add("com_210_0", new Uri("/Resources/BitmapData/Antworten/1FussAussenBemossung.png", UriKind.Relative));
            // com_150_0 shares the 1FussAussenBemossung.png image with the com_210 variants, while
            // plain com_150 maps to 6Assemblierungsvorlage.png. Each suffixed name is its own
            // lookup and does not fall back to its base name.
            bitmapDataBase.Add("com_150_0", new Uri("/Resources/BitmapData/Antworten/1FussAussenBemossung.png", UriKind.Relative));
            bitmapDataBase.Add("dhi_007", new Uri("/Resources/BitmapData/Antworten/SehrschwachaufpoltermodMatrixdatenHNKSAF_02.png", UriKind.Relative));
            // The trailing space separates this key from "dhi_007", and the two names resolve to
            // different images.
            bitmapDataBase.Add("dhi_007 ", new Uri("/Resources/BitmapData/Antworten/SehrkleinePartikelerkennungBESTimer-Teil.png", UriKind.Relative));
            bitmapDataBase.Add("lit_130", new Uri("/Resources/BitmapData/Illustrations/Bild_differenzierte_Mak-Prfung_KCD.png", UriKind.Relative));
            bitmapDataBase.Add("spe_083", new Uri("/Resources/BitmapData/Illustrations/Bild_differenzierte_Mak-Prfung_KCD.png", UriKind.Relative));
            // spe_060_ and spe_060 are different keys that resolve to the same file, so either
            // string yields that image.
            bitmapDataBase.Add("spe_060_", new Uri("/Resources/BitmapData/Illustrations/Bild_Container_Day_Night_Modi_KCD.png", UriKind.Relative));
            bitmapDataBase.Add("sta_020", new Uri("/Resources/BitmapData/Iconique_Bilder/Zielregionen_wird_markiert_KCD.png", UriKind.Relative));
            bitmapDataBase.Add("sta_015", new Uri("/Resources/BitmapData/Antworten/VeranschaulichungderunterschiedlichenVariablenausgewhlt.png", UriKind.Relative));
            // Adding a name means adding one more line here with a key not used before. Otherwise
            // Add throws the first time the table is built, and the whole table stays incomplete
            // from that key onward.
            bitmapDataBase.Add("sta_028", new Uri("/Resources/BitmapData/Illustrations/Stat_2_Stat_Sonderfunktionen_KCD.png", UriKind.Relative));
        }
    }
}
