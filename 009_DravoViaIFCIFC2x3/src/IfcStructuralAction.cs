/*
 * Abstract base for structural actions. Parse forwards indices 0 to 8 to IfcStructuralActivity,
 * reads a flag at 9 and a causing reaction at 10. It also records this action in the reaction's
 * Causes list, so the link can be followed both ways. GetAttributes appends the flag and the
 * reaction after the base list.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public abstract class IfcStructuralAction : IfcStructuralActivity
    {
        /// <summary>
        /// This is a plain bool, so a flag that is never parsed reads as false.
        /// </summary>
        public bool DestabilizingLoad;
        public IfcStructuralReaction CausedBy;

        public IfcStructuralAction() : base() { }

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
                    base.Parse(attribute, atbIndex);
                    return;
                case 8:
                    base.Parse(attribute, atbIndex);
                    return;
                case 9:
                    if (attribute != null)
                    {
                        // Only T or TRUE in any letter case give true, so "t" or "True" give true
                        // and "F" gives false. Null keeps the earlier value.
                        DestabilizingLoad = false;
                        if (attribute.ToString().ToUpper() == "T" || attribute.ToString().ToUpper() == "TRUE")
                            DestabilizingLoad = true;                        
                    }

                    return;
                case 10:
                    if (attribute != null)
                    {
                        // The cast runs first, so a non-null value of another type throws
                        // InvalidCastException before the back-link is made.
                        CausedBy = (IfcStructuralReaction)attribute;
                        // The shared IfcDocument.ConcListLock serialises this add with other Parse
                        // calls that take the same lock. Several actions may point at one
                        // reaction, and List is not thread-safe.
                        lock (IfcDocument.ConcListLock)
                        {
                            if (attribute is IfcStructuralReaction)
                                (attribute as IfcStructuralReaction).Causes.Add(this);
                        }
                    }
                    return;
                default:
                    return;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> s = base.GetAttributes();
            s.Add(DestabilizingLoad);
            // The flag is boxed as bool and follows the base entries, before the reaction,
            // matching indices 9 and 10.
            s.Add(CausedBy);
            return s;
        }
    }
}
