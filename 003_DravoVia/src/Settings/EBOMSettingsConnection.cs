/*
 * Holds one connection's settings: an Id, a name, a comma-separated job number string, a minute
 * count and a list of erection material rows, raising change notifications for UI binding. The
 * constructor hooks the row list so that each addition, and each property change on an added row,
 * is reported as a change to ErectionMaterial. Selection, grouping and the parsed job number list
 * are UI-only and marked XmlIgnore, so XmlSerializer writes only Id, Name, JobNumber, Minutes and
 * ErectionMaterial. Duplicate builds a separate connection with cloned rows.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Xml.Serialization;
using DravoVia.UI;

// ReSharper disable once CheckNamespace
namespace DravoVia.Settings
{
    public class EBOMSettingsConnection : ViewModelBase, IDuplicatableEditableItem
    {
        private string pName = "";
        private string pJobNumber = "";
        /// <summary>
        /// New connections carry the Id "New" until one is assigned.
        /// </summary>
        private string pId = "New";
        private int pMinutes;
        /// <summary>
        /// Defaults to grouping by Id, Profile and Plate; because it is XmlIgnore, this default is
        /// what every deserialized connection gets.
        /// </summary>
        private List<string> pGroupByProperties = new List<string>() { "Id", "Profile", "Plate" };
        private bool pIsSelected;
        private EBOMSettingsConnectionErectionMaterial pSelectedErectionMaterial;
        private ObservableCollection<EBOMSettingsConnectionErectionMaterial> pErectionMaterial = new ObservableCollection<EBOMSettingsConnectionErectionMaterial>();
        
        [XmlIgnore]
        public List<string> GroupByProperties
        {
            get { return pGroupByProperties; }
            set { pGroupByProperties = value; }
        }

        [XmlIgnore]
        public bool IsSelected
        {
            get { return pIsSelected; }
            // Unlike the other setters, this one notifies even when the value is unchanged.
            set
            {
                pIsSelected = value;
                FirePropertyChanged("IsSelected");
            }
        }

        public EBOMSettingsConnection()
        {
            // The handler is attached to the collection created by the field initializer, so rows
            // added to it later get hooked.
            ErectionMaterial.CollectionChanged += ErectionMaterialOnCollectionChanged;
        }

        private void ErectionMaterialOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Add hooks the new rows' PropertyChanged; removals, replacements and resets
            // still raise the ErectionMaterial notification below.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (EBOMSettingsConnectionErectionMaterial i in e.NewItems)
                {
                    i.PropertyChanged += IOnPropertyChanged;
                }
            }
            FirePropertyChanged("ErectionMaterial");
        }

        /// <summary>
        /// Relays any change on a hooked row, such as its Quantity, as a change to ErectionMaterial
        /// on this connection.
        /// </summary>
        private void IOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            FirePropertyChanged("ErectionMaterial");
        }

        public string Id
        {
            get { return pId; }
            set
            {
                if (value == pId) return;
                pId = value;
                FirePropertyChanged("Id");
            }
        }
        
        public string Name
        {
            get { return pName; }
            set
            {
                if (value == pName) return;
                pName = value;
                FirePropertyChanged("Name");
            }
        }
        
        public string JobNumber
        {
            get { return pJobNumber; }
            set
            {
                if (value == pJobNumber) return;
                pJobNumber = value;
                FirePropertyChanged("JobNumber");
            }
        }

        [XmlIgnore]
        public EBOMSettingsConnectionErectionMaterial SelectedErectionMaterial
        {
            get { return pSelectedErectionMaterial; }
            set 
            {
                pSelectedErectionMaterial = value;
                FirePropertyChanged("SelectedErectionMaterial");
            }
        }

        public int Minutes
        {
            get { return pMinutes; }
            set
            {
                if (value == pMinutes) return;
                pMinutes = value;
                FirePropertyChanged("Minutes");
            }
        }

        [XmlIgnore]
        public List<string> JobNumbers
        {
            get
            {
                List<string> result = new List<string>();

                // For example, "1001, 1002 ,1003" gives "1001", "1002" and "1003" after trimming;
                // an empty JobNumber gives a list with one empty string.
                string[] jNums = JobNumber.Split(',');

                foreach (string s in jNums)
                {
                    result.Add(s.Trim());
                }
                
                return result;
            }
        }
        public ObservableCollection<EBOMSettingsConnectionErectionMaterial> ErectionMaterial
        {
            get { return pErectionMaterial; }
            // Assigns the new collection without raising a change notification.
            set { pErectionMaterial = value;}
        }
        
        /// <summary>
        /// Copies Id, Name, JobNumber and Minutes. IsSelected, SelectedErectionMaterial and
        /// GroupByProperties are left at the new instance's defaults.
        /// </summary>
        public IDuplicatableEditableItem Duplicate()
        {
            EBOMSettingsConnection newItem = new EBOMSettingsConnection();
            newItem.Id = Id;
            newItem.Name = Name;
            newItem.JobNumber = JobNumber;
            newItem.Minutes = Minutes;
            ObservableCollection<EBOMSettingsConnectionErectionMaterial> newEMList = new ObservableCollection<EBOMSettingsConnectionErectionMaterial>();
            foreach (EBOMSettingsConnectionErectionMaterial em in ErectionMaterial)
            {
                // Each row is cloned, so quantity edits on the copy do not change the original's
                // rows.
                newEMList.Add(em.Clone());
            }
            newItem.ErectionMaterial = newEMList;
            return newItem;
        }

    }
}
