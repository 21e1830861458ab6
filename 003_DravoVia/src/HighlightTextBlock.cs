/*
 * A TextBlock that rebuilds its inlines whenever HighlightText changes, so that the first
 * case-insensitive match of that text is drawn with the HighlightForeground and
 * HighlightBackground brushes. Only HighlightText registers a change callback, so changing the
 * brushes or Text alone does not redraw the highlight.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace DravoVia {   
    internal sealed class HighlightTextBlock:TextBlock {
        public static DependencyProperty HighlightForegroundProperty=DependencyProperty.Register("HighlightForeground",typeof(Brush),typeof(HighlightTextBlock));
        public static DependencyProperty HighlightBackgroundProperty=DependencyProperty.Register("HighlightBackground",typeof(Brush),typeof(HighlightTextBlock));
        public static DependencyProperty HighlightTextProperty=DependencyProperty.Register("HighlightText",typeof(string),typeof(HighlightTextBlock),new PropertyMetadata(_PropertyChanged));

        public Brush HighlightForeground {
            get { return (Brush)GetValue(HighlightForegroundProperty); }
            set { SetValue(HighlightForegroundProperty,value); }
        }

        public Brush HighlightBackground {
            get { return (Brush)GetValue(HighlightBackgroundProperty); }
            set { SetValue(HighlightBackgroundProperty,value); }
        }

        public string HighlightText {
            get { return (string)GetValue(HighlightTextProperty); }
            set { SetValue(HighlightTextProperty,value); }
        }

        private static void _PropertyChanged(DependencyObject d,DependencyPropertyChangedEventArgs e) {
            // A null highlight leaves the current inlines as they are, while an empty string still
            // goes on and matches at index 0.
            if(e.NewValue==null) { return; }
            var currentTextBlock=d as HighlightTextBlock;
            string content=currentTextBlock.Text.Trim();
            string newValue=e.NewValue.ToString().Trim();
            content=content.ToLower();
            newValue=newValue.ToLower();
            // Despite its name, this holds the trimmed text's length, which sizes the tail after
            // the match.
            int newValueLength=content.Length;
            int startIndex=content.IndexOf(newValue);
            // The match is found in lowercase, but the pieces are cut from the original-case text,
            // so the highlighted run keeps its own letters.
            content=currentTextBlock.Text.Trim();
            currentTextBlock.Inlines.Clear();
            if(startIndex>=0) {
                int searchLen=newValue.Length;
                int endIndex=startIndex+searchLen;
                currentTextBlock.Inlines.Add(content.Substring(0,startIndex));
                currentTextBlock.Inlines.Add(new Run {
                    Text=content.Substring(startIndex,searchLen),
                    Foreground=currentTextBlock.HighlightForeground,
                    Background=currentTextBlock.HighlightBackground
                });
                // Example: Text "Beam B1" and HighlightText "b1" give startIndex 5 and endIndex 7,
                // so the inlines are "Beam ", a highlighted "B1" and an empty tail of length 7
                // minus 7.
                currentTextBlock.Inlines.Add(content.Substring(endIndex,newValueLength-endIndex));
            }
            else {
                currentTextBlock.Inlines.Add(content);
            }
        }
    }
}
