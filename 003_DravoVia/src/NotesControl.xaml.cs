/*
 * A notes text area whose border fades from transparent to cornflower blue over 0.2 s when the
 * pointer enters, and back when it leaves. A mouse release in the rich text editor opens a modal
 * NotesWindow for the active document's selected entity, using the MainWindowViewModel from the
 * DataContext. Without a view model or an active document the release is ignored; without a
 * selection the user gets a message.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for NotesControl.xaml
    /// </summary>
    public partial class NotesControl : UserControl
    {
        public NotesControl()
        {
            InitializeComponent();
            BorderThickness = new Thickness(2);
            // Only the outer border shows the hover highlight; the inner text box border stays
            // invisible.
            TextBox.BorderBrush = Brushes.Transparent;
        }

        private void TextControlUC_MouseEnter(object sender, MouseEventArgs e)
        {
            // A new brush that starts transparent is assigned on every enter, so the fade always
            // begins from transparent on a brush that can be animated.
            var brush = new SolidColorBrush(Colors.Transparent);
            var ani = new ColorAnimation(Colors.CornflowerBlue, new Duration(TimeSpan.FromSeconds(0.2)));
            BorderBrush = brush;            
            BorderBrush.BeginAnimation(SolidColorBrush.ColorProperty, ani);
        }

        private void TextControlUC_MouseLeave(object sender, MouseEventArgs e)
        {
            var ani = new ColorAnimation(Colors.Transparent, new Duration(TimeSpan.FromSeconds(0.2)));
            // Animates the brush assigned on enter back to transparent.
            BorderBrush.BeginAnimation(SolidColorBrush.ColorProperty, ani);
        }

        private void RichTextEditor_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            var doc = DataContext as MainWindowViewModel;
            if (doc == null)
            {
                return;
            }

            XcDoc activeDoc = doc.ActiveDoc;
            if (activeDoc == null)
            {
                return;
            }

            XcEntity seletedEntity = activeDoc.SelectedEntity;
            if (seletedEntity == null)
            {
                doc.DisplayMessage("Please select a notes object");
                return;
            }

            // The dialog receives the view model, and the selected entity becomes its DataContext.
            NotesWindow notesWindow = new NotesWindow(doc)
            {
                Owner = Application.Current.MainWindow,
                DataContext = seletedEntity
            };
            GraphicsOptionsManager.ApplyTheme(notesWindow);
            notesWindow.ShowDialog();
            // Marking the release handled stops it from reaching other handlers once the dialog
            // closes.
            e.Handled = true;
        }
    }
}
