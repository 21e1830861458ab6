/*
 * Holds the relationship lists shared by object definitions and routes attribute parsing and
 * listing to the base class. Parse forwards indices 0 to 3 to the base and drops any other index,
 * and GetAttributes adds nothing of its own.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public abstract class IfcObjectDefinition : IfcRoot
    {
        /// <summary>
        /// The four relationship lists start empty. Parse never writes them, and GetAttributes
        /// never returns them.
        /// </summary>
        public List<IfcRelAssigns> HasAssignments = new List<IfcRelAssigns>();
        public List<IfcRelDecomposes> IsDecomposedBy = new List<IfcRelDecomposes>();
        public List<IfcRelDecomposes> Decomposes = new List<IfcRelDecomposes>();
        public List<IfcRelAssociates> HasAssociations = new List<IfcRelAssociates>();
        public IfcObjectDefinition() { }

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
            }

        }

        public override List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }
}
