using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTCreateOrEditMarkInput 
    {
        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.Always)]
        public long Id { get; set; }
        
        [Newtonsoft.Json.JsonProperty("childMarkId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ChildMarkId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("jobProductId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long JobProductId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("drawingId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? DrawingId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("inventoryId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? InventoryId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("markNumber", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.StringLength(80)]
        public string MarkNumber { get; set; }
        
        [Newtonsoft.Json.JsonProperty("budgetPieces", Required = Newtonsoft.Json.Required.Always)]
        public int BudgetPieces { get; set; }
        
        [Newtonsoft.Json.JsonProperty("plannedPieces", Required = Newtonsoft.Json.Required.Always)]
        public int PlannedPieces { get; set; }
        
        [Newtonsoft.Json.JsonProperty("actualPieces", Required = Newtonsoft.Json.Required.Always)]
        public int ActualPieces { get; set; }
        
        [Newtonsoft.Json.JsonProperty("scrappedPieces", Required = Newtonsoft.Json.Required.Always)]
        public int ScrappedPieces { get; set; }
        
        [Newtonsoft.Json.JsonProperty("requiredPieces", Required = Newtonsoft.Json.Required.Always)]
        public int RequiredPieces { get; set; }
        
        [Newtonsoft.Json.JsonProperty("rejectedPieces", Required = Newtonsoft.Json.Required.Always)]
        public int RejectedPieces { get; set; }
        
        [Newtonsoft.Json.JsonProperty("strConcreteLength", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string StrConcreteLength { get; set; }
        
        [Newtonsoft.Json.JsonProperty("strConcreteWidth", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string StrConcreteWidth { get; set; }
        
        [Newtonsoft.Json.JsonProperty("strEffectiveLength", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string StrEffectiveLength { get; set; }
        
        [Newtonsoft.Json.JsonProperty("strEffectiveWidth", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string StrEffectiveWidth { get; set; }
        
        [Newtonsoft.Json.JsonProperty("concreteWeight", Required = Newtonsoft.Json.Required.Always)]
        public double ConcreteWeight { get; set; }
        
        [Newtonsoft.Json.JsonProperty("concreteVolume", Required = Newtonsoft.Json.Required.Always)]
        public double ConcreteVolume { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pieceDetailBudgetHour", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double PieceDetailBudgetHour { get; set; }
        
        [Newtonsoft.Json.JsonProperty("projectedProductionStartDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ProjectedProductionStartDate { get; set; }
        
        [Newtonsoft.Json.JsonProperty("actualProductionStartDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ActualProductionStartDate { get; set; }
        
        [Newtonsoft.Json.JsonProperty("drawingStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string DrawingStatus { get; set; }
        
        [Newtonsoft.Json.JsonProperty("modelStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string ModelStatus { get; set; }
        
        [Newtonsoft.Json.JsonProperty("comments", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string Comments { get; set; }
        
        [Newtonsoft.Json.JsonProperty("engineeringStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string EngineeringStatus { get; set; }
        
        [Newtonsoft.Json.JsonProperty("productionAssemblyById", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ProductionAssemblyById { get; set; }
        
        [Newtonsoft.Json.JsonProperty("designInboxId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? DesignInboxId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("connectionDesignById", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ConnectionDesignById { get; set; }
        
        [Newtonsoft.Json.JsonProperty("coordCommentsAndStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(254)]
        public string CoordCommentsAndStatus { get; set; }
        
        [Newtonsoft.Json.JsonProperty("erectionDiagram", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string ErectionDiagram { get; set; }
        
        [Newtonsoft.Json.JsonProperty("design", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string Design { get; set; }
        
        [Newtonsoft.Json.JsonProperty("stWProductName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string StWProductName { get; set; }
        
        [Newtonsoft.Json.JsonProperty("integratedSystem", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(254)]
        public string IntegratedSystem { get; set; }
        
        [Newtonsoft.Json.JsonProperty("isMaster", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsMaster { get; set; }
        
        [Newtonsoft.Json.JsonProperty("yardWorkExists", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? YardWorkExists { get; set; }
        
        [Newtonsoft.Json.JsonProperty("laser", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? Laser { get; set; }
        
        [Newtonsoft.Json.JsonProperty("craneHrsOvrd", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? CraneHrsOvrd { get; set; }
        
        [Newtonsoft.Json.JsonProperty("stWVolume", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? StWVolume { get; set; }
        
        [Newtonsoft.Json.JsonProperty("reqCoordDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ReqCoordDate { get; set; }
        
        [Newtonsoft.Json.JsonProperty("coordCompleteDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? CoordCompleteDate { get; set; }
        
        [Newtonsoft.Json.JsonProperty("archComplete", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ArchComplete { get; set; }
        
        [Newtonsoft.Json.JsonProperty("specialtyComplete", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? SpecialtyComplete { get; set; }
        
        [Newtonsoft.Json.JsonProperty("electricalComplete", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ElectricalComplete { get; set; }
        
        [Newtonsoft.Json.JsonProperty("plumbingComplete", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? PlumbingComplete { get; set; }
        
        [Newtonsoft.Json.JsonProperty("mechanicalComplete", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? MechanicalComplete { get; set; }
        
        [Newtonsoft.Json.JsonProperty("fireProtectionComplete", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? FireProtectionComplete { get; set; }
        
        [Newtonsoft.Json.JsonProperty("coordinatedById", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? CoordinatedById { get; set; }
        
        [Newtonsoft.Json.JsonProperty("masterRef", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(80)]
        public string MasterRef { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userCField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField1 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userCField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField2 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userCField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField3 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userCField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField4 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userCField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField5 { get; set; }

        [Newtonsoft.Json.JsonProperty("userCField6", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField6 { get; set; }

        [Newtonsoft.Json.JsonProperty("userCField7", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField7 { get; set; }

        [Newtonsoft.Json.JsonProperty("userCField8", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField8 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userCField9", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField9 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userCField10", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField10 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userCField11", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField11 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userCField12", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField12 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userCField13", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField13 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userCField14", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField14 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userCField15", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField15 { get; set; }

        [Newtonsoft.Json.JsonProperty("userCField16", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField16 { get; set; }

        [Newtonsoft.Json.JsonProperty("userIField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField1 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userIField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField2 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userIField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField3 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userIField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField4 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userIField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField5 { get; set; }

        [Newtonsoft.Json.JsonProperty("userIField6", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField6 { get; set; }

        [Newtonsoft.Json.JsonProperty("userIField7", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField7 { get; set; }

        [Newtonsoft.Json.JsonProperty("userIField8", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField8 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userIField9", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField9 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userIField10", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField10 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userDateField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? UserDateField1 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userDateField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? UserDateField2 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userDateField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? UserDateField3 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userDateField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? UserDateField4 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userDateField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? UserDateField5 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userDateField6", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? UserDateField6 { get; set; }
        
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
        
        [Newtonsoft.Json.JsonProperty("userDblField10", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField10 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("drafterId1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? DrafterId1 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("drafterId3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? DrafterId3 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("drafterId4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? DrafterId4 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("drafterCheckId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? DrafterCheckId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("engineerCheckId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? EngineerCheckId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("checkingId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? CheckingId { get; set; }

        [Newtonsoft.Json.JsonProperty("drawnDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? DrawnDate { get; set; }

        [Newtonsoft.Json.JsonProperty("releaseDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ReleaseDate { get; set; }
        
        [Newtonsoft.Json.JsonProperty("isReleased", Required = Newtonsoft.Json.Required.Always)]
        public long IsReleased { get; set; }
        
        [Newtonsoft.Json.JsonProperty("readyToRelease", Required = Newtonsoft.Json.Required.Always)]
        public long ReadyToRelease { get; set; }
        
        [Newtonsoft.Json.JsonProperty("designInboxChg", Required = Newtonsoft.Json.Required.Always)]
        public long DesignInboxChg { get; set; }
        
        [Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.Always)]
        public long LastChanged { get; set; }
        
        [Newtonsoft.Json.JsonProperty("drawnById2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? DrawnById2 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("managedById", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ManagedById { get; set; }
        
        [Newtonsoft.Json.JsonProperty("modeledById2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ModeledById2 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("sealedById", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? SealedById { get; set; }
        
        [Newtonsoft.Json.JsonProperty("programArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProgramArea { get; set; }

    }

}
