using System.Text;

namespace DravoVia.Core
{
    /// <summary>
    /// An object that stores location, rotation, and other position information relative to a document's native origin & orientation
    /// </summary>
    public class XcFormPosition
    {
        /// <summary>
        /// Offset in X direction.
        /// </summary>
        public float FormOffsetX { get => _formOffsetX; set => _formOffsetX = value; }

        /// <summary>
        /// Offset in Y direction.
        /// </summary>
        public float FormOffsetY { get => _formOffsetY; set => _formOffsetY = value; }

        /// <summary>
        /// Offset in Z direction.
        /// </summary>
        public float FormOffsetZ { get => _formOffsetZ; set => _formOffsetZ = value; }

        /// <summary>
        /// Rotation of the form.
        /// </summary>
        public float FormRotation { get => _formRotation; set => _formRotation = value; }

        /// <summary>
        /// Whether the form is flipped or not.
        /// </summary>
        public bool FormFlipped { get => _formFlipped; set => _formFlipped = value; }

        #region Fields
        private float _formOffsetX;
        private float _formOffsetY;
        private float _formOffsetZ;
        private float _formRotation;
        private bool _formFlipped;
        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public XcFormPosition() { }

        /// <summary>
        /// Initializes a position from a string whose values are separated by
        /// <see cref="XcEntity.CustomDataStringDelimiter"/>.
        /// </summary>
        /// <param name="customDataString"></param>
        public XcFormPosition(string customDataString)
        {
            string[] res = customDataString.Split(XcEntity.CustomDataStringDelimiter[0]);

            FormOffsetX = float.Parse(res[0]);
            FormOffsetY = float.Parse(res[1]);
            FormOffsetZ = float.Parse(res[2]);
            FormRotation = float.Parse(res[3]);
            FormFlipped = bool.Parse(res[4]);
        }

        /// <summary>
        /// Convert Additional Position Data into a readable string.
        /// </summary>
        /// <returns>
        /// A string, which contains information about:
        /// <list type="bullet">
        /// <item>A <see cref="XcFormPosition"/> offset from the document's native offset.</item>
        /// <item>A <see cref="XcFormPosition"/> rotation from the document's native offset.</item>
        /// <item>A <see cref="XcFormPosition"/> flipped value from the document's native offset.</item>
        /// </list>
        /// </returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append($"{FormOffsetX}{XcEntity.CustomDataStringDelimiter}");
            sb.Append($"{FormOffsetY}{XcEntity.CustomDataStringDelimiter}");
            sb.Append($"{FormOffsetZ}{XcEntity.CustomDataStringDelimiter}");
            sb.Append($"{FormRotation}{XcEntity.CustomDataStringDelimiter}");
            sb.Append($"{FormFlipped}");
            return sb.ToString();
        }
    }
}
