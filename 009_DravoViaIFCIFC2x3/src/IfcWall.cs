using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcWall : IfcBuildingElement 
    {
        // Even though walls might be represented in 3D, the concept of being a wall does not change if represented in 2D. 
        // In 2D representations, the wall thickness applies to each geometric representation of a wall; therefore, it is envisioned that many CAD implementations might interpret a line representation of a wall as a thick line.

        public IfcWall() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            // ENTITY IfcWall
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
                case 5:
                    base.Parse(attribute, atbIndex);
                    break;
                case 6:
                    base.Parse(attribute, atbIndex);
                    break;
                case 7:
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
