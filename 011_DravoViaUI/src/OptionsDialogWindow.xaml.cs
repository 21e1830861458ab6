/*
 * A dialog shows a heading, a wrapped note and one radio button per entry in Options, each with a
 * 16-pixel icon and its caption. The caller fills Message, Note, Options and optionally
 * SelectedOption before showing the window. The radio buttons are only built when the window
 * becomes visible, and they are kept in storedButtons in the same order as Options. OK and Cancel
 * set DialogResult, which the caller reads once the dialog closes, together with OptionOneBool and
 * the two check boxes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace DravoVia.UI
{
    /// <summary>
    /// Interaction logic for OptionsDialogWindow.xaml
    /// </summary>
    public partial class OptionsDialogWindow : Window
    {
        private string message;
        private string note;
        private ObservableCollection<OptionButton> options = new ObservableCollection<OptionButton>();
        private OptionButton selectedOption;
        /// <summary>
        /// Holds the radio buttons built by the visibility handler, in the order of Options; empty
        /// until the window has been shown.
        /// </summary>
        public List<RadioButton> storedButtons = new List<RadioButton>();

        public String Message
        {
            get { return message; }
            set { message = value; }
        }

        public string Note
        {
            get { return note; }
            set { note = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public OptionButton SelectedOption
        {
            get { return selectedOption; }
            set { selectedOption = value; }
        }

        public bool OptionOneBool
        {
            // Reads the first radio button, so it works only after the window has been shown with
            // at least one option; on an empty list the indexer throws.
            get { return (storedButtons[0].IsChecked == true); }
        }

        /// <summary>
        /// Exposes the chkM check box field so the caller can read its state after the dialog
        /// closes.
        /// </summary>
        public CheckBox CheckBoxM
        {
            get { return chkM; }
            set { chkM = value; }
        }

        public CheckBox CheckBoxO
        {
            get { return chkO; }
            set { chkO = value; }
        }

        public ObservableCollection<OptionButton> Options
        {
            get { return options; }
        }

        public OptionsDialogWindow()
        {
            InitializeComponent();
        }

        public void OkButton(object sender, RoutedEventArgs e)
        {
            // For a window opened with ShowDialog, this becomes the value ShowDialog returns.
            DialogResult = true;
            this.Close();
        }

        public void CancelButton(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            this.Close();
        }

        private void Window_IsVisibleChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            // The event also fires when the window hides, so the controls are filled only on the
            // change to visible.
            if (IsVisible)
            {
                TitleBlock.Text = Message;
                SubBlock.Text = Note;
                SubBlock.TextWrapping = System.Windows.TextWrapping.Wrap;
                // With no preselected option, the first option becomes the default; if Options is
                // empty, the selection stays null.
                if (this.selectedOption == null)
                {
                    if (Options.Count > 0)
                    {
                        selectedOption = Options[0];
                    }
                }
                foreach (OptionButton o in Options)
                {
                    StackPanel s = new StackPanel();
                    s.Orientation = System.Windows.Controls.Orientation.Horizontal;
                    RadioButton r = new RadioButton();
                    TextBlock t = new TextBlock();
                    // For example, "Resources/Images/IfcLogoSquare16px.png" becomes
                    // "/DravoVia;component/Resources/Images/IfcLogoSquare16px.png".
                    string uri = @"/DravoVia;component/" + o.UriString;
                    System.Windows.Controls.Image image = new System.Windows.Controls.Image();
                    image.Source = new BitmapImage(new Uri(uri));
                    image.Width = 16;
                    image.Height = 16;
                    t.Text = o.OptionText;
                    t.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                    t.Margin = new System.Windows.Thickness(10, 0, 0, 0);
                    s.Children.Add(image);
                    s.Children.Add(t); 
                    // All radio buttons share this parent and have no GroupName, so WPF makes them
                    // mutually exclusive.
                    StackPanelButtons.Children.Add(r);
                    r.Margin = new System.Windows.Thickness(20, 0, 20, 0);
                    r.Content = s;
                    r.Height = 40;
                    // This is a reference comparison, so only the exact OptionButton instance held
                    // in selectedOption starts checked.
                    if (selectedOption == o)
                    {
                        r.IsChecked = true;
                    }
                    storedButtons.Add(r);
                }
            }
        }
    }
}
