// The translation lookup FencingTool calls as t._("text") (gettext style). No translations were shipped: a text is its key,
// as with LocalizationHelper and CustomLocale.

namespace DravoVia
{
    internal static class t
    {
        public static string _(string text) => text;
    }
}
