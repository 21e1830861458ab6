using System.Collections.Generic;

namespace DravoVia.Geometry
{
    /// <summary>
    /// Looks up localized strings by key. No string table ships with the library: a key that was not added stands for itself
    /// </summary>
    public static class LocMan
    {
        private static readonly Dictionary<string, string> strings = new Dictionary<string, string>();

        public static void Add(string key, string value)
        {
            lock (strings)
            {
                strings[key] = value;
            }
        }

        public static string Get(string key)
        {
            lock (strings)
            {
                return strings.TryGetValue(key, out string value) ? value : key;
            }
        }
    }
}
