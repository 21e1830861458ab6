/*
 * Orders two processes: the relating process comes before the related one, optionally with a time
 * lag and a sequence kind. Indices 0 to 3 go to IfcRelConnects. Index 4 adds this relation to the
 * predecessor's IsPredecessorTo list, and index 5 adds it to the successor's IsSuccessorFrom list,
 * under IfcDocument.ConcListLock. Index 6 wraps the lag, and index 7 parses the enum from text.
 * GetAttributes returns the four fields in index order.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcRelSequence : IfcRelConnects
    {
        public IfcProcess RelatingProcess;
        public IfcProcess RelatedProcess;
        public IfcTimeMeasure TimeLag;
        public IfcSequenceEnum? SequenceType;

        public IfcRelSequence(){}

        public override void Parse(object attribute, int atbIndex)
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
                        if (attribute != null)
                        {
                            // The cast throws when the reference is not an IfcProcess. A null
                            // attribute leaves RelatingProcess unset and writes no back-link.
                            RelatingProcess = (IfcProcess)attribute;
                            lock (IfcDocument.ConcListLock) { if (attribute is IfcProcess)(attribute as IfcProcess).IsPredecessorTo.Add(this); }
                        }
                        break;
                    }
                case 5:
                    {
                        if (attribute != null)
                        {
                            // The same process may appear at both index 4 and index 5. It then
                            // lists this relation in both IsPredecessorTo and IsSuccessorFrom.
                            RelatedProcess = (IfcProcess)attribute;
                            lock (IfcDocument.ConcListLock) { if (attribute is IfcProcess)(attribute as IfcProcess).IsSuccessorFrom.Add(this); }
                        }
                        break;
                    }
                case 6:
                    {
                        if (attribute != null)
                        {
                            // A ready IfcTimeMeasure is kept as is. Otherwise the attribute must
                            // be a boxed double: 2.5 becomes new IfcTimeMeasure(2.5), while a
                            // boxed int throws InvalidCastException.
                            if (attribute is IfcTimeMeasure)
                            {
                                this.TimeLag = attribute as IfcTimeMeasure;
                            }
                            else
                            {
                                TimeLag = new IfcTimeMeasure((double)attribute);
                            }
                        }
                        break;
                    }
                case 7:
                    {
                        if (attribute != null)
                        {
                            // Enum.Parse matches the text exactly and case-sensitively, and throws
                            // ArgumentException for a name not in IfcSequenceEnum. It also accepts
                            // a numeric string and returns that value even if no member has it.
                            SequenceType = (IfcSequenceEnum)Enum.Parse(typeof(IfcSequenceEnum), attribute.ToString());
                        }
                        else SequenceType = null;
                        break;
                    }
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(this.RelatingProcess);
            attributes.Add(this.RelatedProcess);
            attributes.Add(this.TimeLag);
            // SequenceType is boxed as a nullable, so an unset kind is emitted as null.
            attributes.Add(this.SequenceType);

            return attributes;
        }
    }
}
