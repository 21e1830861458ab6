/*
 * Abstract base for resource objects that adds only the ResourceOf inverse list. Parse forwards
 * indices 0–4 to IfcObject and ignores higher ones. GetAttributes returns the base list unchanged,
 * so ResourceOf is never included from here.
 */
using System.Collections.Generic;
namespace DravoVia.IFC.IFC2x3
{
    public abstract class IfcResource : IfcObject
    {
        /// <summary>
        /// Starts empty, so other code can append assignments without a null check.
        /// </summary>
        public List<IfcRelAssignsToResource> ResourceOf = new List<IfcRelAssignsToResource>();

        public IfcResource()
        {

        }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    base.Parse(attribute, atbIndex);
                    break;
                case 1:
                    base.Parse(attribute, atbIndex);
                    break;
                case 2:
                    base.Parse(attribute, atbIndex);
                    break;
                case 3:
                    base.Parse(attribute, atbIndex);
                    break;
                case 4:
                    base.Parse(attribute, atbIndex);
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }
}
