using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Controls;
using DravoVia.Core;

namespace DravoVia
{
    /// <summary>
    /// TreeManager's state that the other pieces share, and the names they translate.
    /// </summary>
    public partial class TreeManager
    {
        // names of properties, bindings and texts (Translate() gives the text: no translations ship)
        private const string ActiveTree = "ActiveTree";
        private const string SearchFilter = "SearchFilter";
        private const string _filteredSearchItems = "SearchResultEntitiesGrouped";
        private const string BindableConstructionPackage = "ConstructionPackage";
        private const string BindablePieceMark = "PieceMark";
        private const string BindablePropertyValue = "PropertyValue";
        private const string BindableShowLaborHours = "MarkNumbersManager.ShowLaborHours";
        private const string BindableShowCraneHours = "MarkNumbersManager.ShowCraneHours";
        private const string ManhoursVarious = "Manhours";
        private const string CraneHoursVarious = "CraneHours";
        private const string VariousStr = "Various";
        private const string NameDelimiter = "|";
        private const string PropertyWindowCaption = "PropertyWindowCaption";

        private readonly ObservableCollection<XcEntity> _searchResultEntities = new ObservableCollection<XcEntity>(); // search results
        private string _selectedAutoNameOption; // auto name option
        private string _selectedAutoStepsOption; // auto steps option
        private ObservableCollection<Control> _showMenuItems = new ObservableCollection<Control>(); // show menu
        private ObservableCollection<Control> _erectionItems = new ObservableCollection<Control>(); // erection menu
        private ObservableCollection<Control> _concreteInfoItems = new ObservableCollection<Control>(); // concrete info menu
        private readonly ObservableCollection<XcEntity> _copiedEnts = new ObservableCollection<XcEntity>(); // copied items
        private bool _keepExistingStepNames; // keep names when naming steps

        /// <summary>
        /// The view menu's controls (CreateViewControls)
        /// </summary>
        public ObservableCollection<Control> Controls { get; set; } = new ObservableCollection<Control>();

        /// <summary>
        /// A new document gets its view menu, and its tree and search filter are followed
        /// </summary>
        private void OnMainWindowPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "ActiveDoc")
                return;
            XcDoc doc = _mainWindowViewModel.ActiveDoc;
            if (doc != null)
            {
                doc.PropertyChanged -= OnActiveDocPropertyChanged;
                doc.PropertyChanged += OnActiveDocPropertyChanged;
                OnActiveDocPropertyChanged(doc, new PropertyChangedEventArgs(ActiveTree));
            }
            CreateViewControls();
        }

        /// <summary>
        /// The step items list is filled nowhere, so there is nothing to follow
        /// </summary>
        private void OnStepItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// The option buttons of the search and auto steps panels, one per option name
        /// </summary>
        private void SetupOptions()
        {
            foreach (string name in SearchOptions)
                _searchOptionControls.Add(CreateOptionButton(name, nameof(SearchOptions), () => SelectedSearchOption = name));
            foreach (string name in AutoNameOptions)
                _autoNameOptionControls.Add(CreateOptionButton(name, nameof(AutoNameOptions), () => SelectedAutoNameOption = name));
            foreach (string name in AutoStepsOptions)
                _autoStepsOptionControls.Add(CreateOptionButton(name, nameof(AutoStepsOptions), () => SelectedAutoStepsOption = name));
        }

        private static RadioButton CreateOptionButton(string name, string group, System.Action select)
        {
            RadioButton button = new RadioButton { Content = name, GroupName = group };
            button.Checked += (s, e) => select();
            return button;
        }
    }

    internal static class TranslateExtensions
    {
        /// <summary>
        /// The text of a name (no translations ship: the name itself)
        /// </summary>
        public static string Translate(this string name)
        {
            return name;
        }
    }
}
