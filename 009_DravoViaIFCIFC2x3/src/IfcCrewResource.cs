/*
 * Adds no attributes of its own to IfcConstructionResource. Parse forwards indices 0 to 8 to the
 * base, and GetAttributes returns the base list unchanged, so this type differs from its base only
 * in class identity.
 */
using System.Collections.Generic;
using DravoVia.Geometry;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcCrewResource:IfcConstructionResource
    {
        public IfcCrewResource()
        {}
        
        /// <summary>
        /// An index above 8, or a negative one, matches no case and never reaches the base Parse.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch(atbIndex)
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
                case 8: 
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
