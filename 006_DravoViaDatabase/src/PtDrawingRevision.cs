/*
 * Records one revision as plain get/set state with no validation. It ties itself to a parent
 * through ParentEntityGuid and ParentEntityTypeGuid. It keeps the acting user both as a Guid and
 * as a numeric id, plus a name and a workstation.
 */
using System;

namespace DravoVia.Database
{
    public class PtDrawingRevision
    {

        private Guid _guid;
        private long _id;
        private Guid _entityTypeGuid;
        private Guid _parentEntityGuid;
        private Guid _parentEntityTypeGuid;
        private string _sheetNum;
        /// <summary>
        /// RevisionNum is free text, separate from RevisionSequenceNo; nothing keeps the two in
        /// step, so ordering by one need not match ordering by the other.
        /// </summary>
        private string _revisionNum;
        /// <summary>
        /// ByUserGUID and ByUserId are not linked; setting one does not fill the other.
        /// </summary>
        private Guid _byUserGUID;
        private long _byUserId;
        /// <summary>
        /// RevisionTimestamp and IssueDate are independent DateTime values; an unset one reads as
        /// DateTime.MinValue.
        /// </summary>
        private DateTime _revisionTimestamp;
        private DateTime _issueDate;
        private int _revisionSequenceNo;
        private string _revisionDescription;
        private string _userName;
        private string _workStationName;

        public Guid Guid { get => _guid; set => _guid = value; }
        public long Id { get => _id; set => _id = value; }
        public Guid EntityTypeGuid { get => _entityTypeGuid; set => _entityTypeGuid = value; }
        public Guid ParentEntityGuid { get => _parentEntityGuid; set => _parentEntityGuid = value; }
        public Guid ParentEntityTypeGuid { get => _parentEntityTypeGuid; set => _parentEntityTypeGuid = value; }
        public string SheetNum { get => _sheetNum; set => _sheetNum = value; }
        public string RevisionNum { get => _revisionNum; set => _revisionNum = value; }
        public Guid ByUserGUID { get => _byUserGUID; set => _byUserGUID = value; }
        public long ByUserId { get => _byUserId; set => _byUserId = value; }
        public DateTime RevisionTimestamp { get => _revisionTimestamp; set => _revisionTimestamp = value; }
        public DateTime IssueDate { get => _issueDate; set => _issueDate = value; }
        public int RevisionSequenceNo { get => _revisionSequenceNo; set => _revisionSequenceNo = value; }
        public string RevisionDescription { get => _revisionDescription; set => _revisionDescription = value; }
        public string UserName { get => _userName; set => _userName = value; }
        public string WorkStationName { get => _workStationName; set => _workStationName = value; }
    }
}
