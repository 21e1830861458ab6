/*
 * Shell type built on the connected face set that passes only index 0 to the base parser and adds
 * no attributes of its own.
 */
using System.Collections.Generic;
using DravoVia.IFC.IFC2x3;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcOpenShell : IfcConnectedFaceSet, IfcShell
    {
        public IfcOpenShell() { }

        public override void Parse(object attribute, int atbIndex)
        {
            if (atbIndex == 0) base.Parse(attribute, atbIndex);
        }

        public override List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }
}
