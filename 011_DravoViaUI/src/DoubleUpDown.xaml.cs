/*
 * A WPF numeric spin box for a double that keeps three things in step: the text box, the Value
 * dependency property, and the enabled state of the up and down buttons. Arrow keys, the buttons
 * and parsed typed text all write through the Value property setter. That setter checks Minimum
 * and Maximum and refuses values outside them. A stored change reaches OnValueChanged and
 * UpdateDisplayedValue, which reformat the text with FormatString. Two flags, ignoreChange and
 * changefromtop, stop the text and the value from rewriting each other in a loop.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace DravoVia.UI
{
    /// <summary>
    /// render elements in a wpf ui. here: DoubleUpDown.
    /// </summary>
    public partial class DoubleUpDown : UserControl
    {
        /// <summary>
        /// When true, the text shows "..." in place of a number, as when the control stands for
        /// several differing values.
        /// </summary>
        public static readonly DependencyProperty VariesProperty = DependencyProperty.Register("Varies", typeof(bool), typeof(DoubleUpDown),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnVariesChanged));
        public bool Varies
        {
            get { return (bool)GetValue(VariesProperty); }
            set { SetValue(VariesProperty, value); }
        }

        private static void OnVariesChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as DoubleUpDown).UpdateVaries();
        }
        public void UpdateVaries()
        {
            // Resets any red error colour, because the text is about to be replaced.
            textBox.Foreground = (SolidColorBrush)FindResource(SystemColors.ControlTextBrushKey);
            // Raising ignoreChange makes textBox_TextChanged skip the assignment below, so writing
            // "..." is never parsed as input.
            ignoreChange = true;

            if (Varies)
                textBox.Text = "...";
            else
                textBox.Text = Value.ToString(FormatString);

            ignoreChange = false;
        }
        bool ignoreChange = false;
        /// <summary>
        /// Defaults to 0.0. Its change callback only fires on a real change, so UserControl_Loaded
        /// fills the text for an untouched default.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(double), typeof(DoubleUpDown),
            new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));
        public double Value
        {
            get
            {
                return (double)GetValue(ValueProperty);
            }

            // Bindings and styles write through SetValue directly and skip this setter. The limit
            // checks here apply only to assignments made in code, such as the key, button, text
            // and focus handlers.
            set
            {
                btnUp.IsEnabled = this.IsEnabled;
                btnDown.IsEnabled = this.IsEnabled;
                textBox.Foreground = (SolidColorBrush)FindResource(SystemColors.ControlTextBrushKey);
                double oldValue = (double)GetValue(ValueProperty);
                double newValue = value;

                // Example: with Maximum 10, stepping from 9 to 10 disables the up button and still
                // stores 10. Because of the else-if, the down button is not checked in that case.
                if (newValue >= Maximum)
                    btnUp.IsEnabled = false;
                else if (newValue <= Minimum)
                    btnDown.IsEnabled = false;

                // Example: stepping from 9.5 to 10.5 with Maximum 10 turns the text red and
                // returns. Value stays 9.5, and no event is raised.
                if (newValue > Maximum)
                {
                    textBox.Foreground = System.Windows.Media.Brushes.Red;
                    return;
                }
                if (newValue < Minimum)
                {
                    textBox.Foreground = System.Windows.Media.Brushes.Red;
                    return;
                }

                SetValue(ValueProperty, newValue);

                // Raise the ValueChanged event so applications can be alerted when the user changes the value.
                RoutedPropertyChangedEventArgs<object> args = new RoutedPropertyChangedEventArgs<object>(oldValue, newValue, ValueChangedEvent);
                RaiseEvent(args);
            }
        }

        private static void OnValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as DoubleUpDown).UpdateDisplayedValue();
        }

        public void UpdateDisplayedValue()
        {
            // While typed text is being pushed into Value, rewriting the text would reformat what
            // the user is still typing, so it is skipped.
            if (changefromtop)
                return;

            textBox.Text = Value.ToString(FormatString);
        }

        /// <summary>
        /// Raised from the Value setter only after a stored change, carrying the old and new
        /// doubles boxed as objects.
        /// </summary>
        public event RoutedPropertyChangedEventHandler<object> ValueChanged
        {
            add { AddHandler(ValueChangedEvent, value); }
            remove { RemoveHandler(ValueChangedEvent, value); }
        }

        public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent("ValueChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<object>), typeof(DoubleUpDown));

        public static readonly DependencyProperty FormatStringProperty = DependencyProperty.Register("FormatString", typeof(string), typeof(DoubleUpDown),
            new FrameworkPropertyMetadata("G", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public string FormatString
        {
            get
            {
                return (string)GetValue(FormatStringProperty);
            }

            set
            {
                SetValue(FormatStringProperty, value);
            }
        }

        public static readonly DependencyProperty IncrementProperty = DependencyProperty.Register("Increment", typeof(double), typeof(DoubleUpDown),
            new FrameworkPropertyMetadata(1.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public double Increment
        {
            get
            {
                return (double)GetValue(IncrementProperty);
            }

            set
            {
                SetValue(IncrementProperty, value);
            }
        }

        /// <summary>
        /// Defaults to the full double range, so no limit applies until one is set.
        /// </summary>
        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register("Maximum", typeof(double), typeof(DoubleUpDown),
            new FrameworkPropertyMetadata(double.MaxValue, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public double Maximum
        {
            get
            {
                return (double)GetValue(MaximumProperty);
            }

            set
            {
                SetValue(MaximumProperty, value);
            }
        }

        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register("Minimum", typeof(double), typeof(DoubleUpDown),
            new FrameworkPropertyMetadata(double.MinValue, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public double Minimum
        {
            get
            {
                return (double)GetValue(MinimumProperty);
            }

            set
            {
                SetValue(MinimumProperty, value);
            }
        }

        public static readonly DependencyProperty ShowButtonsProperty = DependencyProperty.Register("ShowButtons", typeof(bool), typeof(DoubleUpDown),
           new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnShowButtonsChanged));
        public bool ShowButtons
        {
            get
            {
                return (bool)GetValue(ShowButtonsProperty);
            }

            set
            {
                SetValue(ShowButtonsProperty, value);
            }
        }

        private static void OnShowButtonsChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as DoubleUpDown).UpdateButtons();
        }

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

        public static readonly DependencyProperty LargeButtonsProperty = DependencyProperty.Register("LargeButtons", typeof(bool), typeof(DoubleUpDown),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnLargeButtonsChanged));
        public bool LargeButtons
        {
            get
            {
                return (bool)GetValue(LargeButtonsProperty);
            }
            set
            {
                SetValue(LargeButtonsProperty, value);
            }
        }

        /// <summary>
        /// Switches the layout by column widths: large buttons show the two separate columns and
        /// hide the shared button column, and small buttons do the reverse.
        /// </summary>
        private static void OnLargeButtonsChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            DoubleUpDown number = (obj as DoubleUpDown);

            if (number.LargeButtons)
            {
                number.upColumn.Width = GridLength.Auto;
                number.dwnColumn.Width = GridLength.Auto;
                number.buttonColumn.Width = new GridLength(0);
            }
            else
            {
                number.upColumn.Width = new GridLength(0);
                number.dwnColumn.Width = new GridLength(0);
                number.buttonColumn.Width = GridLength.Auto;
            }
        }

        public DoubleUpDown()
        {
            InitializeComponent();
            IsEnabledChanged += DoubleUpDown_IsEnabledChanged;
        }

        /// <summary>
        /// Enabling the control re-enables both buttons, then applies the same limit rule as the
        /// Value setter.
        /// </summary>
        private void DoubleUpDown_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            btnUp.IsEnabled = IsEnabled;
            btnDown.IsEnabled = IsEnabled;
            if (Value >= Maximum)
                btnUp.IsEnabled = false;
            else if (Value <= Minimum)
                btnDown.IsEnabled = false;
        }

        private bool changefromtop = false;
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Fills the text on first load, since OnValueChanged does not run while Value keeps
            // its default.
            UpdateDisplayedValue();

            if (textBox.IsFocused)
                textBox.SelectAll();
            textBox.Foreground = (SolidColorBrush)FindResource(SystemColors.ControlTextBrushKey);
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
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

        private void Dec_Click(object sender, RoutedEventArgs e)
        {
            Value -= Increment;
        }

        private void Inc_Click(object sender, RoutedEventArgs e)
        {
            Value += Increment;
        }

        /// <summary>
        /// Clamps a value that went out of range through a binding or a later Minimum or Maximum
        /// change. Redrawing the text then also drops unparsable input: typing "abc" and leaving
        /// shows the last stored value again.
        /// </summary>
        private void LostFocusHandler(object sender, RoutedEventArgs e)
        {
            if (Value > Maximum)
                Value = Maximum;
            else if (Value < Minimum)
                Value = Minimum;

            UpdateDisplayedValue();
        }

        private void textBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (ignoreChange)
                return;

            // The first keystroke over "..." only clears Varies. That runs UpdateVaries, which
            // replaces the text with the formatted Value while ignoreChange is set.
            if (Varies)
            {
                Varies = false;
                return;
            }
            double value = 0.0;

            // Parsing uses the current culture. Invalid text turns red, and Value keeps its last
            // good number.
            if (!Double.TryParse(textBox.Text, out value))
            {
                textBox.Foreground = new SolidColorBrush(Colors.Red);
                return;
            }

            // Goes through the Value setter, so out-of-range input also turns red and is not
            // stored.
            changefromtop = true;
            this.Value = value;
            changefromtop = false;
        }

        public void FocusTextBox()
        {
            textBox.Focus();
        }

        public void SelectAll()
        {
            textBox.SelectAll();
        }
    }
}
