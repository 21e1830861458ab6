/*
 * Connects a time series to the documents that define its values. Index 0 stores the series and
 * registers this relationship in its DocumentedBy list, and index 1 stores the document
 * references. GetAttributes writes both back in that order.
 */
#pragma warning disable CS1591
#pragma warning disable CS1573

using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    /// This relationship entity indicates that the assigned external reference is used to define the data value contents of the referenced time series.
    /// </summary>
    public class IfcTimeSeriesReferenceRelationship : IfcSuper
    {
        public IfcTimeSeries ReferencedTimeSeries;
        public List<IfcDocumentSelect> TimeSeriesReferences;
       
        public IfcTimeSeriesReferenceRelationship()
        {
        }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    if (attribute != null)
                    {
                        // A non-null value that is not an IfcTimeSeries throws
                        // InvalidCastException before the lock is taken. The add itself runs under
                        // the shared document lock, and parsing index 0 twice registers this
                        // relationship twice.
                        ReferencedTimeSeries = (IfcTimeSeries)attribute;
                        lock (IfcDocument.ConcListLock) 
                        { 
                            if (attribute is IfcTimeSeries) (attribute as IfcTimeSeries).DocumentedBy.Add(this); 
                        }
                    }
                    break;
                case 1:
                    if (attribute != null)
                    {
                        List<object> objList = attribute as List<object>;
                        TimeSeriesReferences = new List<IfcDocumentSelect>();
                        // Each list item must implement IfcDocumentSelect; list order is kept.
                        foreach (IfcDocumentSelect s in objList)
                        {
                            TimeSeriesReferences.Add(s);
                        }
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(ReferencedTimeSeries);
            attributes.Add(TimeSeriesReferences);
            return attributes;
        }
    }
}
