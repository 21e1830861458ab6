// MarkMoveTool: the tool that moved mark number texts is not in this version; only the reading of its stored offsets is,
// as MarkNumbersManager applies them. The document's "MarkMove" custom data holds one entry per moved mark, each the
// piece's full hierarchy and its offset (an XcVector3 hash or "x, y, z"), joined by Constants.DELIMETER_SCHEMA_ITEM,
// the entries joined by Constants.DELIMETER_SAVE.
using System;
using System.Collections.Generic;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    public static class MarkMoveTool
    {
        public static Dictionary<string, XcVector3> DeserializeDictionary(string data)
        {
            Dictionary<string, XcVector3> dictionary = new Dictionary<string, XcVector3>();
            if (string.IsNullOrEmpty(data))
            {
                return dictionary;
            }
            foreach (string entry in data.Split(new string[1] { Constants.DELIMETER_SAVE }, StringSplitOptions.RemoveEmptyEntries))
            {
                int index = entry.LastIndexOf(Constants.DELIMETER_SCHEMA_ITEM, StringComparison.Ordinal);
                if (index > 0)
                {
                    dictionary[entry.Substring(0, index)] = new XcVector3(entry.Substring(index + 1));
                }
            }
            return dictionary;
        }
    }
}
