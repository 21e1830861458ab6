/*
 * A change-notifying record for one export job: an assembly path, a save path, a coordinate
 * system, schedule settings, status and export times. Every property setter stores the value,
 * stamps LastWriteTime with the current time and raises PropertyChanged through ViewModelBase.
 * Setting AssemblyPath also derives Name, so both properties raise notifications. The item is
 * marked serializable, and the computed Local flag is left out of XML.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace DravoVia.UI
{
    [Serializable]
    public class SWExporterItem : ViewModelBase
    {
        private string _assemblyPath = string.Empty;
        private string _savePath = string.Empty;
        /// <summary>
        /// The coordinate system is held as the enum member's name string, starting at Origin, not
        /// as the enum value.
        /// </summary>
        private string _coordinateSystem = eCoordinateSystem.Origin.ToString();
        /// <summary>
        /// Starts at DateTime.MinValue until an export time is assigned.
        /// </summary>
        private DateTime _lastExported = DateTime.MinValue;
        private string _statusMessage = string.Empty;
        /// <summary>
        /// ID, LastWriteTime and Creator are filled when the object is built: a new Guid, the
        /// current time and the current user name. Their public setters let them be assigned
        /// afterwards.
        /// </summary>
        public Guid ID { get; set; } = Guid.NewGuid();
        /// <summary>
        /// Each property setter below overwrites this timestamp. Setting it directly raises no
        /// PropertyChanged.
        /// </summary>
        public DateTime LastWriteTime { get; set; } = DateTime.Now;
        public string Creator { get; set; } = Environment.UserName;

        private bool _scheduleEnabled;
        private bool _includePlates;
        private DateTime _exportTime;
        private string _name;
        private bool _recurring;
        private eSWExporterItemStatus _status;

        public eSWExporterItemStatus Status
        {
            get => _status;
            set
            {
                _status = value;
                LastWriteTime = DateTime.Now;
                FirePropertyChanged();
            }
        }

        public string StatusMessage
        {
            get => _statusMessage;
            set
            {
                _statusMessage = value;
                LastWriteTime = DateTime.Now;
                FirePropertyChanged();
            }
        }

        public string AssemblyPath
        {
            get => _assemblyPath;
            set
            {
                _assemblyPath = value;
                LastWriteTime = DateTime.Now;
                FirePropertyChanged();

                // Name follows the file name without its extension; for example, a path ending in
                // "Frame.SLDASM" gives "Frame". A null path leaves Name unchanged.
                if (value != null) Name = Path.GetFileNameWithoutExtension(value);
            }
        }
        public string SavePath
        {
            get => _savePath;
            set
            {
                _savePath = value;
                LastWriteTime = DateTime.Now;
                FirePropertyChanged();
            }
        }
        public bool ScheduleEnabled
        {
            get => _scheduleEnabled;
            set
            {
                _scheduleEnabled = value;
                LastWriteTime = DateTime.Now;
                FirePropertyChanged();
            }
        }
        public bool IncludePlates
        {
            get => _includePlates;
            set
            {
                _includePlates = value;
                LastWriteTime = DateTime.Now;
                FirePropertyChanged();
            }
        }
        public DateTime ExportTime
        {
            get => _exportTime;
            set
            {
                _exportTime = value;
                LastWriteTime = DateTime.Now;
                FirePropertyChanged();
            }
        }
        public DateTime LastExported
        {
            get => _lastExported;
            set
            {
                _lastExported = value;
                LastWriteTime = DateTime.Now;
                FirePropertyChanged();
            }
        }
        public string Name
        {
            get => _name;
            set
            {
                _name = value;
                LastWriteTime = DateTime.Now;

                FirePropertyChanged();
            }
        }
        public bool Recurring
        {
            get => _recurring;
            set
            {
                _recurring = value;
                LastWriteTime = DateTime.Now;

                FirePropertyChanged();
            }
        }

        public string CoordinateSystem
        {
            get => _coordinateSystem;
            set
            {
                _coordinateSystem = value;
                LastWriteTime = DateTime.Now;

                FirePropertyChanged();
            }
        }

        /// <summary>
        /// True only when the stored Creator matches the user running the process. Because the
        /// value is computed, it carries no [XmlIgnore]-free setter and is not written to XML.
        /// </summary>
        [XmlIgnore]
        public bool Local => Creator == Environment.UserName;
    }
}
