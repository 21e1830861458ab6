/*
 * Code-behind for a shared resource dictionary with two jobs. It makes a button visible and binds
 * its command when the button's data context exposes a CloseCommand property. It also drives a
 * horizontal scroller that has left and right repeat buttons. The scroll viewer, its horizontal
 * scroll bar, the content presenter and both buttons are stored in fields by their Loaded
 * handlers. Every Loaded, size or scroll event calls UpdateView, which does nothing until all of
 * them are set. Because the fields belong to the dictionary, each newly loaded element replaces
 * the reference kept from an earlier one.
 */
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;

namespace DravoVia.UI
{
    public partial class Generic : ResourceDictionary
    {
        /// <summary>
        /// Taken from the scroll viewer's template; UpdateView compares its Value with Minimum and
        /// Maximum to tell which end has been reached.
        /// </summary>
        private ScrollBar scrollBar = null;
        /// <summary>
        /// Left button, which scrolls with LineLeft; hidden when the scroll bar sits at its
        /// minimum.
        /// </summary>
        private RepeatButton cmdUp = null;
        /// <summary>
        /// Right button, which scrolls with LineRight; hidden when the scroll bar sits at its
        /// maximum.
        /// </summary>
        private RepeatButton cmdDown = null;
        private ScrollViewer scroll = null;
        private ContentPresenter presenter = null;
        /// <summary>
        /// Show the close button and bind it to the close command of its data context
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseBtn_Loaded(object sender, RoutedEventArgs e)
        {
            Button btn = (Button)e.OriginalSource;
            // Data contexts whose type is named DocumentView are matched by short type name only,
            // so a type of that name in any namespace is skipped. So is a data context with no
            // public CloseCommand property, found by reflection.
            object dataContext = btn?.DataContext;

            //if the datacontext is null or is a documentview there is nothing to bind
            if (dataContext == null || dataContext.GetType().Name == "DocumentView")
                return;

            //if no Command Property is defined there is nothing to bind
            if (dataContext.GetType().GetProperty("CloseCommand") == null)
                return;

            btn.Visibility = Visibility.Visible;

            // The binding path is relative to the button's DataContext, so the command comes from
            // the same object the reflection check inspected.
            btn.SetBinding(Button.CommandProperty, "CloseCommand");
        }
        //Keep the scroll viewer and the scroll bar of its template
        private void ScrollViewer_Loaded(object sender, RoutedEventArgs e)
        {
            scroll = sender as ScrollViewer;
            // Only the horizontal bar is looked up; if the template has no part of that name,
            // scrollBar stays null and UpdateView returns early.
            scrollBar = scroll.Template.FindName("PART_HorizontalScrollBar", scroll) as ScrollBar;
            UpdateView();
        }
        private void ScrollViewer_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            this.UpdateView();
        }
        private void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            this.UpdateView();
        }
        private void RepeatButtonLeft_Click(object sender, RoutedEventArgs e)
        {
            this.scroll.LineLeft();
        }
        private void RepeatButtonRight_Click(object sender, RoutedEventArgs e)
        {
            this.scroll.LineRight();
        }
        private void UpdateView()
        {
            if (this.scrollBar == null)
                return;

            if (this.presenter == null)
                return;

            if (this.cmdUp == null || this.cmdDown == null)
                return;

            double presenterWidth = this.presenter.ActualWidth;

            // The view width is the scroll viewer's width plus the width of each button currently
            // shown. Example: presenter 500, viewer 300, both buttons visible and 20 wide gives
            // 340 < 500, so the buttons then depend on the scroll position.
            double viewWidth = this.scroll.ActualWidth;
            if (this.cmdUp.Visibility == Visibility.Visible)
            {
                viewWidth += this.cmdUp.Width;
            }
            if (this.cmdDown.Visibility == Visibility.Visible)
            {
                viewWidth += this.cmdDown.Width;
            }


            Visibility visibilityUp;
            Visibility visibilityDown;

            // When the content is wider than the view, each button is hidden only at the end it
            // scrolls toward: left at Minimum, right at Maximum. At any middle position both are
            // shown.
            if (viewWidth < presenterWidth)
            {
                //present maximize
                bool presentMinimized = false;
                bool presentMaximize = false;
                if (this.scrollBar != null)
                {
                    if (this.scrollBar.Value == this.scrollBar.Maximum)
                    {
                        presentMaximize = true;
                    }
                    if (this.scrollBar.Value == this.scrollBar.Minimum)
                    {
                        presentMinimized = true;
                    }
                }

                if (presentMinimized == true)
                {
                    visibilityUp = Visibility.Collapsed;
                }
                else
                {
                    visibilityUp = Visibility.Visible;
                }
                if (presentMaximize == true)
                {
                    visibilityDown = Visibility.Collapsed;
                }
                else
                {
                    visibilityDown = Visibility.Visible;
                }
            }
            else
            {
                // The content fits in the view, so neither button is needed.
                visibilityUp = Visibility.Collapsed;
                visibilityDown = Visibility.Collapsed;
            }

            this.cmdUp.Visibility = visibilityUp;
            this.cmdDown.Visibility = visibilityDown;
        }
        private void RepeatButtonLeft_Loaded(object sender, RoutedEventArgs e)
        {
            // Stores the button so UpdateView can toggle it, then re-evaluates, since this may be
            // the last element to arrive.
            this.cmdUp = (RepeatButton)e.OriginalSource;
            this.UpdateView();
        }
        private void RepeatButtonRight_Loaded(object sender, RoutedEventArgs e)
        {
            this.cmdDown = (RepeatButton)e.OriginalSource;
            this.UpdateView();
        }
        private void Presenter_Loaded(object sender, RoutedEventArgs e)
        {
            this.presenter = (ContentPresenter)e.OriginalSource;
            this.UpdateView();
        }
    }
}
