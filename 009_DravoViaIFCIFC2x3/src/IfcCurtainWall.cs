/*
 * Declares no fields beyond IfcBuildingElement. Parse hands indices 0 to 7 to the base, and
 * GetAttributes returns the base list as is.
 */
using System.Collections.Generic;
using DravoVia.Geometry;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcCurtainWall:IfcBuildingElement
    {
        public IfcCurtainWall()
        {}
        
        /// <summary>
        /// Only indices 0 to 7 are forwarded. Any other index matches no case, is dropped here and
        /// never reaches the base Parse.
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
            }
        }

        /// <summary>
        /// Nothing is appended, so the list this returns is exactly the one the base builds.
        /// </summary>
        public override List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }
}
