/*
 * Links two draughting callouts and records the link on both of them during parsing. Position 0 is
 * the name, 1 the description, 2 the relating callout and 3 the related callout. Setting either
 * callout also appends this relationship to that callout's inverse list, so parsing changes
 * objects other than this one. GetAttributes returns the four fields after the base attributes in
 * the same order.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    ///  \param Name
    /// \param Description
    /// \param RelatingDraughtingCallout
    /// \param RelatedDraughtingCallout
    /// </summary>
    public class IfcDraughtingCalloutRelationship : IfcSuper
    {
        /*Name: OPTIONAL IfcLabel;
Description: OPTIONAL IfcText;
RelatingDraughtingCallout: IfcDraughtingCallout;
RelatedDraughtingCallout : IfcDraughtingCallout;*/

        public IfcLabel Name;
        public IfcText Description;
        public IfcDraughtingCallout RelatingDraughtingCallout;
        public IfcDraughtingCallout RelatedDraughtingCallout;

        public IfcDraughtingCalloutRelationship() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    if (attribute != null)
                    {
                        // A label may arrive already wrapped or as a raw string. The string cast
                        // throws InvalidCastException for any other type.
                        if (attribute is IfcLabel)
                            Name = attribute as IfcLabel;
                        else
                            Name = new IfcLabel((string)attribute);
                    }
                    break;
                case 1:
                    if (attribute != null)
                    {
                        if (attribute is IfcText)
                            Description = attribute as IfcText;
                        else
                            Description = new IfcText((string)attribute);
                    }
                    break;
                case 2:
                    if (attribute != null)
                    {
                        // The direct cast throws InvalidCastException before the lock is taken
                        // when the attribute is not a callout.
                        RelatingDraughtingCallout = (IfcDraughtingCallout)attribute;
                        // The inverse lists are plain List objects that other relationships may
                        // append to at the same time, so the shared IfcDocument.ConcListLock
                        // serialises the Add. Parsing the same position twice appends this
                        // relationship twice.
                        lock (IfcDocument.ConcListLock)
                        {
                            if (attribute is IfcDraughtingCallout)
                                (attribute as IfcDraughtingCallout).IsRelatedToCallout.Add(this);
                        }
                    }
                    break;
                case 3:
                    if (attribute != null)
                    {
                        RelatedDraughtingCallout = (IfcDraughtingCallout)attribute;
                        // The related callout records this relationship in IsRelatedFromCallout,
                        // while the relating callout above records it in IsRelatedToCallout.
                        lock (IfcDocument.ConcListLock)
                        {
                            if (attribute is IfcDraughtingCallout)
                                (attribute as IfcDraughtingCallout).IsRelatedFromCallout.Add(this);
                        }
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(Name);
            attributes.Add(Description);
            attributes.Add(RelatingDraughtingCallout);
            attributes.Add(RelatedDraughtingCallout);
            return attributes;
        }
    }

}
