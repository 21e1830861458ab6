/*
 * Builds a small floating window of checkboxes that choose which piece texts are shown, and keeps
 * the user's saved list of checked piece texts in step with those choices. It also handles search:
 * when the active document's tree changes, it prepares images and mesh extents, resets the search
 * state and starts listening for search filter changes. Search result entities are then grouped by
 * the chosen grouping mode and sorted by group name for display. TogglePieceTextWindow must run
 * for the handlers that sync the saved list to be attached to each piece text.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;



namespace DravoVia
{
    public partial class TreeManager: ViewModelBase
    {
        public void TogglePieceTextWindow()
        {
            // This runs before the unit-test check, so it happens even when no window will be
            // shown.
            CloseTogglePieceWindow();
            // Under unit testing the method returns before any WPF window is created.
            if (_mainWindowViewModel.IsUnitTesting)
                return;
            // An existing window is reused only while it is still loaded; once closed (IsLoaded
            // false) a new one is made, and DataContext is set only then.
            if (_pieceTextWindow == null || _pieceTextWindow.IsLoaded == false)
            {
                _pieceTextWindow = new PieceTextWindow();
                _pieceTextWindow.DataContext = _mainWindowViewModel;
            }
            // Title, size and content are set on every call, so the checkbox list is rebuilt each
            // time the window is toggled.
            _pieceTextWindow.Title = PropertyWindowCaption.Translate();
            _pieceTextWindow.Width = 175;
            _pieceTextWindow.Height =  260;
            _pieceTextWindow.ResizeMode = ResizeMode.NoResize;
            StackPanel contentStackPanel = new StackPanel();
            Thickness checkboxMargin = new Thickness();
            checkboxMargin.Left = 10;
            checkboxMargin.Right = 10;
            checkboxMargin.Top = 5;
            checkboxMargin.Bottom = 5;
            // One checkbox is made for each configured piece text, labelled with its
            // PropertyValue.
            foreach (XcPieceText pieceText in _mainWindowViewModel.Settings.PieceTextSettings.PieceTexts)
            {
                CheckBox textCheckbox = new CheckBox();
                textCheckbox.Margin = checkboxMargin;
                textCheckbox.Content = pieceText.PropertyValue.ToString();
                var binding = new Binding(BindablePropertyValue.Translate())
                {
                    Source = pieceText.IsVisible,
                    Mode = BindingMode.TwoWay
                };
                textCheckbox.SetBinding(ToggleButton.IsCheckedProperty, binding);
                // Clicking a checkbox runs the show-custom-piece-text command with the clicked
                // piece text as its parameter.
                textCheckbox.Command = _mainWindowViewModel.MarkNumbersManager.ShowCustomPieceTextCommand;
                textCheckbox.CommandParameter = pieceText;
                textCheckbox.IsChecked = pieceText.IsVisible;
                // Any later property change on this piece text rewrites the user's saved checked
                // list through OnPieceTextPropertyChange.
                pieceText.PropertyChanged += OnPieceTextPropertyChange;
                contentStackPanel.Children.Add(textCheckbox);
            }
            Separator sep = new Separator();
            
            contentStackPanel.Children.Add(sep);

            // These two piece texts do not come from the settings list; they are made here for the
            // man-hours and crane-hours rows and share the same property set.
            XcPieceText pieceTextManhours = new XcPieceText { PropertyValue = ManhoursVarious.Translate(), PropertySet = VariousStr.Translate()};
            XcPieceText pieceTextCraneHours = new XcPieceText { PropertyValue = CraneHoursVarious.Translate(), PropertySet = VariousStr.Translate()};

            CheckBox manhours = new CheckBox();
            manhours.Margin = checkboxMargin;
            manhours.Content = pieceTextManhours.PropertyValue.ToString();
            CheckBox craneHours = new CheckBox();
            craneHours.Margin = checkboxMargin;
            craneHours.Content = pieceTextCraneHours.PropertyValue.ToString();
            // This binding has a Path but no Source, so WPF resolves it against the checkbox's
            // inherited DataContext, which is the view model set on the window.
            var bindings = new Binding
            {
                Mode = BindingMode.OneWay,
                Path = new PropertyPath(BindableShowLaborHours.Translate())
            };
            manhours.SetBinding(ToggleButton.IsCheckedProperty, bindings);
            manhours.Command = _mainWindowViewModel.MarkNumbersManager.ShowLaborHoursCommand;
            manhours.IsChecked = _mainWindowViewModel.MarkNumbersManager.ShowLaborHours;
            var bindingc = new Binding
            {
                Mode = BindingMode.OneWay,
                Path = new PropertyPath(BindableShowCraneHours.Translate())
            };
            craneHours.SetBinding(ToggleButton.IsCheckedProperty, bindingc);
            craneHours.Command = _mainWindowViewModel.MarkNumbersManager.ShowCraneHoursCommand;
            craneHours.IsChecked = _mainWindowViewModel.MarkNumbersManager.ShowCraneHours;
            // Without a connected service both hour checkboxes stay visible but cannot be clicked.
            if (_mainWindowViewModel.CyteRelManager.CyteRelService.IsConnected == false)
            {
                manhours.IsEnabled = false;
                craneHours.IsEnabled = false;
            }
            contentStackPanel.Children.Add(manhours);
            contentStackPanel.Children.Add(craneHours);
            // The list is emptied and refilled on every call, so it holds exactly the two hour
            // entries made above.
            _mainWindowViewModel.Settings.PieceTextSettings.PieceTextsPT.Clear();
            _mainWindowViewModel.Settings.PieceTextSettings.PieceTextsPT.Add(pieceTextManhours);
            _mainWindowViewModel.Settings.PieceTextSettings.PieceTextsPT.Add(pieceTextCraneHours);

            // The scroll viewer lets a long piece text list fit the fixed 175 by 260,
            // non-resizable window.
            ScrollViewer ScrollablePanel = new ScrollViewer();
            ScrollablePanel.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            ScrollablePanel.Content = contentStackPanel;

            _pieceTextWindow.Content = ScrollablePanel;
            var mw = Application.Current.MainWindow;
            // Making the main window the owner keeps this window above it and closes it with the
            // main window.
            _pieceTextWindow.Owner = mw;
            _pieceTextWindow.Show();
        }

        private void OnPieceTextPropertyChange(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Any property change, not only visibility, rebuilds the saved list and marks the user
            // settings as modified so they are saved.
            UpdateCheckedPieceTexts(_mainWindowViewModel.Settings.UserSettings.CheckedPieceTexts);
            _mainWindowViewModel.Settings.UserSettings.IsModified = true;
        }

        public void UpdateCheckedPieceTexts(List<string> checkedPieceTexts)
        {
            // The caller's list is emptied and refilled in place, so every holder of the same list
            // instance sees the new contents.
            checkedPieceTexts.Clear();
            foreach (XcPieceText pt in _mainWindowViewModel.Settings.PieceTextSettings.PieceTexts)
            {
                // Only visible piece texts are written.
                if (pt.IsVisible)
                    if(!checkedPieceTexts.Contains(pt.PropertyValue))
                    {
                        // With no property set the bare value is stored; otherwise value,
                        // delimiter and set are joined, plus the suffix if any. For example value
                        // "Weight", set "Piece" and suffix "_kg" give "Weight", the delimiter,
                        // then "Piece_kg".
                        if (string.IsNullOrEmpty(pt.PropertySet))
                            checkedPieceTexts.Add(pt.PropertyValue);
                        else if (string.IsNullOrEmpty(pt.Suffix))
                            checkedPieceTexts.Add(pt.PropertyValue + NameDelimiter.Translate() + pt.PropertySet);
                        else
                            checkedPieceTexts.Add(pt.PropertyValue + NameDelimiter.Translate() + pt.PropertySet + pt.Suffix);
                    }
            }
        }

        public void ReadCustomPieceText(List<string> customPieceText)
        {
            // With no configured piece texts nothing changes; an empty customPieceText list hides
            // every piece text.
            if (_mainWindowViewModel.Settings.PieceTextSettings.PieceTexts.Count > 0)
            {
                foreach (XcPieceText stringToUnselect in _mainWindowViewModel.Settings.PieceTextSettings.PieceTexts)
                {
                    // Everything is hidden first so only names found in the saved list end up
                    // visible.
                    stringToUnselect.IsVisible = false;
                }
                foreach (string str in customPieceText)
                {
                    foreach (XcPieceText pieceText in _mainWindowViewModel.Settings.PieceTextSettings.PieceTexts)
                    {
                        // Matching is by substring, so a saved entry built as value, delimiter and
                        // set still matches its piece text; a saved "Length" would also show a
                        // piece text whose value is "Len".
                        if (str.Contains(pieceText.PropertyValue))
                        {
                            pieceText.IsVisible = true;
                        }
                    }
                }
            }
        }

        #region Search - Related

        private void OnActiveDocPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only a change of the active tree triggers this work.
            if (e.PropertyName == ActiveTree.Translate())
            {
                XcDoc activeDoc = _mainWindowViewModel.ActiveDoc;
                if (activeDoc == null)
                    return;
                XcTree activeTree = activeDoc.ActiveTree;
                if (activeTree != null && (activeTree.Style == eTreeStyle.Items || activeTree.Style == eTreeStyle.Treeview))
                {
                    // Images and extents are prepared only for the Items and Treeview tree styles.
                    CreateImages(activeDoc.ActiveTree.Items, activeDoc);
                    // Step items are skipped when extents are computed.
                    activeDoc.ActiveTree.GetFlatTreeItems(true).Where(ent => ent.IsStep == false).ForEach(ent => GenerateUniqueBoundingBox(ent));
                }
                // The search is reset so results from the previous tree are not shown; regrouping
                // an empty list clears the displayed groups.
                SearchText = "";
                SearchResultEntities.Clear(); 
                UpdateFilteredSearchItems();
                // A new subscription to the document's filter changes is added each time the
                // active tree changes.
                activeDoc.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.OnActiveDocSearchFilterChanged);
            }
        }
        /// <summary>
        /// Makes the bounding box of each mesh of the entity's geometry, each kept by its own mesh.
        /// </summary>
        private void GenerateUniqueBoundingBox(XcEntity ent)
        {
            // For a model, extents are computed for each of its meshes rather than for the model
            // as a whole.
            if (ent.Geometry is XcModel model)
            {
                model.Meshes.ForEach(mesh => mesh.GetExtents(false));
            }
            else
            {
                // Entities with no geometry are skipped by the null check.
                ent.Geometry?.GetExtents(false);
            }
        }
        private void OnActiveDocSearchFilterChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The search reruns on a filter change only while the search results window exists.
            if (e.PropertyName == SearchFilter.Translate() && _searchResultsWindow != null)
            {
                Search();
            }
        }
        private void OnSearchResultEntitiesChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Any change to the result entities makes bound views re-read the filtered search
            // items.
            FirePropertyChanged(_filteredSearchItems.Translate());
        }

        private void UpdateFilteredSearchItems()
        {
            // Groups are rebuilt from scratch. Mode 1 groups by code, 2 by construction package, 3
            // by object type and 4 by the top-level concrete parent's tree name; any other index
            // leaves the results empty.
            _searchResults.Clear();
            if (_searchGroupByIndex == 1)
            {
                foreach (XcEntity ent in _searchResultEntities)
                {
                    string groupName = ent.GetCode();
                    // Step entities are all put in one "Duplicate" group whatever their code.
                    if (ent.IsStep)
                        groupName = "Duplicate";
                    // Groups are found by a linear scan, so the first entity with a new name
                    // creates the group and later ones are added to it.
                    XcSearchResultItem? found = _searchResults.Where(item => item.GroupName == groupName).FirstOrDefault();
                    if (found != null)
                        found.GroupedEnts.Add(ent);
                    else
                    {
                        _searchResults.Add(new XcSearchResultItem { GroupName = groupName });
                        // Each group records the search text current when it was created.
                        _searchResults[_searchResults.Count - 1].SearchText = SearchText;
                        _searchResults[_searchResults.Count - 1].GroupedEnts.Add(ent);
                    }
                }
            }
            else if (_searchGroupByIndex == 2)
            {
                foreach (XcEntity ent in _searchResultEntities)
                {
                    // The group comes from the construction package property in the piece mark
                    // property set; entities without it go to "Not Assigned".
                    PropertyItem? found = ent.Properties.Where(p => p.Name == BindableConstructionPackage.Translate() &&
                                                                       p.PropertySetName == BindablePieceMark.Translate()).FirstOrDefault();
                    string groupName = "";
                    if (found != null)
                        groupName = XcUtils.RemoveSingleQuotes(found.Value);
                    else
                        groupName = "Not Assigned";
                    XcSearchResultItem? found2 = _searchResults.Where(item => item.GroupName == groupName).FirstOrDefault();
                    if (found2 != null)
                        found2.GroupedEnts.Add(ent);
                    else
                    {
                        _searchResults.Add(new XcSearchResultItem { GroupName = groupName });
                        _searchResults[_searchResults.Count - 1].SearchText = SearchText;
                        _searchResults[_searchResults.Count - 1].GroupedEnts.Add(ent);
                    }
                }
            }
            else if (_searchGroupByIndex == 3)
            {
                foreach (XcEntity ent in _searchResultEntities)
                {
                    string groupName = ent.ObjectType;
                    // Null and empty object types both fall into "Not Assigned".
                    if (string.IsNullOrEmpty(groupName))
                        groupName = "Not Assigned";
                    XcSearchResultItem? found = _searchResults.Where(item => item.GroupName == groupName).FirstOrDefault();
                    if (found != null)
                        found.GroupedEnts.Add(ent);
                    else
                    {
                        _searchResults.Add(new XcSearchResultItem { GroupName = groupName });
                        _searchResults[_searchResults.Count - 1].SearchText = SearchText;
                        _searchResults[_searchResults.Count - 1].GroupedEnts.Add(ent);
                    }
                }
            }
            else if (_searchGroupByIndex == 4)
            {
                foreach (XcEntity ent in _searchResultEntities)
                {
                    // A missing parent or an empty tree name both lead to "Not Assigned".
                    string? groupName = XcUtils.GetTopLevelConcreteParent(ent)?.TreeName;
                    if (string.IsNullOrEmpty(groupName))
                        groupName = "Not Assigned";
                    XcSearchResultItem? found = _searchResults.FirstOrDefault(item => item.GroupName == groupName);
                    if (found != null)
                        found.GroupedEnts.Add(ent);
                    else
                    {
                        _searchResults.Add(new XcSearchResultItem { GroupName = groupName });
                        _searchResults[_searchResults.Count - 1].SearchText = SearchText;
                        _searchResults[_searchResults.Count - 1].GroupedEnts.Add(ent);
                    }
                }
            }
            List<XcSearchResultItem> list = _searchResults.ToList();
            // Groups are sorted by name with string.CompareTo, which compares by the current
            // culture.
            list.Sort((g1, g2) => g1.GroupName.CompareTo(g2.GroupName));
            // A new collection instance replaces the old one, so views bound to the old instance
            // see the change only through the notification that follows.
            _searchResults = new ObservableCollection<XcSearchResultItem>(list);
            FirePropertyChanged(_filteredSearchItems.Translate());

        }
        #endregion
    }
}
