/*
 * Extends a one-direction repeat factor with a second vector. Parse gives index 0 to the base and
 * stores index 1 itself. GetAttributes appends SecondRepeatFactor after the base list, matching
 * the parse order.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcTwoDirectionRepeatFactor : IfcOneDirectionRepeatFactor 
    {
        // ATTRIBUTE SecondRepeatFactor : IfcVector;
        // END_ENTITY;

        #region ATTRIBUTE

        public IfcVector SecondRepeatFactor;

        #endregion

        public IfcTwoDirectionRepeatFactor() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                // ENTITY IfcTwoDirectionRepeatFactor 
                // ATTRIBUTE RepeatFactor : IfcVector;
                case 0:
                    base.Parse(attribute, atbIndex);
                    break;
                // ATTRIBUTE SecondRepeatFactor : IfcVector;
                case 1:
                    if (attribute != null)
                    {
                        // This is a direct cast, so the attribute must already be an IfcVector. A
                        // null attribute leaves SecondRepeatFactor unchanged.
                        this.SecondRepeatFactor = (IfcVector)attribute;
                    }
                    break;

            }
        }

        override public List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(this.SecondRepeatFactor);
            return attributes;
        }

    }
}
