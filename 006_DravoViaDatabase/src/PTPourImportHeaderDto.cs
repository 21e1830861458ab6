using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTPourImportHeaderDto
    {
        [JsonProperty("id", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long Id { get; set; }

        [JsonProperty("tenantName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string TenantName { get; set; }

        [JsonProperty("tenantId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int TenantId { get; set; }

        [JsonProperty("recType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RecType { get; set; }

        [JsonProperty("importMsg", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ImportMsg { get; set; }

        [JsonProperty("pourId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? PourId { get; set; }

        [JsonProperty("planDate", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset PlanDate { get; set; }

        [JsonProperty("planDate1", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? PlanDate1 { get; set; }

        [JsonProperty("bedNo", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string BedNo { get; set; }

        [JsonProperty("bedNo1", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string BedNo1 { get; set; }

        [JsonProperty("bedId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? BedId { get; set; }

        [JsonProperty("bedId1", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? BedId1 { get; set; }

        [JsonProperty("formLen", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? FormLen { get; set; }

        [JsonProperty("pourableWidth", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? PourableWidth { get; set; }

        [JsonProperty("headerSpacing", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? HeaderSpacing { get; set; }

        [JsonProperty("plantId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? PlantId { get; set; }

        [JsonProperty("jobNo", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string JobNo { get; set; }

        [JsonProperty("ptJobId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? PtJobId { get; set; }

        [JsonProperty("product", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Product { get; set; }

        [JsonProperty("product1", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Product1 { get; set; }

        [JsonProperty("jobProductId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? JobProductId { get; set; }

        [JsonProperty("jobProductId1", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? JobProductId1 { get; set; }

        [JsonProperty("strand", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Strand { get; set; }

        [JsonProperty("supervisor", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Supervisor { get; set; }

        [JsonProperty("supervisorId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? SupervisorId { get; set; }

        [JsonProperty("foreman", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Foreman { get; set; }

        [JsonProperty("foremanId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? ForemanId { get; set; }

        [JsonProperty("comment", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Comment { get; set; }

        [JsonProperty("combinePour", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool CombinePour { get; set; }

        [JsonProperty("validateBedLength", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool ValidateBedLength { get; set; }

        [JsonProperty("validateBedWidth", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool ValidateBedWidth { get; set; }

        [JsonProperty("validateRequiredPcs", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool ValidateRequiredPcs { get; set; }

        [JsonProperty("validateRequiredBOM", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool ValidateRequiredBOM { get; set; }

        [JsonProperty("validateRequiredStrand", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool ValidateRequiredStrand { get; set; }

        [JsonProperty("planByLoad", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool PlanByLoad { get; set; }

        [JsonProperty("compositePour", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool CompositePour { get; set; }

        [JsonProperty("validateCustom", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool ValidateCustom { get; set; }

        [JsonProperty("numPours", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int NumPours { get; set; }

        [JsonProperty("numSkip", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int NumSkip { get; set; }

        [JsonProperty("numSetup", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int NumSetup { get; set; }

        [JsonProperty("missedDaysPercent", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int MissedDaysPercent { get; set; }

        [JsonProperty("compositeOffset", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int CompositeOffset { get; set; }

        [JsonProperty("pourNo", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? PourNo { get; set; }

        [JsonProperty("pieces", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Pieces { get; set; }

        [JsonProperty("pourSequence", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int PourSequence { get; set; }

        [JsonProperty("importPieces", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PTPourImportDetailDto> ImportPieces { get; set; }

        [JsonProperty("importPieces1", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PTPourImportDetailDto> ImportPieces1 { get; set; }

        [JsonProperty("spreadSheetName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string SpreadSheetName { get; set; }

        [JsonProperty("spreadSheetSheetName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string SpreadSheetSheetName { get; set; }

        [JsonProperty("spreadSheetRow", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int SpreadSheetRow { get; set; }

        [JsonProperty("isValid", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsValid { get; set; }

        [JsonProperty("isImported", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsImported { get; set; }

        [JsonProperty("binaryObjectId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid BinaryObjectId { get; set; }

        [JsonProperty("importSource", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ImportSource { get; set; }

        [JsonProperty("isSelected", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsSelected { get; set; }

        [JsonProperty("creationTime", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset CreationTime { get; set; }

        [JsonProperty("creationTimeStr", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CreationTimeStr { get; set; }

        [JsonProperty("creatorUserId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? CreatorUserId { get; set; }

        [JsonProperty("creatorUserName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CreatorUserName { get; set; }

        [JsonProperty("lastModificationTime", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? LastModificationTime { get; set; }

        [JsonProperty("lastModificationTimeStr", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string LastModificationTimeStr { get; set; }

        [JsonProperty("lastModifierUserId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? LastModifierUserId { get; set; }

        [JsonProperty("lastModifierUserName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string LastModifierUserName { get; set; }

        [JsonProperty("isDeleted", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsDeleted { get; set; }

        [JsonProperty("deleterUserId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? DeleterUserId { get; set; }

        [JsonProperty("deletionTime", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? DeletionTime { get; set; }

        [JsonProperty("lastChanged", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long LastChanged { get; set; }
    }
}
