/*
 * Rich text editor control built around a RichTextBox whose whole document is mirrored in the Text
 * property as an RTF string. Edits flow out through textBox_TextChanged, which saves the document
 * to RTF and sets Text. Outside changes to Text flow in through UpdateText, which loads the RTF
 * back; the isDataChanging flag stops the outgoing write from reloading the document. The font and
 * size combos and the colour pickers apply formatting to the current selection. Caret moves read
 * the formatting under the caret back into the toolbar with isTextChanging set, so those handlers
 * do not reapply it. The constructor fills the font list and its index map, which selection
 * handling relies on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using DataFormats = System.Windows.DataFormats;

namespace DravoVia.UI
{
    /// <summary>
    /// Interaction logic for RichTextEditor.xaml
    /// </summary>
    public partial class RichTextEditor : UserControl
    {
        #region Public Properties
        
        /// <summary>
        /// Text property
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(RichTextEditor), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnLoad));

        /// <summary>
        /// Runs on every change of Text, including the changes the editor makes itself, which
        /// UpdateText ignores.
        /// </summary>
        static void OnLoad(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            (obj as RichTextEditor).UpdateText();
        }

        public void UpdateText()
        {
            // Set while textBox_TextChanged writes Text, so a change that came from the editor is
            // not loaded back into the document; loading would replace its content and raise
            // TextChanged again.
            if (isDataChanging == true)
                return;

            if (string.IsNullOrEmpty(this.Text) == true)
            {
                // Null or empty Text clears all blocks rather than parsing an empty RTF stream.
                this.textBox.Document.Blocks.Clear();
                return;
            }

            // The string becomes ASCII bytes for the RTF loader, and loading into a range that
            // spans the whole document replaces all existing content.
            using (MemoryStream stream = new MemoryStream(ASCIIEncoding.ASCII.GetBytes(this.Text)))
            {
                var tr = new TextRange(textBox.Document.ContentStart, textBox.Document.ContentEnd);
                tr.Load(stream, DataFormats.Rtf);
            }
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>
        /// Show toolbar
        /// </summary>
        public static readonly DependencyProperty ShowToolbarProperty =
            DependencyProperty.Register("ShowToolbar", typeof(bool), typeof(RichTextEditor), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnShowToolbarChanged));

        static void OnShowToolbarChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            (obj as RichTextEditor).UpdateToolbar();
        }

        public void UpdateToolbar()
        {
            // Collapsed rather than Hidden, so the toolbar gives up its layout space.
            if (this.ShowToolbar == true)
            {
                this.stkToolbar.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                this.stkToolbar.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        public bool ShowToolbar
        {
            get { return (bool)GetValue(ShowToolbarProperty); }
            set { SetValue(ShowToolbarProperty, value); }
        }

        /// <summary>
        /// Read only
        /// </summary>
        public static readonly DependencyProperty ReadOnlyProperty =
            DependencyProperty.Register("ReadOnly", typeof(bool), typeof(RichTextEditor));

        public bool ReadOnly
        {
            get { return (bool)GetValue(ReadOnlyProperty); }
            set { SetValue(ReadOnlyProperty, value); }
        }

        /// <summary>
        /// Image
        /// </summary>
        public static readonly DependencyProperty ImageProperty =
           DependencyProperty.Register("Image", typeof(System.Windows.Media.Imaging.BitmapImage), typeof(RichTextEditor));

        public System.Windows.Media.Imaging.BitmapImage Image
        {
            get { return (System.Windows.Media.Imaging.BitmapImage)GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }
        
        #endregion  // Public properties

        #region Private Members

        /// <summary>
        /// The last brushes, font and size applied from the toolbar; RichTextControl_Loaded uses
        /// them to format the initial empty run.
        /// </summary>
        private Brush textBrush = Brushes.Black;
        private Brush textBackgroundBrush = Brushes.White;
        private FontFamily fontFamily = new FontFamily("Arial");
        private double fontSize = 12;
        /// <summary>
        /// True while code is updating toolbar controls, so their change handlers skip applying
        /// formatting to the selection.
        /// </summary>
        private bool isTextChanging = false;
        private bool isDataChanging = false;
        /// <summary>
        /// Maps each system font to its index in cmbFont, so the selection handler can pick the
        /// combo entry for a run's font.
        /// </summary>
        private Dictionary<FontFamily, int> fontFamilies = new Dictionary<FontFamily, int>();

        #endregion

        #region Constructors

        public RichTextEditor()
        {
            this.InitializeComponent();
            // The pickers start at black on white, matching textBrush and textBackgroundBrush.
            this.ForegroundPicker.SelectedColor = Colors.Black;
            this.BackgroundPicker.SelectedColor = Colors.White;

            ComboBoxItem fontDefault = null;
            int fontIndex = 0;

            // Fonts are sorted by name, and fontIndex follows the order items are added, so each
            // map entry matches its combo position. The item named like the default Arial becomes
            // the initial selection, or nothing is selected if no such font exists.
            foreach (FontFamily font in Fonts.SystemFontFamilies.OrderBy(f=>f.ToString()))
            {
                ComboBoxItem comboItem = new ComboBoxItem();
                comboItem.Content = font;
                comboItem.FontFamily = font;

                this.cmbFont.Items.Add(comboItem);
                this.fontFamilies.Add(font, fontIndex);

                if (font.ToString() == this.fontFamily.ToString())
                {
                    fontDefault = comboItem;
                }

                fontIndex++;
            }
            this.cmbFont.SelectedItem = fontDefault;

            // 48 sizes from 3 to 50, stored as double so they compare equal to FontSize values
            // when selected by value.
            for (int i = 3; i <= 50; i++)
            {
                this.cmbSize.Items.Add((double)i);
            }


            // The flag keeps the selection changes below from applying formatting to the document.
            this.isTextChanging = true;
            this.cmbFont.SelectedItem = this.textBox.FontFamily;
            this.cmbSize.SelectedItem = this.textBox.FontSize;
            this.isTextChanging = false;
        }

        #endregion

        #region Private Methods

        //Font family change
        private void cmbFont_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.isTextChanging == true)
                return;

            // The chosen font is remembered for the initial run and applied to the current
            // selection; focus goes back to the text box so typing continues there.
            this.fontFamily = (((sender as ComboBox).SelectedItem as ComboBoxItem).FontFamily);
            this.textBox.Selection.ApplyPropertyValue(TextBlock.FontFamilyProperty, this.fontFamily);
            Keyboard.Focus(this.textBox);
        }
        //Font size change
        private void cmbSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.isTextChanging == true)
                return;

            // The items are boxed doubles, so this unboxing cast matches how cmbSize was filled.
            this.fontSize = (double)(sender as ComboBox).SelectedItem;
            this.textBox.Selection.ApplyPropertyValue(TextBlock.FontSizeProperty, this.fontSize);
            Keyboard.Focus(this.textBox);
        }
        //Textbox text change
        private void textBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            string text = null;
            // Saves the whole document as RTF and decodes the bytes with the system default
            // encoding.
            using (MemoryStream stream = new MemoryStream())
            {
                var tr = new TextRange(textBox.Document.ContentStart, textBox.Document.ContentEnd);
                tr.Save(stream, DataFormats.Rtf);
                text = Encoding.Default.GetString(stream.ToArray());
            }
            
            // The flag is set around the write so that UpdateText, reached through the Text
            // property callback, returns without reloading.
            this.isDataChanging = true;
            this.Text = text;
            this.isDataChanging = false;
        }
        //Selection change
        private void textBox_SelectionChanged(object sender, RoutedEventArgs e)
        {
            var position = textBox.CaretPosition;
            // The comparisons are strict, so a block counts only if the caret lies inside it, not
            // on its start or end; otherwise the first block is used. Example: a caret at the very
            // start of the second paragraph matches neither block, so the first block is
            // inspected.
            var block = textBox.Document.Blocks.FirstOrDefault(b => b.ContentStart.CompareTo(position) == -1 && b.ContentEnd.CompareTo(position) == 1);
            if (block == null)
            {
                block = textBox.Document.Blocks.FirstBlock;
            }

            var paragraph = block as Paragraph;
            // Only a paragraph's top-level inlines are searched, with the same strict test. A
            // caret on an inline boundary, a block that is not a paragraph, or an empty font map
            // leaves the toolbar unchanged.
            var inline = paragraph?.Inlines.FirstOrDefault(b => b.ElementStart.CompareTo(position) == -1 && b.ElementEnd.CompareTo(position) == 1);
            if (inline == null || this.fontFamilies.Count == 0)
    		{
                return;
            }

            this.isTextChanging = true;

            var fontFamily = inline.FontFamily;
            // A font missing from the map falls back to the Arial entry.
            if (!this.fontFamilies.ContainsKey(fontFamily))
            {
                fontFamily= new FontFamily("Arial");
            }

            this.cmbFont.SelectedIndex = this.fontFamilies[fontFamily];
            // SelectedValue is matched against the double items, so a size outside 3 to 50 matches
            // no item.
            this.cmbSize.SelectedValue = inline.FontSize;
            this.BoldButton.IsChecked = inline.FontWeight == FontWeights.Bold;
            this.ItalicButton.IsChecked = inline.FontStyle == FontStyles.Italic;
            this.UnderlineButton.IsChecked = inline.TextDecorations == TextDecorations.Underline;
            this.ForegroundPicker.SelectedColor = (inline.Foreground as SolidColorBrush)?.Color  ?? Colors.Black;
            this.BackgroundPicker.SelectedColor = (inline.Background as SolidColorBrush)?.Color ?? Colors.White;
            // Unlike the lines above, this writes to the document: the paragraph takes the
            // alignment currently chosen in cmbAlignment.
            paragraph.TextAlignment = this.GetAlignment();

            this.isTextChanging = false;
        }
        //Change text foreground color
        private void ForegroundPicker_OnColorChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (this.isTextChanging == true)
                return;

            ColorPicker colorPicker = sender as ColorPicker;

            // Alpha is forced to 255, so the brush is opaque whatever alpha the picker holds.
            textBrush = new SolidColorBrush(Color.FromArgb(255, colorPicker.SelectedColor.R, colorPicker.SelectedColor.G, colorPicker.SelectedColor.B));
            this.textBox.Selection.ApplyPropertyValue(TextBlock.ForegroundProperty, textBrush);
            Keyboard.Focus(this.textBox);
        }
        //Change text background color
        private void BackgroundPicker_OnColorChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (this.isTextChanging == true)
                return;

            ColorPicker colorPicker = sender as ColorPicker;

            this.textBackgroundBrush = new SolidColorBrush(Color.FromArgb(255, colorPicker.SelectedColor.R, colorPicker.SelectedColor.G, colorPicker.SelectedColor.B));
            this.textBox.Selection.ApplyPropertyValue(TextBlock.BackgroundProperty, this.textBackgroundBrush);
            Keyboard.Focus(this.textBox);
        }
        //Control loaded
        private void RichTextControl_Loaded(object sender, RoutedEventArgs e)
        {
            // An empty first paragraph gets one empty Run carrying the stored colours, size and
            // font, so the first typed text takes those defaults. A document whose first block is
            // not a paragraph is left alone.
            if (((this.textBox.Document.Blocks.FirstBlock as Paragraph)?.Inlines?.Count ?? 0) == 0)
            {
                var paragraph = this.textBox.Document.Blocks.FirstBlock as Paragraph;
                if (paragraph == null)
                    return;

                var inlines = paragraph.Inlines;

                // Add a new run in the text. Then when apply the property value, it will be correct.
                var run = new Run();
                run.Foreground = this.textBrush;
                run.Background = this.textBackgroundBrush;
                run.FontSize = this.fontSize;
                run.FontFamily = this.fontFamily;

                inlines.Add(run);
            }

            Keyboard.Focus(this.textBox);
        }
        private TextAlignment GetAlignment()
        {
            // Alignment items are Image elements whose Tag names the alignment. Center and Right
            // are recognised; no selection or any other tag gives Left.
            Image image = this.cmbAlignment.SelectedItem as Image;
            if (image == null)
            {
                return TextAlignment.Left;
            }

            if (image.Tag.ToString() == "Center")
            {
                return TextAlignment.Center;
            }
            if (image.Tag.ToString() == "Right")
            {
                return TextAlignment.Right;
            }
            return TextAlignment.Left;
        }

        #endregion
    }
}
