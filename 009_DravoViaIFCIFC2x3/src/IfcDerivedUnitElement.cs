/*
 * Pairs a named unit with an integer exponent, read at indices 0 and 1 and appended in that order
 * after the base list.
 */
using System;
using System.Collections.Generic;
using DravoVia.Geometry;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcDerivedUnitElement:IfcSuper
    {
        public IfcNamedUnit Unit;
        /// <summary>
        /// A plain Int64, so if index 1 is never parsed or is null, it stays 0 and GetAttributes
        /// reports 0, not null.
        /// </summary>
        public Int64 Exponent;
        
        public IfcDerivedUnitElement()
        {}
        
        public override void Parse(object attribute, int atbIndex)
        {
            switch(atbIndex)
            {
                case 0: 
                    if(attribute != null)
                        Unit = (IfcNamedUnit)attribute;
                    break;
                case 1: 
                    // Convert.ToInt64 accepts numeric types and numeric strings, and rounds
                    // fractions to the nearest even integer: 2.5 becomes 2 and 3.5 becomes 4.
                    if(attribute != null)
                        Exponent = Convert.ToInt64(attribute);
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(Unit);
            attributes.Add(Exponent);
            return attributes;
        }
    }
}
