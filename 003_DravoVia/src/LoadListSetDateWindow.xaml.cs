/*
 * A date-picking dialog whose data comes from a LoadListSetDateTool bound as its DataContext. Its
 * own code only stops the embedded calendar from holding on to mouse capture.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace DravoVia;

/// <summary>
/// Interaction logic for LoadListSetDateWindow.xaml
/// </summary>
public partial class LoadListSetDateWindow : Window
{
    public LoadListSetDateWindow(LoadListSetDateTool tool)
    {
        InitializeComponent();
        DataContext = tool;
    }

    /// <summary>
    /// A WPF Calendar keeps mouse capture after a click on a day or on its body, so the next click
    /// elsewhere would first be spent ending that capture; releasing it here lets that click reach
    /// its target directly.
    /// </summary>
    private void Calendar_GotMouseCapture(object sender, MouseEventArgs e)
    {
        UIElement? captureElement = e.OriginalSource as UIElement;
        if (captureElement is CalendarDayButton || captureElement is CalendarItem)
        {
            captureElement.ReleaseMouseCapture();
        }
    }
}
