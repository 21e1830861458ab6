namespace DravoVia.Database
{
	#pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended." when an extension method extends a class
	#pragma warning disable 114 // Disable "CS0114 '{derivedDto}.RaisePropertyChanged(String)' hides inherited member 'dtoBase.RaisePropertyChanged(String)'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword." when an extension method extends a class
	#pragma warning disable 472 // Disable "CS0472 The result of the expression is always 'true' since a value of type 'Int32' is always equal to 'null' of type 'Int32?'" for enum null checks
	#pragma warning disable 1573 // Disable "CS1573: Parameter '...' has no matching param tag in the XML comment for ...
	#pragma warning disable 1591 // Disable "CS1591 Missing XML comment for publicly visible type or member 'Type.Member'"
	#pragma warning disable 8073 // Disable "CS8073 The result of the expression is always 'false', since a value of type 'System.Int32' is never equal to 'null' of type 'System.Nullable<System.Int32>'










	/// <summary>
	/// Test DTO
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
	public class PTConcreteTestingTestDto 
	{
		/// <summary>
		/// Identifier
		/// </summary>
		[Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long Id { get; set; } = default!;

		/// <summary>
		/// IndexColumn field (do not edit)
		/// </summary>
		[Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int TenantId { get; set; } = default!;

		[Newtonsoft.Json.JsonProperty("concreteTestingPourDetailId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long ConcreteTestingPourDetailId { get; set; } = default!;

		[Newtonsoft.Json.JsonProperty("concreteTestingId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long ConcreteTestingId { get; set; } = default!;

		/// <summary>
		/// Regular Pour ID
		/// </summary>
		[Newtonsoft.Json.JsonProperty("pourId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long PourId { get; set; } = default!;

		[Newtonsoft.Json.JsonProperty("wo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? Wo { get; set; }

		[Newtonsoft.Json.JsonProperty("pourNo", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int PourNo { get; set; } = default!;

		[Newtonsoft.Json.JsonProperty("planDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset? PlanDate { get; set; }

		[Newtonsoft.Json.JsonProperty("comment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? Comment { get; set; }

		/// <summary>
		/// Concrete Delivery Date
		/// </summary>
		[Newtonsoft.Json.JsonProperty("concreteDeliveryDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset? ConcreteDeliveryDate { get; set; }

		/// <summary>
		/// Concrete Delivery Comment
		/// </summary>
		[Newtonsoft.Json.JsonProperty("concreteDeliveryComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? ConcreteDeliveryComment { get; set; }

		[Newtonsoft.Json.JsonProperty("bedId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long BedId { get; set; } = default!;

		[Newtonsoft.Json.JsonProperty("bedNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? BedNo { get; set; }

		[Newtonsoft.Json.JsonProperty("jobId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? JobId { get; set; }

		[Newtonsoft.Json.JsonProperty("jobNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? JobNo { get; set; }

		/// <summary>
		/// Job Product Type Id
		/// </summary>
		[Newtonsoft.Json.JsonProperty("jobProdId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? JobProdId { get; set; }

		/// <summary>
		/// Product Id
		/// </summary>
		[Newtonsoft.Json.JsonProperty("ptProductMasterId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long PtProductMasterId { get; set; } = default!;

		[Newtonsoft.Json.JsonProperty("prodCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? ProdCode { get; set; }

		/// <summary>
		/// Test Type Id
		/// </summary>
		[Newtonsoft.Json.JsonProperty("testTypeId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long TestTypeId { get; set; } = default!;

		[Newtonsoft.Json.JsonProperty("testType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? TestType { get; set; }

		/// <summary>
		/// Person ID for Quality Tester
		/// </summary>
		[Newtonsoft.Json.JsonProperty("qualityTesterId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? QualityTesterId { get; set; }

		/// <summary>
		/// Quality Tester name
		/// </summary>
		[Newtonsoft.Json.JsonProperty("qualityTester", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? QualityTester { get; set; }

		/// <summary>
		/// Test Status Id
		/// </summary>
		[Newtonsoft.Json.JsonProperty("testStatusId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? TestStatusId { get; set; }

		/// <summary>
		/// Test Status
		/// </summary>
		[Newtonsoft.Json.JsonProperty("testStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? TestStatus { get; set; }

		/// <summary>
		/// Test Status Formula
		/// </summary>
		[Newtonsoft.Json.JsonProperty("testStatusFormula", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? TestStatusFormula { get; set; }

		/// <summary>
		/// Test Status Colour
		/// </summary>
		[Newtonsoft.Json.JsonProperty("testStatusColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? TestStatusColor { get; set; }

		/// <summary>
		/// Test Status Text Colour
		/// </summary>
		[Newtonsoft.Json.JsonProperty("testStatusTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? TestStatusTextColor { get; set; }

		/// <summary>
		/// Physical Breaking Date
		/// </summary>
		[Newtonsoft.Json.JsonProperty("breakDateTime", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset BreakDateTime { get; set; } = default!;

		[Newtonsoft.Json.JsonProperty("breakDueDateTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset? BreakDueDateTime { get; set; }

		/// <summary>
		/// Breaking Force
		/// </summary>
		[Newtonsoft.Json.JsonProperty("force", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? Force { get; set; }

		/// <summary>
		/// Breaking Type ID
		/// </summary>
		[Newtonsoft.Json.JsonProperty("fractureId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? FractureId { get; set; }

		[Newtonsoft.Json.JsonProperty("fracture", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? Fracture { get; set; }

		/// <summary>
		/// Strength
		/// </summary>
		[Newtonsoft.Json.JsonProperty("strength", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? Strength { get; set; }

		[Newtonsoft.Json.JsonProperty("strengthFormula", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? StrengthFormula { get; set; }

		[Newtonsoft.Json.JsonProperty("age", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? Age { get; set; }

		[Newtonsoft.Json.JsonProperty("ageFormula", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? AgeFormula { get; set; }

		[Newtonsoft.Json.JsonProperty("gainRate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? GainRate { get; set; }

		[Newtonsoft.Json.JsonProperty("gainRateFormula", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? GainRateFormula { get; set; }

		/// <summary>
		/// Initial Cylinder Weight
		/// </summary>
		[Newtonsoft.Json.JsonProperty("initialCylinderWeight", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? InitialCylinderWeight { get; set; }

		/// <summary>
		/// Final Cylinder Weight
		/// </summary>
		[Newtonsoft.Json.JsonProperty("finalCylinderWeight", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? FinalCylinderWeight { get; set; }

		/// <summary>
		/// Moisture Loss Percent
		/// </summary>
		[Newtonsoft.Json.JsonProperty("moistureLossPercent", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? MoistureLossPercent { get; set; }

		[Newtonsoft.Json.JsonProperty("swissHammerTest", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? SwissHammerTest { get; set; }

		/// <summary>
		/// Cast Date Time
		/// </summary>
		[Newtonsoft.Json.JsonProperty("castDateTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset? CastDateTime { get; set; }

		[Newtonsoft.Json.JsonProperty("batchTicket", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? BatchTicket { get; set; }

		/// <summary>
		/// Release Required Strength
		/// </summary>
		[Newtonsoft.Json.JsonProperty("releaseRequiredStrength", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double ReleaseRequiredStrength { get; set; } = default!;

		/// <summary>
		/// Final Required Strength
		/// </summary>
		[Newtonsoft.Json.JsonProperty("finalRequiredStrength", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double FinalRequiredStrength { get; set; } = default!;

		/// <summary>
		/// Mix Design Code
		/// </summary>
		[Newtonsoft.Json.JsonProperty("mixCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? MixCode { get; set; }

		/// <summary>
		/// Plant ID
		/// </summary>
		[Newtonsoft.Json.JsonProperty("plantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long PlantId { get; set; } = default!;

		[Newtonsoft.Json.JsonProperty("plant", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? Plant { get; set; }

		[Newtonsoft.Json.JsonProperty("sampleComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? SampleComment { get; set; }

		/// <summary>
		/// Test Comment
		/// </summary>
		[Newtonsoft.Json.JsonProperty("testComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? TestComment { get; set; }

		/// <summary>
		/// Common User Defined Text Field 1
		/// </summary>
		[Newtonsoft.Json.JsonProperty("userCField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? UserCField1 { get; set; }

		/// <summary>
		/// Common User Defined Text Field 2
		/// </summary>
		[Newtonsoft.Json.JsonProperty("userCField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? UserCField2 { get; set; }

		/// <summary>
		/// Common User Defined Text Field 3
		/// </summary>
		[Newtonsoft.Json.JsonProperty("userCField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? UserCField3 { get; set; }

		/// <summary>
		/// Common User Defined Integer Field 1
		/// </summary>
		[Newtonsoft.Json.JsonProperty("userIField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? UserIField1 { get; set; }

		/// <summary>
		/// Common User Defined Integer Field 2
		/// </summary>
		[Newtonsoft.Json.JsonProperty("userIField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? UserIField2 { get; set; }

		/// <summary>
		/// Common User Defined Integer Field 3
		/// </summary>
		[Newtonsoft.Json.JsonProperty("userIField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? UserIField3 { get; set; }

		/// <summary>
		/// Common User Defined Double Field 1
		/// </summary>
		[Newtonsoft.Json.JsonProperty("userDblField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? UserDblField1 { get; set; }

		/// <summary>
		/// Common User Defined Double Field 2
		/// </summary>
		[Newtonsoft.Json.JsonProperty("userDblField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? UserDblField2 { get; set; }

		/// <summary>
		/// Common User Defined Double Field 3
		/// </summary>
		[Newtonsoft.Json.JsonProperty("userDblField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? UserDblField3 { get; set; }

		/// <summary>
		/// LastChanged field (do not edit)
		/// </summary>
		[Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long LastChanged { get; set; } = default!;

		/// <summary>
		/// User Defined Module Tag
		/// </summary>
		[Newtonsoft.Json.JsonProperty("programArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? ProgramArea { get; set; }

		/// <summary>
		/// CreationTime field (do not edit)
		/// </summary>
		[Newtonsoft.Json.JsonProperty("creationTime", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset CreationTime { get; set; } = default!;

		/// <summary>
		/// CreatorUserId field (do not edit)
		/// </summary>
		[Newtonsoft.Json.JsonProperty("creatorUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? CreatorUserId { get; set; }

		/// <summary>
		/// LastModificationTime field (do not edit)
		/// </summary>
		[Newtonsoft.Json.JsonProperty("lastModificationTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset? LastModificationTime { get; set; }

		/// <summary>
		/// LastModifierUserId field (do not edit)
		/// </summary>
		[Newtonsoft.Json.JsonProperty("lastModifierUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? LastModifierUserId { get; set; }

		/// <summary>
		/// IsDeleted field (do not edit)
		/// </summary>
		[Newtonsoft.Json.JsonProperty("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool IsDeleted { get; set; } = default!;

		/// <summary>
		/// DeleterUserId field (do not edit)
		/// </summary>
		[Newtonsoft.Json.JsonProperty("deleterUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? DeleterUserId { get; set; }

		/// <summary>
		/// DeletionTime field (do not edit)
		/// </summary>
		[Newtonsoft.Json.JsonProperty("deletionTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset? DeletionTime { get; set; }

	}

}
