/*
 * Lets the user move drawings from an available list into a release selection held on the
 * ReleaseTool data context. The release button stays enabled only while that selection is
 * non-empty. Selecting items, or pressing Add All, moves them from DisplayDrawings to
 * SelectedForRelease. Clear, Delete and the mouse handler remove entries from the selection
 * without returning them to DisplayDrawings. Each row's error button opens a modal window listing
 * that item's errors. Most handlers cast DataContext directly and assume it is a ReleaseTool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for ReleaseToolWindow.xaml
    /// </summary>
    public partial class ReleaseToolWindow : Window
    {
        public ReleaseToolWindow()
        {
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);
            // Starts disabled because nothing is selected for release yet.
            releaseButton.IsEnabled = false;
        }

        private void File_Selected(object sender, SelectionChangedEventArgs e)
        {
            ReleaseTool rt = (ReleaseTool)DataContext;
            // Selection changes made while a release is running are ignored, so neither list
            // changes mid-release.
            if (rt.IsReleasing)
                return;

            // Only AddedItems are handled; each one is moved, not copied, leaving DisplayDrawings
            // as it joins SelectedForRelease.
            foreach (ReleaseWindowItem item in e.AddedItems)
            {
                rt.SelectedForRelease.Add(item);
                rt.DisplayDrawings.Remove(item);
            }
            
            if (rt.SelectedForRelease.Count > 0)
            {
                releaseButton.IsEnabled = true;
            }else
                releaseButton.IsEnabled = false;
        }

        private void AddAllButtonClick(object sender, RoutedEventArgs e)
        {
            ReleaseTool rt = (ReleaseTool)DataContext;
            // Every displayed drawing is added to the selection before the source is cleared;
            // clearing first would add nothing.
            rt.DisplayDrawings.ForEach(rt.SelectedForRelease.Add);
            rt.DisplayDrawings.Clear();
            releaseButton.IsEnabled = rt.SelectedForRelease.Count > 0;
        }

        private void clearAllClick(object sender, RoutedEventArgs e)
        {
            if (DataContext is ReleaseTool rt)
                rt.SelectedForRelease.Clear();
            // The button is disabled even when DataContext is not a ReleaseTool.
            releaseButton.IsEnabled = false;
        }

        public void FinishedRelease()
        {
            // Any SelectionChanged raised by this carries no added items, so File_Selected moves
            // nothing.
            DrawingsList.UnselectAll();
        }

        private void ErrorButton_Clicked(object sender, RoutedEventArgs e)
        {
            // The clicked button's DataContext is the row's ReleaseWindowItem; if it is not one,
            // rwi is null and reading Errors throws.
            ReleaseWindowItem rwi = (sender as Button).DataContext as ReleaseWindowItem;
            ReleaseToolErrorWindow ErrorWindow = new ReleaseToolErrorWindow { ErrorList = rwi.Errors };
            GraphicsOptionsManager.ApplyTheme(ErrorWindow);
            // ShowDialog blocks until the error window is closed.
            ErrorWindow.ShowDialog();
        }

        private void PreviewKeyUpEvent(object sender, KeyEventArgs e)
        {
            if(e.Key == Key.Delete)
            {
                // Only the Delete key acts, removing whichever entry is selected in
                // SelectedForReleaseListBox.
                if (DataContext is ReleaseTool rt)
                    rt.SelectedForRelease.Remove(SelectedForReleaseListBox.SelectedItem as ReleaseWindowItem);
            }
        }

        private void remove_client(object sender, MouseButtonEventArgs e)
        {
            ReleaseTool rt = (ReleaseTool)DataContext;
            rt.SelectedForRelease.Remove(SelectedForReleaseListBox.SelectedItem as ReleaseWindowItem);
            // The button is only ever disabled here, once the last entry is gone.
            if(rt.SelectedForRelease.Count < 1)
                releaseButton.IsEnabled = false;
        }
    }
}
