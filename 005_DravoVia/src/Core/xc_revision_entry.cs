/*
 * Holds one revision's number, description, creation time and deletable flag. The creation time is
 * fixed when the object is built, either from the local clock or from a supplied value. ToString
 * joins the number, description and date for display.
 */
namespace DravoVia.Core
{
    using System;
    using System.Xml.Serialization;

    public class
    XcRevisionEntry
    {
        private int                                     _revisionNumber;
        // number of the revision

        private string                                  _description = "";

        private readonly System.DateTime        _creationDate;

        // creation date - filled in the Constructor so we don't have people messing with it

        private bool                                    _canBeDeleted = true;

        // flag of whether deletion is allowed

        public
        XcRevisionEntry()
        {
            // Local time, not UTC, taken when the object is built; with no setter it can't change
            // afterwards.
            _creationDate = System.DateTime.Now;
        }

        public
        XcRevisionEntry(System.DateTime creationTime)
        {
            _description = "";

            _canBeDeleted = true;

            _creationDate = creationTime;
        }

        public int
        RevisionNumber
        {
            get { return _revisionNumber; }
            set { _revisionNumber = value; }
        }

        public string
        Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public System.DateTime
        CreationDate
        {
            get { return _creationDate; }
        }

        /// <summary>
        /// Kept out of XML serialization, so an instance the serializer builds keeps the field's
        /// default of true.
        /// </summary>
        [XmlIgnore]
        public bool
        CanBeDeleted
        {
            get { return _canBeDeleted; }
            set { _canBeDeleted = value; }
        }

        public override string
        ToString()
        {
            return RevisionNumber + "   " + Description + "   " + CreationDate;
        }
    }
}
