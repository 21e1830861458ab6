/*
 * Abstract base for structural activities. Parse forwards indices 0 to 6 to IfcProduct and stores
 * the applied load at 7 and a global or local enum at 8, and GetAttributes appends those two after
 * the base list. Subclasses such as IfcStructuralAction call this for indices 0 to 8 and read 9
 * onward themselves.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public abstract class IfcStructuralActivity : IfcProduct
    {
        public IfcStructuralLoad AppliedLoad;
        public IfcGlobalOrLocalEnum? GlobalOrLocal;

        /// <summary>
        /// Parse does not set this field and GetAttributes does not include it, so it stays null
        /// unless other code assigns it.
        /// </summary>
        public IfcRelConnectsStructuralActivity AssignedToStructuralItem;

        public IfcStructuralActivity() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    base.Parse(attribute, atbIndex);
                    return;
                case 1:
                    base.Parse(attribute, atbIndex);
                    return;
                case 2:
                    base.Parse(attribute, atbIndex);
                    return;
                case 3:
                    base.Parse(attribute, atbIndex);
                    return;
                case 4:
                    base.Parse(attribute, atbIndex);
                    return;
                case 5:
                    base.Parse(attribute, atbIndex);
                    return;
                case 6:
                    base.Parse(attribute, atbIndex);
                    return;
                case 7:
                    if (attribute != null)
                    {
                        // This is a direct cast, so a value of another type throws
                        // InvalidCastException. Null keeps the earlier load.
                        AppliedLoad = (IfcStructuralLoad)attribute;
                    }
                    return;
                case 8:
                    // Null clears the enum. Other text must exactly name a member, or Enum.Parse
                    // throws ArgumentException.
                    if (attribute == null)
                        GlobalOrLocal = null;
                    else
                        GlobalOrLocal = (IfcGlobalOrLocalEnum)Enum.Parse(typeof(IfcGlobalOrLocalEnum), attribute.ToString());
                    return;
                default:
                    return;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> s = base.GetAttributes();
            s.Add(AppliedLoad);
            s.Add(GlobalOrLocal);
            return s;
        }
    }
}
