/*
 * A support-ticket chat window bound to a SupportTool, which serves as both the DataContext and
 * the target of every action. Sending appends a client message to the selected ticket's message
 * list after refreshing that ticket. Images come from a file dialog or from a clipboard paste, and
 * they pass a size check before being handed to the tool. Every edit of the message box is
 * filtered: the four letters in the translation table are transliterated, and any text still
 * holding a character outside the allowed set is rolled back to the last accepted text and caret
 * position.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Input;
using System.IO;
using System.ComponentModel;
using Fluent;
using System.Windows.Automation.Peers;
using System.Reflection.Emit;
using DravoVia.API;
using DravoVia.API.Common.Models;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for SupportWindow.xaml
    /// </summary>
    public partial class SupportWindow : Window
    {
        #region Private Members
        /// <summary>
        /// Set once in the constructor; every handler reads the ticket state from it.
        /// </summary>
        private SupportTool m_tool;
        /// <summary>
        /// Whitelist checked against each character of the message box on every text change.
        /// </summary>
        private readonly string validChars = "żźćńłóęąśŻŹĆŃŁÓĘĄŚqwertyuiopasdfghjklzxcvbnmQWERTYUIOPASDFGHJKLZXCVBNM1234567890.!@#$%^&*()‼?_=+{}[]:;'\",./~|`<>-";
        /// <summary>
        /// Only these four letters are replaced; the other accented letters are in the whitelist
        /// and pass unchanged.
        /// </summary>
        private readonly Dictionary<string, string> charTranslationTable = new Dictionary<string, string>
        {
            { "ż", "z" }, { "ź", "z" }, { "ć", "c" }, { "ń", "n" }
        };
        /// <summary>
        /// Last accepted text and caret; a rejected edit restores both.
        /// </summary>
        private int lastCorrectCaretIndex = 0;
        /// <summary>
        /// Re-entry guard: assigning txtBox.Text raises TextChanged again, and this flag makes that
        /// nested call return at once.
        /// </summary>
        private bool isReplacingChars = false;
        string lastCorrectString = "";
        #endregion



        public SupportWindow(SupportTool tool)
        {
            InitializeComponent();
            DataContext = tool;
            m_tool = tool;
            // Clearing Owner on close detaches the window from its owner before it goes away.
            Closing += (s, e) => Owner = null;
            // Once the window loses activation it is made topmost, so it stays above other
            // windows.
            Deactivated += (s, e) => Topmost = true;

            GraphicsOptionsManager.ApplyTheme(this);
        }

        #region Send Message/Create Ticket

        private void SendMessage(object sender, RoutedEventArgs e)
        {
            // An empty box only shows a warning; nothing is refreshed or added.
            if (string.IsNullOrEmpty(txtBox.Text))
            {
                System.Windows.MessageBox.Show("Message text is required", "Warning");
                return;
            }

            //get most updated messages
            m_tool.RefreshTicket(m_tool.SelectedTicket);

            var message = new TicketMessage();
            message.Message = txtBox.Text;
            message.Type = TicketMessageType.Client;

            // Marked as a client message and added to the bound collection; the box is then
            // cleared and the list is scrolled to the bottom through the template's ticketScroller
            // part.
            m_tool.SelectedTicketMessages.Add(message);
            txtBox.Text = "";

            ((ScrollViewer)messagesControl.Template.FindName("ticketScroller", messagesControl)).ScrollToEnd();
        }

        private async void CreateTicket_Click(object sender, RoutedEventArgs e)
        {
            // DataLoading stays true while the ticket bound to the clicked menu item is deleted,
            // and it is reset afterwards even when the sender doesn't match.
            m_tool.DataLoading = true;

            if (sender is Fluent.MenuItem mi && mi.DataContext is Ticket ticket)
            {
                await m_tool.DeleteTicket(ticket);
            }

            m_tool.DataLoading = false;
        }
        #endregion






        private void onClip_Pressed(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Images (*.png;*.jpg;*.gif)|*.png;*.jpg;*.gif";
            if (openFileDialog.ShowDialog() == true)
            {
                string chosenFile = openFileDialog.FileName;
                SendImage(chosenFile);
            }
        }

        private void SendImage(string path)
        {
            var fileInfo = new FileInfo(path);
            var size = fileInfo.Length;
            // Integer division truncates: 6,100,000 bytes gives 5 and is accepted, while 6,291,456
            // bytes gives 6 and is rejected.
            if (size / 1024 / 1024 > 5)
            {
                System.Windows.MessageBox.Show("File exceeds maximum supported size (5MB)");
                return;
            }

            m_tool.AddImage(path);
        }

        private void scroller_Loaded(object sender, RoutedEventArgs e)
        {
            (sender as ScrollViewer).ScrollToEnd();
        }
        
        #region Copy and Paste

        private void txtBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (isReplacingChars)
                return;

            if (txtBox.Text.Any(InvalidChars))
            {
                isReplacingChars = true;
                // The replacements swap one character for one, so the text length is unchanged and
                // the saved caret index still points at the same spot.
                int tempCaretIndex = txtBox.CaretIndex;

                // Replace all translatable characters iteratively
                foreach (var translation in charTranslationTable)
                {
                    txtBox.Text = txtBox.Text.Replace(translation.Key, translation.Value);
                }

                txtBox.CaretIndex = tempCaretIndex;
                isReplacingChars = false;
            }

            // For example, typing a character that isn't in the whitelist puts back
            // lastCorrectString, so the keystroke is undone; a fully valid text becomes the new
            // restore point.
            if (!txtBox.Text.All(c => validChars.Contains(c)))
            {
                isReplacingChars = true;
                txtBox.Text = lastCorrectString;
                txtBox.CaretIndex = lastCorrectCaretIndex;
                isReplacingChars = false;
            }
            else
            {
                lastCorrectString = txtBox.Text;
                lastCorrectCaretIndex = txtBox.CaretIndex;
            }
        }

        private void txtBox_PreviewCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Forces Paste to be enabled even when the clipboard holds no text, so an image paste
            // still reaches the handler below.
            if (e.Command == ApplicationCommands.Paste)
            {
                e.CanExecute = true;
                e.Handled = true;
            }
        }

        private void txtBox_PreviewExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (e.Command == ApplicationCommands.Paste)
            {
                // The command is not marked handled, so an ordinary text paste goes on as usual.
                if (System.Windows.Clipboard.ContainsImage())
                {
                    // The clipboard image is encoded as a PNG into a temporary file, sent through
                    // the same size check as a chosen file, and deleted as soon as SendImage
                    // returns.
                    string tempFilePath = Path.GetTempFileName();

                    using (var fileStream = new FileStream(tempFilePath, FileMode.Create))
                    {
                        var pngEncoder = new PngBitmapEncoder();
                        pngEncoder.Frames.Add(BitmapFrame.Create(System.Windows.Clipboard.GetImage()));
                        pngEncoder.Save(fileStream);
                    }

                    SendImage(tempFilePath);
                    File.Delete(tempFilePath);
                }
            }
        }


        #endregion

        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int index = ((System.Windows.Controls.ComboBox)sender).SelectedIndex;
            // An index of -1 means nothing is selected.
            if (index == -1)
                return;
            // The index is cast straight to eTicketCategory, so the combo items must be in the
            // enum's order; an unchanged value is not written back.
            if ((int)m_tool.SelectedTicket.Category == index)
                return;

            m_tool.SelectedTicket.Category = (eTicketCategory)index;
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Copies the text of the control the context menu was opened on; the cast throws
            // unless that target is a TextBlock.
            System.Windows.Clipboard.SetText(((TextBlock)((sender as System.Windows.Controls.MenuItem).Parent as System.Windows.Controls.ContextMenu).PlacementTarget).Text);
        }

        private bool InvalidChars(char c)
        {
            return charTranslationTable.Keys.Contains(c.ToString());
        }
    }
}
