/*
 * A tree view item with a two-way IsMultiSelected flag that defaults to true. It generates
 * XcTreeItem containers for its children, so every nested level has the flag.
 */
using System.Windows;
using System.Windows.Controls;

namespace DravoVia.UI
{
    public class XcTreeItem : TreeViewItem
    {
        public static readonly DependencyProperty IsMultiSelectedProperty =
            DependencyProperty.Register("IsMultiSelected", typeof(bool), typeof(XcTreeItem), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public bool IsMultiSelected
        {
            get => (bool)GetValue(IsMultiSelectedProperty);
            set => SetValue(IsMultiSelectedProperty, value);
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new XcTreeItem();
        }
        /// <summary>
        /// Items that are already XcTreeItem are used directly. Any other data item gets a new
        /// XcTreeItem from GetContainerForItemOverride.
        /// </summary>
        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is XcTreeItem ? true : false;
        }
    }
}
