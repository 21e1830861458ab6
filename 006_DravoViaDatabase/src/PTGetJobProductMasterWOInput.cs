using DravoVia.API;
using Microsoft.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;
using Microsoft.Identity.Client;
using Newtonsoft.Json;

namespace DravoVia.Database
{
    #region New API calls
    #region Sensor To Concrete K-Factor
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTGetJobProductMasterWOInput
    {
        private long _id;
        private int _tenantId;
        private long _editUserId;
        private string _jobNo;
        private string _productCode;
        private int _masterPourWO;
        private int _maxPourNo;
        private string _wo;

        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id { get => _id; set => _id = value; }

        [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId { get => _tenantId; set => _tenantId = value; }

        [Newtonsoft.Json.JsonProperty("editUserId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long EditUserId { get => _editUserId; set => _editUserId = value; }

        [Newtonsoft.Json.JsonProperty("jobNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string JobNo { get => _jobNo; set => _jobNo = value; }

        [Newtonsoft.Json.JsonProperty("productCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProductCode { get => _productCode; set => _productCode = value; }

        [Newtonsoft.Json.JsonProperty("masterPourWO", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int MasterPourWO { get => _masterPourWO; set => _masterPourWO = value; }

        [Newtonsoft.Json.JsonProperty("maxPourNo", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int MaxPourNo { get => _maxPourNo; set => _maxPourNo = value; }

        [Newtonsoft.Json.JsonProperty("wo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Wo { get => _wo; set => _wo = value; }
    }
}
#endregion
#endregion
