/*
 * Lets the user pick one row from a data grid, with header text and rows supplied through
 * properties. The setters also push values into HeaderBlock and the grid, and a new selection
 * raises OnSelectedItemChanged. Some internal columns are hidden and others renamed as the grid
 * generates them. OK sets DialogResult to true only when a row is selected.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DravoVia.Settings;

namespace DravoVia
{
    public partial class DataImportReassociationWindow
    {
        /// <summary>
        /// Raised with null event args each time SelectedItem is assigned through its property,
        /// including when it is cleared to null.
        /// </summary>
        public EventHandler OnSelectedItemChanged;

        public DataImportReassociationWindow()
        {
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);
        }

        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(string), typeof(DataImportReassociationWindow));

        /// <summary>
        /// HeaderBlock is updated only when the value is assigned through this property; a value
        /// set by binding or SetValue does not run this setter.
        /// </summary>
        public string Header
        {
            get => (string)GetValue(HeaderProperty);
            set
            {
                SetValue(HeaderProperty, value);
                HeaderBlock.Text = value;
            }
        }

        public static readonly DependencyProperty ItemsProperty =
            DependencyProperty.Register("Items", typeof(IEnumerable<object>),
                typeof (DataImportReassociationWindow), 
                new PropertyMetadata(null));

        /// <summary>
        /// The grid's ItemsSource follows this property only when it is assigned through the
        /// setter.
        /// </summary>
        public IEnumerable<object> Items
        {
            get => (IEnumerable<object>)GetValue(ItemsProperty);
            set
            {
                SetValue(ItemsProperty, value);
                dataGrid.ItemsSource = value;
            }
        }

        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register("SelectedItem", typeof(object),
                typeof(DataImportReassociationWindow), 
                new PropertyMetadata(null));

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set
            {
                SetValue(SelectedItemProperty, value);
                OnSelectedItemChanged?.Invoke(this, null);
            }
        }

        private void Okay_OnClick(object sender, RoutedEventArgs e)
        {
            // Without a selection DialogResult stays unset and the window just closes.
            if (SelectedItem != null)
            {
                DialogResult = true;
            }

            Close();
        }

        private void DataGrid_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SelectedItem = dataGrid.SelectedItem;
        }

        private void DataGrid_OnAutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            // Headers start as the generated property names, so matching is on those raw names;
            // names not listed keep their default column.
            string header = e.Column.Header.ToString();
            switch (header)
            {
                case "tf_itemType":
                case "tf_status":
                case "tf_sourceDB":
                case "tf_responseDate":
                case "tf_guid":
                    e.Cancel = true;
                    break;
                case "tf_reinforcingNut":
                    e.Column.Header = "Nut";
                    break;
                case "tf_material":
                    e.Column.Header = "Mat";
                    break;
                case "tf_shippingPiece":
                    e.Column.Header = "Sp";
                    break;
            }
        }
    }
}
