/*
 * Maps a shape-model representation entity onto its base class without adding fields of its own.
 * Parse forwards indices 0 to 3 to IfcShapeModel.Parse and ignores any other index, and
 * GetAttributes returns the base list unchanged. Field order and null handling are therefore
 * entirely those of the base class.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcTopologyRepresentation : IfcShapeModel 
    {
        public IfcTopologyRepresentation() : base() { }

        /// <summary>
        /// Every recognised index goes to the base, and an index above 3 leaves the object
        /// untouched without raising an error.
        /// </summary>
        override public void Parse(object attribute, int atbIndex)
        {
            // ENTITY IfcTopologyRepresentation
            switch (atbIndex)
            {
                // ATTRIBUTE ContextOfItems : IfcRepresentationContext;
                case 0:
                    base.Parse(attribute, atbIndex);
                    break;
                // ATTRIBUTE RepresentationIdentifier : OPTIONAL IfcLabel;
                case 1:
                    base.Parse(attribute, atbIndex);
                    break;
                // ATTRIBUTE RepresentationType : OPTIONAL IfcLabel;
                case 2:
                    base.Parse(attribute, atbIndex);
                    break;
                // ATTRIBUTE Items : SET [1:?] OF IfcRepresentationItem;
                case 3:
                    base.Parse(attribute, atbIndex);
                    break;
            }

        }

        override public List<object> GetAttributes()
        {
            return base.GetAttributes();
        }

    }
}
