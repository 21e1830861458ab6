using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using Microsoft.Data.SqlClient;

namespace DravoVia.Database
{
	#pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended." when an extension method extends a class
	#pragma warning restore 1591

	#region Models
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
	public class PTCreateOrEditBedDto
	{
        [JsonProperty("bedNo", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public string BedNo { get; set; }

        [JsonProperty("description", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        [StringLength(256)]
        public string Description { get; set; }

        [JsonProperty("formLen", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        public string FormLen { get; set; }

        [JsonProperty("bedLen", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        public string BedLen { get; set; }

        [JsonProperty("bedWdth", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        public string BedWdth { get; set; }

        [JsonProperty("bedHeight", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        public string BedHeight { get; set; }

        [JsonProperty("precast", Required = Required.Always)]
        public bool Precast { get; set; }

        [JsonProperty("strandlen", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        public string Strandlen { get; set; }

        [JsonProperty("headerSpacing", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        public string HeaderSpacing { get; set; }

        [JsonProperty("pourableWidth", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        public string PourableWidth { get; set; }

        [JsonProperty("comment", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [StringLength(50)]
        public string Comment { get; set; }

        [JsonProperty("plantId", Required = Required.Always)]
        public long PlantId { get; set; }

        [JsonProperty("supervisorId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? SupervisorId { get; set; }

        [JsonProperty("supervisor2Id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? Supervisor2Id { get; set; }

        [JsonProperty("foremanId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? ForemanId { get; set; }

        [JsonProperty("foreman2Id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? Foreman2Id { get; set; }

        [JsonProperty("bedTypeId", Required = Required.Always)]
        public long BedTypeId { get; set; }

        [JsonProperty("sortOrder", Required = Required.Always)]
        public int SortOrder { get; set; }

        [JsonProperty("pourOrder", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? PourOrder { get; set; }

        [JsonProperty("planPourTime", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? PlanPourTime { get; set; }

        [JsonProperty("oldBedNo", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [StringLength(50)]
        public string OldBedNo { get; set; }

        [JsonProperty("plantArea", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [StringLength(50)]
        public string PlantArea { get; set; }

        [JsonProperty("bedLocationId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? BedLocationId { get; set; }

        [JsonProperty("latitude", Required = Required.Always)]
        public double Latitude { get; set; }

        [JsonProperty("longitude", Required = Required.Always)]
        public double Longitude { get; set; }

        [JsonProperty("active", Required = Required.Always)]
        public bool Active { get; set; }

        [JsonProperty("userCField1", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [StringLength(50)]
        public string UserCField1 { get; set; }

        [JsonProperty("userCField2", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [StringLength(50)]
        public string UserCField2 { get; set; }

        [JsonProperty("userCField3", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [StringLength(50)]
        public string UserCField3 { get; set; }

        [JsonProperty("userIField1", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? UserIField1 { get; set; }

        [JsonProperty("userIField2", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? UserIField2 { get; set; }

        [JsonProperty("userIField3", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? UserIField3 { get; set; }

        [JsonProperty("userDblField1", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? UserDblField1 { get; set; }

        [JsonProperty("userDblField2", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? UserDblField2 { get; set; }

        [JsonProperty("userDblField3", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? UserDblField3 { get; set; }

        [JsonProperty("creationTime", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset CreationTime { get; set; }

        [JsonProperty("creatorUserId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? CreatorUserId { get; set; }

        [JsonProperty("creatorUserName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CreatorUserName { get; set; }

        [JsonProperty("lastModificationTime", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? LastModificationTime { get; set; }

        [JsonProperty("lastModifierUserId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? LastModifierUserId { get; set; }

        [JsonProperty("lastModifierUserName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string LastModifierUserName { get; set; }

        [JsonProperty("deleterUserId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? DeleterUserId { get; set; }

        [JsonProperty("deleterUserName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DeleterUserName { get; set; }

        [JsonProperty("deletionTime", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? DeletionTime { get; set; }

        [JsonProperty("createEditUserId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long CreateEditUserId { get; set; }

        [JsonProperty("programArea", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ProgramArea { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Errors { get; set; }

        [JsonProperty("isPTSqlError", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsPTSqlError { get; set; }

        [JsonProperty("tenantId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int TenantId { get; set; }

        [JsonProperty("isDeleted", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsDeleted { get; set; }

        [JsonProperty("userId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long UserId { get; set; }

        [JsonProperty("lastChanged", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long LastChanged { get; set; }

        [JsonProperty("id", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long Id { get; set; }
    }
	#endregion
}
