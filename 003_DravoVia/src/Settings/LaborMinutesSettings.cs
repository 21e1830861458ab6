/*
 * Keeps two editable lists of minute entries, one for codes and one for product codes, plus a flag
 * for showing labor minutes in the BOM, and stores them as LaborMinutesSettings.xml. The add and
 * delete commands edit the lists, and entries created by the add commands or by Read get a
 * PropertyChanged handler, so adds, deletes and field edits all set IsModified. Read replaces both
 * lists with the sorted contents of the file. Write serializes the whole object only while
 * IsModified is set.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using DravoVia.Core;
using DravoVia.UI;

namespace DravoVia.Settings
{
    public class LaborMinutesSettings : SettingsBase
    {
        #region Fields

        private LaborMinutesSettingItem selectedItem;
        private ObservableCollection<LaborMinutesSettingItem> codes = new ObservableCollection<LaborMinutesSettingItem>();
        private ObservableCollection<LaborMinutesSettingItem> productCodes = new ObservableCollection<LaborMinutesSettingItem>();
        /// <summary>
        /// Holds the entries the delete commands remove; it is filled from outside through
        /// SelectedItems and serves both lists.
        /// </summary>
        private List<LaborMinutesSettingItem> selectedItems = new List<LaborMinutesSettingItem>();

        private bool showLaborMinutesInBOM = true;

        #endregion

        #region Commands

        /// <summary>
        /// The commands are XmlIgnore, so serialization skips them along with the selection.
        /// </summary>
        [XmlIgnore]
        public Command AddCodeCommand { get; set; }
        [XmlIgnore]
        public Command AddPCodeCommand { get; set; }
        [XmlIgnore]
        public Command DeleteCodeCommand { get; set; }
        [XmlIgnore]
        public Command DeletePCodeCommand { get; set; }

        #endregion

        #region Properties

        public ObservableCollection<LaborMinutesSettingItem> Codes { get { return codes; } }

        public ObservableCollection<LaborMinutesSettingItem> ProductCodes { get { return productCodes; } }

        [XmlIgnore]
        public List<LaborMinutesSettingItem> SelectedItems { get { return selectedItems; } }

        /// <summary>
        /// Get / Set the currently selected Item
        /// </summary>
        [XmlIgnore]
        public LaborMinutesSettingItem SelectedItem
        {
            get
            {
                return selectedItem;
            }
            set
            {
                selectedItem = value;
                FirePropertyChanged("SelectedItem");
            }
        }

        /// <summary>
        /// Get / Set show labor minutes in BOM
        /// </summary>
        public bool ShowLaborMinutesInBOM
        {
            get
            {
                return showLaborMinutesInBOM;
            }
            set
            {
                showLaborMinutesInBOM = value;
                FirePropertyChanged("ShowLaborMinutesInBOM");
                // Setting the flag through the property marks the settings modified; Read assigns
                // the field directly to avoid that.
                IsModified = true;
            }
        }

        #endregion

        #region Contructor

        public LaborMinutesSettings()
        {
            AddCodeCommand = Command.CreateNew(AddCode, Strings.AddCodeCommand);
            AddPCodeCommand = Command.CreateNew(AddPCode, Strings.AddPCodeCommand);
            DeleteCodeCommand = Command.CreateNew(DeleteCode, Strings.DeleteCodeCommand);
            DeletePCodeCommand = Command.CreateNew(DeletePCode, Strings.DeletePCodeCommand);
        }

        private void AddCode()
        {
            LaborMinutesSettingItem item = new LaborMinutesSettingItem();
            // The handler is attached before adding, so later edits to the new entry mark the
            // settings modified; the new entry also becomes the selection.
            item.PropertyChanged += CodeChanged;
            codes.Add(item);
            SelectedItem = item;
            IsModified = true;
        }

        private void AddPCode()
        {
            LaborMinutesSettingItem item = new LaborMinutesSettingItem();
            item.PropertyChanged += CodePChanged;
            productCodes.Add(item);
            SelectedItem = item;
            IsModified = true;
        }

        private void CodeChanged(object sender, PropertyChangedEventArgs e)
        {
            IsModified = true;
        }

        private void CodePChanged(object sender, PropertyChangedEventArgs e)
        {
            IsModified = true;
        }

        private void DeleteCode()
        {
            // Iterates a snapshot of selectedItems, so changes to that list during removal cannot
            // break the enumeration; Remove skips entries not in codes, and IsModified is set even
            // when nothing was removed.
            foreach (LaborMinutesSettingItem item in new List<LaborMinutesSettingItem>(selectedItems))
            {
                codes.Remove(item);
            }
            IsModified = true;
        }

        private void DeletePCode()
        {
            foreach (LaborMinutesSettingItem item in new List<LaborMinutesSettingItem>(selectedItems))
            {
                // Same as DeleteCode but against productCodes, so a selection taken from codes
                // removes nothing here.
                productCodes.Remove(item);
            }

            IsModified = true;
        }

        #endregion

        #region Read/Write

        NLog.Logger logger = LogManager.GetCurrentClassLogger();

        public bool Read(string path)
        {
            // Cleared first, so a missing file or a failed read leaves both lists empty.
            codes.Clear();
            productCodes.Clear();

            string filePath = path + @"LaborMinutesSettings.xml";
            // path must end with a directory separator because the file name is appended directly.
            if (!File.Exists(filePath))
            {
                IsModified = false;
                return true;
            }
            try
            {
                XmlSerializer deserializer = new XmlSerializer(typeof(LaborMinutesSettings));
                // FileShare.ReadWrite allows the read while another handle has the file open for
                // writing.
                FileStream reader = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                // The temporary instance runs its own constructor too; only its lists and flag are
                // taken over, not its commands.
                LaborMinutesSettings tmpPref = (LaborMinutesSettings)deserializer.Deserialize(reader);
                reader.Close();
                reader.Dispose();

                // Sorted by Code, so "B2" and "A1" load as "A1", "B2"; handlers are attached so
                // edits after loading count as changes.
                foreach (LaborMinutesSettingItem item in tmpPref.Codes.OrderBy(a=>a.Code))
                {
                    codes.Add(item);
                    item.PropertyChanged += CodeChanged;
                }

                // Product code entries are sorted by ProductCode instead.
                foreach (LaborMinutesSettingItem item in tmpPref.ProductCodes.OrderBy(a => a.ProductCode))
                {
                    productCodes.Add(item);
                    item.PropertyChanged += CodePChanged;
                }

                // Assigned to the field, bypassing the setter that would set IsModified and raise
                // PropertyChanged.
                showLaborMinutesInBOM = tmpPref.ShowLaborMinutesInBOM;
            }
            catch (Exception ex)
            {
                // Errors are logged and reported as false, and IsModified is not reset in that
                // case.
                logger.Error(ex);
                return false;
            }

            IsModified = false;
            return true;
        }

        public bool Write(string path)
        {
            // An unmodified state skips writing and leaves any existing file as it was.
            if (!IsModified)
                return true;

            SetUserAndDate();

            string filePath = path + @"LaborMinutesSettings.xml";

            try
            {
                // Codes, ProductCodes and ShowLaborMinutesInBOM are serialized because they lack
                // XmlIgnore, and Read loads them back with the same serializer type.
                XmlSerializer serializer = new XmlSerializer(typeof(LaborMinutesSettings));
                TextWriter writer = new StreamWriter(filePath);
                serializer.Serialize(writer, this);
                writer.Close();
            }
            catch (Exception ex)
            {
                // A failed write is logged and reported to the caller as false.
                logger.Error(ex);
                return false;
            }

            return true;
        }

        #endregion
    }
}
