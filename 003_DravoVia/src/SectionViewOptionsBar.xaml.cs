/*
 * Builds the section view bar and binds its markup to the supplied SectionTool instance.
 */
using System.Windows;

namespace DravoVia
{

    public partial class SectionViewOptionsBar : DravoVia.UI.OptionsBar
    {
        public SectionViewOptionsBar(SectionTool tool)
        {
            InitializeComponent();
            DataContext = tool;
        }
    }
}
