/*
 * Base for time series: it holds name, description, start and end time, data type, data origin and
 * unit, and gathers the relationships that document it. Parse reads one attribute per index 0 to
 * 7, and GetAttributes returns the same eight values in that order. DocumentedBy is filled from
 * outside by IfcTimeSeriesReferenceRelationship.Parse and is not part of the written attributes.
 * Parse does not call the base, so positions start at 0 here.
 */
#pragma warning disable CS1591
#pragma warning disable CS1573

using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    /// A single type of data that is collected and recorded against the passage of time. Examples which may be of interest to an AEC/FM application could include temperature or flow rate.
    /// </summary>
    public abstract class IfcTimeSeries : IfcSuper, IfcMetricValueSelect, IfcObjectReferenceSelect
    {
        public IfcLabel Name;
        public IfcText Description;
        public IfcDateTimeSelect StartTime;
        public IfcDateTimeSelect EndTime;
        public IfcTimeSeriesDataTypeEnum? TimeSeriesDataType;
        public IfcDataOriginEnum? DataOrigin;
        public IfcLabel UserDefinedDataOrigin;
        public IfcUnit Unit;
        /// <summary>
        /// Created empty so relationships can add to it without a null check. The relationship's
        /// Parse adds to it under IfcDocument.ConcListLock.
        /// </summary>
        public List<IfcTimeSeriesReferenceRelationship> DocumentedBy = new List<IfcTimeSeriesReferenceRelationship>();
       
        public IfcTimeSeries()
        {
        }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    if (attribute != null)
                    {
                        // An IfcLabel is reused. Any other value must be a string, which is
                        // wrapped in a new IfcLabel.
                        if (attribute is IfcLabel)
                        {
                            Name = attribute as IfcLabel;
                        }
                        else
                        {
                            Name = new IfcLabel((string)attribute);
                        }
                    }
                    break;
                case 1:
                    if (attribute != null)
                    {
                        if (attribute is IfcText)
                        {
                            Description = attribute as IfcText;
                        }
                        else
                        {
                            Description = new IfcText((string)attribute);
                        }
                    }
                    break;
                case 2:
                    if (attribute != null)
                    {
                        // Start and end times are selects and are only cast to IfcDateTimeSelect.
                        StartTime = (IfcDateTimeSelect)attribute;
                    }
                    break;
                case 3:
                    if (attribute != null)
                    {
                        EndTime = (IfcDateTimeSelect)attribute;
                    }
                    break;
                case 4:
                    if (attribute != null)
                    {
                        // The value's ToString must name an enum member with exact case, or be a
                        // numeric string, which Enum.Parse accepts even when no member has that
                        // number. Anything else throws ArgumentException.
                        TimeSeriesDataType = (IfcTimeSeriesDataTypeEnum)System.Enum.Parse(typeof(IfcTimeSeriesDataTypeEnum), attribute.ToString());
                    }
                    else
                    {
                        // Unlike the other fields, the two enums are reset to null when the
                        // attribute is null, so an absent value clears an earlier one.
                        TimeSeriesDataType = null;
                    }
                    break;
                case 5:
                    if (attribute != null)
                    {
                        DataOrigin = (IfcDataOriginEnum)System.Enum.Parse(typeof(IfcDataOriginEnum), attribute.ToString());
                    }
                    else
                    {
                        DataOrigin = null;
                    }
                    break;
                case 6:
                    if (attribute != null)
                    {
                        if (attribute is IfcLabel)
                        {
                            UserDefinedDataOrigin = attribute as IfcLabel;
                        }
                        else
                        {
                            UserDefinedDataOrigin = new IfcLabel((string)attribute);
                        }
                    }
                    break;
                case 7:
                    if (attribute != null)
                    {
                        Unit = (IfcUnit)attribute;
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            // Nullable enums are added as boxed values or null, keeping all eight positions.
            List<object> attributes = base.GetAttributes();
            attributes.Add(Name);
            attributes.Add(Description);
            attributes.Add(StartTime);
            attributes.Add(EndTime);
            attributes.Add(TimeSeriesDataType);
            attributes.Add(DataOrigin);
            attributes.Add(UserDefinedDataOrigin);
            attributes.Add(Unit);
            return attributes;
        }
    }
}
