/*
 * Holds three note strings that are saved as XML in a file named borderSettings.xml under a
 * caller-given folder prefix. Each setter marks the object modified and raises a change
 * notification. Read copies a deserialized instance's values through those setters and then clears
 * IsModified. Write does nothing unless something changed, calls SetUserAndDate, then serializes
 * the whole object. Both methods log any exception and return false rather than throw.
 */
using NLog;
using System;
using System.Xml.Serialization;
using System.IO;

namespace DravoVia.Settings
{
    public class BorderSettings : SettingsBase
    {
        private string _bottomrightnote;
        private string _bottomleftnote;
        private string _abovestampnote;
        private Logger _logger = LogManager.GetCurrentClassLogger();

        public string BottomRightNote
        {
            get => this._bottomrightnote;
            set
            {
                this._bottomrightnote = value;
                this.IsModified = true;
                this.FirePropertyChanged("BottomRightNote");
            }
        }

        public string BottomLeftNote
        {
            get => this._bottomleftnote;
            set
            {
                this._bottomleftnote = value;
                this.IsModified = true;
                this.FirePropertyChanged("BottomLeftNote");
            }
        }

        public string AboveStampNote
        {
            get => this._abovestampnote;
            set
            {
                this._abovestampnote = value;
                this.IsModified = true;
                this.FirePropertyChanged("AboveStampNote");
            }
        }

        public BorderSettings()
        {
        }

        public bool Read(string path)
        {
            // The prefix is joined by plain concatenation, so it must end with a separator:
            // "C:\cfg\" gives "C:\cfg\borderSettings.xml", but "C:\cfg" gives
            // "C:\cfgborderSettings.xml".
            string path1 = path + "borderSettings.xml";
            if (!File.Exists(path1))
            {
                this.IsModified = false;
                // A missing file counts as success and leaves the current values untouched.
                return true;
            }
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(BorderSettings));
                FileStream fileStream = new FileStream(path1, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                // Deserializing creates a separate instance whose values are copied over below.
                // Those setters set IsModified again, which is why it is cleared afterwards.
                BorderSettings borderSettings = (BorderSettings)xmlSerializer.Deserialize(fileStream);
                fileStream.Close();
                fileStream.Dispose();
                this.BottomLeftNote = borderSettings.BottomLeftNote;
                this.BottomRightNote = borderSettings.BottomRightNote;
                this.AboveStampNote = borderSettings.AboveStampNote;
            }
            catch (Exception ex)
            {
                this._logger.Error(ex);
                // On failure IsModified keeps whatever value it had before the call.
                return false;
            }
            this.IsModified = false;
            return true;
        }

        public bool Write(string path)
        {
            // With nothing changed, Write reports success without touching the disk.
            if (!this.IsModified)
                return true;
            this.SetUserAndDate();
            string path1 = path + "borderSettings.xml";
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(BorderSettings));
                // StreamWriter creates the file, or overwrites it if it exists.
                TextWriter textWriter = new StreamWriter(path1);
                xmlSerializer.Serialize(textWriter, this);
                textWriter.Close();
            }
            catch (Exception ex)
            {
                this._logger.Error(ex);
                return false;
            }
            return true;
        }
    }
}
