/*
 * Defines piece-library entries that XmlSerializer can store and that the UI can bind to.
 * PieceLibrary only holds the list of entries. Each entry keeps its hierarchy, paths and
 * modification date, and shows its sync state as an enum and as a three-valued flag. Setting
 * SyncState raises change notifications for both properties so bound views refresh together.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DravoVia.UI;

namespace DravoVia
{
    public class PieceLibraryEntry : ViewModelBase
    {
        public string PieceFullHierarchy { get; set; } = string.Empty;
        public string NetworkFilePath { get; set; } = string.Empty;
        public DateTime LastModified { get; set; } = DateTime.MinValue;
        public string FileName { get; set; } = string.Empty;

        private eSyncState eSyncState;

        /// <summary>
        /// Derived from SyncState and never stored: OutOfDate and unknown values give null,
        /// NotSynced gives false, Synced gives true.
        /// </summary>
        [XmlIgnore]
        public bool? IsSynced
        {
            get
            {
                switch (SyncState)
                {
                    case eSyncState.OutOfDate:
                        return null;
                    case eSyncState.NotSynced:
                        return false;
                    case eSyncState.Synced:
                        return true;
                    default:
                        return null;
                }
            }
        }

        public eSyncState SyncState
        {
            get => eSyncState;
            set
            {
                eSyncState = value;
                FirePropertyChanged("SyncState");
                FirePropertyChanged("IsSynced");
            }
        }

        private bool isSelected = false;

        /// <summary>
        /// Selection is UI state only and is left out of the XML.
        /// </summary>
        [XmlIgnore]
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;
                FirePropertyChanged("IsSelected");
            }
        }
    }

    public class PieceLibrary
    {
        private List<PieceLibraryEntry> pieces = new List<PieceLibraryEntry>();
        public List<PieceLibraryEntry> Pieces { get => pieces; set => pieces = value; }
    }

}
