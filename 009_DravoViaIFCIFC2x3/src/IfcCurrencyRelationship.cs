/*
 * Holds two monetary-unit references, an exchange ratio, a date-and-time object and a library
 * reference. Parse reads them at indices 0 to 4, one per call, and GetAttributes appends them
 * after the base list in that same order.
 */
using System;
using System.Collections.Generic;
using DravoVia.Geometry;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcCurrencyRelationship:IfcSuper
    {
        public IfcMonetaryUnit RelatingMonetaryUnit;
        public IfcMonetaryUnit RelatedMonetaryUnit;
        public IfcPositiveRatioMeasure ExchangeRate;
        public IfcDateAndTime RateDateTime;
        public IfcLibraryInformation RateSource;
        
        public IfcCurrencyRelationship()
        {}
        
        public override void Parse(object attribute, int atbIndex)
        {
            switch(atbIndex)
            {
                case 0: 
                    if(attribute != null)
                        RelatingMonetaryUnit = (IfcMonetaryUnit)attribute;
                    break;
                case 1: 
                    if(attribute != null)
                        RelatedMonetaryUnit = (IfcMonetaryUnit)attribute;
                    break;
                case 2: 
                    // The ratio arrives either already wrapped or as a boxed double. A raw 1.1
                    // becomes a new IfcPositiveRatioMeasure holding 1.1, while a boxed integer
                    // fails the unboxing cast with InvalidCastException.
                    if(attribute != null)
                    {
                        if(attribute is IfcPositiveRatioMeasure)
                            ExchangeRate = attribute as IfcPositiveRatioMeasure;
                        else
                            ExchangeRate = new IfcPositiveRatioMeasure((Double)attribute);
                    }
                    break;
                case 3: 
                    // The date-and-time value is a separate IfcDateAndTime instance, so its date
                    // and time parts are read from that object, not from this one.
                    if(attribute != null)
                        RateDateTime = (IfcDateAndTime)attribute;
                    break;
                case 4: 
                    if(attribute != null)
                        RateSource = (IfcLibraryInformation)attribute;
                    break;
            }
        }

        /// <summary>
        /// Fields never parsed are appended as null, so the list always gains exactly five entries
        /// after the base ones.
        /// </summary>
        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(RelatingMonetaryUnit);
            attributes.Add(RelatedMonetaryUnit);
            attributes.Add(ExchangeRate);
            attributes.Add(RateDateTime);
            attributes.Add(RateSource);
            return attributes;
        }
    }
}
