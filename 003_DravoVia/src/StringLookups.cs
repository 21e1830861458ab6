// The program's other string lookups. XM (keyboard settings) and StringLibrary (shipping) hide their strings: each
// member hands on to StringDecryptor (linked from 009); no key or resource ships, so an XM read (a non-empty value)
// throws and a StringLibrary read (an empty one) comes back empty.
// LocalizationHelper and CustomLocale stand for translations that were not shipped: a text is its key.

namespace DravoVia
{
    internal static class XM
    {
        public static class keyboard
        {
            public static class settitem
            {
                public static string adeg => StringDecryptor.Decrypt("keyboard.settitem.adeg", 0);
                public static string affg => StringDecryptor.Decrypt("keyboard.settitem.affg", 0);
                public static string agcg => StringDecryptor.Decrypt("keyboard.settitem.agcg", 0);
                public static string aiag => StringDecryptor.Decrypt("keyboard.settitem.aiag", 0);
                public static string ajdg => StringDecryptor.Decrypt("keyboard.settitem.ajdg", 0);
                public static string bkfg => StringDecryptor.Decrypt("keyboard.settitem.bkfg", 0);
                public static string bldg => StringDecryptor.Decrypt("keyboard.settitem.bldg", 0);
                public static string cbeg => StringDecryptor.Decrypt("keyboard.settitem.cbeg", 0);
                public static string djfg => StringDecryptor.Decrypt("keyboard.settitem.djfg", 0);
                public static string drdg => StringDecryptor.Decrypt("keyboard.settitem.drdg", 0);
                public static string ezfg => StringDecryptor.Decrypt("keyboard.settitem.ezfg", 0);
                public static string fmdg => StringDecryptor.Decrypt("keyboard.settitem.fmdg", 0);
                public static string gedg => StringDecryptor.Decrypt("keyboard.settitem.gedg", 0);
                public static string hbgg => StringDecryptor.Decrypt("keyboard.settitem.hbgg", 0);
                public static string ibhg => StringDecryptor.Decrypt("keyboard.settitem.ibhg", 0);
                public static string ifhg => StringDecryptor.Decrypt("keyboard.settitem.ifhg", 0);
                public static string khfg => StringDecryptor.Decrypt("keyboard.settitem.khfg", 0);
                public static string lidg => StringDecryptor.Decrypt("keyboard.settitem.lidg", 0);
                public static string lihg => StringDecryptor.Decrypt("keyboard.settitem.lihg", 0);
                public static string meed => StringDecryptor.Decrypt("keyboard.settitem.meed", 0);
                public static string mffg => StringDecryptor.Decrypt("keyboard.settitem.mffg", 0);
                public static string nbcg => StringDecryptor.Decrypt("keyboard.settitem.nbcg", 0);
                public static string ojgg => StringDecryptor.Decrypt("keyboard.settitem.ojgg", 0);
                public static string ojhg => StringDecryptor.Decrypt("keyboard.settitem.ojhg", 0);
                public static string pbdg => StringDecryptor.Decrypt("keyboard.settitem.pbdg", 0);
                public static string pceg => StringDecryptor.Decrypt("keyboard.settitem.pceg", 0);
                public static string phgg => StringDecryptor.Decrypt("keyboard.settitem.phgg", 0);
                public static string pjfg => StringDecryptor.Decrypt("keyboard.settitem.pjfg", 0);
                public static string pjgg => StringDecryptor.Decrypt("keyboard.settitem.pjgg", 0);
                public static string pkjg => StringDecryptor.Decrypt("keyboard.settitem.pkjg", 0);
                public static string pmdg => StringDecryptor.Decrypt("keyboard.settitem.pmdg", 0);
                public static string pndg => StringDecryptor.Decrypt("keyboard.settitem.pndg", 0);
                public static string rdbg => StringDecryptor.Decrypt("keyboard.settitem.rdbg", 0);
                public static string wbeg => StringDecryptor.Decrypt("keyboard.settitem.wbeg", 0);
            }
        }
        public static class Report
        {
            public static string keyboard => StringDecryptor.Decrypt("Report.keyboard", 0);
        }
    }

    internal static class StringLibrary
    {
        public static string StringLookupById(int id)
        {
            return StringDecryptor.Decrypt("", id);
        }
    }

    /// <summary>
    /// Texts of the shipping tool by key (no translations ship: the text is the key)
    /// </summary>
    public static class LocalizationHelper
    {
        public static string GetString(string key)
        {
            return key;
        }

        /// <summary>
        /// The text of the key followed by its detail.
        /// </summary>
        public static string GetString(string key, string detail)
        {
            return GetString(key) + " " + detail;
        }
    }

    /// <summary>
    /// Layer names, tags and texts of the free measure jig and the embed tools (no translations ship: each is its name)
    /// </summary>
    public class CustomLocale
    {
        public static CustomLocale Instance { get; } = new CustomLocale();

        public string FreeMeasureJigFinalGeomLayer => nameof(FreeMeasureJigFinalGeomLayer);
        public string FreeMeasureJig_AssemblyMeasuredOutside_CreateMasterGeo_UnnamedAssembly => nameof(FreeMeasureJig_AssemblyMeasuredOutside_CreateMasterGeo_UnnamedAssembly);
        public string FreeMeasureJig_AssemblyMeasuredOutside_CreateMasterGeo_x => nameof(FreeMeasureJig_AssemblyMeasuredOutside_CreateMasterGeo_x);
        public string FreeMeasureJig_AssemblyMeasuredOutside_CreateMasterGeo_y => nameof(FreeMeasureJig_AssemblyMeasuredOutside_CreateMasterGeo_y);
        public string FreeMeasureJig_AssemblyMeasuredOutside_CreateMasterGeo_z => nameof(FreeMeasureJig_AssemblyMeasuredOutside_CreateMasterGeo_z);
        public string FreeMeasureJig_CalculateOverallDim_xNA => nameof(FreeMeasureJig_CalculateOverallDim_xNA);
        public string FreeMeasureJig_CalculateOverallDim_yNA => nameof(FreeMeasureJig_CalculateOverallDim_yNA);
        public string FreeMeasureJig_CalculateOverallDim_zNA => nameof(FreeMeasureJig_CalculateOverallDim_zNA);
        public string FreeMeasureJig_MoveMouse_MeasureDimensionsHud => nameof(FreeMeasureJig_MoveMouse_MeasureDimensionsHud);
        public string FreeMeasureJig_MoveMouse_verticalDistHud => nameof(FreeMeasureJig_MoveMouse_verticalDistHud);
        public string FreeMeasureJig_OnMouseMove_ignAArrowFace => nameof(FreeMeasureJig_OnMouseMove_ignAArrowFace);
        public string XceleportToolManagerEmbed_TagAppIntersect => nameof(XceleportToolManagerEmbed_TagAppIntersect);
        public string XceleportToolManagerEmbed_TagConcrete => nameof(XceleportToolManagerEmbed_TagConcrete);
        public string XceleportToolManagerEmbed_TagEmbed => nameof(XceleportToolManagerEmbed_TagEmbed);
        public string XceleportToolManagerEmbed_TagFaceBound => nameof(XceleportToolManagerEmbed_TagFaceBound);
        public string XceleportToolManagerEmbed_TagMidpoint => nameof(XceleportToolManagerEmbed_TagMidpoint);
        public string XceleportToolManagerEmbed_TagOrigin => nameof(XceleportToolManagerEmbed_TagOrigin);
        public string XceleportToolManagerEmbed_TagPlateFeature => nameof(XceleportToolManagerEmbed_TagPlateFeature);
    }

    /// <summary>
    /// Custom data keys of cranes (the key is the member's name)
    /// </summary>
    public enum _20_34_erection
    {
        gxErectionEquipRangeMin,
        gxErectionForceMainBoomAngle,
        gxErectionHostTransparentPadEyeAngle,
        gxErectionMainBoomAngle,
        gxErectionSettingsFromParent,
        gxErectionSpotSize,
        gxErectionWireBoomLength,
        gxErectionWireGeometry
    }

    /// <summary>
    /// Hidden custom data keys of the shipping tool's equipment: each hands on to StringDecryptor (linked from 009); no key
    /// or resource ships, so a call throws at run time.
    /// </summary>
    internal static class cu
    {
        public static string adi() => StringDecryptor.Decrypt("adi", 0);
        public static string aqg() => StringDecryptor.Decrypt("aqg", 0);
        public static string atb() => StringDecryptor.Decrypt("atb", 0);
        public static string bdz() => StringDecryptor.Decrypt("bdz", 0);
        public static string blk() => StringDecryptor.Decrypt("blk", 0);
        public static string bxr() => StringDecryptor.Decrypt("bxr", 0);
        public static string dkw() => StringDecryptor.Decrypt("dkw", 0);
        public static string dmy() => StringDecryptor.Decrypt("dmy", 0);
        public static string drt() => StringDecryptor.Decrypt("drt", 0);
        public static string fcp() => StringDecryptor.Decrypt("fcp", 0);
        public static string fsf() => StringDecryptor.Decrypt("fsf", 0);
        public static string fsn() => StringDecryptor.Decrypt("fsn", 0);
        public static string fui() => StringDecryptor.Decrypt("fui", 0);
        public static string hay() => StringDecryptor.Decrypt("hay", 0);
        public static string hdg() => StringDecryptor.Decrypt("hdg", 0);
        public static string hfg() => StringDecryptor.Decrypt("hfg", 0);
        public static string hfn() => StringDecryptor.Decrypt("hfn", 0);
        public static string htu() => StringDecryptor.Decrypt("htu", 0);
        public static string ibu() => StringDecryptor.Decrypt("ibu", 0);
        public static string iej() => StringDecryptor.Decrypt("iej", 0);
        public static string iot() => StringDecryptor.Decrypt("iot", 0);
        public static string iql() => StringDecryptor.Decrypt("iql", 0);
        public static string jct() => StringDecryptor.Decrypt("jct", 0);
        public static string jec() => StringDecryptor.Decrypt("jec", 0);
        public static string jmr() => StringDecryptor.Decrypt("jmr", 0);
        public static string jvk() => StringDecryptor.Decrypt("jvk", 0);
        public static string lmg() => StringDecryptor.Decrypt("lmg", 0);
        public static string mei() => StringDecryptor.Decrypt("mei", 0);
        public static string mfb() => StringDecryptor.Decrypt("mfb", 0);
        public static string mxl() => StringDecryptor.Decrypt("mxl", 0);
        public static string ngo() => StringDecryptor.Decrypt("ngo", 0);
        public static string nlr() => StringDecryptor.Decrypt("nlr", 0);
        public static string nsl() => StringDecryptor.Decrypt("nsl", 0);
        public static string qjr() => StringDecryptor.Decrypt("qjr", 0);
        public static string ryy() => StringDecryptor.Decrypt("ryy", 0);
        public static string rzf() => StringDecryptor.Decrypt("rzf", 0);
        public static string sfs() => StringDecryptor.Decrypt("sfs", 0);
        public static string sod() => StringDecryptor.Decrypt("sod", 0);
        public static string tej() => StringDecryptor.Decrypt("tej", 0);
        public static string tght() => StringDecryptor.Decrypt("tght", 0);
        public static string tpa() => StringDecryptor.Decrypt("tpa", 0);
        public static string trw() => StringDecryptor.Decrypt("trw", 0);
        public static string ucd() => StringDecryptor.Decrypt("ucd", 0);
        public static string ujl() => StringDecryptor.Decrypt("ujl", 0);
        public static string viw() => StringDecryptor.Decrypt("viw", 0);
        public static string vqj() => StringDecryptor.Decrypt("vqj", 0);
        public static string vrc() => StringDecryptor.Decrypt("vrc", 0);
        public static string yev() => StringDecryptor.Decrypt("yev", 0);
        public static string yht() => StringDecryptor.Decrypt("yht", 0);
        public static string ylx() => StringDecryptor.Decrypt("ylx", 0);
    }
}
