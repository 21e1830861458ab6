/*
 * Builds a modal choice dialog: the caller fills Message, Note, Options and OptionChecks before
 * showing it, and when the window becomes visible it turns each option into an icon-labelled radio
 * button and each check into a checkbox inside StackPanelButtons. The radio buttons are kept in
 * storedButtons, which OptionOneBool reads after the dialog closes. Checkbox clicks write their
 * state straight back to the OptionsDialogCheck held in each box's Tag. OkButton and CancelButton
 * set DialogResult to true or false before closing, so ShowDialog reports which one was pressed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Xml.Serialization;
using DravoVia.UI;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for OptionsDialogWindow.xaml
    /// </summary>
    public partial class OptionsDialogWindow : Window
    {
        public string Message { get; set; }
        public string Note { get; set; }

        /// <summary>
        /// Marked XmlIgnore so XmlSerializer skips it; if it is still null when the window is
        /// shown, it defaults to the first entry of Options.
        /// </summary>
        [XmlIgnore]
        public OptionsDialogButton SelectedOption { get; set; }

        /// <summary>
        /// True only when the first generated radio button is checked, and a null IsChecked counts
        /// as false; it reads storedButtons, so it is meaningful only after the window has been
        /// shown and has built its buttons.
        /// </summary>
        public bool OptionOneBool
        {
            get { return storedButtons[0].IsChecked == true ? true : false; }
        }

        /// <summary>
        /// Backing list exposed through the get-only Options property, so callers add entries to
        /// this instance rather than replace it.
        /// </summary>
        private ObservableCollection<OptionsDialogButton> _dialogButtons = new
            ObservableCollection<OptionsDialogButton>();

        public ObservableCollection<OptionsDialogButton> Options
        {
            get { return _dialogButtons; }
        }

        private ObservableCollection<OptionsDialogCheck> _dialogChecks = new
            ObservableCollection<OptionsDialogCheck>();

        public ObservableCollection<OptionsDialogCheck> OptionChecks
        {
            get { return _dialogChecks; }
        }

        public OptionsDialogWindow()
        {
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);
        }

        /// <summary>
        /// Filled in Options order as the radio buttons are built, so index 0 belongs to
        /// Options[0].
        /// </summary>
        public List<RadioButton> storedButtons = new List<RadioButton>();

        public void OkButton(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        public void CancelButton(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        /// <summary>
        /// Controls are built only when the window turns visible, not when it hides; a message or
        /// note with no text is collapsed rather than shown empty.
        /// </summary>
        private void Window_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (IsVisible)
            {
                if (string.IsNullOrEmpty(Message))
                {
                    txtMessage.Visibility = Visibility.Collapsed;
                }
                else
                {
                    txtMessage.Text = Message;
                }

                if (string.IsNullOrEmpty(Note))
                {
                    txtNote.Visibility = Visibility.Collapsed;
                }
                else
                {
                    txtNote.Text = Note;
                }

                // With no options and no checks the whole button panel is collapsed, leaving only
                // the message and note.
                if (Options.Count < 1 && OptionChecks.Count < 1)
                {
                    StackPanelButtons.Visibility = Visibility.Collapsed;
                }

                // Makes one radio button start checked whenever any option exists; a preset
                // SelectedOption that is not in Options leaves all of them unchecked.
                if (SelectedOption == null && Options.Count > 0)
                {
                    SelectedOption = Options[0];
                }

                foreach (OptionsDialogButton button in Options)
                {
                    StackPanel stackpanelimage = new StackPanel();
                    stackpanelimage.Orientation = Orientation.Horizontal;
                    RadioButton midbutton = new RadioButton();
                    TextBlock textblock = new TextBlock();
                    // Icons are resolved as relative paths under /Icons/, so a UriString of
                    // DefaultNull.png gives /Icons/DefaultNull.png.
                    string uri = "/Icons/" + button.UriString;
                    Image image = new Image();
                    image.Source = new BitmapImage(new Uri(uri, UriKind.Relative));
                    image.Width = 16;
                    image.Height = 16;
                    textblock.Text = button.OptionText;
                    textblock.VerticalAlignment = VerticalAlignment.Center;
                    textblock.Margin = new Thickness(5, 0, 0, 0);
                    stackpanelimage.Children.Add(image);
                    stackpanelimage.Children.Add(textblock);
                    StackPanelButtons.Children.Add(midbutton);
                    midbutton.VerticalContentAlignment = VerticalAlignment.Center;
                    midbutton.Content = stackpanelimage;
                    midbutton.Height = 40;
                    // Plain reference comparison, so only the very same OptionsDialogButton
                    // instance is pre-checked.
                    if (SelectedOption == button)
                    {
                        midbutton.IsChecked = true;
                    }
                    storedButtons.Add(midbutton);
                }

                // Checkboxes are added after all radio buttons, and each keeps its
                // OptionsDialogCheck in Tag so the click handler can find it.
                foreach (OptionsDialogCheck check in OptionChecks)
                {
                    CheckBox midbutton = new CheckBox();
                    midbutton.Content = check.OptionText;
                    midbutton.Margin = new Thickness(0, 5, 0, 5);
                    midbutton.IsChecked = check.IsChecked;
                    midbutton.Click += Midbutton_Click;
                    midbutton.Tag = check;
                    StackPanelButtons.Children.Add(midbutton);
                }

            }
        }

        /// <summary>
        /// Copies the box's current nullable state back into its OptionsDialogCheck; a sender that
        /// is not a CheckBox, or one without such a Tag, is ignored.
        /// </summary>
        private void Midbutton_Click(object sender, RoutedEventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            if (checkBox == null)
            {
                return;
            }

            OptionsDialogCheck check = checkBox.Tag as OptionsDialogCheck;
            if (check == null)
            {
                return;
            }

            check.IsChecked = checkBox.IsChecked;
        }
    }

    /// <summary>
    /// One radio choice, made of a text label and an icon file name looked up under /Icons/.
    /// </summary>
    public class OptionsDialogButton : ViewModelBase
    {
        private string _text;
        private string _uriString;

        public string OptionText
        {
            get { return _text; }
            set
            {
                _text = value;
                FirePropertyChanged("OptionText");
            }
        }

        public string UriString
        {
            get { return _uriString; }
            set
            {
                _uriString = value;
                FirePropertyChanged("UriString");
            }
        }

        /// <summary>
        /// Parameterless constructor that supplies placeholder text and a placeholder icon.
        /// </summary>
        public OptionsDialogButton()
        {
            OptionText = "Option 1";
            UriString = "DesignLayout32x32.png";
        }

        /// <summary>
        /// A null or empty image name falls back to DefaultNull.png, so the built URI always names
        /// a file.
        /// </summary>
        public OptionsDialogButton(string optionText, string image)
        {
            OptionText = optionText;
            if (String.IsNullOrEmpty(image))
            {
                UriString = "DefaultNull.png";
            }
            else
            {
                UriString = image;
            }
        }
    }

    /// <summary>
    /// One checkbox choice; IsChecked is nullable, so an indeterminate state passes through
    /// unchanged.
    /// </summary>
    public class OptionsDialogCheck : ViewModelBase
    {
        private string _optionText;
        private bool? _isChecked;

        public string OptionText
        {
            get { return _optionText; }
            set
            {
                _optionText = value;
                FirePropertyChanged("OptionText");
            }
        }

        public bool? IsChecked
        {
            get { return _isChecked; }
            set
            {
                _isChecked = value;
                FirePropertyChanged("IsChecked");
            }
        }

        public OptionsDialogCheck()
        {
            OptionText = "Check 1";
            // Sets the field directly, so unlike the other constructor it raises no IsChecked
            // change notification here.
            _isChecked = false;
        }

        public OptionsDialogCheck(string optionText, bool? isChecked)
        {
            OptionText = optionText;
            IsChecked = isChecked;
        }
    }
}
