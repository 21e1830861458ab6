/*
 * A unit holding only a currency, parsed from enum text at index 0.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcMonetaryUnit : IfcSuper, IfcUnit
    {
        public IfcCurrencyEnum? Currency;

        public IfcMonetaryUnit() {}

        public override void Parse(object attribute, int atbIndex)
        {
            // Only index 0 is read and any other index is ignored; a null attribute clears
            // Currency, while other text must name an IfcCurrencyEnum member.
            if (atbIndex == 0)
            {
                if (attribute == null)
                {
                    Currency = null;
                }
                else
                {Currency = (IfcCurrencyEnum)System.Enum.Parse(typeof(IfcCurrencyEnum), attribute.ToString());}
            }
        }

        public override List<object> GetAttributes()
        {
            var baseAttributes = base.GetAttributes();
            baseAttributes.Add(Currency);
            return baseAttributes;
        }

    }
}
