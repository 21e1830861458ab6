/*
 * Holds the list of piece text entries, loads it from PieceTexts.xml in a given folder and saves
 * it back there, and tracks unsaved edits through IsModified. Entries added to PieceTexts get a
 * property handler, so list changes and item edits mark the settings modified, except changes
 * named Count. Read asks the tree manager for the checked piece texts before reloading and passes
 * them back after a successful load. When the file is missing, three built-in entries are used
 * instead.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Xml.Serialization;
using System.IO;

namespace DravoVia.Settings
{
    public class PieceTextSettings : SettingsBase
    {
        /// <summary>
        /// Only this collection is hooked for change tracking, and Read fills only this one;
        /// PieceTextsPT gets neither.
        /// </summary>
        private ObservableCollection<Core.XcPieceText> pieceTexts = new ObservableCollection<Core.XcPieceText>();
        private ObservableCollection<Core.XcPieceText> pieceTextsPT = new ObservableCollection<Core.XcPieceText>();

        private Core.XcPieceText selectedPieceText;

        private bool isVisible;

        private List<String> isVisiblePieceTexts = new List<String>();

        public bool IsVisible
        {
            get => isVisible;
            set
            {
                this.isVisible = value;
                this.FirePropertyChanged(nameof(this.IsVisible));
            }
        }

        public ObservableCollection<Core.XcPieceText> PieceTexts
        {
            get { return this.pieceTexts; }
        }

        public ObservableCollection<Core.XcPieceText> PieceTextsPT
        {
            get { return this.pieceTextsPT; }
        }

        /// <summary>
        /// The logger instance.
        /// </summary>
        private Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Gets or sets the selected PieceText.
        /// </summary>
        [XmlIgnore]
        public Core.XcPieceText SelectedPieceText
        {
            get { return selectedPieceText; }
            set
            {
                this.selectedPieceText = value;
                this.FirePropertyChanged(nameof(this.SelectedPieceText));
            }
        }

        public PieceTextSettings()
        {
            this.pieceTexts.CollectionChanged += this.OnPieceTextsChanged;
        }

        private void OnPieceTextsChanged(object s, System.Collections.Specialized.NotifyCollectionChangedEventArgs arg)
        {
            if (arg.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                foreach (Core.XcPieceText e in arg.NewItems)
                    e.PropertyChanged += this.OnPieceTextPropertyChanged;

            this.IsModified = true;
        }

        private void OnPieceTextPropertyChanged(object s, System.ComponentModel.PropertyChangedEventArgs arg)
        {
            // A change named Count never marks the settings modified.
            if (arg.PropertyName == "Count")
                return;

            this.IsModified = true;
        }

        /// <summary>
        /// Initializes the default piece texts.
        /// </summary>
        protected override void InitializeDefaults()
        {
            // Each added default goes through the Add path and sets IsModified, which Read then
            // resets.
            Core.XcPieceText noname = new Core.XcPieceText();
            noname.PropertyValue = nameof(Res.MESHPROFILE);
            noname.PropertySet = "XC_PieceMark";
            this.pieceTexts.Add(noname);
            Core.XcPieceText assem = new Core.XcPieceText();
            assem.PropertyValue = nameof(Res.ASSEMBLYPOS);
            assem.PropertySet = "Constraints";
            assem.ImperialIsChecked = true;
            this.pieceTexts.Add(assem);
            Core.XcPieceText weight = new Core.XcPieceText();
            weight.PropertyValue = nameof(Res.WEIGHT);
            weight.PropertySet = "Dim_PieceWeight";
            weight.IsChecked = true;
            weight.MultiplyBy = 0.00220462;
            this.pieceTexts.Add(weight);
        }

        public bool Read(string path)
        {
            // This list is passed empty to UpdateCheckedPieceTexts before the entries are cleared,
            // and the same list is later passed to ReadCustomPieceText once the new entries are
            // loaded. Both calls are skipped when TreeManager is null.
            List<String> checkedPieceTexts = new List<String>();

            var tree = MainWindowViewModel.Instance.TreeManager;

            tree?.UpdateCheckedPieceTexts(checkedPieceTexts);

            this.pieceTexts.Clear();

            string file = path + @"\PieceTexts.xml";
            if (!File.Exists(file))
            {
                // Without a file, the defaults are used and ReadCustomPieceText is not called.
                this.InitializeDefaults();
                IsModified = false;
                return true;
            }

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(PieceTextSettings));
                FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                PieceTextSettings r = (PieceTextSettings)serializer.Deserialize(fs);
                fs.Close();
                fs.Dispose();

                // Only PieceTexts is copied from the deserialized object; members such as
                // IsVisible and PieceTextsPT are left behind.
                foreach (var val in r.PieceTexts)
                {
                    this.PieceTexts.Add(val);
                }
            }
            catch (Exception ex)
            {
                this.logger.Error(ex);
                // On failure the tree is not updated, and IsModified stays true from the Clear.
                return false;
            }

            tree?.ReadCustomPieceText(checkedPieceTexts);

            IsModified = false;
            return true;
        }

        public bool Write(string path)
        {
            // Returning early while unmodified means an unchanged list never touches the file.
            if (!this.IsModified)
            {
                return true;
            }

            this.SetUserAndDate();

            string file = path + @"\PieceTexts.xml";

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(PieceTextSettings));
                TextWriter writer = new StreamWriter(file);
                serializer.Serialize(writer, this);
                writer.Close();
            }
            catch (Exception ex)
            {
                this.logger.Error(ex);
                return false;
            }

            // A successful save clears IsModified, so a second Write without edits returns at
            // once.
            IsModified = false;
            return true;
        }
        [XmlIgnore]
        public List<String> IsVisiblePieceTexts { get => isVisiblePieceTexts; set => isVisiblePieceTexts = value; }
    }
}
