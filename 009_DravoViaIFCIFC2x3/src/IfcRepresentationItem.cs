/*
 * Abstract base for representation items. Parse ignores every index and does not call the base,
 * GetAttributes returns the base list, and the two inverse lists start empty.
 */
using System.Collections.Generic;
namespace DravoVia.IFC.IFC2x3
{
    public abstract class IfcRepresentationItem : IfcSuper, IfcLayeredItem
    {
        public List<IfcPresentationLayerAssignment> LayerAssignments = new List<IfcPresentationLayerAssignment>();
        public List<IfcStyledItem> StyledByItem = new List<IfcStyledItem>();

        public IfcRepresentationItem()
        {

        }

        public override void Parse(object attribute, int atbIndex)
        {
        }

        public override List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }
}
