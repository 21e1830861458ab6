/*
 * An inline-editable label: one TextBlock shows a name and another a description, whose text and
 * foreground come from bindings rebuilt from three path properties. A double-click hides both and
 * shows a TextBox; Enter or loss of keyboard focus hides it again. None of the bindings set a
 * Source, so they resolve against the inherited DataContext. Every edit in the TextBox bubbles out
 * as the TextChanged routed event, so a listener can call GetText and set IsInvalid, which stops
 * EndEdit from writing the edited text back to the name.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using DravoVia.UI.Converters;

namespace DravoVia.UI
{
    /// <summary>
    /// Lets the user edit the string
    /// </summary>
    public partial class EditableItemControl : UserControl
    {
        #region TextChanged event
        
        /// <summary>
        /// The text changed event, emitted whenever the TextBox value is changed
        /// </summary>
        public event RoutedEventHandler TextChanged { add => AddHandler(TextChangedEvent, value); remove => RemoveHandler(TextChangedEvent, value); }

        /// <summary>
        /// The text changed event, emitted whenever the TextBox value is changed
        /// </summary>
        public static readonly RoutedEvent TextChangedEvent = EventManager.RegisterRoutedEvent("TextChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(EditableItemControl));

        #endregion

        #region DisplayMemberPath Property
        
        /// <summary>
        /// The default is an empty string rather than null, so the constructor's call to
        /// UpdateDisplayMemberPath passes the null guard and installs a binding before any path is
        /// assigned.
        /// </summary>
        public static readonly DependencyProperty DisplayMemberPathProperty = DependencyProperty.Register("DisplayMemberPath", typeof(string), typeof(EditableItemControl), new PropertyMetadata(string.Empty, HandleDisplayMemberPathChanged));
        public string DisplayMemberPath
        {
            get => (string)GetValue(DisplayMemberPathProperty);
            set => SetValue(DisplayMemberPathProperty, value);
        }

        private static void HandleDisplayMemberPathChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as EditableItemControl).UpdateDisplayMemberPath();
        }

        private void UpdateDisplayMemberPath()
        {
            // Setting the path to null returns early and leaves the previous binding in place; it
            // does not clear it.
            if (DisplayMemberPath == null) { return; }

            Binding bdg = new Binding();
            bdg.Path = new PropertyPath(DisplayMemberPath);
            // TwoWay is what lets EndEdit's assignment to txtName.Text flow back to the bound
            // source property.
            bdg.Mode = BindingMode.TwoWay;
            txtName.SetBinding(TextBlock.TextProperty, bdg);
            // The minimum widths keep a visible target to double-click, and a usable edit box,
            // even when the bound name is empty.
            txtName.MinWidth = 40;
            boxNameEdit.MinWidth = 75;
        }

        #endregion

        #region DescriptionMemberPath Property

        public static readonly DependencyProperty DescriptionMemberPathProperty = DependencyProperty.Register("DescriptionMemberPath", typeof(string), typeof(EditableItemControl), new PropertyMetadata(null, HandleDescriptionMemberPathChanged));
        public string DescriptionMemberPath
        {
            get => (string)GetValue(DescriptionMemberPathProperty);
            set => SetValue(DescriptionMemberPathProperty, value);
        }

        private static void HandleDescriptionMemberPathChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as EditableItemControl).UpdateDescriptionMemberPath();
        }

        private void UpdateDescriptionMemberPath()
        {
            // Null is the default here, so no description binding exists until a path is set.
            if (DescriptionMemberPath == null) { return; }

            Binding bdg = new Binding();
            bdg.Path = new PropertyPath(DescriptionMemberPath);
            txtDescription.SetBinding(TextBlock.TextProperty, bdg);
        }

        #endregion

        #region DescriptionColor

        public static readonly DependencyProperty DescriptionColorPathProperty = DependencyProperty.Register("DescriptionColorPath", typeof(string), typeof(EditableItemControl), new PropertyMetadata(null, HandleDescriptionColorPathChanged));
        public string DescriptionColorPath
        {
            get => (string)GetValue(DescriptionColorPathProperty);
            set => SetValue(DescriptionColorPathProperty, value);
        }

        private static void HandleDescriptionColorPathChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as EditableItemControl).UpdateDescriptionColorPath();
        }

        private void UpdateDescriptionColorPath()
        {
            if (DescriptionColorPath == null) { return; }
            // The converter turns the bound string into the Brush that Foreground needs.
            ColorStringToSolidColorBrushConverter conv = new ColorStringToSolidColorBrushConverter();

            Binding bdg = new Binding();

            bdg.Path = new PropertyPath(DescriptionColorPath);
            bdg.Converter = conv;
            txtDescription.SetBinding(TextBlock.ForegroundProperty, bdg);

        }

        #endregion

        public EditableItemControl()
        {
            InitializeComponent();
            // Dependency property callbacks do not fire for default values, so the bindings are
            // applied by hand here, after InitializeComponent has created the named elements.
            UpdateDisplayMemberPath();
            UpdateDescriptionMemberPath();
            UpdateDescriptionColorPath();
        }

        private void txtName_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if(e.LeftButton == MouseButtonState.Pressed && e.ClickCount == 2)
            {
                // Marking the event handled keeps the double-click from bubbling to parent
                // handlers.
                e.Handled = true;
                Edit();
            }
        }

        private void boxNameEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.Key == Key.Enter)
            {
                EndEdit();
            }
        }

        private void boxNameEdit_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            EndEdit();
        }

        private void Edit()
        {
            txtName.Visibility = Visibility.Collapsed;
            txtDescription.Visibility = Visibility.Collapsed;
            boxNameEdit.Visibility = Visibility.Visible;
            // The edit box starts from the currently shown name, and selecting all means the first
            // keystroke replaces it.
            boxNameEdit.Text = txtName.Text;
            boxNameEdit.SelectAll();
            // Explicit focus is needed so a later focus loss reaches boxNameEdit_LostKeyboardFocus
            // and ends the edit.
            Keyboard.Focus(boxNameEdit);
        }

        private void EndEdit()
        {
            boxNameEdit.Visibility = Visibility.Collapsed;
            txtName.Visibility = Visibility.Visible;
            txtDescription.Visibility = Visibility.Visible;
            // The display is restored either way, but text flagged invalid is dropped and the name
            // keeps its old value; the next Edit overwrites the box.
            if (isInvalid == false)
            {
                txtName.Text = boxNameEdit.Text;
            }
        }

        /// <summary>
        /// The flag stays set until a caller clears it, so it also blocks later commits.
        /// </summary>
        private bool isInvalid=false;

        private void boxNameEdit_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Passing the TextBox's OriginalSource tells handlers which element changed while the
            // event bubbles from this control.
            RoutedEventArgs arg = new RoutedEventArgs(TextChangedEvent, e.OriginalSource);
            RaiseEvent(arg);
        }

        public string GetText()
        {
            // This returns the uncommitted edit text, which can differ from the displayed name.
            return boxNameEdit.Text;
        }

        public bool IsInvalid
        {
            get => isInvalid; 
            set
            {
                isInvalid =value;
                if (isInvalid)
                {
                    boxNameEdit.Foreground = new SolidColorBrush(Colors.Red);
                }
                else
                {
                    // Clearing the flag restores the system control-text brush in place of red.
                    boxNameEdit.Foreground = (SolidColorBrush)FindResource(SystemColors.ControlTextBrushKey);
                }

            }
        }
    }
}
