/*
 * Shows search results held by a TreeManager and focuses the search box once loaded. Refresh
 * reloads the list from SearchResultEntities, and closing tells the manager to clear its search
 * results window. Show_All_Items acts only for hidden-object searches. It hides everything in the
 * view and shows again each tree entity whose image is visible.png. Then it makes the nearest
 * concrete ancestor of each search result visible.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DravoVia.Core;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for SearchResultsWindow.xaml
    /// </summary>
    public partial class SearchResultsWindow
    {
        TreeManager Manager;
        MainWindowViewModel MainVM;

        public SearchResultsWindow(TreeManager manager, MainWindowViewModel mainVM)
        {
            this.InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);
            DataContext = manager;
            this.Manager = manager;
            // Window placement is delegated to the main view model.
            mainVM.SnapWindowLocation(this);
            this.MainVM = mainVM;
        }

        void closeClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        void refresh(object sender, RoutedEventArgs e)
        {
            // Reassigning ItemsSource rebinds the list to the manager's current result collection.
            listBox.ItemsSource = Manager.SearchResultEntities;
        }

        private void SearchResultsWindow_Loaded(object sender, RoutedEventArgs e)
        {
            SearchControl.FocusOnText();
        }

        private void ScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            ScrollViewer sv = (ScrollViewer)sender;
            // A wheel turn toward the user gives a negative Delta, usually 120 per notch, so
            // subtracting it scrolls down. Marking the event handled stops inner controls from
            // scrolling again.
            sv.ScrollToVerticalOffset(sv.VerticalOffset - e.Delta);
            e.Handled = true;
        }

        private void WindowClosing(object sender, EventArgs e)
        {
            Manager.ClearSearchResultsWindow();
        }

        private void Show_All_Items(object sender, RoutedEventArgs e)
        {
            if(Manager.SearchGroupByIndex == (int)SearchTypes.hiddenObjects)
            {
                MainVM.ViewManager.HideAll();
                // ToList gathers the matches before any IsVisible is set, so changes made inside
                // the loop do not alter which entities are picked.
                foreach(XcEntity entity in MainVM.ActiveDoc.GetTree().GetFlatTreeItems().Where(x => x.ImgSource == "visible.png").ToList())
                {
                    entity.IsVisible = true;
                }
                XcEntity parent;
                foreach(XcEntity entity in Manager.SearchResultEntities)
                {
                    parent = entity.Parent;
                    // Walks up until a concrete entity is found; a result with no concrete
                    // ancestor leaves nothing made visible.
                    while(parent != null && !XcUtils.IsConcreteEntity(parent))
                    {
                        parent = parent.Parent;
                    }

                    if(parent != null)
                    {
                        parent.IsVisible = true;
                    }
                }
                
            }
        }
    }
}
