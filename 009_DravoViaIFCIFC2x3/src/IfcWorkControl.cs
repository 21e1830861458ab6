/*
 * Abstract base, extended by IfcWorkPlan and IfcWorkSchedule, that reads control attributes 5 to
 * 14 on top of the base control's 0 to 4. Parse turns each raw value into a typed field, wrapping
 * strings and doubles in identifier, label or time-measure objects and casting date selections and
 * persons directly. GetAttributes returns the base list followed by the ten fields in index order.
 * A null attribute leaves each field as it was, except the work control type, which is reset to
 * null.
 */
using System;
using System.Collections.Generic;

using DravoVia.Geometry;

namespace DravoVia.IFC.IFC2x3
{
    public abstract class IfcWorkControl : IfcControl
    {
        public IfcIdentifier Identifier;
        public IfcDateTimeSelect CreationDate;
        /// <summary>
        /// Rebuilt as a new list each time index 7 is parsed, so earlier creators are dropped
        /// rather than merged.
        /// </summary>
        public List<IfcPerson> Creators;
        public IfcLabel Purpose;
        public IfcTimeMeasure Duration;
        public IfcTimeMeasure TotalFloat;
        public IfcDateTimeSelect StartTime;
        public IfcDateTimeSelect FinishTime;
        public IfcWorkControlTypeEnum? WorkControlType;
        public IfcLabel UserDefinedControlType;

        public IfcWorkControl()
        {
        }

        /// <summary>
        /// Indices outside 0 to 14 match no case and are ignored.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    base.Parse(attribute, atbIndex);
                    break;
                case 1:
                    base.Parse(attribute, atbIndex);
                    break;
                case 2:
                    base.Parse(attribute, atbIndex);
                    break;
                case 3:
                    base.Parse(attribute, atbIndex);
                    break;
                case 4:
                    base.Parse(attribute, atbIndex);
                    break;
                case 5:
                    if (attribute != null)
                    {
                        // An IfcIdentifier is kept by reference; otherwise the value must be a
                        // string, and a non-string such as a boxed number throws
                        // InvalidCastException.
                        if (attribute is IfcIdentifier)
                        {
                            this.Identifier = attribute as IfcIdentifier;
                        }
                        else
                        {
                            this.Identifier = new IfcIdentifier((string)attribute);
                        }
                    }
                    break;
                case 6:
                    if (attribute != null)
                    {
                        // The value must already be an IfcDateTimeSelect, or the cast throws
                        // InvalidCastException.
                        this.CreationDate = (IfcDateTimeSelect)attribute;
                    }
                    break;
                case 7:
                    if (attribute != null)
                    {
                        // The attribute must be a List<Object>: any other type makes 'as' yield
                        // null, and the foreach then throws NullReferenceException. Each element
                        // is cast to IfcPerson, so a non-person throws InvalidCastException, a
                        // null element is added as null, and an empty list gives an empty Creators
                        // list.
                        List<Object> objects = attribute as List<Object>;
                        this.Creators = new List<IfcPerson>();
                        foreach (IfcPerson ifcPerson in objects)
                        {
                            this.Creators.Add(ifcPerson);
                        }
                    }
                    break;
                case 8:
                    if (attribute != null)
                    {
                        if (attribute is IfcLabel)
                        {
                            this.Purpose = attribute as IfcLabel;
                        }
                        else
                        {
                            this.Purpose = new IfcLabel((string)attribute);
                        }
                    }
                    break;
                case 9:
                    if (attribute != null)
                    {
                        // Time measures accept an IfcTimeMeasure as it is, or a boxed double; for
                        // example, 3600.0 becomes a new IfcTimeMeasure holding 3600.
                        if (attribute is IfcTimeMeasure)
                        {
                            this.Duration = attribute as IfcTimeMeasure;
                        }
                        else
                        {
                            this.Duration = new IfcTimeMeasure((double)attribute);
                        }
                    }
                    break;
                case 10:
                    if (attribute != null)
                    {
                        if (attribute is IfcTimeMeasure)
                        {
                            this.TotalFloat = attribute as IfcTimeMeasure;
                        }
                        else
                        {
                            this.TotalFloat = new IfcTimeMeasure((double)attribute);
                        }
                    }
                    break;
                case 11:
                    if (attribute != null)
                    {
                        this.StartTime = (IfcDateTimeSelect)attribute;
                    }
                    break;
                case 12:
                    if (attribute != null)
                    {
                        this.FinishTime = (IfcDateTimeSelect)attribute;
                    }
                    break;
                case 13:
                    // Unlike the other cases, a null attribute here clears the field. Non-null
                    // text must name an enum member with exact case, or be numeric; otherwise
                    // Enum.Parse throws.
                    if (attribute != null)
                    {
                        this.WorkControlType = (IfcWorkControlTypeEnum)Enum.Parse(typeof(IfcWorkControlTypeEnum), attribute.ToString());
                    }
                    else
                    {
                        this.WorkControlType = null;
                    }
                    break;
                case 14:
                    if (attribute != null)
                    {
                        if (attribute is IfcLabel)
                        {
                            this.UserDefinedControlType = attribute as IfcLabel;
                        }
                        else
                        {
                            this.UserDefinedControlType = new IfcLabel((string)attribute);
                        }
                    }
                    break;
            }
        }

        public override List<Object> GetAttributes()
        {
            List<Object> list = base.GetAttributes();
            list.Add(this.Identifier);
            list.Add(this.CreationDate);
            // Creators is added as one list object, not flattened, so it fills a single entry.
            list.Add(this.Creators);
            list.Add(this.Purpose);
            list.Add(this.Duration);
            list.Add(this.TotalFloat);
            list.Add(this.StartTime);
            list.Add(this.FinishTime);
            list.Add(this.WorkControlType);
            list.Add(this.UserDefinedControlType);
            return list;
        }
    }
}
