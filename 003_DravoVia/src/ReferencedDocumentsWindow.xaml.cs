/*
 * Hosts the referenced-documents view for a ReferencedDocsManager, which is set as the DataContext
 * before InitializeComponent so bindings find it when the XAML loads; the theme is applied
 * afterwards, and the owner is cleared while the window closes.
 */
using DravoVia.Core;
using System.Windows;
using System.ComponentModel;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for ReferencedDocumentsWindow.xaml
    /// </summary>
    public partial class ReferencedDocumentsWindow : Window
    {
        private ReferencedDocsManager ReferencedDocsManager;

        public ReferencedDocumentsWindow(ReferencedDocsManager vm)
        {
            this.ReferencedDocsManager = vm;
            this.DataContext = this.ReferencedDocsManager;
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);

            this.Closing += OnClosing;
        }

        private void OnClosing(object sender, CancelEventArgs e)
        {
            this.Owner = null;
        }
    }
}
