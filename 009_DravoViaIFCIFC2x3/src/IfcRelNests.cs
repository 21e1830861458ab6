/*
 * Adds no fields of its own to the decomposition link from IfcRelDecomposes. Every index from 0 to
 * 5 is forwarded unchanged, so the whole, the parts and their IsDecomposedBy and Decomposes
 * back-links are all set by the base class.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcRelNests : IfcRelDecomposes
    {

        public IfcRelNests(){}

        public override void Parse(object attribute, int atbIndex)
        {
            // Indices above 5 fall through the switch and are dropped, even if a subclass of
            // IfcRelDecomposes would accept them.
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
                        base.Parse(attribute, atbIndex);
                        break;
                    }
                case 3:
                    {
                        base.Parse(attribute, atbIndex);
                        break;
                    }
                case 4:
                    {
                        base.Parse(attribute, atbIndex);
                        break;
                    }
                case 5:
                    {
                        base.Parse(attribute, atbIndex);
                        break;
                    }
            }
        }

        public override List<object> GetAttributes()
        {
            // The result is exactly the base list, since this class stores nothing extra.
            return base.GetAttributes();
        }
    }
}
