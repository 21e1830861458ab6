/*
 * Holds a property given as a table: two value lists, DefiningValues and DefinedValues, plus an
 * optional expression text and a unit for each list. Positions 0 and 1 go to IfcSimpleProperty.
 * Positions 2 and 3 copy lists, position 4 wraps a string into IfcText, and positions 5 and 6 cast
 * to IfcUnit. GetAttributes appends the five fields in that same order.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcPropertyTableValue: IfcSimpleProperty
    {
        // Attributes
        public List<IfcValue> DefiningValues;
        public List<IfcValue> DefinedValues;
        public IfcText Expression;
        public IfcUnit DefiningUnit;
        public IfcUnit DefinedUnit;

        // Constructor
        public IfcPropertyTableValue()
        {
        }

        // Overridden methods
        public override void Parse(Object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                {
                    base.Parse(attribute, atbIndex); 
                    break;
                }
                case 1:
                {
                    base.Parse(attribute, atbIndex); 
                    break;
                }
                case 2:
                {
                    if (attribute == null) break;
                    List<Object> attributes = attribute as List<Object>;
                    // Each list is copied element by element with a cast to IfcValue. Nothing
                    // compares the two lists' lengths, so a defining list of 3 values and a
                    // defined list of 2 values are both stored as given.
                    DefiningValues  = new List<IfcValue>();
                    foreach (IfcValue v in attributes)
                        DefiningValues.Add(v);
                    break;
                }                    
                case 3:
                {
                    if (attribute == null) break;
                    List<Object> attributes = attribute as List<Object>;
                    DefinedValues = new List<IfcValue>();
                    foreach (IfcValue v in attributes)
                        DefinedValues.Add(v);
                    break;
                }
                case 4:
                {
                    if (attribute == null) break;
                    // An IfcText is stored as is. A string such as "x*2" becomes new
                    // IfcText("x*2").
                    if (attribute is IfcText)
                        Expression = attribute as IfcText;
                    else
                        Expression = new IfcText((string) attribute);
                    break;
                }              
                case 5:
                {
                    if (attribute == null) break;
                    // Positions 5 and 6 are independent, so either unit may be set while the other
                    // stays null.
                    DefiningUnit = (IfcUnit) attribute;
                    break;
                }   
                case 6:
                {
                    if (attribute == null) break;
                    DefinedUnit = (IfcUnit) attribute;
                    break;
                }               
                
            }
        }
        public override List<Object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(DefiningValues);
            attributes.Add(DefinedValues);
            attributes.Add(Expression);
            attributes.Add(DefiningUnit);
            attributes.Add(DefinedUnit);
            return attributes;
        }
    }
}
