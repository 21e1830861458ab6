using DravoVia.Geometry;

namespace DravoVia.Core
{
    /// <summary>
    /// An object to work with information about document geometry.
    /// </summary>
    public static class XcGeometryBuilder
    {
        /// <summary>
        /// Method that builds the given document. 
        /// </summary>
        /// <param name="doc"> XcDoc. See <see cref="XcDoc"/>. </param>
        public static void Build(XcDoc doc)
        {
            // Add associated geometry
            foreach (XcTree tree in doc.Trees)
            {
                foreach (XcEntity item in tree.Items)
                {
                    Build(item, doc);
                }
            }
        }

        /// <summary>
        /// Method that builds the given entity. 
        /// </summary>
        /// <param name="ent"> XcEntity. See <see cref="XcEntity"/>. </param>
        /// <param name="doc"> XcDoc. See <see cref="XcDoc"/>. </param>
        public static void Build(XcEntity ent, XcDoc doc)
        {
            // now add children
            foreach (XcEntity e in ent.Children)
            {
                Build(e, doc);
            }
        }
    }
}
