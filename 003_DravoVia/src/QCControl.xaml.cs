/*
 * Lists QC items in a tree and copies the tree selection into QCManager.SelectedItem, which
 * becomes the target of the notes window. The notesWnd field holds at most one open notes window:
 * a click creates it when the field is null and only focuses it otherwise, and the window's Closed
 * event resets the field. Hovering over the note border fades its colour in and out. The
 * DataContext is expected to be the MainWindowViewModel.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DravoVia.UI;
using DravoVia.Core;
using System.Windows.Media;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
namespace DravoVia
{
    /// <summary>
    /// Interaction logic for QCControl.xaml
    /// </summary>
    public partial class QCControl : UserControl
    {
        private NotesWindow notesWnd;
        private DragDropAdorner adorner;

        public QCControl()
        {
            InitializeComponent();
            // The drag-and-drop adorner is created once and added to the tree's adorner layer at
            // construction.
            adorner = new DragDropAdorner(treeView);
            AdornerLayer.GetAdornerLayer(treeView).Add(adorner);
        }

        private void OnQCItemSelected(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (DataContext is MainWindowViewModel mainVM)
            {
                // A selection that is not a QCEntity sets SelectedItem to null.
                mainVM.QCManager.SelectedItem = e.NewValue as QCEntity;
            }
        }

        private void OnMouseEnter(object sender, MouseEventArgs e)
        {
            // A new transparent brush on each entry makes the animation start from transparent and
            // reach CornflowerBlue in 0.2 s; OnMouseLeave animates the same brush back.
            SolidColorBrush brush = new SolidColorBrush(Colors.Transparent);
            ColorAnimation colorAnimation = new(Colors.CornflowerBlue, new Duration(TimeSpan.FromSeconds(0.2)));
            bdrNote.BorderBrush = brush;
            bdrNote.BorderBrush.BeginAnimation(SolidColorBrush.ColorProperty, colorAnimation);
        }

        private void OnMouseLeave(object sender, MouseEventArgs e)
        {
            ColorAnimation colorAnimation = new(Colors.Transparent, new Duration(TimeSpan.FromSeconds(0.2)));
            bdrNote.BorderBrush.BeginAnimation(SolidColorBrush.ColorProperty, colorAnimation);
        }

        private void OnClickNote(object sender, MouseButtonEventArgs e)
        {
            MainWindowViewModel mainVM = DataContext as MainWindowViewModel;

            if (mainVM.ActiveDoc != null)
            {
                // The non-conformance check applies only while a document is active.
                if (mainVM.QCManager.SelectedItem == null)
                {
                    MessageBox.Show("Please create non-conformance first");
                    return;
                }
            }

            if (notesWnd == null)
            {
                notesWnd = new NotesWindow(mainVM);
                notesWnd.Owner = Application.Current.MainWindow;
                // The DataContext is set once at creation, so a later change of selection does not
                // retarget an already open window.
                notesWnd.DataContext = mainVM.QCManager.SelectedItem;
                GraphicsOptionsManager.ApplyTheme(notesWnd);
                notesWnd.Show();
                notesWnd.Closed += OnNoteWindowClosed;
            }
            else
            {
                notesWnd.Focus();
            }
        }

        private void OnNoteWindowClosed(object sender, System.EventArgs e)
        {
            notesWnd = null;
        }
    }
}
