/*
 * Holds one record and its import context as plain properties that Newtonsoft.Json reads and
 * writes, each bound to a fixed JSON key by its JsonProperty attribute. The class has no logic:
 * callers fill it and the serializer copies values between it and JSON. Every property uses
 * NullValueHandling.Ignore, so null values are left out of written JSON and a JSON null does not
 * overwrite a Default property. Properties marked DisallowNull may be missing from input but throw
 * a JsonSerializationException when the input gives them an explicit null.
 */
namespace DravoVia.Database;

using System = global::System;

/// <summary>
/// GeneratedCode only labels the class for tools; it does not change how Newtonsoft.Json binds the
/// properties below.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
public class PTImportProductMasterDto
{
    /// <summary>
    /// With DisallowNull, a missing "entityTypeId" key is accepted and leaves the long at 0, but a
    /// JSON null for it throws during deserialization.
    /// </summary>
    [Newtonsoft.Json.JsonProperty("entityTypeId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public long EntityTypeId { get; set; }

    /// <summary>
    /// Default means the key is optional and may be null; because nulls are ignored, a JSON null
    /// leaves any value already set, and a null here is omitted when written.
    /// </summary>
    [Newtonsoft.Json.JsonProperty("entityType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? EntityType { get; set; }

    /// <summary>
    /// The numeric PlantId and the text Plant are set independently; nothing in this class keeps
    /// them consistent.
    /// </summary>
    [Newtonsoft.Json.JsonProperty("plantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public long PlantId { get; set; }

    [Newtonsoft.Json.JsonProperty("plant", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? Plant { get; set; }

    [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? Name { get; set; }

    [Newtonsoft.Json.JsonProperty("code", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? Code { get; set; }

    [Newtonsoft.Json.JsonProperty("description", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? Description { get; set; }

    [Newtonsoft.Json.JsonProperty("userAccountClassifier", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? UserAccountClassifier { get; set; }

    /// <summary>
    /// Unlike the nullable Qc hour fields, this double cannot tell "not sent" from zero: a missing
    /// key leaves it at 0.0, and it is always written.
    /// </summary>
    [Newtonsoft.Json.JsonProperty("pieceDetailBudgetHour", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public double PieceDetailBudgetHour { get; set; }

    [Newtonsoft.Json.JsonProperty("aggrTrackng", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? AggrTrackng { get; set; }

    [Newtonsoft.Json.JsonProperty("disableMPTMarkDrawings", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? DisableMPTMarkDrawings { get; set; }

    /// <summary>
    /// A nullable double, so null means no value was supplied and the key is dropped from output; 0
    /// is kept as a real value and written.
    /// </summary>
    [Newtonsoft.Json.JsonProperty("qcPrePourHrs", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public double? QcPrePourHrs { get; set; }

    [Newtonsoft.Json.JsonProperty("qcPostPourHrs", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public double? QcPostPourHrs { get; set; }

    [Newtonsoft.Json.JsonProperty("qcLabTestHrs", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public double? QcLabTestHrs { get; set; }

    /// <summary>
    /// UomId is nullable, unlike PlantId and EntityTypeId, so a record may carry no unit id at all;
    /// Uom is stored separately and nothing here keeps it consistent with UomId.
    /// </summary>
    [Newtonsoft.Json.JsonProperty("uomId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public long? UomId { get; set; }

    [Newtonsoft.Json.JsonProperty("uom", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? Uom { get; set; }

    /// <summary>
    /// A missing "active" key leaves false, so an incoming record that omits it reads as inactive
    /// rather than failing.
    /// </summary>
    [Newtonsoft.Json.JsonProperty("active", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public bool Active { get; set; }

    /// <summary>
    /// UserCField1 to UserCField10 are optional strings under the same Default/ignore rules: each
    /// is omitted from output when null.
    /// </summary>
    [Newtonsoft.Json.JsonProperty("userCField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? UserCField1 { get; set; }

    [Newtonsoft.Json.JsonProperty("userCField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? UserCField2 { get; set; }

    [Newtonsoft.Json.JsonProperty("userCField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? UserCField3 { get; set; }

    [Newtonsoft.Json.JsonProperty("userCField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? UserCField4 { get; set; }

    [Newtonsoft.Json.JsonProperty("userCField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? UserCField5 { get; set; }

    [Newtonsoft.Json.JsonProperty("userCField6", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? UserCField6 { get; set; }

    [Newtonsoft.Json.JsonProperty("userCField7", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? UserCField7 { get; set; }

    [Newtonsoft.Json.JsonProperty("userCField8", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? UserCField8 { get; set; }

    [Newtonsoft.Json.JsonProperty("userCField9", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? UserCField9 { get; set; }

    [Newtonsoft.Json.JsonProperty("userCField10", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? UserCField10 { get; set; }

    /// <summary>
    /// UserIField1 to UserIField3 are nullable ints; a JSON number outside the int range cannot be
    /// stored and makes deserialization throw.
    /// </summary>
    [Newtonsoft.Json.JsonProperty("userIField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public int? UserIField1 { get; set; }

    [Newtonsoft.Json.JsonProperty("userIField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public int? UserIField2 { get; set; }

    [Newtonsoft.Json.JsonProperty("userIField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public int? UserIField3 { get; set; }

    /// <summary>
    /// UserDblField1 to UserDblField9 are nullable doubles; null keeps "not supplied" apart from 0.
    /// </summary>
    [Newtonsoft.Json.JsonProperty("userDblField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public double? UserDblField1 { get; set; }

    [Newtonsoft.Json.JsonProperty("userDblField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public double? UserDblField2 { get; set; }

    [Newtonsoft.Json.JsonProperty("userDblField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public double? UserDblField3 { get; set; }

    [Newtonsoft.Json.JsonProperty("userDblField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public double? UserDblField4 { get; set; }

    [Newtonsoft.Json.JsonProperty("userDblField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public double? UserDblField5 { get; set; }

    [Newtonsoft.Json.JsonProperty("userDblField6", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public double? UserDblField6 { get; set; }

    [Newtonsoft.Json.JsonProperty("userDblField7", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public double? UserDblField7 { get; set; }

    [Newtonsoft.Json.JsonProperty("userDblField8", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public double? UserDblField8 { get; set; }

    [Newtonsoft.Json.JsonProperty("userDblField9", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public double? UserDblField9 { get; set; }

    /// <summary>
    /// IsReleased is an int rather than a bool, so the JSON must carry a number here; a missing key
    /// leaves 0 and a JSON null throws.
    /// </summary>
    [Newtonsoft.Json.JsonProperty("isReleased", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public int IsReleased { get; set; }

    /// <summary>
    /// Newtonsoft.Json parses ISO 8601 date strings into DateTimeOffset and keeps their UTC offset,
    /// so values are not normalized to a single zone.
    /// </summary>
    [Newtonsoft.Json.JsonProperty("lastModificationTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.DateTimeOffset? LastModificationTime { get; set; }

    [Newtonsoft.Json.JsonProperty("creationTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.DateTimeOffset? CreationTime { get; set; }

    [Newtonsoft.Json.JsonProperty("deleterUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public long? DeleterUserId { get; set; }

    [Newtonsoft.Json.JsonProperty("workstationName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? WorkstationName { get; set; }

    [Newtonsoft.Json.JsonProperty("deletionTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.DateTimeOffset? DeletionTime { get; set; }

    /// <summary>
    /// A nullable bool, so it has three states: true, false and null; null is omitted when written.
    /// </summary>
    [Newtonsoft.Json.JsonProperty("isDeleted", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public bool? IsDeleted { get; set; }

    /// <summary>
    /// The JSON value must be a string Newtonsoft.Json can parse as a Guid; a JSON null throws
    /// because of DisallowNull.
    /// </summary>
    [Newtonsoft.Json.JsonProperty("binaryObjectId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Guid BinaryObjectId { get; set; }

    [Newtonsoft.Json.JsonProperty("binaryObjectDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? BinaryObjectDescription { get; set; }

    [Newtonsoft.Json.JsonProperty("sheetName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? SheetName { get; set; }

    /// <summary>
    /// When deserializing into an ICollection&lt;string&gt;, Newtonsoft.Json creates a
    /// List&lt;string&gt;. A null collection is left out of output, while an empty one is written
    /// as [].
    /// </summary>
    [Newtonsoft.Json.JsonProperty("sheets", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Collections.Generic.ICollection<string>? Sheets { get; set; }

    /// <summary>
    /// Headers has the same collection and null rules as Sheets.
    /// </summary>
    [Newtonsoft.Json.JsonProperty("headers", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Collections.Generic.ICollection<string>? Headers { get; set; }

    /// <summary>
    /// Each element is read and written with the JSON contract of
    /// PTGetPTNAVFormResourceSecurityUserDto, so a change to that type changes this array's shape.
    /// </summary>
    [Newtonsoft.Json.JsonProperty("colLayout", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Collections.Generic.ICollection<PTGetPTNAVFormResourceSecurityUserDto>? ColLayout { get; set; }

    /// <summary>
    /// A non-nullable reference with no initializer, so a newly built instance holds null here
    /// until a caller sets it. Incoming JSON may omit the key but may not send null, which throws.
    /// </summary>
    [Newtonsoft.Json.JsonProperty("importCustomForm", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public PTNAVCustomFormRowsDto ImportCustomForm { get; set; }

    /// <summary>
    /// Plain text, not a .NET exception object. A null value is left out of output, so readers see
    /// no "exception" key when nothing went wrong.
    /// </summary>
    [Newtonsoft.Json.JsonProperty("exception", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? Exception { get; set; }

    /// <summary>
    /// ImportedColumns is a separate list from Headers; nothing in this class keeps the two in
    /// step.
    /// </summary>
    [Newtonsoft.Json.JsonProperty("importedColumns", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Collections.Generic.ICollection<string>? ImportedColumns { get; set; }

    /// <summary>
    /// Id follows the DisallowNull value-type rule: missing means 0, and an explicit null throws.
    /// </summary>
    [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public long Id { get; set; }

    /// <summary>
    /// TenantId is an int while most other ids here are long, so a JSON value above Int32.MaxValue
    /// (2147483647) cannot be stored and throws.
    /// </summary>
    [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public int TenantId { get; set; }

    [Newtonsoft.Json.JsonProperty("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public long UserId { get; set; }

    /// <summary>
    /// ProgramArea is an optional string under the Default/ignore rules.
    /// </summary>
    [Newtonsoft.Json.JsonProperty("programArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? ProgramArea { get; set; }

    /// <summary>
    /// LastChanged is a long under DisallowNull: if the key is missing it stays 0, so a reader
    /// cannot tell "not sent" from a real 0.
    /// </summary>
    [Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public long LastChanged { get; set; }

    /// <summary>
    /// A null Errors list is omitted, while an empty list is written as [], so readers may see
    /// either "no key" or "[]" for the same outcome.
    /// </summary>
    [Newtonsoft.Json.JsonProperty("errors", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Collections.Generic.ICollection<string>? Errors { get; set; }

    /// <summary>
    /// A non-nullable bool with DisallowNull: it is always written, and it reads as false when the
    /// key is missing.
    /// </summary>
    [Newtonsoft.Json.JsonProperty("isPTSqlError", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public bool IsPTSqlError { get; set; }
}
