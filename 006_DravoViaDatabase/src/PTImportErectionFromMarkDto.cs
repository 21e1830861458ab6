namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTImportErectionFromMarkDto
    {
        private long jobId;
        private long markId;
        private int planPieces;
        private long firstImportedPieceId;
        private long lastImportedPieceId;
        private int importPieceCount;
        private string programArea;
        private System.Collections.Generic.ICollection<string> errors;
        private bool isPTSqlError;
        private int tenantId;
        private bool isDeleted;
        private long userId;
        private long lastChanged;
        private long id;
        [Newtonsoft.Json.JsonPropertyAttribute("jobId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long JobId
        {
            get { return jobId; }
            set { jobId = value; }
        }
        [Newtonsoft.Json.JsonPropertyAttribute("markId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long MarkId
        {
            get { return markId; }
            set { markId = value; }
        }
        [Newtonsoft.Json.JsonPropertyAttribute("planPieces", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int PlanPieces
        {
            get { return planPieces; }
            set { planPieces = value; }
        }
        [Newtonsoft.Json.JsonPropertyAttribute("firstImportedPieceId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long FirstImportedPieceId
        {
            get { return firstImportedPieceId; }
            set { firstImportedPieceId = value; }
        }
        [Newtonsoft.Json.JsonPropertyAttribute("lastImportedPieceId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastImportedPieceId
        {
            get { return lastImportedPieceId; }
            set { lastImportedPieceId = value; }
        }
        [Newtonsoft.Json.JsonPropertyAttribute("importPieceCount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ImportPieceCount
        {
            get { return importPieceCount; }
            set { importPieceCount = value; }
        }
        [Newtonsoft.Json.JsonPropertyAttribute("programArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProgramArea
        {
            get { return programArea; }
            set { programArea = value; }
        }
        [Newtonsoft.Json.JsonPropertyAttribute("errors", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Errors
        {
            get { return errors; }
            set { errors = value; }
        }
        [Newtonsoft.Json.JsonPropertyAttribute("isPTSqlError", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsPTSqlError
        {
            get { return isPTSqlError; }
            set { isPTSqlError = value; }
        }
        [Newtonsoft.Json.JsonPropertyAttribute("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId
        {
            get { return tenantId; }
            set { tenantId = value; }
        }
        [Newtonsoft.Json.JsonPropertyAttribute("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsDeleted
        {
            get { return isDeleted; }
            set { isDeleted = value; }
        }
        [Newtonsoft.Json.JsonPropertyAttribute("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long UserId
        {
            get { return userId; }
            set { userId = value; }
        }
        [Newtonsoft.Json.JsonPropertyAttribute("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged
        {
            get { return lastChanged; }
            set { lastChanged = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id
        {
            get { return id; }
            set { id = value; }
        }
    }
}
