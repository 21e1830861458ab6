#pragma warning disable CS1591
#pragma warning disable CS1573

using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    /// Abstract base for the definition of texture coordinates used by annotation surfaces.
    /// </summary>
    public abstract class IfcTextureCoordinate : IfcSuper
    {
        /// <summary>
        /// Created empty so that entries can be added to it without a null check first.
        /// </summary>
        public List<IfcAnnotationSurface> AnnotatedSurface = new List<IfcAnnotationSurface>();

        public IfcTextureCoordinate()
        {
        }

        /// <summary>
        /// This level has no attributes of its own, so every index is ignored.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
        }

        public override List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }
}
