using System.Data.Common;
using System.Net.Http.Headers;

namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class GetEngineeringRepairsOutstandingForViewDto
    {
        private int _tenantId;
        private long _userId;
        private long _id;
        private string? _repairNumber;
        private string? _project;
        private long? _engineerId;
        private string? _engineer;
        private long? _responsibleId;
        private string? _responsible;
        private string? _controlNo;
        private long _repairTypeId;
        private string? _type;
        private long _repairStatusId;
        private string? _status;
        private long? _accountabilityId;
        private string? _accountability;
        private long? _repairedById;
        private string? _repairedBy;
        private System.DateTimeOffset? _shipByDate;
        private string? _erLink;

        [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId
        {
            get => _tenantId;
            set => _tenantId = value;
        }

        [Newtonsoft.Json.JsonProperty("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long UserId
        {
            get => _userId;
            set => _userId = value;
        }

        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id
        {
            get => _id;
            set => _id = value;
        }

        [Newtonsoft.Json.JsonProperty("repairNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? RepairNumber
        {
            get => _repairNumber;
            set => _repairNumber = value;
        }

        [Newtonsoft.Json.JsonProperty("project", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Project
        {
            get => _project;
            set => _project = value;
        }

        [Newtonsoft.Json.JsonProperty("engineerId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? EngineerId
        {
            get => _engineerId;
            set => _engineerId = value;
        }

        [Newtonsoft.Json.JsonProperty("engineer", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Engineer
        {
            get => _engineer;
            set => _engineer = value;
        }

        [Newtonsoft.Json.JsonProperty("responsibleId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ResponsibleId
        {
            get => _responsibleId;
            set => _responsibleId = value;
        }

        [Newtonsoft.Json.JsonProperty("responsible", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Responsible
        {
            get => _responsible;
            set => _responsible = value;
        }

        [Newtonsoft.Json.JsonProperty("controlNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ControlNo
        {
            get => _controlNo;
            set => _controlNo = value;
        }

        [Newtonsoft.Json.JsonProperty("repairTypeId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long RepairTypeId
        {
            get => _repairTypeId;
            set => _repairTypeId = value;
        }

        [Newtonsoft.Json.JsonProperty("type", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Type
        {
            get => _type;
            set => _type = value;
        }

        [Newtonsoft.Json.JsonProperty("repairStatusId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long RepairStatusId
        {
            get => _repairStatusId;
            set => _repairStatusId = value;
        }

        [Newtonsoft.Json.JsonProperty("status", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Status
        {
            get => _status;
            set => _status = value;
        }

        [Newtonsoft.Json.JsonProperty("accountabilityId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? AccountabilityId
        {
            get => _accountabilityId;
            set => _accountabilityId = value;
        }

        [Newtonsoft.Json.JsonProperty("accountability", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Accountability
        {
            get => _accountability;
            set => _accountability = value;
        }

        [Newtonsoft.Json.JsonProperty("repairedById", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? RepairedById
        {
            get => _repairedById;
            set => _repairedById = value;
        }

        [Newtonsoft.Json.JsonProperty("repairedBy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? RepairedBy
        {
            get => _repairedBy;
            set => _repairedBy = value;
        }

        [Newtonsoft.Json.JsonProperty("shipByDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ShipByDate
        {
            get => _shipByDate;
            set => _shipByDate = value;
        }

        [Newtonsoft.Json.JsonProperty("erLink", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ErLink
        {
            get => _erLink;
            set => _erLink = value;
        }

        public GetEngineeringRepairsOutstandingForViewDto() { }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTIdNameDto
    {
        private long _id;
        private string? _name;

        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id
        {
            get => _id;
            set => _id = value;
        }

        [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Name
        {
            get => _name;
            set => _name = value;
        }

        public PTIdNameDto() { }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTFormScheduleStatus
    {
        private long _id;
        private string? _name;
        private string? _color;
        private string? _backgroundColor;

        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id
        {
            get => _id;
            set => _id = value;
        }

        [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Name
        {
            get => _name;
            set => _name = value;
        }

        [Newtonsoft.Json.JsonProperty("color", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Color
        {
            get => _color;
            set => _color = value;
        }

        public string? BackgroundColor
        {
            get => _backgroundColor;
            set => _backgroundColor = value;
        }

        public PTFormScheduleStatus() { }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTFormSchedule
    {
        private long _id;
        private long _plantId;
        private long _formId;
        private string? _name;
        private System.DateTimeOffset _day;
        private PTFormScheduleStatus? _status;
        private int _bedPosition;
        private long _supervisorId;
        private string? _supervisor;
        private string? _foreman;
        private string? _jobNo;
        private string? _productCode;
        private string? _productDescription;
        private string? _markNo;
        private int _pourNo;
        private int _pourCount;
        private double _manHours;
        private string? _markLength;
        private string? _markWidth;
        private string? _wo;
        private string? _mixCode;
        private string? _mixCodeDescription;
        private double _mixQuantity;
        private string? _mixUom;
        private bool _barsCut;
        private bool _drawingsReleased;
        private bool _packetIssued;
        private bool _palletDelivered;

        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id
        {
            get => _id;
            set => _id = value;
        }

        [Newtonsoft.Json.JsonProperty("plantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long PlantId
        {
            get => _plantId;
            set => _plantId = value;
        }

        [Newtonsoft.Json.JsonProperty("formId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long FormId
        {
            get => _formId;
            set => _formId = value;
        }

        [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Name
        {
            get => _name;
            set => _name = value;
        }

        [Newtonsoft.Json.JsonProperty("day", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset Day
        {
            get => _day;
            set => _day = value;
        }

        [Newtonsoft.Json.JsonProperty("status", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public PTFormScheduleStatus? Status
        {
            get => _status;
            set => _status = value;
        }

        [Newtonsoft.Json.JsonProperty("bedPosition", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int BedPosition
        {
            get => _bedPosition;
            set => _bedPosition = value;
        }

        [Newtonsoft.Json.JsonProperty("supervisorId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long SupervisorId
        {
            get => _supervisorId;
            set => _supervisorId = value;
        }

        [Newtonsoft.Json.JsonProperty("supervisor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Supervisor
        {
            get => _supervisor;
            set => _supervisor = value;
        }

        [Newtonsoft.Json.JsonProperty("foreman", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Foreman
        {
            get => _foreman;
            set => _foreman = value;
        }

        [Newtonsoft.Json.JsonProperty("jobNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? JobNo
        {
            get => _jobNo;
            set => _jobNo = value;
        }

        [Newtonsoft.Json.JsonProperty("productCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ProductCode
        {
            get => _productCode;
            set => _productCode = value;
        }

        public string? ProductDescription
        {
            get => _productDescription;
            set => _productDescription = value;
        }

        [Newtonsoft.Json.JsonProperty("markNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? MarkNo
        {
            get => _markNo;
            set => _markNo = value;
        }

        [Newtonsoft.Json.JsonProperty("pourNo", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int PourNo
        {
            get => _pourNo;
            set => _pourNo = value;
        }

        public int PourCount
        {
            get => _pourCount;
            set => _pourCount = value;
        }

        [Newtonsoft.Json.JsonProperty("manHours", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double ManHours
        {
            get => _manHours;
            set => _manHours = value;
        }

        public string? MarkLength
        {
            get => _markLength;
            set => _markLength = value;
        }

        public string? MarkWidth
        {
            get => _markWidth;
            set => _markWidth = value;
        }

        [Newtonsoft.Json.JsonProperty("wo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Wo
        {
            get => _wo;
            set => _wo = value;
        }

        [Newtonsoft.Json.JsonProperty("mixCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? MixCode
        {
            get => _mixCode;
            set => _mixCode = value;
        }

        public string? MixCodeDescription
        {
            get => _mixCodeDescription;
            set => _mixCodeDescription = value;
        }

        public double MixQuantity
        {
            get => _mixQuantity;
            set => _mixQuantity = value;
        }

        public string? MixUom
        {
            get => _mixUom;
            set => _mixUom = value;
        }

        public bool BarsCut
        {
            get => _barsCut;
            set => _barsCut = value;
        }

        public bool DrawingsReleased
        {
            get => _drawingsReleased;
            set => _drawingsReleased = value;
        }

        public bool PacketIssued
        {
            get => _packetIssued;
            set => _packetIssued = value;
        }

        public bool PalletDelivered
        {
            get => _palletDelivered;
            set => _palletDelivered = value;
        }

        public PTFormSchedule() { }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTGetProductionTwoWeekScheduleDto
    {
        private System.Collections.Generic.ICollection<PTIdNameDto>? _supervisors;
        private System.Collections.Generic.ICollection<PTFormScheduleStatus>? _formScheduleStatuses;
        private System.Collections.Generic.ICollection<PTFormSchedule>? _formSchedules;
        private System.Collections.Generic.ICollection<PTIdNameDto>? _plants;

        public System.Collections.Generic.ICollection<PTIdNameDto>? Supervisors
        {
            get => _supervisors;
            set => _supervisors = value;
        }

        public System.Collections.Generic.ICollection<PTFormScheduleStatus>? FormScheduleStatuses
        {
            get => _formScheduleStatuses;
            set => _formScheduleStatuses = value;
        }

        public System.Collections.Generic.ICollection<PTFormSchedule>? FormSchedules
        {
            get => _formSchedules;
            set => _formSchedules = value;
        }

        [Newtonsoft.Json.JsonProperty("plants", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PTIdNameDto>? Plants
        {
            get => _plants;
            set => _plants = value;
        }

        public PTGetProductionTwoWeekScheduleDto() { }
    }
}
