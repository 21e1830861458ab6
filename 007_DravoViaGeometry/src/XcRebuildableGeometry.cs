/*
 * Rebuild calls OnNeedsOctreeUpdate, clears NeedsRebuild and then runs the OnRebuild hook, but
 * only while NeedsRebuild or AlwaysRebuild is set.
 */
namespace DravoVia.Geometry
{
    public class XcRebuildableGeometry : XcGeometryGroup
    {
        public bool NeedsRebuild
        {
            get { return _needsRebuild; }
            set { _needsRebuild = value; }
        }
        private bool _needsRebuild = false;

        public bool AlwaysRebuild
        {
            get { return _alwaysRebuild; }
            set { _alwaysRebuild = value; }
        }
        private bool _alwaysRebuild = false;

        public void Rebuild()
        {
            if (NeedsRebuild || AlwaysRebuild)
            {
                OnNeedsOctreeUpdate();
                // The flag is cleared before OnRebuild, so a flag the hook sets again stays set.
                NeedsRebuild = false;
                OnRebuild();
            }
        }

        protected virtual void OnRebuild()
        {

        }
    }
}
