/*
 * Groups child geometry in one list so it can be handled as a single object. Most property setters
 * store the value on the group and then copy it to each child present at that moment; children
 * added later do not get earlier settings. Extents and hit tests merge the children's results.
 * Transform is copied unchanged, so each child's matrix is replaced by the group's own rather than
 * combined with it.
 */
using System.Collections.Generic;
using System.Linq;

namespace DravoVia.Geometry
{
    public class XcGeometryGroup : XcGeometry
    {
        #region Public Properties

        /// <summary>
        /// This is the live list, and adding or removing through it is how children are managed.
        /// </summary>
        public List<XcGeometry> Geometry
        {
            get { return this.geometry; }
        }
        
        #region Overrides
        
        public override bool HitTestable
        {
            get { return base.HitTestable; }
            // Like the other overrides below, this writes to the base first and then to each
            // current child; nested groups pass the value further down.
            set
            {
                base.HitTestable = value;
                foreach (XcGeometry geom in Geometry)
                {
                    geom.HitTestable = value;
                }
            }
        }

        public override XcColor DrawColor
        {
            get { return base.DrawColor; }
            set
            {
                base.DrawColor = value;
                foreach (XcGeometry geom in Geometry)
                {
                    geom.DrawColor = value;
                }
            }
        }

        public override XcColor? OverrideDrawColor
        {
            get { return base.OverrideDrawColor; }
            set
            {
                base.OverrideDrawColor = value;
                foreach (XcGeometry geom in Geometry)
                {
                    geom.OverrideDrawColor = value;
                }
            }
        }

        public override XcColor HighlightColor
        {
            get { return base.HighlightColor; }
            set
            {
                base.HighlightColor = value;
                foreach (XcGeometry geom in Geometry)
                {
                    geom.HighlightColor = value;
                }
            }
        }

        public override bool IsVisible
        {
            get { return base.IsVisible; }
            set
            {
                base.IsVisible = value;
                foreach (XcGeometry geom in Geometry)
                {
                    geom.IsVisible = value;
                }
            }
        }

        public override bool IsHighlighted
        {
            get { return base.IsHighlighted; }
            set
            {
                base.IsHighlighted = value;
                foreach (XcGeometry geom in Geometry)
                {
                    geom.IsHighlighted = value;
                }
            }
        }

        public override bool IsTransparent
        {
            // Read from the children, not the stored flag: true if any child is transparent, so an
            // empty group reports false even after being set true.
            get { return Geometry.Any(a => a.IsTransparent); }
            set
            {
                base.IsTransparent = value;
                foreach (XcGeometry geom in Geometry)
                {
                    geom.IsTransparent = value;
                }
            }
        }
        #endregion

        #endregion

        #region Private Variables
        /// <summary>
        /// Created once and never replaced, so Geometry always returns this same list.
        /// </summary>
        private List<XcGeometry> geometry = new List<XcGeometry>();

        #endregion

        #region Constructors

        public XcGeometryGroup()
        {
        }


        #endregion

        #region Public Methods

        public override XcExtents GetExtents(bool useTransform = true)
        {
            // Union of the children's boxes, skipping children that return null; an empty group
            // gives a new XcExtents with no points added.
            XcExtents ext = new XcExtents();
            foreach (XcGeometry geom in Geometry)
            {
                XcExtents geomExt = geom.GetExtents(useTransform);
                if (geomExt != null)
                    ext.AddExtents(geomExt);
            }

            return ext;
        }

        /// <summary>
        /// Gets the extents of everything in this group that is visible
        /// </summary>
        /// <param name="useTransform">Weather or not to transform what is returned</param>
        /// <returns>The combined extents</returns>
        public XcExtents GetVisibleExtents(bool useTransform)
        {
            XcExtents ext = new XcExtents();
            foreach (XcGeometry geom in Geometry)
            {
                // Nested groups are always searched, even when hidden, and only their visible
                // members count; other children are filtered by their own IsVisible.
                if (geom is XcGeometryGroup)
                    ext.AddExtents((geom as XcGeometryGroup).GetVisibleExtents(useTransform));
                else if (geom.IsVisible)
                    ext.AddExtents(geom.GetExtents(useTransform));
            }
            return ext;
        }
        #endregion

        #region Overridden Methods

        public override HitInfo HitTest(int x, int y, XcRay ray, ITransformUtils transformUtils)
        {
            HitInfo info = null;

            foreach (XcGeometry geom in Geometry)
            {

                // Children with HitTestable false are skipped. The nearest hit by Distance wins,
                // an equal distance keeps the earlier child, and the child's result is wrapped
                // with this group as Geometry.
                if (geom.HitTestable)
                {
                    HitInfo tmpInfo = geom.HitTest(x, y, ray, transformUtils);
                    if (tmpInfo != null)
                    {
                        if (info == null)
                        {
                            info = new HitInfo();
                            info.Geometry = this;
                            info.HitPoint = tmpInfo.HitPoint;
                            info.Distance = tmpInfo.Distance;
                            info.InnerHitInfo = tmpInfo;
                        }
                        else if (tmpInfo.Distance < info.Distance)
                        {
                            info.HitPoint = tmpInfo.HitPoint;
                            info.Distance = tmpInfo.Distance;
                            info.InnerHitInfo = tmpInfo;
                        }
                    }
                }
            }

            return info;
        }


        public override XcMatrix Transform
        {
            get
            {
                return base.Transform;
            }
            set
            {
                base.Transform = value;
                // Each child gets the same matrix through its own Transform setter, so any child
                // overrides of that setter run as well.
                foreach (XcGeometry geom in Geometry)
                {
                    geom.Transform = value;
                }
            }
        }

        public override string ToString()
        {
            // Lists each child's type name, e.g. a group holding a face and a mesh gives "Num
            // Items: 2 Types:  XcFace XcMesh" with two spaces after the colon.
            string ret = "Num Items: " + this.Geometry.Count.ToString() + " Types: ";
            for (int i = 0; i < this.Geometry.Count; i++)
            {
                XcGeometry geom = this.Geometry[i];
                ret += " " + geom.GetType().Name;
            }
            return ret;
        }

        #endregion
    }
}
