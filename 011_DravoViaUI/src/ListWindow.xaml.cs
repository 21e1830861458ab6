using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace DravoVia.UI
{
    /// <summary>
    /// List window ListWindow.
    /// </summary>
    public partial class ListWindow : Window
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ListWindow"/> class.
        /// </summary>
        public ListWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The header property
        /// </summary>
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(
        "Header",
        typeof(string),
        typeof(ListWindow)
        );
        /// <summary>
        ///  Gets or sets the Header value.
        /// </summary>
        public string Header
        {
            get
            {
                return (string)GetValue(HeaderProperty);
            }
            set
            {
                SetValue(HeaderProperty, value);
                HeaderBlock.Text = value;
            }
        }

        /// <summary>
        /// The items property
        /// </summary>
        public static readonly DependencyProperty ItemsProperty = DependencyProperty.Register(
        "Items",
        typeof(IEnumerable<object>),
        typeof(ListWindow), 
        new PropertyMetadata(null)
        );
        /// <summary>
        ///  Gets or sets the Items value.
        /// </summary>
        public IEnumerable<object> Items
        {
            get
            {
                return (IEnumerable<object>)GetValue(ItemsProperty);
            }
            set
            {
                SetValue(ItemsProperty, value);
                ListBox.ItemsSource = value;
            }
        }

        /// <summary>
        /// On Selected Item Changed.
        /// </summary>
        public EventHandler? OnSelectedItemChanged;

        /// <summary>
        /// The selected item property
        /// </summary>
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register(
        "SelectedItem",
        typeof(object),
        typeof(ListWindow),
        new PropertyMetadata(null)
        );
        /// <summary>
        ///  Gets or sets the SelectedItem value.
        /// </summary>
        public object SelectedItem
        {
            get
            {
                return GetValue(SelectedItemProperty);
            }
            set
            {
                SetValue(SelectedItemProperty, value);
                OnSelectedItemChanged?.Invoke(this, null);
            }
        }

        /// <summary>
        /// The is yes no box property
        /// </summary>
        public static readonly DependencyProperty IsYesNoBoxProperty = DependencyProperty.Register(
        "IsYesNoBox",
        typeof(bool),
        typeof(ListWindow),
        new PropertyMetadata(OnIsYesNoBoxChanged)
        );

        /// <summary>
        /// On is yes no box changed.
        /// </summary>
        /// <param name="d">The dependency object.</param>
        /// <param name="args">The event args.</param>
        private static void OnIsYesNoBoxChanged(DependencyObject d, DependencyPropertyChangedEventArgs args)
        {
            if(d is ListWindow listWindow)
            {
                if((bool)args.NewValue is true)
                {
                    listWindow.Yes_Button.Visibility = Visibility.Visible;
                    listWindow.No_Button.Visibility = Visibility.Visible;
                    listWindow.Ok_Button.Visibility = Visibility.Collapsed;
                }
                else
                {
                    listWindow.Yes_Button.Visibility = Visibility.Collapsed;
                    listWindow.No_Button.Visibility = Visibility.Collapsed;
                    listWindow.Ok_Button.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Gets or sets the IsYesNoBox value.
        /// </summary>
        public bool IsYesNoBox
        {
            get
            {
                return (bool)GetValue(IsYesNoBoxProperty);
            }
            set
            {
                SetValue(IsYesNoBoxProperty, value);
            }
        }

        /// <summary>
        /// Return true on dialog close, even if nothing is selected.
        /// </summary>
        public bool returnTrueOnCloseIfNothingSelected = false;

        /// <summary>
        /// Shows the dialog.
        /// </summary>
        /// <returns>
        ///  Nullable{Boolean}
        /// </returns>
        public new bool? ShowDialog()
        {
            clickedOkIsSelection = true;
            return base.ShowDialog();
        }

        /// <summary>
        /// The clicked ok is selection
        /// </summary>
        private bool clickedOkIsSelection = false;

        /// <summary>
        /// On Multiple Button Click.
        /// </summary>
        /// <param name="sender">The object.</param>
        /// <param name="args">The RoutedEventArgs.</param>
        private void OnMultipleButtonClick(object sender, RoutedEventArgs args)
        {
            switch ((sender as Button).Content as string)
            {
                case "Ok":
                    if(SelectedItem != null | returnTrueOnCloseIfNothingSelected == true && clickedOkIsSelection == true)
                        this.DialogResult = true;
                    break;
                case "Yes":
                    if(clickedOkIsSelection == true)
                        this.DialogResult= true;
                    break;
                case "No": 
                    if(clickedOkIsSelection == true) 
                        this.DialogResult = false;
                    break;
                default: break;
            }
            this.Close();
        }

        /// <summary>
        /// On selection change.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The RoutedEventArgs.</param>
        private void OnSelectionChange(object sender, SelectionChangedEventArgs args)
        {
             SelectedItem = ListBox.SelectedItem;
        }
    }
}
