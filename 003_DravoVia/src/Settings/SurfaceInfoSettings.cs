/*
 * Keeps the ordered list of SurfaceInfo entries edited in the settings window and stores it as
 * surfaceInfoSettings.xml in a given folder. Commands built in the constructor add, delete and
 * reorder entries relative to SelectedSurfaceInfo. Any collection change, and any property change
 * on an entry added to the list, sets IsModified, and Write skips saving while that flag is clear.
 * Read fills the list from the file, or from five built-in entries when the file is absent, and
 * then clears IsModified.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace DravoVia.Settings
{
    public class SurfaceInfoSettings : SettingsBase
    {
        #region Constructor-----------------------------------------------------

        public SurfaceInfoSettings()
        {
            this.MoveSurfaceInfoUpCommand = Command.CreateNew(MoveSurfaceInfoUp, "BaseSettingsWindow_SurfaceInfoSettingsControl_Up");
            this.MoveSurfaceInfoDownCommand = Command.CreateNew(MoveSurfaceInfoDown, "BaseSettingsWindow_SurfaceInfoSettingsControl_Down");
            this.AddSurfaceInfoCommand = Command.CreateNew(AddSurfaceInfo, "BaseSettingsWindow_SurfaceInfoSettingsControl_Add");
            this.DeleteSurfaceInfoCommand = Command.CreateNew(DeleteSurfaceInfo, "BaseSettingsWindow_SurfaceInfoSettingsControl_Delete");

            // Hooked in the constructor so that entries added later, by the commands, by
            // InitializeDefaults or by Read, are all watched for edits.
            this.SurfaceInfos.CollectionChanged += SurfaceInfos_CollectionChanged;
        }

        private void SurfaceInfos_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Only added entries are subscribed; removal does not unhook the handler, but every
            // action, including Remove and Insert during a move, still marks the settings
            // modified.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (SurfaceInfo surfaceInfo in e.NewItems)
                {
                    surfaceInfo.PropertyChanged += SurfaceInfo_PropertyChanged;
                }
            }
            this.IsModified = true;
        }

        private void SurfaceInfo_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.IsModified = true;
        }

        private void MoveSurfaceInfoUp()
        {
            var surfaceInfo = this.SelectedSurfaceInfo;
            if (surfaceInfo == null)
            {
                return;
            }

            // Up is a Remove followed by an Insert one slot earlier; for example, the entry at
            // index 2 ends at index 1, and at index 0 nothing moves.
            var index = this.SurfaceInfos.IndexOf(surfaceInfo);
            if (index > 0)
            {
                this.SurfaceInfos.Remove(surfaceInfo);
                this.SurfaceInfos.Insert(index - 1, surfaceInfo);
            }

            // Assigning the selection again raises SelectedSurfaceInfo, so bindings pick the moved
            // entry again after its remove and re-insert.
            this.SelectedSurfaceInfo = surfaceInfo;
        }

        private void MoveSurfaceInfoDown()
        {
            var surfaceInfo = this.SelectedSurfaceInfo;
            if (surfaceInfo == null)
            {
                return;
            }

            var index = this.SurfaceInfos.IndexOf(surfaceInfo);
            // An entry already in the last slot stays put; otherwise it is removed and re-inserted
            // one index later.
            if (index < this.SurfaceInfos.Count - 1)
            {
                this.SurfaceInfos.Remove(surfaceInfo);
                this.SurfaceInfos.Insert(index + 1, surfaceInfo);
            }

            this.SelectedSurfaceInfo = surfaceInfo;
        }

        private void AddSurfaceInfo()
        {
            SurfaceInfo surfaceInfo = new SurfaceInfo();
            // New entries start with an empty name, the default Tomato color and no finish, and
            // adding them marks the settings modified.
            this.SurfaceInfos.Add(surfaceInfo);
        }

        private void DeleteSurfaceInfo()
        {
            if (this.SelectedSurfaceInfo != null)
            {
                // At least one entry must remain: with fewer than two, deletion is refused and a
                // message key is shown if the main window's DataContext is a MainWindowViewModel.
                if (this.SurfaceInfos.Count < 2)
                {
                    MainWindowViewModel mainWindowViewModel = System.Windows.Application.Current.MainWindow.DataContext as MainWindowViewModel;
                    if (mainWindowViewModel != null)
                    {
                        mainWindowViewModel.DisplayMessage("BaseSettingsWindow_SurfaceInfoSettingsControl_AtLeastOne");
                    }
                    return;
                }
                this.SurfaceInfos.Remove(this.SelectedSurfaceInfo);
            }
        }
        #endregion -------------------------------------------------------------

        #region Members--------------------------------------------------------
        /// <summary>
        /// Created once and never replaced, so the constructor's CollectionChanged subscription
        /// stays valid for the life of the object.
        /// </summary>
        private ObservableCollection<SurfaceInfo> surfaceInfos = new ObservableCollection<SurfaceInfo>();
        private SurfaceInfo? selectedSurfaceInfo;
        #endregion -------------------------------------------------------------

        #region Commands-------------------------------------------------------
        [XmlIgnore]
        public Command MoveSurfaceInfoUpCommand { get; set; }
        [XmlIgnore]
        public Command MoveSurfaceInfoDownCommand { get; set; }
        [XmlIgnore]
        public Command AddSurfaceInfoCommand { get; set; }
        [XmlIgnore]
        public Command DeleteSurfaceInfoCommand { get; set; }
        #endregion -------------------------------------------------------------

        #region Properties-----------------------------------------------------
        /// <summary>
        /// Getter only: XmlSerializer fills the existing collection by adding items rather than
        /// assigning a new one.
        /// </summary>
        public ObservableCollection<SurfaceInfo> SurfaceInfos
        {
            get { return this.surfaceInfos; }
        }

        /// <summary>
        /// The selection is UI state and is not saved.
        /// </summary>
        [XmlIgnore]
        public SurfaceInfo? SelectedSurfaceInfo
        {
            get { return this.selectedSurfaceInfo; }
            set
            {
                this.selectedSurfaceInfo = value;
                FirePropertyChanged("SelectedSurfaceInfo");
            }
        }
        #endregion -------------------------------------------------------------

        #region Logger---------------------------------------------------------
        private NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        #endregion -------------------------------------------------------------

        #region Methods

        /// <summary>
        /// Adds five entries in a fixed order; each Add goes through CollectionChanged, so they are
        /// subscribed and IsModified is set, which Read then resets.
        /// </summary>
        protected override void InitializeDefaults()
        {
            surfaceInfos.Add(new SurfaceInfo() { Name = "Red", 
                                                 
            });
            surfaceInfos.Add(new SurfaceInfo() { Name="Blue",
                                                Color = new Geometry.XcColor(127, 147, 112, 219),
            });
            surfaceInfos.Add(new SurfaceInfo() { Name="Yellow",
                                                Color = new Geometry.XcColor(255, 255, 255, 0),
            });
            surfaceInfos.Add(new SurfaceInfo() { Name="Green",
                                                Color = new Geometry.XcColor(255, 0,  255, 0),
            });
            surfaceInfos.Add(new SurfaceInfo() { Name="Black",
                                                Color = new Geometry.XcColor(255, 0,  0, 255),
            });
        }

        public bool Read(string path)
        {
            // Cleared first, so a failed read returns false with the list left empty or partly
            // filled.
            this.surfaceInfos.Clear();

            // The file name is appended with a backslash, so "settings" becomes
            // "settings\\surfaceInfoSettings.xml".
            string filePath = path + "\\surfaceInfoSettings.xml";
            // A missing file is not an error: defaults are loaded and the call succeeds with
            // nothing marked modified.
            if (!File.Exists(filePath))
            {
                InitializeDefaults();
                this.IsModified = false;
                return true;
            }

            this.SetUserAndDate();

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(SurfaceInfoSettings));
                FileStream fileStream = new FileStream(filePath,
                                                        FileMode.Open,
                                                        FileAccess.Read, FileShare.ReadWrite);
                // Deserializing builds a separate SurfaceInfoSettings instance; its entries are
                // then moved into this list so that this instance's handlers are attached to them.
                SurfaceInfoSettings surfaceInfoSettings = (SurfaceInfoSettings)serializer.Deserialize(fileStream);
                fileStream.Close();
                fileStream.Dispose();
                foreach (var surfaceInfo in surfaceInfoSettings.SurfaceInfos)
                {
                    this.surfaceInfos.Add(surfaceInfo);
                }
            }
            catch (Exception ex)
            {
                // Any failure while opening or parsing is logged and reported only through the
                // false return.
                this.logger.Error(ex);
                return false;
            }

            // Adding the loaded entries set IsModified through CollectionChanged, so it is cleared
            // here to show the list matches the file.
            this.IsModified = false;
            return true;
        }

        public bool Write(string path)
        {
            // Unchanged settings return true without touching the disk; IsModified is not cleared
            // after a write.
            if (!this.IsModified)
            {
                return true;
            }

            this.SetUserAndDate();

            string filePath = path + "\\surfaceInfoSettings.xml";
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(SurfaceInfoSettings));
                // StreamWriter replaces any existing file with the serialized form of this object,
                // commands and selection excluded.
                TextWriter TextWriter = new StreamWriter(filePath);
                serializer.Serialize(TextWriter, this);
                TextWriter.Close();

            }
            catch (Exception ex)
            {
                this.logger.Error(ex);
                return false;
            }
            return true;
        }
        #endregion
    }
}
