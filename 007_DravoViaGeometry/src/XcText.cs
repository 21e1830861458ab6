/*
 * Holds a text string with its height and color, raising NeedsRebuild whenever one of them
 * actually changes. Placement and width are delegated to an inner XcImage, so Position reads and
 * writes that image and TextWidth reports its width.
 */
namespace DravoVia.Geometry
{
    public class XcText : XcGeometry
    {
        public bool NeedsRebuild { get => _needsRebuild; set => _needsRebuild = value; }
        /// <summary>
        /// Setting text will set NeedsRebuild to true
        /// </summary>
        public string Text
        {
            get => _text; set
            {
                // Assigning an equal value leaves the flag alone, so repeated identical updates
                // cause no rebuild.
                if (_text != value)
                {
                    _text = value;
                    _needsRebuild = true;
                }
            }
        }

        /// <summary>
        /// Setting text height will set NeedsRebuild to true
        /// </summary>
        public float TextHeight
        {
            get => _textHeight; set
            {
                if (_textHeight != value)
                {
                    _textHeight = value;
                    _needsRebuild = true;
                }
            }
        }

        /// <summary>
        /// Setting text color will set NeedsRebuild to true
        /// </summary>
        public XcColor TextColor
        {
            get => _textColor; set
            {
                if (_textColor != value)
                {
                    _textColor = value;
                    _needsRebuild = true;
                }
            }
        }

        public XcVector3 Position { get => _image.Position; set => _image.Position = value; }

        public float TextWidth { get => _image.Width; }

        public XcImage Image { get => _image; }

        #region PRIVATE
        /// <summary>
        /// Starts true so the first consumer builds the text before any property is set.
        /// </summary>
        private bool _needsRebuild = true;

        private string _text = string.Empty;

        private float _textHeight = 20;

        private XcColor _textColor = XcColor.Black;

        private XcImage _image = new XcImage();
        #endregion

        public XcText() { }

        public void SetText(string text, XcColor textColor)
        {
            _text = text;
            // This overload stores -1 as the height; the other overload stores the caller's
            // height, and both always raise the rebuild flag even when nothing changed.
            _textHeight = -1;
            _textColor = textColor;

            _needsRebuild = true;
        }

        public void SetText(string text, float textHeight, XcColor textColor)
        {
            _text = text;
            _textHeight = textHeight;
            _textColor = textColor;

            _needsRebuild = true;
        }
    }
}
