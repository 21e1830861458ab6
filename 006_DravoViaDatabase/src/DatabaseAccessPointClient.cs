namespace DravoVia.Database
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTPourImportHeaderDetailDto 
    {
        [global::Newtonsoft.Json.JsonPropertyAttribute("recType", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RecType { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("bedNo", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BedNo { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("bedNo1", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BedNo1 { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("planDate", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset PlanDate { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("planDate1", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? PlanDate1 { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("jobNo", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string JobNo { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("product", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Product { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("markNumber", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MarkNumber { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("pourNo", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public int PourNo { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("bedPosition", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public int BedPosition { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("designControlNumber", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DesignControlNumber { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("strand", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Strand { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("supervisor", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Supervisor { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("foreman", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Foreman { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("comment", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Comment { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("numPours", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public int NumPours { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("numSkip", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public int NumSkip { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("numSetup", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public int NumSetup { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("missedDaysPercent", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public int MissedDaysPercent { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("pieces", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Pieces { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("compositeOffset", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public int CompositeOffset { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("combinePour", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CombinePour { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("validateBedLength", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ValidateBedLength { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("validateBedWidth", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ValidateBedWidth { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("validateRequiredPcs", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ValidateRequiredPcs { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("validateRequiredBOM", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ValidateRequiredBOM { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("validateRequiredStrand", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ValidateRequiredStrand { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("planByLoad", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PlanByLoad { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("compositePour", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CompositePour { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("validateCustom", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ValidateCustom { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("spreadSheetName", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SpreadSheetName { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("spreadSheetSheetName", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SpreadSheetSheetName { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("spreadSheetRow", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public int SpreadSheetRow { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("binaryObjectId", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid BinaryObjectId { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("binaryObjectDescription", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BinaryObjectDescription { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("sheetName", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SheetName { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("sheets", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Sheets { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("headers", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Headers { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("colLayout", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PTGetPTNAVFormResourceSecurityUserDto> ColLayout { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("importCustomForm", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public PTNAVCustomFormRowsDto ImportCustomForm { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("exception", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Exception { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("importedColumns", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> ImportedColumns { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("id", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("tenantId", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("userId", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public long UserId { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("programArea", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProgramArea { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("lastChanged", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("errors", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Errors { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("isPTSqlError", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsPTSqlError { get; set; }
    
    
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTAddPourHeaderInput 
    {
        [global::Newtonsoft.Json.JsonPropertyAttribute("binaryObjectId", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid BinaryObjectId { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("tenantId", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("editUserId", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public long EditUserId { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("importName", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ImportName { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("importSource", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public EImportSource ImportSource { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("importHeaderDetails", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PTPourImportHeaderDetailDto> ImportHeaderDetails { get; set; }
    
    
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTAddPourHeaderOutput 
    {
        [global::Newtonsoft.Json.JsonPropertyAttribute("addedOk", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool AddedOk { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("msg", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Msg { get; set; }
    
        [global::Newtonsoft.Json.JsonPropertyAttribute("pourImportHeaderDtos", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PTPourImportHeaderDto> PourImportHeaderDtos { get; set; }
    
    
    }
}
