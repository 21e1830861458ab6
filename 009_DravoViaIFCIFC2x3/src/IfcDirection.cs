using System.Collections.Generic;
using static DravoVia.IFC.IfcEntityHandler;
using static DravoVia.IFC.IfcDocument;
using static DravoVia.IFC.IfcEnums;

namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    /// Direction given by a list of ratios, stored as doubles.
    /// </summary>
    public class IfcDirection : IfcGeometricRepresentationItem, IfcOrientationSelect, IfcVectorOrDirection
    {
        public List<double> DirectionRatios;

        public IfcDirection() : base()
            {
            }

            public override void Parse(dynamic attribute, int atbIndex)
            {
                // A null attribute leaves DirectionRatios null, which GetAttributes then writes
                // back as null.
                if (atbIndex == 0 && attribute != null)
                {
                    List<dynamic> valuslist = attribute as List<dynamic>;
                    this.DirectionRatios = new List<double>();
                    // Each element is cast to double; a non-numeric element throws and stops the
                    // loop.
                    foreach (double itm in valuslist)
                    {
                        this.DirectionRatios.Add(itm);
                    }
                }
            
        }

        /// <summary>
        /// The single attribute follows the base attributes.
        /// </summary>
        public override List<dynamic> GetAttributes()
        {
            List<dynamic> attributeList = base.GetAttributes();
            attributeList.Add(this.DirectionRatios);
            return attributeList;
        }
    }
}
