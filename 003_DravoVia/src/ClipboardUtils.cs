using Newtonsoft.Json;
using System.IO;
using System.Windows;
using DravoVia.Core;

namespace DravoVia
{
    /// <summary>
    /// Utilities class to serialize data to the clipboard in the form of a JSON string.
    /// This is different than copy/paste because it is not intended to be compatible
    /// for pasting objects back into the application, rather to move data between
    /// unrelated aspects of the application.  For example from a database object
    /// dialog to an evaluation dialog.
    /// </summary>
    public static class ClipboardUtils
    {
        public static void PutEntityOnClipboard<T>(T data)
        {
            JsonSerializer serializer = JsonSerializer.CreateDefault();

            var sw = new StringWriter();
            // Create a JsonTextWriter to write to the string
            using (JsonTextWriter jtw = new JsonTextWriter(sw))
            {
                jtw.CloseOutput = true;
                jtw.AutoCompleteOnClose = true;
                // Serialize the object to a JSON string
                serializer.Serialize(jtw, data, typeof(T));
                jtw.Flush();
                jtw.Close();
            }

            Clipboard.SetText(XcUtils.CompressString(sw.ToString()));
        }

        public static T GetEntityFromClipboard<T>()
        {
            JsonSerializer serializer = JsonSerializer.CreateDefault();
            var contents = Clipboard.GetText();

            var sr = new StringReader(XcUtils.DecompressString(contents));
            JsonTextReader jtr = new JsonTextReader(sr);
            return serializer.Deserialize<T>(jtr);
        }
    }
}
