/*
 * Maps one job record between C# and a single JSON object through Newtonsoft.Json. Each
 * auto-property is bound by its JsonProperty attribute to a camelCase key, which sets the wire
 * spelling independently of the C# name. The class has no methods, constructor or shared state: a
 * caller creates or receives an instance, reads or sets properties, and hands it to the
 * serializer. Nullable and reference-typed members are marked Required.Default and may be absent
 * or null, while each non-nullable value type is marked Required.DisallowNull. All members use
 * NullValueHandling.Ignore, so nulls are dropped when writing and skipped when reading.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace DravoVia.Database
{
    /// <summary>
    /// GeneratedCode marks the class as produced by the NJsonSchema tool. The attribute changes
    /// nothing in serialization and is mainly read by analyzers and tooling that treat generated
    /// members differently.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTJobDto
    {
        /// <summary>
        /// Required.Default with a nullable Guid means incoming JSON may omit the key or send null,
        /// and both leave Guid null. So {} and {"guid":null} read to the same state, and writing a
        /// null Guid drops the key entirely.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("guid", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid? Guid { get; set; }
        
        /// <summary>
        /// Plant id and plant name are unrelated storage slots. Nothing in the class keeps PlantId
        /// and PlantName consistent, so changing one leaves the other as it was.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("plantId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? PlantId { get; set; }
        
        /// <summary>
        /// On output, the key keeps the upper-case GUID suffix exactly as written here. On input,
        /// Newtonsoft tries an exact key match and then a case-insensitive one, so fabricatorGuid
        /// would still bind to this property.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("fabricatorGUID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid? FabricatorGUID { get; set; }
        
        /// <summary>
        /// Strings carry no nullable marker but accept null under Required.Default. An empty string
        /// is a real value and is still written as "", whereas null is omitted.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("plantName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PlantName { get; set; }
        
        /// <summary>
        /// Name and the number below are independent strings and both are optional, so an object
        /// with neither deserializes without complaint.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }
        
        /// <summary>
        /// Held as a string, not a number, so text such as "0042" or "A-12" survives a round trip
        /// unchanged, leading zeros included.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("number", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Number { get; set; }
        
        [Newtonsoft.Json.JsonProperty("description", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }
        
        /// <summary>
        /// The client is carried three ways: numeric id, display name and GUID. Each is optional
        /// and never checked against the others, so code keyed on one cannot assume the other two
        /// are filled.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("clientId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? ClientId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("clientName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ClientName { get; set; }
        
        [Newtonsoft.Json.JsonProperty("clientGUID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid? ClientGUID { get; set; }
        
        /// <summary>
        /// Site fields follow the same optional id, GUID and name pattern as the client fields.
        /// With no Order set on the attributes, Newtonsoft normally writes them in declaration
        /// order: siteId, siteGUID, siteName.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("siteId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? SiteId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("siteGUID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid? SiteGUID { get; set; }
        
        [Newtonsoft.Json.JsonProperty("siteName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string SiteName { get; set; }
        
        /// <summary>
        /// DateTimeOffset keeps the offset parsed from the JSON text. A value read with an offset
        /// is written back with that same offset instead of being shifted to local time.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("jobStartDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? JobStartDate { get; set; }
        
        /// <summary>
        /// No rule ties this to JobStartDate. An end earlier than the start, or an end with no
        /// start, deserializes without error.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("jobEndDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? JobEndDate { get; set; }
        
        /// <summary>
        /// A non-nullable double: if the key is absent the value stays 0.0, which looks the same as
        /// an explicit 0 once read. Required.DisallowNull makes Newtonsoft reject an explicit JSON
        /// null with a JsonSerializationException rather than ignore it.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("toSiteHaulTime", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double ToSiteHaulTime { get; set; }
        
        /// <summary>
        /// Outbound and return haul times are stored apart and never combined here. A caller
        /// wanting the total adds them, for example 1.5 + 1.25 = 2.75 in whatever unit the sender
        /// used.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("fromSiteHaulTime", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double FromSiteHaulTime { get; set; }
        
        /// <summary>
        /// Distances are doubles, so fractional values like 12.5 are kept, and a JSON integer such
        /// as 12 also reads cleanly as 12.0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("toSiteHaulDistance", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double ToSiteHaulDistance { get; set; }
        
        /// <summary>
        /// Like every non-nullable member, this is always written on output. A never-set distance
        /// therefore appears in the JSON as 0 rather than being left out.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("fromSiteHaulDistance", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double FromSiteHaulDistance { get; set; }
        
        /// <summary>
        /// No range check exists, so a negative adjustment deserializes as given, and any meaning
        /// of the sign is up to the code that reads it.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("craneHoursAdjustment", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double CraneHoursAdjustment { get; set; }
        
        /// <summary>
        /// One standard daily figure sits beside the seven per-weekday figures below. The class
        /// does not choose between them or derive one from the other.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("standardErectionHoursPerDay", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double StandardErectionHoursPerDay { get; set; }
        
        /// <summary>
        /// Scheduled and actual erection dates are separate nullable slots, so a scheduled date can
        /// exist with no actual dates, and the reverse.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("scheduledErectionStartDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? ScheduledErectionStartDate { get; set; }
        
        [Newtonsoft.Json.JsonProperty("actualErectionStartDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? ActualErectionStartDate { get; set; }
        
        /// <summary>
        /// Nullable like the other erection dates. A null end is dropped from output, so a consumer
        /// must treat a missing actualErectionEndDate key as null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("actualErectionEndDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? ActualErectionEndDate { get; set; }
        
        /// <summary>
        /// An int with no bounds check, so values outside the number of days in a week, such as 0
        /// or 9, are accepted as they are.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("settingDaysPerWeek", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int SettingDaysPerWeek { get; set; }
        
        /// <summary>
        /// Stored as a plain int rather than System.DayOfWeek. The class gives the number no
        /// weekday meaning and accepts any integer, negatives included.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("weekStartDay", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int WeekStartDay { get; set; }
        
        /// <summary>
        /// Seven separate doubles, one per weekday, rather than an array. Code that steps through
        /// days must map each day to its property by name, and a day whose key is missing reads as
        /// 0.0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("erectionHoursSunday", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double ErectionHoursSunday { get; set; }
        
        [Newtonsoft.Json.JsonProperty("erectionHoursMonday", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double ErectionHoursMonday { get; set; }
        
        [Newtonsoft.Json.JsonProperty("erectionHoursTuesday", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double ErectionHoursTuesday { get; set; }
        
        [Newtonsoft.Json.JsonProperty("erectionHoursWednesday", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double ErectionHoursWednesday { get; set; }
        
        [Newtonsoft.Json.JsonProperty("erectionHoursThursday", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double ErectionHoursThursday { get; set; }
        
        [Newtonsoft.Json.JsonProperty("erectionHoursFriday", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double ErectionHoursFriday { get; set; }
        
        /// <summary>
        /// Last of the per-weekday values. Nothing checks that the seven add up to anything or
        /// relate to StandardErectionHoursPerDay.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("erectionHoursSaturday", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double ErectionHoursSaturday { get; set; }
        
        /// <summary>
        /// Declared int, not bool, so any integer is a legal value here, and this class attaches no
        /// meaning to particular numbers.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("useStandardHours", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int UseStandardHours { get; set; }
        
        /// <summary>
        /// A double with no lower bound, so zero or negative figures deserialize unchanged, and a
        /// missing key leaves 0.0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("defaultHoursPerPc", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double DefaultHoursPerPc { get; set; }
        
        /// <summary>
        /// This lead time is a double while the pour and drawing lead times are ints. So 1.5 days
        /// can be stored here but would not fit those fields.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("repairLeadTimeDays", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double RepairLeadTimeDays { get; set; }
        
        /// <summary>
        /// PourLeadTimeDays and PourEarlyLeadTimeDays are separate ints, and no relation between
        /// them is enforced.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("pourLeadTimeDays", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int PourLeadTimeDays { get; set; }
        
        /// <summary>
        /// Same whole-days int shape as the pour lead time, with no range check.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("drawingLeadTimeDays", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int DrawingLeadTimeDays { get; set; }
        
        /// <summary>
        /// Colour settings are opaque strings: no format is parsed or validated here. Whatever text
        /// arrives is kept verbatim, and an unset colour is left out of the output.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("shippedPieceColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ShippedPieceColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("frozenPieceTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string FrozenPieceTextColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("shippedPieceTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ShippedPieceTextColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("loadedPieceColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string LoadedPieceColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("loadedPieceTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string LoadedPieceTextColor { get; set; }
        
        /// <summary>
        /// The frozen colours are seven numbered properties rather than a collection. Adding an
        /// eighth means a new property and a new JSON key, and code picking one by number must
        /// switch on the index itself.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("frozenPieceColor1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string FrozenPieceColor1 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("frozenPieceColor2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string FrozenPieceColor2 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("frozenPieceColor3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string FrozenPieceColor3 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("frozenPieceColor4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string FrozenPieceColor4 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("frozenPieceColor5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string FrozenPieceColor5 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("frozenPieceColor6", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string FrozenPieceColor6 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("frozenPieceColor7", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string FrozenPieceColor7 { get; set; }
        
        /// <summary>
        /// Single and double escort colours share the one EscortPieceTextColor in this shape; there
        /// is no separate text colour per escort level.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("singleEscortPieceColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string SingleEscortPieceColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("doubleEscortPieceColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DoubleEscortPieceColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("escortPieceTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string EscortPieceTextColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pourDateLatePieceColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PourDateLatePieceColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pourDateLatePieceTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PourDateLatePieceTextColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pourScheduleColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PourScheduleColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("projectedLoadPieceColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ProjectedLoadPieceColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("projectedLoadTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ProjectedLoadTextColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("multiPieceLoadTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MultiPieceLoadTextColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("stretchPieceColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string StretchPieceColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("stretchPieceTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string StretchPieceTextColor { get; set; }
        
        /// <summary>
        /// The ColumnToHighLight strings are free text that the class never checks. Changing the
        /// key string in an attribute changes the wire format, while renaming only the C# property
        /// does not.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("columnToHighLightFrozen", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ColumnToHighLightFrozen { get; set; }
        
        [Newtonsoft.Json.JsonProperty("columnToHighLightShipped", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ColumnToHighLightShipped { get; set; }
        
        [Newtonsoft.Json.JsonProperty("columnToHighLightLoaded", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ColumnToHighLightLoaded { get; set; }
        
        [Newtonsoft.Json.JsonProperty("columnToHighLightProjectedLoad", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ColumnToHighLightProjectedLoad { get; set; }
        
        [Newtonsoft.Json.JsonProperty("columnToHighLightEscort", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ColumnToHighLightEscort { get; set; }
        
        [Newtonsoft.Json.JsonProperty("columnToHighLightLongEscort", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ColumnToHighLightLongEscort { get; set; }
        
        [Newtonsoft.Json.JsonProperty("columnToHighLightLatePiece", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ColumnToHighLightLatePiece { get; set; }
        
        [Newtonsoft.Json.JsonProperty("columnToHighLightStretch", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ColumnToHighLightStretch { get; set; }
        
        /// <summary>
        /// The width limits for no, single and double escort are three independent doubles. Nothing
        /// requires MaxWidthNoEscort ≤ MaxWidthSingleEscort ≤ MaxWidthDoubleEscort, so out-of-order
        /// values are accepted.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("maxWidthNoEscort", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double MaxWidthNoEscort { get; set; }
        
        [Newtonsoft.Json.JsonProperty("maxWidthSingleEscort", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double MaxWidthSingleEscort { get; set; }
        
        [Newtonsoft.Json.JsonProperty("maxWidthDoubleEscort", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double MaxWidthDoubleEscort { get; set; }
        
        /// <summary>
        /// There are two length limits against three width limits; no double-escort length appears
        /// in this shape.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("maxLengthNoStretch", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double MaxLengthNoStretch { get; set; }
        
        [Newtonsoft.Json.JsonProperty("maxLengthSingleEscort", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double MaxLengthSingleEscort { get; set; }
        
        /// <summary>
        /// An int rather than a bool, stored alongside the user and time fields below. Those four
        /// are set independently, so any mix of values deserializes, including an int set with null
        /// times.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("setDatesActive", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int SetDatesActive { get; set; }
        
        [Newtonsoft.Json.JsonProperty("setDatesUser", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string SetDatesUser { get; set; }
        
        /// <summary>
        /// Pairs with SetDatesEndTime. Neither their order nor whether both are present is checked.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("setDatesStartTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? SetDatesStartTime { get; set; }
        
        [Newtonsoft.Json.JsonProperty("setDatesEndTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? SetDatesEndTime { get; set; }
        
        /// <summary>
        /// An int with no lower bound, so zero or a negative value passes through unchecked. A
        /// consumer using it as a step must guard against zero itself.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("searchIncrement", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int SearchIncrement { get; set; }
        
        /// <summary>
        /// Plain int; this class defines no set of allowed values.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("startOption", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int StartOption { get; set; }
        
        /// <summary>
        /// A non-nullable int, so a missing key gives 0. The property has no logic behind its
        /// setter, so any incrementing is left to callers.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("nextPourWO", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int NextPourWO { get; set; }
        
        /// <summary>
        /// Paths are plain strings: no joining, normalising, separator conversion or existence
        /// check happens in this class. Backslashes arrive already unescaped by the JSON reader.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("pieceDrawingPath", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PieceDrawingPath { get; set; }
        
        [Newtonsoft.Json.JsonProperty("erectionDrawingPath", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ErectionDrawingPath { get; set; }
        
        /// <summary>
        /// Drawing-state colours come as background and text pairs with matching names. Each half
        /// is optional and unset independently, so a background can be present while its text
        /// colour is null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("drawingIsDrawnColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DrawingIsDrawnColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("drawingIsDrawnTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DrawingIsDrawnTextColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("drawingIsCheckedColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DrawingIsCheckedColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("drawingIsCheckedTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DrawingIsCheckedTextColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("drawingIsEngCheckedColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DrawingIsEngCheckedColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("drawingIsEngCheckedTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DrawingIsEngCheckedTextColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("drawingIsReleasedNoPourDateColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DrawingIsReleasedNoPourDateColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("drawingIsReleasedNoPourDateTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DrawingIsReleasedNoPourDateTextColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("drawingIsReleasedPourDateColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DrawingIsReleasedPourDateColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("drawingIsReleasedPourDateTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DrawingIsReleasedPourDateTextColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("drawingIsReleasedColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DrawingIsReleasedColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("drawingIsReleasedTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DrawingIsReleasedTextColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("drawingIsNotReleasedColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DrawingIsNotReleasedColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("drawingIsNotReleasedTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DrawingIsNotReleasedTextColor { get; set; }
        
        /// <summary>
        /// Warning and critical variants are separate pairs, and choosing between not-released,
        /// warning and critical is not done in this class.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("drawingIsNotReleasedWarningColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DrawingIsNotReleasedWarningColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("drawingIsNotReleasedWarningTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DrawingIsNotReleasedWarningTextColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("drawingIsNotReleasedCriticalColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DrawingIsNotReleasedCriticalColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("drawingIsNotReleasedCriticalTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DrawingIsNotReleasedCriticalTextColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("drawingHasDesignedByIdColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DrawingHasDesignedByIdColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("drawingHasDesignedByIdTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DrawingHasDesignedByIdTextColor { get; set; }
        
        /// <summary>
        /// The Mark colour pairs follow the same background and text pattern as the drawing ones
        /// and are likewise unchecked strings.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("markHasBudgetPiecesColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MarkHasBudgetPiecesColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("markHasBudgetPiecesTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MarkHasBudgetPiecesTextColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("markHasEngineerCheckIdColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MarkHasEngineerCheckIdColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("markHasEngineerCheckIdTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MarkHasEngineerCheckIdTextColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("markHasProductionAssemblyByColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MarkHasProductionAssemblyByColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("markHasProductionAssemblyByTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MarkHasProductionAssemblyByTextColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("markHasModeledByIdColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MarkHasModeledByIdColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("markHasModeledByIdTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MarkHasModeledByIdTextColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("markHasConnectionDesignByColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MarkHasConnectionDesignByColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("markHasConnectionDesignByTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MarkHasConnectionDesignByTextColor { get; set; }
        
        /// <summary>
        /// Report and drawing paths here are the same kind of raw string as PieceDrawingPath,
        /// stored as received.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("workOrderReportPath", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string WorkOrderReportPath { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pourScheduleDrawingPath", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PourScheduleDrawingPath { get; set; }
        
        [Newtonsoft.Json.JsonProperty("subAssembliesDrawingPath", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string SubAssembliesDrawingPath { get; set; }
        
        /// <summary>
        /// A plain bool under DisallowNull: a missing key reads as false and a JSON null is
        /// rejected. False is still written on output, since only nulls are dropped.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("useMultipleCranes", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool UseMultipleCranes { get; set; }
        
        /// <summary>
        /// Free text; nothing validates it as a URI.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("projectLink", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ProjectLink { get; set; }
        
        /// <summary>
        /// Approved and not-approved colours have no text-colour counterparts in this shape.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("approvedColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ApprovedColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("notApprovedColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string NotApprovedColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pieceArrivedAtSiteColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PieceArrivedAtSiteColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pieceArrivedAtSiteTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PieceArrivedAtSiteTextColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("piecePreAssignedColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PiecePreAssignedColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("piecePreAssignedTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PiecePreAssignedTextColor { get; set; }
        
        /// <summary>
        /// Two integer lead times sit against five status colour pairs below. How a lead time
        /// selects a colour slot is not encoded in this class.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("markDetailPropertyLeadTime1", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int MarkDetailPropertyLeadTime1 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("markDetailPropertyLeadTime2", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int MarkDetailPropertyLeadTime2 { get; set; }
        
        /// <summary>
        /// Five numbered background colours, each matched by name with a numbered text colour
        /// further down; for example, this one pairs with MarkDetailPropertyStatusTextColor1.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("markDetailPropertyStatusColor1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MarkDetailPropertyStatusColor1 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("markDetailPropertyStatusColor2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MarkDetailPropertyStatusColor2 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("markDetailPropertyStatusColor3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MarkDetailPropertyStatusColor3 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("markDetailPropertyStatusColor4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MarkDetailPropertyStatusColor4 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("markDetailPropertyStatusColor5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MarkDetailPropertyStatusColor5 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("markDetailPropertyStatusTextColor1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MarkDetailPropertyStatusTextColor1 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("markDetailPropertyStatusTextColor2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MarkDetailPropertyStatusTextColor2 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("markDetailPropertyStatusTextColor3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MarkDetailPropertyStatusTextColor3 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("markDetailPropertyStatusTextColor4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MarkDetailPropertyStatusTextColor4 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("markDetailPropertyStatusTextColor5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MarkDetailPropertyStatusTextColor5 { get; set; }
        
        /// <summary>
        /// Outstanding-repair colours exist for made, loaded and shipped states, but only one
        /// shared text colour follows: PieceOutstandingRepairIssuedTextColor.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("madePieceOutstandingRepairColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MadePieceOutstandingRepairColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("madePieceOutstandingRepairTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MadePieceOutstandingRepairTextColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("loadedPieceOutstandingRepairColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string LoadedPieceOutstandingRepairColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("shippedPieceOutstandingRepairColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ShippedPieceOutstandingRepairColor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pieceOutstandingRepairIssuedTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PieceOutstandingRepairIssuedTextColor { get; set; }
        
        /// <summary>
        /// Integer with no range; a missing key means 0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("milestoneLeadTime", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int MilestoneLeadTime { get; set; }
        
        /// <summary>
        /// Non-nullable bool, so false covers both an explicit false and an absent key.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("craneScheduleCreated", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool CraneScheduleCreated { get; set; }
        
        /// <summary>
        /// The name reads like a flag, but the type is a nullable timestamp. Null and a set point
        /// in time are the only states it can hold, and no bool is derived from it here.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("readyToManufacture", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? ReadyToManufacture { get; set; }
        
        /// <summary>
        /// Whole days with no range, and never compared against PourLeadTimeDays.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("pourEarlyLeadTimeDays", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int PourEarlyLeadTimeDays { get; set; }
        
        /// <summary>
        /// Each person appears as an optional long id plus an optional name. The name is a separate
        /// copy, not looked up from the id, so the two can disagree after either is changed.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("erectionSuperId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? ErectionSuperId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("erectionSuperName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ErectionSuperName { get; set; }
        
        [Newtonsoft.Json.JsonProperty("projectEngineerId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? ProjectEngineerId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("projectEngineerName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ProjectEngineerName { get; set; }
        
        [Newtonsoft.Json.JsonProperty("designEngineerId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? DesignEngineerId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("designEngineerName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DesignEngineerName { get; set; }
        
        [Newtonsoft.Json.JsonProperty("secondaryRepairEngineerId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? SecondaryRepairEngineerId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("secondaryRepairEngineerName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string SecondaryRepairEngineerName { get; set; }
        
        /// <summary>
        /// Same nullable id and name pattern as the engineer fields above.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("architecturalPMId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? ArchitecturalPMId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("architecturalPMName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ArchitecturalPMName { get; set; }
        
        /// <summary>
        /// Jurisdiction follows the same id-plus-name pair, with both parts nullable.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("jurisdictionId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? JurisdictionId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("jurisdictionName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string JurisdictionName { get; set; }
        
        /// <summary>
        /// A nullable int has three kinds of state: null, zero and any other integer. Null is
        /// dropped from output while 0 is written.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("coordCheckRequired", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CoordCheckRequired { get; set; }
        
        /// <summary>
        /// A nullable bool gives three states: true, false and null. Only null is omitted when
        /// writing, so a consumer must treat a missing salesJob key differently from false if that
        /// distinction matters.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("salesJob", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? SalesJob { get; set; }
        
        /// <summary>
        /// Fifteen generic string slots. The class attaches no meaning or validation to any of
        /// them, and each is dropped from output while null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userCField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UserCField1 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userCField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UserCField2 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userCField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UserCField3 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userCField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UserCField4 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userCField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UserCField5 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userCField6", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UserCField6 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userCField7", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UserCField7 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userCField8", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UserCField8 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userCField9", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UserCField9 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userCField10", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UserCField10 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userCField11", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UserCField11 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userCField12", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UserCField12 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userCField13", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UserCField13 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userCField14", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UserCField14 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userCField15", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UserCField15 { get; set; }
        
        /// <summary>
        /// Five nullable int slots, where null and 0 are distinct, unlike the non-nullable ints
        /// earlier in the class.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userIField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? UserIField1 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userIField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? UserIField2 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userIField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? UserIField3 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userIField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? UserIField4 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userIField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? UserIField5 { get; set; }
        
        /// <summary>
        /// Five nullable double slots. As with the other user slots, unset ones are left out of the
        /// JSON, and a JSON integer reads as a whole-number double.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userDblField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? UserDblField1 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userDblField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? UserDblField2 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userDblField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? UserDblField3 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userDblField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? UserDblField4 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userDblField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? UserDblField5 { get; set; }
        
        /// <summary>
        /// Non-nullable bool like IsDeleted below. The two flags are independent, and no rule stops
        /// an instance being both Active and IsDeleted.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("active", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool Active { get; set; }
        
        /// <summary>
        /// A plain bool that reads as false when the key is missing; nothing here computes it from
        /// audit data.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("hasAudits", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool HasAudits { get; set; }
        
        /// <summary>
        /// CreatorUser and CreatorUserName are two separate strings, as are LastModifierUser and
        /// LastModifierUserName, and nothing keeps either pair in step.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("creatorUser", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CreatorUser { get; set; }
        
        [Newtonsoft.Json.JsonProperty("lastModifierUser", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string LastModifierUser { get; set; }
        
        /// <summary>
        /// A stored string, not computed from Number and Name, so it can drift from them when
        /// either changes.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("jobNumberName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string JobNumberName { get; set; }
        
        /// <summary>
        /// The only non-nullable DateTimeOffset in the class. An absent key leaves
        /// DateTimeOffset.MinValue, and since value types are never dropped, an unset instance is
        /// serialized with that minimum value rather than omitting creationTime.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("creationTime", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset CreationTime { get; set; }
        
        /// <summary>
        /// Creator, modifier and deleter each have an optional id and name, set independently of
        /// one another.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("creatorUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? CreatorUserId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("creatorUserName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CreatorUserName { get; set; }
        
        /// <summary>
        /// Nullable, unlike CreationTime, so an untouched record can omit lastModificationTime
        /// entirely.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("lastModificationTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? LastModificationTime { get; set; }
        
        [Newtonsoft.Json.JsonProperty("lastModifierUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? LastModifierUserId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("lastModifierUserName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string LastModifierUserName { get; set; }
        
        [Newtonsoft.Json.JsonProperty("deleterUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? DeleterUserId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("deleterUserName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DeleterUserName { get; set; }
        
        /// <summary>
        /// DeletionTime and IsDeleted are independent. A deletion time with IsDeleted false, or the
        /// reverse, deserializes as sent.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("deletionTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? DeletionTime { get; set; }
        
        /// <summary>
        /// A non-nullable long, so it defaults to 0 and is always written. The creator and modifier
        /// ids above are nullable and dropped when unset.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("createEditUserId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long CreateEditUserId { get; set; }
        
        /// <summary>
        /// Free-text string with no set of allowed values defined here.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("programArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ProgramArea { get; set; }
        
        /// <summary>
        /// No initializer, so Errors is null on a new instance and stays null when the key is
        /// missing; callers must null-check before adding. On read, Newtonsoft fills an
        /// ICollection&lt;string&gt; with a List&lt;string&gt;. On write, a null collection is
        /// dropped while an empty one is written as [].
        /// </summary>
        [Newtonsoft.Json.JsonProperty("errors", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Errors { get; set; }
        
        /// <summary>
        /// A bool kept next to Errors but not derived from it, so an instance can carry errors with
        /// this false, or be true with no errors.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("isPTSqlError", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsPTSqlError { get; set; }
        
        /// <summary>
        /// An int, while the ids around it are long; a missing key gives tenant 0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int TenantId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsDeleted { get; set; }
        
        /// <summary>
        /// A long kept separate from CreateEditUserId and the audit ids; the class does not relate
        /// them.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long UserId { get; set; }
        
        /// <summary>
        /// A long with no conversion attached. The class treats it as an opaque number and does not
        /// interpret it as a time.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long LastChanged { get; set; }
        
        /// <summary>
        /// Non-nullable, so a new instance has Id 0 and serializes as "id":0. From the JSON alone,
        /// an unset id cannot be told from a real 0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long Id { get; set; }
    
    }
    
}
