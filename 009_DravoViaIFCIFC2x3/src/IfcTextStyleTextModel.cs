#pragma warning disable CS1591
#pragma warning disable CS1573

using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    /// This entity collects together the group of attributes that refer to the text style associated to a text object. For example, it defines first-line indentation or line end justification.
    /// </summary>
    public class IfcTextStyleTextModel : IfcSuper, IfcTextStyleSelect
    {
        public IfcSizeSelect TextIndent; // Establishes the indentation into the first line of the paragraph
        public IfcTextAlignment TextAlign;
        public IfcTextDecoration TextDecoration;
        public IfcSizeSelect LetterSpacing; // The additional space added between characters
        public IfcSizeSelect WordSpacing; // The spaces between words
        public IfcTextTransformation TextTransform;
        public IfcSizeSelect LineHeight; // The height of a line of text

        public IfcTextStyleTextModel()
        {
        }

        /// <summary>
        /// All seven attributes belong to this class, so index 0 starts at TextIndent and the base
        /// gets none of them.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    if (attribute != null)
                    {
                        // Size values are cast to the select interface unchanged; any other object
                        // type throws.
                        TextIndent = (IfcSizeSelect)attribute;
                    }
                    break;
                case 1:
                    if (attribute != null)
                    {
                        string s = (string)attribute;
                        // Alignment, decoration and transformation must arrive as strings for
                        // their cast operators.
                        TextAlign = (IfcTextAlignment)s;
                    }
                    break;
                case 2:
                    if (attribute != null)
                    {
                        string s = (string)attribute;
                        TextDecoration = (IfcTextDecoration)s;
                    }
                    break;
                case 3:
                    if (attribute != null)
                    {
                        LetterSpacing = (IfcSizeSelect)attribute;
                    }
                    break;
                case 4:
                    if (attribute != null)
                    {
                        WordSpacing = (IfcSizeSelect)attribute;
                    }
                    break;
                case 5:
                    if (attribute != null)
                    {
                        string s = (string)attribute;
                        TextTransform = (IfcTextTransformation)s;
                    }
                    break;
                case 6:
                    if (attribute != null)
                    {
                        LineHeight = (IfcSizeSelect)attribute;
                    }
                    break;
            }
        }

        /// <summary>
        /// The output order follows Parse indices 0 to 6 exactly, so this list and the switch must
        /// be changed together.
        /// </summary>
        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(TextIndent);
            attributes.Add(TextAlign);
            attributes.Add(TextDecoration);
            attributes.Add(LetterSpacing);
            attributes.Add(WordSpacing);
            attributes.Add(TextTransform);
            attributes.Add(LineHeight);
            return attributes;
        }
    }
}
