/*
 * Holds the bindable state behind a navigation tree's right-click menus, entity copy and paste,
 * and the search window: command properties, menu item collections, copied entities, search inputs
 * and search results. Most setters store the value and then call FirePropertyChanged with the
 * property's name so bound controls re-read it. SearchText clears SearchMessage on every change,
 * SearchMessage also notifies two related names, and SearchGroupByIndex rebuilds the filtered
 * search results before notifying. IsPasteEnabled is computed from the copied-entity count rather
 * than stored.
 */
using Pather.CSharp;
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using DravoVia.Core;
using DravoVia.Database;
using DravoVia.UI;


namespace DravoVia
{
    // Here we manage the Nav Tree, Right Click popup Menu and the Search Bar and window.

    public partial class TreeManager : ViewModelBase
    {
        MainWindowViewModel _mainWindowViewModel;
        bool _searchMatchCase;
        bool _searchMatchWord;
        /// <summary>
        /// Backing value for SearchGroupByIndex; changing it through the property regroups the
        /// search results.
        /// </summary>
        int _searchGroupByIndex;
        SearchResultsWindow _searchResultsWindow;
        string _searchText;
        string _searchMessage;

        /// <summary>
        /// A public field, not a property, so assigning it raises no change notification for
        /// bindings.
        /// </summary>
        public PieceTextWindow _pieceTextWindow;
        #region Commands

        public Command CopyCommand { get; set; }
        public Command PasteCommand { get; set; }
        /// <summary>
        /// Get-only, so this command can only be set in a constructor or initializer, unlike the
        /// settable commands around it.
        /// </summary>
        public Command PreviousStepCommand { get; }
        public Command NextStepCommand { get; }

        public Command PreviousStepItemCommand { get; }
        public Command NextStepItemCommand { get; }
        public Command ImageImportCommand { get; set; }

        public Command ImportObjCommand { get; set; }
        public Command ExportObjCommand { get; set; }

        public Command CloneDataCommand { get; set; }
        public Command ShowAllCommand { get; set; }
        public Command HideAllCommand { get; set; }
        public Command IsolateSelectionCommand { get; set; }
        public Command ExpandAllCommand { get; set; }
        public Command CollapseAllCommand { get; set; }
        public Command SetOpaqueCommand { get; set; }
        public Command SetTransparentCommand { get; set; }
        public Command ShowSelectedCommand { get; set; }
        public Command HideSelectedCommand { get; set; }

        public Command SearchCommand { get; set; }

        public Command NewStepCommand { get; set; }
        public Command AddToStepCommand { get; set; }
        public Command DeleteCommand { get; set; }
        public Command AutoStepsCommand { get; set; }
        public Command AutoNameStepsCommand { get; set; } 
        public Command CombineStepsCommand { get; set; }
        public Command MoveStepItemUpCommand { get; set; }
        public Command MoveStepItemDownCommand { get; set; }
        public Command ToggleCriticalNoteCommand { get; set; }

        public Command AddLinkedStepsCommand { get; set; }
        public Command ClearLinkedStepsCommand { get; set; }

        public Command SearchResultsCommand { get; set; }

        public Command CriticalNotes { get; set; }

        public Command ShowPieceTextWindow { get; set; }

        #endregion

        //  a resource containing the Right Click Menu items

        public ObservableCollection<System.Windows.Controls.Control> ShowMenuItems
        {
            get
            {
                return _showMenuItems;
            }
            set
            {
                _showMenuItems = value;
                // The string passed must match the property name exactly, or bound controls will
                // not refresh.
                FirePropertyChanged("ShowMenuItems");
            }
        }

        public ObservableCollection<XcPieceText> PieceTextItems
        {
            get
            {
                return _pieceTexts;
            }
            set
            {
                _pieceTexts = value;
                FirePropertyChanged("PieceTextItems");
            }
        }

        //  a resource containing the Right Click Menu items
        

        public ObservableCollection<System.Windows.Controls.Control> ErectionItems
        {
            get
            {
                return _erectionItems;
            }
            set
            {
                _erectionItems = value;
                FirePropertyChanged("ErectionItems");
            }
        }

        public ObservableCollection<System.Windows.Controls.Control> ConcreteInfoItems
        {
            get
            {
                return _concreteInfoItems;
            }
            set
            {
                _concreteInfoItems = value;
                FirePropertyChanged("ConcreteInfoItems");
            }
        }


        /// <summary>
        /// Has no setter, so callers change the contents of this collection rather than replacing
        /// it.
        /// </summary>
        public ObservableCollection<XcEntity> CopiedEnts
        {
            get
            {
                return _copiedEnts;
            }
        }

        public bool IsPasteEnabled
        {
            get
            {
                // Paste is offered only once at least one entity has been copied; an empty
                // collection gives false.
                if (_copiedEnts.Count > 0)
                {
                    return true;
                }
                return false;
            }
        }


        /// <summary>
        /// Starts false, so copies do not keep existing names unless this is turned on.
        /// </summary>
        bool _keepExistingNames = false; // for Copy entity command

        public bool KeepExistingNames
        {
            get
            {
                return _keepExistingNames;
            }
            set
            {
                _keepExistingNames = value;
                FirePropertyChanged("KeepExistingNames");
            }
        }




        /// <summary>
        /// Flat list of matching entities, exposed read-only as a reference to the same collection
        /// each time.
        /// </summary>
        public ObservableCollection<XcEntity> SearchResultEntities
        {
            get
            {
                return _searchResultEntities;
            }
        }

        /// <summary>
        /// Results arranged into grouped items, which UpdateFilteredSearchItems refreshes when the
        /// grouping index changes.
        /// </summary>
        public ObservableCollection<XcSearchResultItem> SearchResultEntitiesGrouped
        {
            get
            {
                return _searchResults;
            }
        }

        public string SearchText
        {
            get
            {
                return _searchText;
            }
            set
            {
                _searchText = value;
                // clear the message when the user changes the text
                SearchMessage = string.Empty;
                // SearchMessage is cleared before this notification, so by the time SearchText
                // listeners run the old message is already gone.
                FirePropertyChanged("SearchText");
            }
        }

        public bool SearchMatchCase
        {
            get
            {
                return _searchMatchCase;
            }
            set
            {
                _searchMatchCase = value;
                FirePropertyChanged("SearchMatchCase");
            }
        }
        public bool SearchMatchWord
        {
            get
            {
                return _searchMatchWord;
            }
            set
            {
                _searchMatchWord = value;
                FirePropertyChanged("SearchMatchWord");
            }
        }

        /// <summary>
        /// Builds a new array of the eSearchOption names on each read, ordered by their underlying
        /// values.
        /// </summary>
        public string[] SearchOptions => Enum.GetNames(typeof(eSearchOption));
      
        /// <summary>
        /// Stored as plain text, and nothing here checks that it is one of the SearchOptions names.
        /// </summary>
        public string SelectedSearchOption
        {
            get
            {
                return _selectedSearchOption;
            }
            set
            {
                _selectedSearchOption = value;
                FirePropertyChanged("SelectedSearchOption");
            }
        }

        public string SearchMessage
        {
            get
            {
                return _searchMessage;
            }
            set
            {
                _searchMessage = value;
                FirePropertyChanged("SearchMessage");
                // SearchHasMessage and SearchMessageVisibility depend on the message, so they are
                // notified too and their bindings re-read after each change, including the clear
                // done by SearchText.
                FirePropertyChanged("SearchHasMessage");
                FirePropertyChanged("SearchMessageVisibility");
            }
        }


        public int SearchGroupByIndex
        {
            get
            {
                return _searchGroupByIndex;
            }
            set
            {
                _searchGroupByIndex = value;
                // Regrouping runs before the notifications, so handlers of SearchGroupByIndex and
                // IsSearchGroupByStep see results already rebuilt for the new index. It runs even
                // when the value is unchanged.
                UpdateFilteredSearchItems();
                FirePropertyChanged("SearchGroupByIndex");
                // IsSearchGroupByStep depends on the index, so its binding must be told to re-read
                // as well.
                FirePropertyChanged("IsSearchGroupByStep");
            }
        }
        
    }
}
