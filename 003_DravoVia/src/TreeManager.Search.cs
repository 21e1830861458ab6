/*
 * Implements the tree search, the search-results window, renaming of selected tree items and OBJ
 * export for the active document. Search builds a command string for SearchCommand, tests each
 * flattened tree item with the private Search overload, selects and reveals the matches, and
 * copies the document's selection into SearchResultEntities. SearchResults opens at most one
 * results window, and ClearSearchResultsWindow releases it. ExportGeomsAsObj writes geometry on a
 * background task while the ribbon is disabled and progress is shown.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using System.Threading.Tasks;
using System.Windows;
using DravoVia.Core;
using DravoVia.Database;
using DravoVia.Geometry;
using DravoVia.IFC;
using DravoVia.UI;

namespace DravoVia
{
    /// <summary>
    /// Manager for performing various tree item related tasks.
    /// </summary>

    public partial class TreeManager : ViewModelBase
    {
        public void Search()
        {

            // Does nothing without an active document and tree, or when the search text is null or
            // empty.
            XcDoc doc = _mainWindowViewModel.ActiveDoc;
            if (doc?.ActiveTree == null)
                return;

            if(string.IsNullOrEmpty(_searchText))
                return;

            // The match-case flag is recorded under the "Entire Building" key and the whole-word
            // flag under "Exact Match". For example, text "Wall" with option "ENTITY" and both
            // flags set gives "Text=Wall;Search Option=ENTITY;Entire Building=True;Exact
            // Match=True;".
            string cmd = "Text=" + _searchText + ";Search Option=" + _selectedSearchOption + ";";

            if (_searchMatchCase)
            {
                cmd += "Entire Building=True" + ";";
            }
            if (_searchMatchWord)
            {
                cmd += "Exact Match=True" + ";";
            }

            SearchCommand.CustomData = cmd;

            // Enum.Parse throws if _selectedSearchOption does not exactly name an eSearchOption
            // member.
            eSearchOption option = (eSearchOption)Enum.Parse(typeof(eSearchOption), _selectedSearchOption);

            // Clearing the selection first means only this search's matches end up selected.
            doc.DeselectAll();
            int itemsFound = 0;
            List<XcEntity> searchResults = new List<XcEntity>();

            // Every flattened tree item is tested, and itemsFound always ends up equal to
            // searchResults.Count.
            foreach (var item in doc.ActiveTree.GetFlatTreeItems(true))
            {                
                if (Search(item, _searchText, _searchMatchCase, _searchMatchWord, option))
                {
                    searchResults.Add(item);
                    itemsFound++;
                }
            }

            doc.SelectEntities(searchResults);
            foreach (XcEntity entity in searchResults)
            {
                entity.IsVisible = true;
            }
            // The result list is filled from doc.SelectedEntities, not from searchResults, so it
            // holds whatever SelectEntities actually selected.
            SearchResultEntities.Clear();
            foreach (XcEntity entity in doc.SelectedEntities)
            {
                SearchResultEntities.Add(entity);
            }
            SearchMessage = itemsFound.ToString() + " treeitems found.";

            UpdateFilteredSearchItems();
        }

        /// <summary>
        /// The match-case flag arrives here as entireBuilding. When true, comparisons are ordinal
        /// and case-sensitive; when false, both sides are upper-cased first. exactMatch chooses
        /// Equals over Contains. ALL and ENTITY both compare TreeName. CODE needs IfcObj and MARK
        /// needs a non-empty Properties, otherwise the case breaks out and the item does not match.
        /// Comparisons read the _searchText field, not the text parameter. For example, "wall"
        /// without match case matches "Exterior WALL" by Contains, because both become upper case.
        /// </summary>
        private bool Search(XcEntity item, string text, bool entireBuilding, bool exactMatch, eSearchOption option)
        {
            if (exactMatch)
            {
                if (entireBuilding)
                {
                    switch (option)
                    {
                        case eSearchOption.ALL:
                        case eSearchOption.ENTITY:
                            return (item.TreeName.Equals(_searchText));
                        case eSearchOption.CODE:
                            if (item.IfcObj != null)
                                return (item.GetCode().Equals(_searchText));
                            break;
                        case eSearchOption.MARK:
                            if (item.Properties != null && item.Properties.Count > 0)
                                return (item.MarkNumber.Equals(_searchText));
                            break;
                    }
                }
                else
                {
                    switch (option)
                    {
                        case eSearchOption.ALL:
                        case eSearchOption.ENTITY:
                            return (item.TreeName.ToUpper().Equals(_searchText.ToUpper()));
                        case eSearchOption.CODE:
                            if (item.IfcObj != null)
                                return (item.GetCode().ToUpper().Equals(_searchText.ToUpper()));
                            break;
                        case eSearchOption.MARK:
                            if (item.Properties != null && item.Properties.Count > 0)
                                return (item.MarkNumber.ToUpper().Equals(_searchText.ToUpper()));
                            break;
                    }
                }
            }
            else
            {
                if (entireBuilding)
                {
                    switch (option)
                    {
                        case eSearchOption.ALL:
                        case eSearchOption.ENTITY:
                            return (item.TreeName.Contains(_searchText));
                        case eSearchOption.CODE:
                            if (item.IfcObj != null)
                                return (item.GetCode().Contains(_searchText));
                            break;
                        case eSearchOption.MARK:
                            if (item.Properties != null && item.Properties.Count > 0)
                                return (item.MarkNumber.Contains(_searchText));
                            break;
                    }
                }
                else
                {
                    switch (option)
                    {
                        case eSearchOption.ALL:
                        case eSearchOption.ENTITY:
                            return (item.TreeName.ToUpper().Contains(_searchText.ToUpper()));
                        case eSearchOption.CODE:
                            if (item.IfcObj != null)
                                return (item.GetCode().ToUpper().Contains(_searchText.ToUpper()));
                            break;
                        case eSearchOption.MARK:
                            if (item.Properties != null && item.Properties.Count > 0)
                                return (item.MarkNumber.ToUpper().Contains(_searchText.ToUpper()));
                            break;
                    }
                }
            }
            // Reached for an option with no case here, or when a CODE or MARK guard fails.
            return false;
        }

        /// <summary>
        /// Returns early while a results window already exists, so only one is open at a time.
        /// Grouping is reset to the first index before the window is built.
        /// </summary>
        void SearchResults()
        {
            if (_mainWindowViewModel.ActiveDoc == null)
                return;
            if (_searchResultsWindow != null)
                return;            

            _searchGroupByIndex = 0;
            _searchResultsWindow = new SearchResultsWindow(this, _mainWindowViewModel);
            _searchResultsWindow.Owner = Application.Current.MainWindow;
            _searchResultsWindow.Show();
        }
        /// <summary>
        /// The guard in SearchResults blocks a new window until this is called.
        /// </summary>
        public void ClearSearchResultsWindow()
        {
            _searchResultsWindow = null;
        }

        /// <summary>
        /// Only entities that are multi-selected and whose tree name is not read-only are renamed;
        /// other selected entities keep their names.
        /// </summary>
        public void RenameTreeItem(string name)
        {
            foreach (XcEntity entity in _mainWindowViewModel.ActiveDoc.GetSelectedEntities())
            {
                if (entity.IsMultiSelected)
                {
                    if (!entity.IsTreeNameReadOnly)
                        entity.TreeName = name;
                }
            }
        }
        /// <summary>
        /// async void lets a command handler await the export while the UI thread stays responsive.
        /// </summary>
        async void ExportGeomsAsObj()
        {
            XcDoc doc = _mainWindowViewModel.ActiveDoc;
            if (doc == null)
            {
                _mainWindowViewModel.DisplayMessage("Please open a document to be exported.");
                return;
            }

            SaveFileDialog dlg = new SaveFileDialog();

            // The dialog suggests the document's file name with its extension removed.
            string filename = System.IO.Path.GetFileNameWithoutExtension(doc.Filename);
            dlg.FileName = filename;
            dlg.DefaultExt = ".obj";
            dlg.Filter = "OBJ Files|*.obj";

            if (dlg.ShowDialog() == true)
            {
                // The ribbon is disabled so no other command runs while the export is in progress.
                _mainWindowViewModel.ProgressVisibility = Visibility.Visible;
                _mainWindowViewModel.IsRibbonEnabled = false;

                IFC.ReportProgressDelegate handler = new ReportProgressDelegate(_mainWindowViewModel.ProgressChanged);
                // ObjWriter.Write runs on a thread-pool thread and reports progress through the
                // ProgressChanged delegate. After the await, the code continues on the UI context,
                // which is why the progress properties can be reset here.
                bool result = await Task.Run(() => ObjWriter.Write(doc, dlg.FileName, _mainWindowViewModel.Settings.UserSettings.ObjExportEdges, handler));
                _mainWindowViewModel.Progress = 0;
                _mainWindowViewModel.ProgressVisibility = Visibility.Hidden;
                _mainWindowViewModel.ClearStatusMessage();
                _mainWindowViewModel.IsRibbonEnabled = true;

                // A false result is reported to the user as a cancelled export.
                if (result)
                {
                    _mainWindowViewModel.DisplayMessage("Document was successfully exported.");
                }
                else
                {
                    _mainWindowViewModel.DisplayMessage("Document export was cancelled.");
                }
            }
        }
        /// <summary>
        /// Returns Visible only when SearchMessage contains non-whitespace text, such as after a
        /// search. Hidden keeps the button's layout space.
        /// </summary>
        public Visibility IsSearchResultsButtonVisible
        {
            get
            {
                if (!String.IsNullOrEmpty(SearchMessage) && !String.IsNullOrWhiteSpace(SearchMessage))
                {
                    return Visibility.Visible;
                }
                return Visibility.Hidden;
            }
        }
    }
}
