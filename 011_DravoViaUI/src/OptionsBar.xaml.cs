/*
 * Declares a content control whose look comes from a default style keyed to its own type,
 * registered in the static constructor.
 */
using System.Windows;
using System.Windows.Controls;


namespace DravoVia.UI
{
    public class OptionsBar : ContentControl
    {
        static OptionsBar()
        {
            DefaultStyleKeyProperty.OverrideMetadata(
                typeof(OptionsBar), new FrameworkPropertyMetadata(typeof(OptionsBar)));
        }
        public OptionsBar()
        { 
        }

    }
}
