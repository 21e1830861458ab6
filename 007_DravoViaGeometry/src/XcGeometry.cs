/*
 * Base class for geometry, holding colour, highlight, visibility and hit-test flags, a transform
 * with a lazily computed inverse, and lists of buffer and texture ids. Setting Transform drops the
 * cached inverse and raises NeedsOctreeUpdate; a real change to IsVisible raises
 * OnVisibilityChanged. HitTest and GetExtents return null unless overridden, so callers must
 * handle null.
 */
using System;

namespace DravoVia.Geometry
{
    public abstract class XcGeometry
    {
        #region Private Variables

        private XcColor drawColor = XcColor.Gray;
        private XcMatrix transform = XcMatrix.Identity;
        /// <summary>
        /// Cache for InvertedTransform; null means it must be computed again from transform.
        /// </summary>
        private XcMatrix? invertedTransform = null;
        private bool isVisible = true;
        private XcColor? overrideDrawColor = null;
        private bool hasDrawColor = false;
        private XcColor highlightColor = XcColor.DodgerBlue;
        private int entityId = -1;
        private bool hitTestable = true;
        private bool isHighlighted = false;
        private bool isTransparent = false;
        private bool isEssential = true;
        private byte drawnFlag = 0;
        private string tag;
        private bool isHitPriority = false;
        /// <summary>
        /// Start as empty arrays rather than null, so they can be iterated without a null check.
        /// </summary>
        private int[] buffersToDelete = new int[0];
        private int[] texturesToDelete = new int[0];

        #endregion

        #region Events

        public event EventHandler OnVisibilityChanged;

        public event EventHandler NeedsOctreeUpdate;

        #endregion

        #region Public Properties

        public virtual XcColor DrawColor
        {
            get { return this.drawColor; }
            // Any assignment marks HasDrawColor, even one that sets the colour it already had.
            set
            {
                this.drawColor = value;
                HasDrawColor = true;
            }
        }

        protected virtual void OnNeedsOctreeUpdate()
        {
            // Raised with null event args, unlike OnVisibilityChanged, which passes
            // EventArgs.Empty.
            NeedsOctreeUpdate?.Invoke(this, null);
        }

        public virtual XcColor? OverrideDrawColor
        {
            get { return this.overrideDrawColor; }
            set { this.overrideDrawColor = value; }
        }

        public bool HasDrawColor
        {
            get { return this.hasDrawColor; }
            set { this.hasDrawColor = value; }
        }

        public virtual XcColor HighlightColor
        {
            get { return this.highlightColor; }
            set { this.highlightColor = value; }
        }

        public int EntityId
        {
            get { return this.entityId; }
            set { this.entityId = value; }
        }

        public virtual bool IsVisible
        {
            get { return this.isVisible; }
            set
            {
                // The event fires only on a real change, so setting the same value twice raises it
                // once.
                if (value != this.isVisible)
                {
                    this.isVisible = value;
                    this.OnVisibilityChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }
        public virtual bool HitTestable
        {
            get { return this.hitTestable; }
            set { this.hitTestable = value; }
        }

        public virtual bool IsHighlighted
        {
            get { return this.isHighlighted; }
            set { this.isHighlighted = value; }
        }

        public virtual bool IsTransparent
        {
            get { return this.isTransparent; }
            set { this.isTransparent = value; }
        }
        
        public byte DrawnFlag
        {
            get { return this.drawnFlag; }
            set { this.drawnFlag = value; }
        }

        public bool IsEssential
        {
            get { return this.isEssential; }
            set { this.isEssential = value; }
        }

        public virtual XcMatrix Transform
        {
            get { return this.transform; }
            set
            {
                // Dropping the cached inverse makes InvertedTransform compute it from the new
                // matrix on the next read.
                this.transform = value;
                invertedTransform = null;
                OnNeedsOctreeUpdate();
            }
        }

        public XcMatrix InvertedTransform
        {
            get
            {
                // Inverted once for each Transform value and reused until Transform is set again.
                if (!this.invertedTransform.HasValue)
                {
                    this.invertedTransform = this.transform.Inverted();
                }
                return this.invertedTransform.Value;
            }
        }

        public string Tag
        {
            get { return this.tag; }
            set { this.tag = value; }
        }

        public bool IsHitPriority
        {
            get { return this.isHitPriority; }
            set { this.isHitPriority = value; }
        }

        /// <summary>
        /// Array of OpenGL buffers to delete when this geometry object is deleted
        /// </summary>
        public int[] BuffersToDelete
        {
            get { return this.buffersToDelete; }
            set { this.buffersToDelete = value; }
        }

        public int[] TexturesToDelete
        {
            get { return this.texturesToDelete; }
            set { this.texturesToDelete = value; }
        }

        #endregion

        #region Public Methods

        public virtual HitInfo HitTest(int x, int y, XcRay ray, ITransformUtils transformUtils)
        {
            // The default is never hit; derived types supply real tests.
            return null;
        }

        public virtual XcExtents GetExtents(bool useTransform = true)
        {
            return null;
        }
        
        #endregion

    }
}
