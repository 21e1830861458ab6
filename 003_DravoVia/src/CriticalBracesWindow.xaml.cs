/*
 * Lists brace line items and paints the entities of the selected items red in the shared view. On
 * every selection change all overrides are cleared first, then only the newly added items are
 * painted and the main view is refreshed. Closing the window clears every override again.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;

namespace DravoVia
{
    public partial class CriticalBracesWindow : Window
    {
        private List<XcBraceLineItem> _lineItems;

        public List<XcBraceLineItem> BraceLineItems
        {
            get => _lineItems;
            set => _lineItems = value;
        }

        public CriticalBracesWindow(List<XcBraceLineItem> lineItems)
        {
            // Assigned before InitializeComponent so bindings built from the XAML find the list
            // already set.
            BraceLineItems = lineItems;
            InitializeComponent();
            this.Closing += OnWindowClosing;
        }

        private void OnWindowClosing(object sender, CancelEventArgs e)
        {
            //restore original colors
            foreach (var lineItem in BraceLineItems)
            {
                foreach (var xcEntity in lineItem.Entities)
                {
                    // Entities without geometry have nothing to color and are skipped.
                    if(xcEntity.Geometry == null) continue;
                    xcEntity.Geometry.OverrideDrawColor = null;
                }
            }
        }

        private void Selector_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            foreach (var lineItem in BraceLineItems)
            {
                foreach (var xcEntity in lineItem.Entities)
                {
                    if(xcEntity.Geometry == null) continue;
                    xcEntity.Geometry.OverrideDrawColor = null;
                }
            }
            
            // Only e.AddedItems are painted, so with multi-select an item still selected from an
            // earlier change loses its red after the clear above.
            foreach (var item in e.AddedItems)
            {
                if(item is XcBraceLineItem lineItem)
                {
                    foreach (var xcEntity in lineItem.Entities)
                    {
                        if(xcEntity.Geometry == null) continue;
                        xcEntity.Geometry.OverrideDrawColor = XcColor.Red;
                    }
                }
            }

            MainWindowViewModel.Instance.Refresh();
        }
    }
}
