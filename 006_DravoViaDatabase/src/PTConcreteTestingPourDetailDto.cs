namespace DravoVia.Database
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
	public class PTConcreteTestingPourDetailDto
	{
		[Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long Id { get; set; }

		[Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int TenantId { get; set; }

		[Newtonsoft.Json.JsonProperty("concreteTestingId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long ConcreteTestingId { get; set; }

		[Newtonsoft.Json.JsonProperty("pourId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long PourId { get; set; }

		[Newtonsoft.Json.JsonProperty("wo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Wo { get; set; }

		[Newtonsoft.Json.JsonProperty("pourNo", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int PourNo { get; set; }

		[Newtonsoft.Json.JsonProperty("planDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset? PlanDate { get; set; }

		[Newtonsoft.Json.JsonProperty("comment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Comment { get; set; }

		[Newtonsoft.Json.JsonProperty("concreteDeliveryDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset? ConcreteDeliveryDate { get; set; }

		[Newtonsoft.Json.JsonProperty("concreteDeliveryComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ConcreteDeliveryComment { get; set; }

		[Newtonsoft.Json.JsonProperty("bedId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long BedId { get; set; }

		[Newtonsoft.Json.JsonProperty("bedNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string BedNo { get; set; }

		[Newtonsoft.Json.JsonProperty("jobId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? JobId { get; set; }

		[Newtonsoft.Json.JsonProperty("jobNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string JobNo { get; set; }

		[Newtonsoft.Json.JsonProperty("jobProdId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? JobProdId { get; set; }

		[Newtonsoft.Json.JsonProperty("ptProductMasterId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long PtProductMasterId { get; set; }

		[Newtonsoft.Json.JsonProperty("prodCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ProdCode { get; set; }

		[Newtonsoft.Json.JsonProperty("castDateTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset? CastDateTime { get; set; }

		[Newtonsoft.Json.JsonProperty("batchTicket", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string BatchTicket { get; set; }

		[Newtonsoft.Json.JsonProperty("releaseRequiredStrength", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double ReleaseRequiredStrength { get; set; }

		[Newtonsoft.Json.JsonProperty("finalRequiredStrength", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double FinalRequiredStrength { get; set; }

		[Newtonsoft.Json.JsonProperty("mixCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MixCode { get; set; }

		[Newtonsoft.Json.JsonProperty("plantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long PlantId { get; set; }

		[Newtonsoft.Json.JsonProperty("plant", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Plant { get; set; }

		[Newtonsoft.Json.JsonProperty("batchWeight", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double BatchWeight { get; set; }

		[Newtonsoft.Json.JsonProperty("batchWeightFormula", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string BatchWeightFormula { get; set; }

		[Newtonsoft.Json.JsonProperty("spread", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? Spread { get; set; }

		[Newtonsoft.Json.JsonProperty("concreteTemperature", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? ConcreteTemperature { get; set; }

		[Newtonsoft.Json.JsonProperty("airTemperature", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? AirTemperature { get; set; }

		[Newtonsoft.Json.JsonProperty("sampleWeight", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? SampleWeight { get; set; }

		[Newtonsoft.Json.JsonProperty("measuredAirPercent", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? MeasuredAirPercent { get; set; }

		[Newtonsoft.Json.JsonProperty("correctedAirPercent", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? CorrectedAirPercent { get; set; }

		[Newtonsoft.Json.JsonProperty("correctedAirPercentFormula", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string CorrectedAirPercentFormula { get; set; }

		[Newtonsoft.Json.JsonProperty("vsiId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? VsiId { get; set; }

		[Newtonsoft.Json.JsonProperty("vsi", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Vsi { get; set; }

		[Newtonsoft.Json.JsonProperty("concreteTestStatusId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? ConcreteTestStatusId { get; set; }

		[Newtonsoft.Json.JsonProperty("concreteTestStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ConcreteTestStatus { get; set; }

		[Newtonsoft.Json.JsonProperty("concreteTestStatusColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ConcreteTestStatusColor { get; set; }

		[Newtonsoft.Json.JsonProperty("actualLoadWeight", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? ActualLoadWeight { get; set; }

		[Newtonsoft.Json.JsonProperty("loadSize", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? LoadSize { get; set; }

		[Newtonsoft.Json.JsonProperty("measuredUnitWeight", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? MeasuredUnitWeight { get; set; }

		[Newtonsoft.Json.JsonProperty("measuredUnitWeightFormula", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MeasuredUnitWeightFormula { get; set; }

		[Newtonsoft.Json.JsonProperty("yield", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? Yield { get; set; }

		[Newtonsoft.Json.JsonProperty("yieldFormula", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string YieldFormula { get; set; }

		[Newtonsoft.Json.JsonProperty("t20", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? T20 { get; set; }

		[Newtonsoft.Json.JsonProperty("unitTestStatusId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? UnitTestStatusId { get; set; }

		[Newtonsoft.Json.JsonProperty("unitTestStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string UnitTestStatus { get; set; }

		[Newtonsoft.Json.JsonProperty("unitTestStatusColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string UnitTestStatusColor { get; set; }

		[Newtonsoft.Json.JsonProperty("qualityTesterId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? QualityTesterId { get; set; }

		[Newtonsoft.Json.JsonProperty("qualityTester", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string QualityTester { get; set; }

		[Newtonsoft.Json.JsonProperty("designAirPercent", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? DesignAirPercent { get; set; }

		[Newtonsoft.Json.JsonProperty("averageReleaseStrength", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? AverageReleaseStrength { get; set; }

		[Newtonsoft.Json.JsonProperty("averageReleaseStrengthFormula", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string AverageReleaseStrengthFormula { get; set; }

		[Newtonsoft.Json.JsonProperty("averageFinalStrength", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? AverageFinalStrength { get; set; }

		[Newtonsoft.Json.JsonProperty("averageFinalStrengthFormula", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string AverageFinalStrengthFormula { get; set; }

		[Newtonsoft.Json.JsonProperty("sampleComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string SampleComment { get; set; }

		[Newtonsoft.Json.JsonProperty("active", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool Active { get; set; }

		[Newtonsoft.Json.JsonProperty("userCField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string UserCField1 { get; set; }

		[Newtonsoft.Json.JsonProperty("userCField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string UserCField2 { get; set; }

		[Newtonsoft.Json.JsonProperty("userCField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string UserCField3 { get; set; }

		[Newtonsoft.Json.JsonProperty("userIField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? UserIField1 { get; set; }

		[Newtonsoft.Json.JsonProperty("userIField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? UserIField2 { get; set; }

		[Newtonsoft.Json.JsonProperty("userIField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? UserIField3 { get; set; }

		[Newtonsoft.Json.JsonProperty("userDblField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? UserDblField1 { get; set; }

		[Newtonsoft.Json.JsonProperty("userDblField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? UserDblField2 { get; set; }

		[Newtonsoft.Json.JsonProperty("userDblField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? UserDblField3 { get; set; }

		[Newtonsoft.Json.JsonProperty("ctUserCField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string CtUserCField1 { get; set; }

		[Newtonsoft.Json.JsonProperty("ctUserCField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string CtUserCField2 { get; set; }

		[Newtonsoft.Json.JsonProperty("ctUserCField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string CtUserCField3 { get; set; }

		[Newtonsoft.Json.JsonProperty("ctUserIField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? CtUserIField1 { get; set; }

		[Newtonsoft.Json.JsonProperty("ctUserIField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? CtUserIField2 { get; set; }

		[Newtonsoft.Json.JsonProperty("ctUserIField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? CtUserIField3 { get; set; }

		[Newtonsoft.Json.JsonProperty("ctUserDblField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? CtUserDblField1 { get; set; }

		[Newtonsoft.Json.JsonProperty("ctUserDblField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? CtUserDblField2 { get; set; }

		[Newtonsoft.Json.JsonProperty("ctUserDblField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? CtUserDblField3 { get; set; }

		[Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long LastChanged { get; set; }

		[Newtonsoft.Json.JsonProperty("concreteTestingLastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long ConcreteTestingLastChanged { get; set; }

		[Newtonsoft.Json.JsonProperty("programArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ProgramArea { get; set; }

		[Newtonsoft.Json.JsonProperty("creationTime", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset CreationTime { get; set; }

		[Newtonsoft.Json.JsonProperty("creatorUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? CreatorUserId { get; set; }

		[Newtonsoft.Json.JsonProperty("lastModificationTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset? LastModificationTime { get; set; }

		[Newtonsoft.Json.JsonProperty("lastModifierUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? LastModifierUserId { get; set; }

		[Newtonsoft.Json.JsonProperty("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool IsDeleted { get; set; }

		[Newtonsoft.Json.JsonProperty("deleterUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? DeleterUserId { get; set; }

		[Newtonsoft.Json.JsonProperty("deletionTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset? DeletionTime { get; set; }
	}
}
