/*
 * Holds a flat image: a texture id, raw bitmap bytes, an anchor position, a width and a
 * width-to-height aspect. A rebuild flag starts true and is raised again whenever new bytes are
 * assigned. Height is never stored; GetHeight derives it.
 */
namespace DravoVia.Geometry
{
    public class XcImage : XcGeometry
    {
        public int TextureId { get => _textureId; set => _textureId = value; }
        /// <summary>
        /// Assigning Transform to itself runs the Transform setter, so an override such as
        /// XcImage3d's can drop cached extents.
        /// </summary>
        public float Aspect { get => _aspect; set { _aspect = value; Transform = Transform; } }

        public XcVector3 Position { get => _position; set { _position = value; Transform = Transform; } }

        public float Width { get => _width; set { _width = value; Transform = Transform; } }

        public bool NeedsRebuild { get => _needsRebuild; set => _needsRebuild = value; }

        /// <summary>
        /// Setting the image bytes will set NeedsRebuild to true
        /// </summary>
        public byte[] BitmapImageBytes
        {
            get => _bitmapImageBytes; set
            {
                _bitmapImageBytes = value;
                NeedsRebuild = true;
            }
        }

        #region PROTECTED
        protected int _textureId = -1;

        protected float _aspect = -1;

        protected XcVector3 _position = new XcVector3(0, 0, 0);

        protected float _width = 5;

        protected bool _needsRebuild = true;

        protected byte[] _bitmapImageBytes = new byte[0];

        #endregion

        public XcImage() { }

        public float GetHeight()
        {
            // Width 5 and aspect 2 give 2.5; the default aspect -1 gives -5, and aspect 0 gives
            // infinity under float division.
            return _width / _aspect;
        }       
    }
}
