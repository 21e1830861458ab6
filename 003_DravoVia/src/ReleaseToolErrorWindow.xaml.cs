/*
 * Shows a dialog that lists errors grouped under string keys, and lets the user copy any message
 * by clicking it. Assigning ErrorList pushes the dictionary into ErrorBox through the
 * property-changed callback. A press and release at the same point copies the clicked TextBlock's
 * text and flashes a confirmation through a storyboard.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for ReleaseToolErrorWindow.xaml
    /// </summary>
    public partial class ReleaseToolErrorWindow : Window
    {

        public Dictionary<string, List<string>> ErrorList
        {
            get { return (Dictionary<string, List<string>>)GetValue(ErrorListProperty); }
            set { SetValue(ErrorListProperty, value); }
        }

        // Using a DependencyProperty as the backing store for ErrorList.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ErrorListProperty =
            DependencyProperty.Register("ErrorList", typeof(Dictionary<string, List<string>>), typeof(ReleaseToolErrorWindow), new PropertyMetadata(ErrorListChanged));

        /// <summary>
        /// Runs only when a different dictionary is assigned; adding to or removing from the
        /// existing dictionary does not call it, so ErrorBox is not rebound.
        /// </summary>
        private static void ErrorListChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ReleaseToolErrorWindow ew = (ReleaseToolErrorWindow)d;
            ew.ErrorBox.ItemsSource = ew.ErrorList;
        }

        /// <summary>
        /// Pointer position recorded on mouse down and compared on mouse up to tell a click from a
        /// drag.
        /// </summary>
        Point mp;
        public ReleaseToolErrorWindow()
        {
            InitializeComponent();
        }

        private void readyButtonClicked(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void messageMouseDown(object sender, MouseButtonEventArgs e)
        {
            mp = e.GetPosition(this);
        }

        private void messageMouseUp(object sender, MouseButtonEventArgs e)
        {
            // The positions must match exactly, so any movement between press and release, even
            // one pixel, skips the copy.
            if (e.GetPosition(this) == mp)
            {
                Clipboard.SetText(((TextBlock)sender).Text);
                ShowMessage("Copied to Clipboard");
            }
        }

        private void ShowMessage(string message)
        {
            // Opacity is reset first so the storyboard starts from invisible even if an earlier
            // message is still showing.
            MessageTextBlock.Opacity = 0;
            MessageTextBlock.Text = message;
            ((Storyboard)FindResource("ShowMessageStoryboard")).Begin(MessageTextBlock);
        }
    }
}
