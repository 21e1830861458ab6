/*
 * Reads seventeen positional attributes describing a document, at indices 0 to 16, and writes them
 * back in the same order after the base attributes. Text fields accept either an already-wrapped
 * value or a raw string, entity fields are cast directly, and the two enums are parsed from their
 * text form. Parsing the reference list at index 3 also adds this object to each reference's
 * ReferenceToDocument list. IfcDocumentInformationRelationship.Parse adds itself to this object's
 * IsPointedTo and IsPointer lists, so those inverse lists are filled as a side effect of parsing
 * other objects.
 */
using System;
using System.Collections.Generic;
using static DravoVia.IFC.IfcDocument;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcDocumentInformation : IfcSuper, IfcDocumentSelect
    {
        public IfcIdentifier DocumentId;
        public IfcLabel Name;
        public IfcText Description;
        public List<IfcDocumentReference> DocumentReferences;
        public IfcText Purpose;
        public IfcText IntendedUse;
        public IfcText Scope;
        public IfcLabel Revision;
        /// <summary>
        /// Holds the object the parser supplied, cast to the select interface. Any object that does
        /// not implement it throws InvalidCastException in Parse.
        /// </summary>
        public IfcActorSelect DocumentOwner;
        public List<IfcActorSelect> Editors;
        public IfcDateAndTime CreationTime;
        public IfcDateAndTime LastRevisionTime;
        public IfcDocumentElectronicFormat ElectronicFormat;
        public IfcCalendarDate ValidFrom;
        public IfcCalendarDate ValidUntil;
        public IfcDocumentConfidentialityEnum? Confidentiality;
        public IfcDocumentStatusEnum? Status;
        
        /// <summary>
        /// Filled by IfcDocumentInformationRelationship.Parse when this object is one of that
        /// relationship's related documents. It is not written by GetAttributes.
        /// </summary>
        public List<IfcDocumentInformationRelationship> IsPointedTo = new List<IfcDocumentInformationRelationship>();
        /// <summary>
        /// Filled by IfcDocumentInformationRelationship.Parse when this object is that
        /// relationship's relating document. It is not written by GetAttributes.
        /// </summary>
        public List<IfcDocumentInformationRelationship> IsPointer = new List<IfcDocumentInformationRelationship>();

        public IfcDocumentInformation() : base()
            {
            }

            public override void Parse(object attribute, int atbIndex)
            {
                switch(atbIndex)
                {
                    case 0:
                        // A null attribute leaves the field untouched, so parsing null again does
                        // not clear an earlier value.
                        if (attribute == null) break;
                        var did = attribute as IfcIdentifier;
                        if (did != null) this.DocumentId = did;
                        else this.DocumentId = new IfcIdentifier((string)attribute);
                        break;
                    case 1:
                        if (attribute == null) break;
                        var name = attribute as IfcLabel;
                        if (name != null) this.Name = name;
                        else this.Name = new IfcLabel((string)attribute);
                        break;
                    case 2:
                        if (attribute == null) break;
                        var desc = attribute as IfcText;
                        if (desc != null) this.Description = desc;
                        else this.Description = new IfcText((string)attribute);
                        break;
                    case 3:
                        if (attribute == null) break;
                        // The foreach casts each element to IfcDocumentReference. A null element
                        // passes the cast and is stored but gets no back-link, while an element of
                        // another type throws InvalidCastException.
                        List<object> docrefs = attribute as List<object>;
                        this.DocumentReferences = new List<IfcDocumentReference>();
                        foreach(IfcDocumentReference docref in docrefs)
                        {
                            this.DocumentReferences.Add(docref);
                            // The shared lock serializes additions to each reference's
                            // ReferenceToDocument list. Several document information objects can
                            // point to the same reference, and List<T> is not thread-safe.
                            lock (ConcListLock)
                            {
                                if (docref != null) docref.ReferenceToDocument.Add(this);
                            }
                        }
                        break;
                    case 4:
                        if (attribute == null) break;
                        var pur = attribute as IfcText;
                        if (pur != null) this.Purpose = pur;
                        else this.Purpose = new IfcText((string)attribute);
                        break;
                    case 5:
                        if (attribute == null) break;
                        var intu = attribute as IfcText;
                        if (intu != null) this.IntendedUse = intu;
                        else this.IntendedUse = new IfcText((string)attribute);
                        break;
                    case 6:
                        if (attribute == null) break;
                        var sco = attribute as IfcText;
                        if (sco != null) this.Scope = sco;
                        else this.Scope = new IfcText((string)attribute);
                        break;
                    case 7:
                        if (attribute == null) break;
                        var rev = attribute as IfcLabel;
                        if (rev != null) this.Revision = rev;
                        else this.Revision = new IfcLabel((string)attribute);
                        break;
                    case 8:
                        if (attribute == null) break;
                        this.DocumentOwner = (IfcActorSelect)attribute;
                        break;
                    case 9:
                        if (attribute == null) break;
                        List<object> edts = attribute as List<object>;
                        this.Editors = new List<IfcActorSelect>();
                        // Iterating as dynamic defers the cast to run time, so each editor is
                        // converted to the select interface one at a time, and an element that
                        // does not match throws at that point.
                        foreach (dynamic edt in edts)
                        {
                            this.Editors.Add((IfcActorSelect)edt);
                        }
                        break;
                    case 10:
                        if (attribute == null) break;
                        // A direct cast, so the value must already be an IfcDateAndTime object.
                        // Dates have no string conversion here.
                        this.CreationTime = (IfcDateAndTime)attribute;
                        break;
                    case 11:
                        if (attribute == null) break;
                        this.LastRevisionTime = (IfcDateAndTime)attribute;
                        break;
                    case 12:
                        if (attribute == null) break;
                        this.ElectronicFormat = (IfcDocumentElectronicFormat)attribute;
                        break;
                    case 13:
                        if (attribute == null) break;
                        this.ValidFrom = (IfcCalendarDate)attribute;
                        break;
                    case 14:
                        if (attribute == null) break;
                        this.ValidUntil = (IfcCalendarDate)attribute;
                        break;
                    case 15:
                        // Null clears the nullable field. Otherwise the text must match a member
                        // name exactly, or Enum.Parse throws ArgumentException, and index 16 works
                        // the same way.
                        if (attribute == null) { this.Confidentiality = null; break; }
                        this.Confidentiality = (IfcDocumentConfidentialityEnum)Enum.Parse(typeof(IfcDocumentConfidentialityEnum), attribute.ToString());
                        break;
                    case 16:
                        if (attribute == null) { this.Status = null; break; }
                        this.Status = (IfcDocumentStatusEnum)Enum.Parse(typeof(IfcDocumentStatusEnum), attribute.ToString());
                break;
            }
        }

        /// <summary>
        /// Every field is appended, null or not, so the output always holds seventeen entries after
        /// the base attributes, in parse-index order. The inverse lists IsPointedTo and IsPointer
        /// are not included.
        /// </summary>
        public override List<object> GetAttributes()
        {
            List<object> attributeList = base.GetAttributes();
            attributeList.Add(this.DocumentId);
            attributeList.Add(this.Name);
            attributeList.Add(this.Description);
            attributeList.Add(this.DocumentReferences);
            attributeList.Add(this.Purpose);
            attributeList.Add(this.IntendedUse);
            attributeList.Add(this.Scope);
            attributeList.Add(this.Revision);
            attributeList.Add(this.DocumentOwner);
            attributeList.Add(this.Editors);
            attributeList.Add(this.CreationTime);
            attributeList.Add(this.LastRevisionTime);
            attributeList.Add(this.ElectronicFormat);
            attributeList.Add(this.ValidFrom);
            attributeList.Add(this.ValidUntil);
            attributeList.Add(this.Confidentiality);
            attributeList.Add(this.Status);
            return attributeList;
        }
    }
}
