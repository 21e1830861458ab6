using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Documents;
using DravoVia.Core;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for NotesWindow.xaml: edits the note (rich text) of its DataContext,
    /// an entity, a markup or a QC item.
    /// </summary>
    public partial class NotesWindow : Window
    {
        private readonly MainWindowViewModel _mainVM;
        private bool _edited;

        public NotesWindow(MainWindowViewModel mainVM)
        {
            InitializeComponent();
            _mainVM = mainVM;
        }

        private string Note
        {
            get
            {
                switch (DataContext)
                {
                    case XcMarkup markup: return markup.Note;
                    case XcEntity entity: return entity.Note;
                    case QCEntity item: return item.Note;
                    default: return null;
                }
            }
            set
            {
                if (DataContext is QCEntity item)
                    item.Note = value;
                else
                    _mainVM.TreeManager.SetNote(DataContext, value);
            }
        }

        private void Window_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            TxtNote.Document.Blocks.Clear();
            _edited = false;
            string note = Note;
            if (string.IsNullOrEmpty(note))
                return;

            var range = new TextRange(TxtNote.Document.ContentStart, TxtNote.Document.ContentEnd);
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(note)))
            {
                range.Load(stream, DataFormats.Rtf);
            }
            _edited = false;
        }

        private void TxtNote_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            _edited = true;
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (DataContext == null || !_edited)
                return;

            var range = new TextRange(TxtNote.Document.ContentStart, TxtNote.Document.ContentEnd);
            if (string.IsNullOrWhiteSpace(range.Text))
            {
                Note = null;
                return;
            }

            using (var stream = new MemoryStream())
            {
                range.Save(stream, DataFormats.Rtf);
                Note = Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (DataContext is QCEntity)
                Note = null;
            else
                _mainVM.TreeManager.DeleteNote(DataContext);
            TxtNote.Document.Blocks.Clear();
            _edited = false;
            Close();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
