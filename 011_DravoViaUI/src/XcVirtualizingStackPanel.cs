/*
 * Makes the protected BringIndexIntoView public, so callers can scroll a virtualized index into
 * view.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace DravoVia.UI
{
    public class XcVirtualizingStackPanel: VirtualizingStackPanel
    {
        public void BringIntoView(int index)
        {
            BringIndexIntoView(index);
        }
    }
}
