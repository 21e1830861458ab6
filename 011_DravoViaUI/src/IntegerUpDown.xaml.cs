/*
 * Implements a numeric spin box in which a text box, up and down buttons, and the Up and Down
 * arrow keys all edit an integer Value held in a dependency property. Every edit path goes through
 * the Value setter. The setter enables or disables the buttons, turns the text red and drops
 * values outside Minimum..Maximum, and otherwise stores the value and raises the bubbling
 * ValueChanged event. Storing the value triggers UpdateDisplayedValue, which reformats the text
 * with FormatString except while a typed edit is being committed. Varies shows a blank box, and
 * the ignoreChange flag stops UpdateVaries' own text writes from being parsed back as input.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;

namespace DravoVia.UI
{
    /// <summary>
    /// Interaction logic for IntegerUpDown.xaml
    /// </summary>
    public partial class IntegerUpDown : UserControl
    {
        /// <summary>
        /// Two-way by default, so a bound source receives changes made here; when true, the box
        /// shows blank text instead of a number.
        /// </summary>
        public static readonly DependencyProperty VariesProperty =
          DependencyProperty.Register("Varies", typeof(bool), typeof(IntegerUpDown),
              new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, VariesChanged));

        public bool Varies
        {
            get { return (bool)GetValue(VariesProperty); }
            set { SetValue(VariesProperty, value); }
        }

        private static void VariesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as IntegerUpDown).UpdateVaries();
        }

        /// <summary>
        /// Resets the text colour and rewrites the box under ignoreChange so TextBox_TextChanged
        /// does not parse it: the box is blank when Varies is set, otherwise it shows Value
        /// formatted with FormatString.
        /// </summary>
        public void UpdateVaries()
        {
            textBox.Foreground = (SolidColorBrush)FindResource(SystemColors.ControlTextBrushKey);
            ignoreChange = true;
            if (Varies)
                textBox.Text = "";
            else
                textBox.Text = Value.ToString(FormatString);
            ignoreChange = false;

        }

        public static readonly DependencyProperty ValueProperty =
           DependencyProperty.Register("Value", typeof(int), typeof(IntegerUpDown),
               new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, ValuePropertyChanged));


        public int Value
        {
            get { return (int)GetValue(ValueProperty); }
            set
            {
                // Each assignment starts the buttons from the control's own enablement and resets
                // the colour, then the range checks below decide whether to override them.
                btnUp.IsEnabled = IsEnabled;
                btnDown.IsEnabled = IsEnabled;
                textBox.Foreground = (SolidColorBrush)FindResource(SystemColors.ControlTextBrushKey);

                var oldValue = (int)GetValue(ValueProperty);
                int newValue = value;
                // A value at a bound disables the button that would move further past it; for
                // example, with Maximum 10, storing 10 disables Up.
                if (newValue >= Maximum)
                {
                    btnUp.IsEnabled = false;
                }
                else if (newValue <= Minimum)
                {
                    btnDown.IsEnabled = false;
                }

                // Out-of-range values are not stored and raise no event; with Maximum 10, Value 9
                // and Increment 5, clicking Up computes 14, marks the text red and leaves Value at
                // 9.
                if (newValue > Maximum)
                {
                    textBox.Foreground = Brushes.Red;
                    return;
                }
                if (newValue < Minimum)
                {
                    textBox.Foreground = Brushes.Red;
                    return;
                }

                // Storing the value runs ValuePropertyChanged, which refreshes the text before
                // ValueChanged carries the old and new values to handlers.
                SetValue(ValueProperty, newValue);

                RoutedPropertyChangedEventArgs<object> eventArg =
                new RoutedPropertyChangedEventArgs<object>(oldValue, newValue, ValueChangedEvent);
                RaiseEvent(eventArg);
            }

        }

        private static void ValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as IntegerUpDown).UpdateDisplayedValue();
        }

        public void UpdateDisplayedValue()
        {
            // Skipped while TextBox_TextChanged commits typed input, so the user's text and caret
            // are not replaced mid-edit.
            if (dirtyTextbox)
                return;
            textBox.Text = Value.ToString(FormatString);
        }






        /// <summary>
        /// Bubbles, so ancestors can handle changes from any IntegerUpDown inside them.
        /// </summary>
        public static readonly RoutedEvent ValueChangedEvent =
           EventManager.RegisterRoutedEvent("ValueChanged",
           RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<object>),
           typeof(IntegerUpDown));

        public event RoutedPropertyChangedEventHandler<object> ValueChanged
        {
            add { AddHandler(ValueChangedEvent, value); }
            remove { RemoveHandler(ValueChangedEvent, value); }
        }




        /// <summary>
        /// The default "#,0" groups thousands and shows no decimals, so 1234 is shown as 1,234.
        /// </summary>
        public static readonly DependencyProperty FormatStringProperty =
            DependencyProperty.Register("FormatString", typeof(string), typeof(IntegerUpDown),
                new FrameworkPropertyMetadata("#,0", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public string FormatString
        {
            get { return (string)GetValue(FormatStringProperty); }
            set { SetValue(FormatStringProperty, value); }
        }




        public static readonly DependencyProperty IncrementProperty =
            DependencyProperty.Register("Increment", typeof(int), typeof(IntegerUpDown),
                new FrameworkPropertyMetadata(1, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public int Increment
        {
            get { return (int)GetValue(IncrementProperty); }
            set { SetValue(IncrementProperty, value); }
        }




        /// <summary>
        /// The default bounds span the whole int range, so the range checks reject nothing until
        /// Maximum or Minimum is set.
        /// </summary>
        public static readonly DependencyProperty MaximumProperty =
            DependencyProperty.Register("Maximum", typeof(int), typeof(IntegerUpDown),
                new FrameworkPropertyMetadata(int.MaxValue, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public int Maximum
        {
            get { return (int)GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }




        public static readonly DependencyProperty MinimumProperty =
            DependencyProperty.Register("Minimum", typeof(int), typeof(IntegerUpDown),
                new FrameworkPropertyMetadata(int.MinValue, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public int Minimum
        {
            get { return (int)GetValue(MinimumProperty); }
            set { SetValue(MinimumProperty, value); }
        }




        public static readonly DependencyProperty ShowButtonsProperty =
            DependencyProperty.Register("ShowButtons", typeof(bool), typeof(IntegerUpDown),
                new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, ShowButtonsChanged));

        public bool ShowButtons
        {
            get { return (bool)GetValue(ShowButtonsProperty); }
            set { SetValue(ShowButtonsProperty, value); }
        }

        private static void ShowButtonsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as IntegerUpDown).UpdateButtons();
        }

        /// <summary>
        /// Collapsed rather than Hidden, so hidden buttons take no layout space.
        /// </summary>
        public void UpdateButtons()
        {
            if (ShowButtons)
            {
                btnUp.Visibility = Visibility.Visible;
                btnDown.Visibility = Visibility.Visible;
            }
            else
            {
                btnUp.Visibility = Visibility.Collapsed;
                btnDown.Visibility = Visibility.Collapsed;
            }
        }





        public IntegerUpDown()
        {
            InitializeComponent();
            // Refreshes the text once the control is loaded, and selects all of it if the box
            // already has focus so that typing replaces it.
            Loaded += delegate
            {
                UpdateDisplayedValue();
                if (textBox.IsFocused)
                {
                    textBox.SelectAll();
                }
            };
        }

        // This flag is to work around corner cases in which we are reacting to 
        // changes that we raised ourselves.
        private bool ignoreChange = false;

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (ignoreChange)
                return;
            // While Varies is set, the first edit only clears it; VariesChanged then rewrites the
            // box with the formatted Value.
            if (Varies)
            {
                Varies = false;
                return;
            }
            int newValue = 0;
            // Unparsable text is only shown in red; Value keeps its last good number until a later
            // edit parses or focus leaves.
            if (!int.TryParse(textBox.Text, out newValue))
            {
                textBox.Foreground = new SolidColorBrush(Colors.Red);
                return;
            }

            // dirtyTextbox brackets the assignment so the resulting UpdateDisplayedValue call
            // leaves the typed text alone.
            dirtyTextbox = true;
            Value = newValue;
            dirtyTextbox = false;
        }

        private bool dirtyTextbox = false;

        /// <summary>
        /// Pulls a stored Value outside the bounds back to the nearest one, then rewrites the text
        /// from Value, discarding any red, unparsed or rejected typing.
        /// </summary>
        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (Value > Maximum)
                Value = Maximum;
            else if (Value < Minimum)
                Value = Minimum;
            UpdateDisplayedValue();
        }

        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            Value += Increment;
        }

        private void btnDown_Click(object sender, RoutedEventArgs e)
        {
            Value -= Increment;
        }

        /// <summary>
        /// Preview handling sees Up and Down before the text box does; each press steps by
        /// Increment through the Value setter, so the same range checks apply as for the buttons.
        /// </summary>
        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Up)
            {
                Value += Increment;
            }
            else if (e.Key == Key.Down)
            {
                Value -= Increment;
            }
        }

        public void FocusTextBox()
        {
            textBox.Focus();
        }
    }
}
