/*
 * Builds a unit from a list of unit elements, a unit-type enum and a user-defined label. Parse
 * reads them at indices 0 to 2, and GetAttributes appends them after the base list. Each
 * IfcDerivedUnitElement pairs one named unit with an exponent.
 */
using System;
using System.Collections.Generic;
using DravoVia.Geometry;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcDerivedUnit:IfcSuper, IfcUnit
    {
        public List<IfcDerivedUnitElement> Elements;
        public IfcDerivedUnitEnum? UnitType;
        public IfcLabel UserDefinedType;
        
        public IfcDerivedUnit()
        {}
        
        public override void Parse(object attribute, int atbIndex)
        {
            switch(atbIndex)
            {
                case 0: 
                    // The value must be a List<object>. Its items are cast to
                    // IfcDerivedUnitElement and copied, in order, into a new list that replaces
                    // any previous one.
                    if(attribute != null)
                    {
                        List<object> _Elements = attribute as List<object>;
                        Elements = new List<IfcDerivedUnitElement>();
                        foreach(IfcDerivedUnitElement _Elements_Item in _Elements)
                        {
                            Elements.Add(_Elements_Item);
                        }
                    }
                    break;
                case 1: 
                    // A null resets UnitType to null. Other values are matched by name through a
                    // case-sensitive Enum.Parse, which throws ArgumentException for a name the
                    // enum does not define.
                    if(attribute != null)
                        UnitType = (IfcDerivedUnitEnum)Enum.Parse(typeof(IfcDerivedUnitEnum), attribute.ToString());
                    else
                        UnitType = null;
                    break;
                case 2: 
                    // An IfcLabel is reused directly; a string is wrapped in a new one.
                    if(attribute != null)
                    {
                        if(attribute is IfcLabel)
                            UserDefinedType = attribute as IfcLabel;
                        else
                            UserDefinedType = new IfcLabel((String)attribute);
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(Elements);
            attributes.Add(UnitType);
            attributes.Add(UserDefinedType);
            return attributes;
        }
    }
}
