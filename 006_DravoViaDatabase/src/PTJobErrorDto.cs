
/*
 * Holds one record of a PT job error as a flat bag of get/set properties that Newtonsoft.Json maps
 * to and from camelCase JSON keys. Each property names its key in its attribute, so renaming a C#
 * property leaves the JSON unchanged, while editing the string changes the key on the wire. The
 * type has no methods, validation or shared state: callers fill it by deserializing or by setting
 * properties, then read it back or serialize it. Non-nullable value types are always written,
 * while nullable members and strings are left out of the output whenever they hold null.
 */
namespace DravoVia.Database
{
    /// <summary>
    /// The attribute only labels the type for tools and has no effect on serialization. The class
    /// has no constructor, so a new instance starts with every number at zero, every bool false,
    /// every DateTimeOffset at its default, and every string, nullable and collection at null.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTJobErrorDto
    {
        /// <summary>
        /// DisallowNull does not make the key mandatory: a JSON object without "errorTypeId" still
        /// deserializes and leaves ErrorTypeId at 0. Because a long is never null, the Ignore
        /// setting never drops it on output, so a new instance serializes as "errorTypeId": 0.
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute("errorTypeId", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public long ErrorTypeId { get; set; }

        /// <summary>
        /// Strings here use Required.Default, so an absent key or a JSON null both leave the
        /// property null. On output a null string is skipped, so {"errorType": null} never appears.
        /// An empty string is not null and is written as "".
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute("errorType", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public string? ErrorType { get; set; }

        /// <summary>
        /// Being long?, FixedTypeId can tell a missing value (null, omitted on output) from an
        /// explicit 0, which a plain long like ErrorTypeId cannot.
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute("fixedTypeId", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public long? FixedTypeId { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("fixedType", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public string? FixedType { get; set; }

        /// <summary>
        /// Like the other non-nullable ids, JobId falls back to 0 when the key is missing. Code
        /// that reads it cannot tell a real 0 from an absent key.
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute("jobId", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public long JobId { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("jobNumber", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public string? JobNumber { get; set; }

        /// <summary>
        /// PieceId is nullable while JobId, MarkId and ProductId are not, so only PieceId can
        /// round-trip as absent. For example, {"jobId": 42} gives JobId 42 and PieceId null, and
        /// serializing that instance writes "jobId": 42 but no "pieceId" key.
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute("pieceId", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public long? PieceId { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("controlNumber", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public string? ControlNumber { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("markNumber", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public string? MarkNumber { get; set; }

        /// <summary>
        /// MarkId uses the same DisallowNull rule as JobId, so a record built in code without
        /// setting it is sent as "markId": 0 rather than being omitted.
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute("markId", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public long MarkId { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("productId", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public long ProductId { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("productCode", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public string? ProductCode { get; set; }

        /// <summary>
        /// ReportedById and ReportedBy are separate properties with nothing in this type keeping
        /// them consistent; either can be set, null or omitted on its own.
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute("reportedById", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public long? ReportedById { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("reportedBy", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public string? ReportedBy { get; set; }

        /// <summary>
        /// EmpId1 through EmpId6 form a fixed set of six nullable longs with one JSON key each. Any
        /// one left null is omitted from output, so a payload may carry only some of them, such as
        /// empId1 and empId3.
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute("empId1", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public long? EmpId1 { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("empId2", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public long? EmpId2 { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("empId3", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public long? EmpId3 { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("empId4", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public long? EmpId4 { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("empId5", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public long? EmpId5 { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("empId6", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public long? EmpId6 { get; set; }

        /// <summary>
        /// Emp1 through Emp6 are six independent nullable strings. No code here links any of them
        /// to an EmpId property, so a maintainer must not assume the two sets stay in step.
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute("emp1", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public string? Emp1 { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("emp2", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public string? Emp2 { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("emp3", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public string? Emp3 { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("emp4", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public string? Emp4 { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("emp5", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public string? Emp5 { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("emp6", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public string? Emp6 { get; set; }

        /// <summary>
        /// ErrorDate is a non-nullable DateTimeOffset, so a payload without "errorDate" leaves it
        /// at default(DateTimeOffset), not null. Serializing an unset instance therefore writes
        /// that minimum value rather than leaving the key out.
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute("errorDate", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public global::System.DateTimeOffset ErrorDate { get; set; }

        /// <summary>
        /// EstimatedCost and RealizedDollars are doubles that default to 0.0 and are always
        /// written. Being binary floating point, a value such as 0.1 is stored only approximately,
        /// so sums of many records can drift in the last digits.
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute("estimatedCost", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public double EstimatedCost { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("realizedDollars", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public double RealizedDollars { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("description", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public string? Description { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("repairDescription", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public string? RepairDescription { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("actionToPrevent", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public string? ActionToPrevent { get; set; }

        /// <summary>
        /// Active defaults to false when the key is missing, so an omitted "active" reads the same
        /// as an explicit false.
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute("active", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public bool Active { get; set; }

        /// <summary>
        /// CreateDate is independent of CreationTime further down; neither is derived from the
        /// other in this type, and both default separately when absent.
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute("createDate", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public global::System.DateTimeOffset CreateDate { get; set; }

        /// <summary>
        /// UserCField1 to 3 are nullable strings, and each is dropped from output when null.
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute("userCField1", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public string? UserCField1 { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("userCField2", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public string? UserCField2 { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("userCField3", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public string? UserCField3 { get; set; }

        /// <summary>
        /// UserIField1 to 3 are int?, so a JSON number outside the Int32 range, such as 3000000000,
        /// fails deserialization instead of being stored.
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute("userIField1", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public int? UserIField1 { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("userIField2", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public int? UserIField2 { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("userIField3", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public int? UserIField3 { get; set; }

        /// <summary>
        /// UserDblField1 to 3 accept any JSON number, including whole numbers such as 5, which read
        /// as 5.0.
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute("userDblField1", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public double? UserDblField1 { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("userDblField2", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public double? UserDblField2 { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("userDblField3", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public double? UserDblField3 { get; set; }

        /// <summary>
        /// Being bool?, each UserBitField has three states: true, false, or null. Null means the
        /// key was missing or null, and it is not written back out.
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute("userBitField1", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public bool? UserBitField1 { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("userBitField2", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public bool? UserBitField2 { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("userBitField3", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public bool? UserBitField3 { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("userName", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public string? UserName { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("workstationName", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public string? WorkstationName { get; set; }

        /// <summary>
        /// HasAudits is a plain bool, so it defaults to false when the key is absent and is always
        /// written on output.
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute("hasAudits", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public bool HasAudits { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("lastModifierUser", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public string? LastModifierUser { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("creatorUser", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public string? CreatorUser { get; set; }

        /// <summary>
        /// CreationTime is required to be non-null by its attribute. LastModificationTime and
        /// DeletionTime below are nullable, so only those two can be missing from the output.
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute("creationTime", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public global::System.DateTimeOffset CreationTime { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("creatorUserId", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public long? CreatorUserId { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("creatorUserName", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public string? CreatorUserName { get; set; }

        /// <summary>
        /// LastModificationTime stays null and is omitted until a modification time is set, which
        /// keeps it apart from a real timestamp.
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute("lastModificationTime", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public global::System.DateTimeOffset? LastModificationTime { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("lastModifierUserId", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public long? LastModifierUserId { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("lastModifierUserName", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public string? LastModifierUserName { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("deleterUserId", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public long? DeleterUserId { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("deleterUserName", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public string? DeleterUserName { get; set; }

        /// <summary>
        /// DeletionTime, DeleterUserId and IsDeleted are independent fields. This type does not
        /// enforce that IsDeleted is true whenever DeletionTime has a value, so readers should
        /// check whichever field they rely on.
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute("deletionTime", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public global::System.DateTimeOffset? DeletionTime { get; set; }

        /// <summary>
        /// CreateEditUserId is a non-nullable long, unlike CreatorUserId and LastModifierUserId, so
        /// an unset value is sent as 0.
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute("createEditUserId", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public long CreateEditUserId { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("programArea", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public string? ProgramArea { get; set; }

        /// <summary>
        /// Errors starts null because there is no initializer, and it stays null when the key is
        /// missing, so callers must check for null before adding or iterating. When the key is
        /// present, Newtonsoft.Json fills the interface-typed property with a list it creates; for
        /// example, ["a","b"] yields two entries.
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute("errors", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public global::System.Collections.Generic.ICollection<string>? Errors { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("isPTSqlError", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public bool IsPTSqlError { get; set; }

        /// <summary>
        /// TenantId is an int, not a long like the ids around it. A tenant number above
        /// Int32.MaxValue in the JSON fails deserialization.
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute("tenantId", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public int TenantId { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("isDeleted", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public bool IsDeleted { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("userId", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public long UserId { get; set; }

        /// <summary>
        /// LastChanged is a non-nullable long and reads 0 when absent. Nothing in this type sets or
        /// updates it, so any change tracking depends on the code that fills it.
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute("lastChanged", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public long LastChanged { get; set; }

        /// <summary>
        /// Id defaults to 0 when "id" is missing and, like the other non-nullable members, is
        /// always written, so a new unsaved instance serializes with "id": 0.
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute("id", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]

        public long Id { get; set; }

    }
}
