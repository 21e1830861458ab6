/*
 * Holds one drawing record as plain mutable state. Each property reads and writes its own backing
 * field with no checks, conversion or change notification, so whatever fills the object decides
 * every value. The drawing links to its job through a PtJob reference and carries several separate
 * identifiers: a Guid, a numeric Id, and entity-type and product keys.
 */
namespace DravoVia.Database
{
    /// <summary>
    /// Drawing from the Plant Track database
    /// </summary>
    public class PtDrawing
    {
        private Guid _guid;
        private long _id;
        private string _entityType;
        private long _entityTypeId;
        private long _drawingTypeWeightId;
        private int _sheetSerialNum;
        private string _sheetNum;
        private string _description;
        private string _issueStatus;
        private string _drafterCheck;
        private string _engineerCheck;
        private string _sealedBy;
        private string _productCode;
        /// <summary>
        /// Holds a reference, not a copy: it starts null, and two drawings given the same PtJob see
        /// each other's changes to it.
        /// </summary>
        private PtJob _job;
        private DateTime _releaseDate;
        /// <summary>
        /// ProdGuid and ProductGuid are separate fields; setting one leaves the other unchanged, so
        /// callers must fill whichever one they later read.
        /// </summary>
        private Guid _prodGuid;
        private Guid _productGuid;
        /// <summary>
        /// Nothing here assigns defaults, so unset dates stay at DateTime.MinValue and RevisionID
        /// stays 0.
        /// </summary>
        private DateTime _revisionDate;
        private int _revisionID;

        public Guid Guid { get => _guid; set => _guid = value; }
        public long Id { get => _id; set => _id = value; }
        public string EntityType { get => _entityType; set => _entityType = value; }
        public long EntityTypeId { get => _entityTypeId; set => _entityTypeId = value; }
        public long DrawingTypeWeightId { get => _drawingTypeWeightId; set => _drawingTypeWeightId = value; }
        public int SheetSerialNum { get => _sheetSerialNum; set => _sheetSerialNum = value; }
        public string SheetNum { get => _sheetNum; set => _sheetNum = value; }
        public string Description { get => _description; set => _description = value; }
        public string IssueStatus { get => _issueStatus; set => _issueStatus = value; }
        public string DrafterCheck { get => _drafterCheck; set => _drafterCheck = value; }
        public string EngineerCheck { get => _engineerCheck; set => _engineerCheck = value; }
        public string SealedBy { get => _sealedBy; set => _sealedBy = value; }
        public string ProductCode { get => _productCode; set => _productCode = value; }
        public PtJob Job { get => _job; set => _job = value; }
        public DateTime ReleaseDate { get => _releaseDate; set => _releaseDate = value; }
        public Guid ProdGuid { get => _prodGuid; set => _prodGuid = value; }
        public Guid ProductGuid { get => _productGuid; set => _productGuid = value; }
        public DateTime RevisionDate { get => _revisionDate; set => _revisionDate = value; }
        public int RevisionID {  get => _revisionID; set => _revisionID = value; }
    }
}
