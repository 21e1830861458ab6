using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Web;
using Microsoft.Data.SqlClient;
using Newtonsoft.Json;
using Microsoft.Identity.Client;
using Microsoft.Identity.Client.Extensions.Msal;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using DravoVia.API;

namespace DravoVia.Database
{
    [GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTCreateOrEditProductMasterDto
    {
        [JsonProperty("entityTypeId", Required = Required.Always)]
        public long EntityTypeId { get; set; }

        [JsonProperty("plantId", Required = Required.Always)]
        public long PlantId { get; set; }

        [JsonProperty("name", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string Name { get; set; }

        [JsonProperty("code", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string Code { get; set; }

        [JsonProperty("description", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.StringLength(254)]
        public string Description { get; set; }

        [JsonProperty("userAccountClassifier", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserAccountClassifier { get; set; }

        [JsonProperty("pieceDetailBudgetHour", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double PieceDetailBudgetHour { get; set; }

        [JsonProperty("aggrTrackng", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string AggrTrackng { get; set; }

        [JsonProperty("disableMPTMarkDrawings", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string DisableMPTMarkDrawings { get; set; }

        [JsonProperty("qcPrePourHrs", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? QcPrePourHrs { get; set; }

        [JsonProperty("qcPostPourHrs", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? QcPostPourHrs { get; set; }

        [JsonProperty("qcLabTestHrs", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? QcLabTestHrs { get; set; }

        [JsonProperty("uomId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? UomId { get; set; }

        [JsonProperty("active", Required = Required.Always)]
        public bool Active { get; set; }

        [JsonProperty("userCField1", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField1 { get; set; }

        [JsonProperty("userCField2", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField2 { get; set; }

        [JsonProperty("userCField3", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField3 { get; set; }

        [JsonProperty("userCField4", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField4 { get; set; }

        [JsonProperty("userCField5", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField5 { get; set; }

        [JsonProperty("userCField6", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField6 { get; set; }

        [JsonProperty("userCField7", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField7 { get; set; }

        [JsonProperty("userCField8", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField8 { get; set; }

        [JsonProperty("userCField9", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField9 { get; set; }

        [JsonProperty("userCField10", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField10 { get; set; }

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

        [JsonProperty("userDblField4", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? UserDblField4 { get; set; }

        [JsonProperty("userDblField5", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? UserDblField5 { get; set; }

        [JsonProperty("userDblField6", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? UserDblField6 { get; set; }

        [JsonProperty("userDblField7", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? UserDblField7 { get; set; }

        [JsonProperty("userDblField8", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? UserDblField8 { get; set; }

        [JsonProperty("userDblField9", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? UserDblField9 { get; set; }

        [JsonProperty("creatorUserId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? CreatorUserId { get; set; }

        [JsonProperty("lastModifierUserId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? LastModifierUserId { get; set; }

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
}
