/*
 * Links one relating document to a list of related documents with an optional label. While
 * parsing, it writes the matching back-references into the documents' IsPointer and IsPointedTo
 * lists. GetAttributes appends the three fields in parse order.
 */
using System.Collections.Generic;
using static DravoVia.IFC.IfcDocument;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcDocumentInformationRelationship : IfcSuper
    {
        public IfcDocumentInformation RelatingDocument;
        public List<IfcDocumentInformation> RelatedDocuments;
        public IfcLabel RelationshipType;

        public IfcDocumentInformationRelationship() : base()
            {
            }

            public override void Parse(object attribute, int atbIndex)
            {
                switch (atbIndex)
                {
                    case 0:
                        if (attribute == null) break;
                        // The cast throws for any other type, so by the time the lock is taken the
                        // value is an IfcDocumentInformation.
                        this.RelatingDocument = (IfcDocumentInformation)attribute;
                        // All back-reference additions take IfcDocument.ConcListLock, the same
                        // lock IfcDocumentInformation uses for its reference links, because
                        // several relationships can append to one document's lists.
                        lock (IfcDocument.ConcListLock)
                        {
                            if (attribute is IfcDocumentInformation) (attribute as IfcDocumentInformation).IsPointer.Add(this);
                        }
                        break;
                    case 1:
                        if (attribute == null) break;
                        List<object> inpdoc = attribute as List<object>;
                        this.RelatedDocuments = new List<IfcDocumentInformation>();
                        // A null element is stored in RelatedDocuments but gets no IsPointedTo
                        // entry. An element of any other type throws InvalidCastException.
                        foreach (IfcDocumentInformation indoc in inpdoc)
                        {
                            this.RelatedDocuments.Add(indoc);
                            lock (IfcDocument.ConcListLock)
                            {
                                if (indoc != null) indoc.IsPointedTo.Add(this);
                            }

                        }
                        break;
                    case 2:
                        if (attribute == null) break;
                        var rest = attribute as IfcLabel;
                        if (rest != null) this.RelationshipType = rest;
                        else this.RelationshipType = new IfcLabel((string)attribute);
                break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributeList = base.GetAttributes();
            attributeList.Add(this.RelatingDocument);
            attributeList.Add(this.RelatedDocuments);
            attributeList.Add(this.RelationshipType);
            return attributeList;
        }
    }
}
