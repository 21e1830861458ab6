/*
 * Groups physical quantities for an element. Index 4 holds an optional measurement-method label
 * and index 5 a list of quantities, while IfcPropertySetDefinition handles indices 0 to 3.
 * GetAttributes appends the label and then the list object itself after the base entries.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    // ENTITY IfcElementQuantity
    //   SUBTYPE OF (IfcPropertySetDefinition);
    //      MethodOfMeasurement : OPTIONAL IfcLabel;
    //      Quantities          : LIST [1:?] OF IfcPhysicalQuantity;
    // END_ENTITY;

    public class IfcElementQuantity : IfcPropertySetDefinition
    {
        public IfcLabel MethodOfMeasurement; // optional
        /// <summary>
        /// Stays null until index 5 is parsed with a non-null value.
        /// </summary>
        public List<IfcPhysicalQuantity> Quantities; // [1:?]

        public IfcElementQuantity() : base() { }

        public override void Parse(Object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 4:
                    if (attribute != null)
                    {
                        if (attribute is IfcLabel) MethodOfMeasurement = attribute as IfcLabel;
                        else MethodOfMeasurement = new IfcLabel((string)attribute);
                    }
                    break;
                case 5:
                    // The raw value must be a List<Object> whose items are all
                    // IfcPhysicalQuantity: the foreach casts each item and throws
                    // InvalidCastException on any other kind, and a value that is not a
                    // List<Object> leaves objs null. Each call replaces the earlier list with a
                    // new one, so parsing index 5 twice keeps only the second set.
                    if (attribute != null)
                    {
                        List<Object> objs = attribute as List<Object>;
                        Quantities = new List<IfcPhysicalQuantity>();
                        foreach (IfcPhysicalQuantity obj in objs)
                        {
                            Quantities.Add(obj);
                        }
                    }
                    break;
                case 0:
                case 1:
                case 2:
                case 3:
                    base.Parse(attribute, atbIndex);
                    break;
            }
        }

        public override List<Object> GetAttributes()
        {
            var atbs = base.GetAttributes();
            atbs.Add(MethodOfMeasurement);
            atbs.Add(Quantities);
            return atbs;
        }
    }
}
