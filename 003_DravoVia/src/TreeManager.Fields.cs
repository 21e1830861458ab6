using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Controls;
using DravoVia.Core;
using DravoVia.UI;

namespace DravoVia
{
    // Fields and handlers of the tree manager that the other pieces use and none declares.
    public partial class TreeManager : ViewModelBase
    {
        private ObservableCollection<XcEntity> hbk = new ObservableCollection<XcEntity>();      // SearchResultEntities
        private string hbn;                                                                     // SelectedAutoNameOption
        private string hbo;                                                                     // SelectedAutoStepsOption
        private ObservableCollection<Control> hbp = new ObservableCollection<Control>();        // ShowMenuItems
        private ObservableCollection<Control> hbr = new ObservableCollection<Control>();        // ErectionItems
        private ObservableCollection<Control> hbs = new ObservableCollection<Control>();        // ConcreteInfoItems
        private ObservableCollection<XcEntity> hbt = new ObservableCollection<XcEntity>();      // CopiedEnts
        private bool hbu;                                                                       // keep the names of unselected steps (AutoNameSteps)

        public ObservableCollection<Control> Controls { get; set; } = new ObservableCollection<Control>();
        public ObservableCollection<Control> Controls1 { get; set; } = new ObservableCollection<Control>();
        public ObservableCollection<Control> Controls2 { get; set; } = new ObservableCollection<Control>();

        // Follow the active document: its tree and search filter drive the search results.
        private void OnMainWindowPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ActiveDoc" && _mainWindowViewModel.ActiveDoc != null)
            {
                _mainWindowViewModel.ActiveDoc.PropertyChanged -= OnActiveDocPropertyChanged;
                _mainWindowViewModel.ActiveDoc.PropertyChanged += OnActiveDocPropertyChanged;
            }
        }

        private void OnStepItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            FirePropertyChanged("StepItems");
        }

        // The option buttons of the search and auto steps panels, one per option name.
        private void SetupOptions()
        {
            hbk.CollectionChanged += OnSearchResultEntitiesChanged;
            foreach (string name in SearchOptions)
                _searchOptionControls.Add(CreateOptionButton(name, "SearchOptions", () => SelectedSearchOption = name));
            foreach (string name in AutoNameOptions)
                _autoNameOptionControls.Add(CreateOptionButton(name, "AutoNameOptions", () => SelectedAutoNameOption = name));
            foreach (string name in AutoStepsOptions)
                _autoStepsOptionControls.Add(CreateOptionButton(name, "AutoStepsOptions", () => SelectedAutoStepsOption = name));
        }

        private static RadioButton CreateOptionButton(string name, string group, System.Action select)
        {
            RadioButton button = new RadioButton { Content = name, GroupName = group };
            button.Checked += (s, e) => select();
            return button;
        }
    }
}
