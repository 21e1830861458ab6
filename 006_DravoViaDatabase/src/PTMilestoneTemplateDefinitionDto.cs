#pragma warning disable // Disable all warnings

namespace DravoVia.Database
{
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
	public class PTMilestoneTemplateDefinitionDto
	{
		[Newtonsoft.Json.JsonProperty("templateId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long TemplateId { get; set; }
		
		/// <summary>
		/// The name of the milestone definition shown in schedule grids and API responses.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("milestoneName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MilestoneName { get; set; }
		
		/// <summary>
		/// User-visible description for the milestone definition and UI tooltips where applicable.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("description", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Description { get; set; }
		
		/// <summary>
		/// The primary key of the milestone definition that anchors this template, when the source row maps to a concrete milestone definition.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("milestoneDefinitionId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? MilestoneDefinitionId { get; set; }
		
		/// <summary>
		/// The name of the milestone definition referenced by MilestoneDefinitionId, used for display and grouping.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("milestoneDefinitionName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MilestoneDefinitionName { get; set; }
		
		/// <summary>
		/// Long-form description of the milestone definition from the linked definition record.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("milestoneDefinitionDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MilestoneDefinitionDescription { get; set; }
		
		/// <summary>
		/// CSS class name applied to the milestone name cell for theming the schedule grid.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("milestoneNameCellCssClass", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MilestoneNameCellCssClass { get; set; }
		
		/// <summary>
		/// CSS class name applied to the entire grid row for row-level styling.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("rowCssClass", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string RowCssClass { get; set; }
		
		/// <summary>
		/// The primary key of the cell template associated with this milestone definition, controlling how date cells are rendered.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("cellTemplateId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long CellTemplateId { get; set; }
		
		/// <summary>
		/// The name of the cell template referenced by CellTemplateId.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("cellTemplateName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string CellTemplateName { get; set; }
		
		/// <summary>
		/// Long-form description of the cell template for diagnostics or admin forms.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("cellTemplateDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string CellTemplateDescription { get; set; }
		
		[Newtonsoft.Json.JsonProperty("milestoneColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MilestoneColor { get; set; }
		
		/// <summary>
		/// Value in CSS for the color in the range, from the cell template definition.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("color", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Color { get; set; }
		
		/// <summary>
		/// Value in CSS for the text color in the range, from the cell template definition.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("textColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string TextColor { get; set; }
		
		/// <summary>
		/// The sort order of the milestone definition within its program area for display ordering.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("sequenceNumber", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double SequenceNumber { get; set; }
		
		/// <summary>
		/// The measure type primary key passed through from the milestone fact for reporting or conditional logic.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("measure", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int Measure { get; set; }
		
		/// <summary>
		/// The primary key of the measure type definition.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("measureTypeId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long MeasureTypeId { get; set; }
		
		/// <summary>
		/// The measure type display name when a measure type is linked.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("measureTypeName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MeasureTypeName { get; set; }
		
		/// <summary>
		/// Long description of the measure type from the definition entity.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("measureTypeDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MeasureTypeDescription { get; set; }
		
		/// <summary>
		/// Stored procedure name or logical compute token returned from schedule templates for downstream compute jobs.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("computeProcedure", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ComputeProcedure { get; set; }
		
		/// <summary>
		/// Human-readable description of the compute procedure or factory script for schedule template metadata.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("computeDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ComputeDescription { get; set; }
		
		[Newtonsoft.Json.JsonProperty("isFormula", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool IsFormula { get; set; }
		
		/// <summary>
		/// First constant factor used by date calculations from the milestone template.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("constantFactor1", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double ConstantFactor1 { get; set; }
		
		/// <summary>
		/// Second constant factor used by date calculations from the milestone template.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("constantFactor2", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double ConstantFactor2 { get; set; }
		
		/// <summary>
		/// Third constant factor used by date calculations from the milestone template.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("constantFactor3", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double ConstantFactor3 { get; set; }
		
		/// <summary>
		/// The primary key of the dependent measure used for chained date computation.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("dependentId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long DependentId { get; set; }
		
		/// <summary>
		/// The dependent measure display name from the milestone fact, when the template ties to a dependent measure.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("dependentName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string DependentName { get; set; }
		
		/// <summary>
		/// The discipline primary key passed through from the milestone fact for grouping tasks by discipline.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("disciplineId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long DisciplineId { get; set; }
		
		/// <summary>
		/// The discipline display name when linked through the milestone fact.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("disciplineName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string DisciplineName { get; set; }
		
		/// <summary>
		/// Discipline description from the discipline definition linked for UI display.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("disciplineDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string DisciplineDescription { get; set; }
		
		/// <summary>
		/// Reserved user-defined string column 1 stored on the template row for extension scenarios.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("userCField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string UserCField1 { get; set; }
		
		/// <summary>
		/// Reserved user-defined string column 2 stored on the template row for extension scenarios.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("userCField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string UserCField2 { get; set; }
		
		/// <summary>
		/// Reserved user-defined string column 3 stored on the template row for extension scenarios.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("userCField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string UserCField3 { get; set; }
		
		/// <summary>
		/// Reserved user-defined integer column 1 stored on the template row for extension scenarios.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("userIField1", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int UserIField1 { get; set; }
		
		/// <summary>
		/// Reserved user-defined integer column 2 stored on the template row for extension scenarios.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("userIField2", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int UserIField2 { get; set; }
		
		/// <summary>
		/// Reserved user-defined integer column 3 stored on the template row for extension scenarios.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("userIField3", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int UserIField3 { get; set; }
		
		/// <summary>
		/// Reserved user-defined boolean column 1 stored on the template row for extension scenarios.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("userBitField1", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool UserBitField1 { get; set; }
		
		/// <summary>
		/// Reserved user-defined boolean column 2 stored on the template row for extension scenarios.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("userBitField2", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool UserBitField2 { get; set; }
		
		/// <summary>
		/// Reserved user-defined boolean column 3 stored on the template row for extension scenarios.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("userBitField3", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool UserBitField3 { get; set; }
		
		/// <summary>
		/// Reserved user-defined decimal column 1 stored on the template row for extension scenarios.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("userDblField1", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double UserDblField1 { get; set; }
		
		/// <summary>
		/// Reserved user-defined decimal column 2 stored on the template row for extension scenarios.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("userDblField2", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double UserDblField2 { get; set; }
		
		/// <summary>
		/// Reserved user-defined decimal column 3 stored on the template row for extension scenarios.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("userDblField3", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double UserDblField3 { get; set; }
		
		[Newtonsoft.Json.JsonProperty("creationTime", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset CreationTime { get; set; }

		[Newtonsoft.Json.JsonProperty("creatorUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? CreatorUserId { get; set; }

		[Newtonsoft.Json.JsonProperty("creatorUserName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string CreatorUserName { get; set; }
		
		[Newtonsoft.Json.JsonProperty("lastModificationTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset? LastModificationTime { get; set; }

		[Newtonsoft.Json.JsonProperty("lastModifierUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? LastModifierUserId { get; set; }

		[Newtonsoft.Json.JsonProperty("lastModifierUserName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string LastModifierUserName { get; set; }
		
		[Newtonsoft.Json.JsonProperty("deleterUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? DeleterUserId { get; set; }

		[Newtonsoft.Json.JsonProperty("deleterUserName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string DeleterUserName { get; set; }
		
		[Newtonsoft.Json.JsonProperty("deletionTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset? DeletionTime { get; set; }
		
		/// <summary>
		/// Primary key of the user who created or last edited the underlying milestone fact row, when applicable.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("createEditUserId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long CreateEditUserId { get; set; }
		
		/// <summary>
		/// Source program area code of the row.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("programArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ProgramArea { get; set; }
		
		[Newtonsoft.Json.JsonProperty("errors", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<string> Errors { get; set; }
		
		/// <summary>
		/// True when the stored procedure returned an error.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("isPTSqlError", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool IsPTSqlError { get; set; }
		
		[Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int TenantId { get; set; }
		
		[Newtonsoft.Json.JsonProperty("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool IsDeleted { get; set; }
		
		/// <summary>
		/// Primary key of the user who uploaded the underlying schedule fact row.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long UserId { get; set; }
		
		[Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long LastChanged { get; set; }
		
		[Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long Id { get; set; }
	}
}
