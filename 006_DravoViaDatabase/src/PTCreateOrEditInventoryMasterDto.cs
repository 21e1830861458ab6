using Newtonsoft.Json;
using System.Collections.Generic;

namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTCreateOrEditInventoryMasterDto
    {
        [JsonProperty("typeId", Required = Required.Always)]
        public long TypeId { get; set; } = default!;

        [JsonProperty("plantId", Required = Required.Always)]
        public long PlantId { get; set; } = default!;

        [JsonProperty("vendorId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? VendorId { get; set; } = default!;

        [JsonProperty("name", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string Name { get; set; } = default!;

        [JsonProperty("uomId", Required = Required.Always)]
        public long UomId { get; set; } = default!;

        [JsonProperty("costPerUnit", Required = Required.Always)]
        public double CostPerUnit { get; set; } = default!;

        [JsonProperty("size", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string Size { get; set; } = default!;

        [JsonProperty("length", Required = Required.Always)]
        public double Length { get; set; } = default!;

        [JsonProperty("weight", Required = Required.Always)]
        public double Weight { get; set; } = default!;

        [JsonProperty("grade", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string Grade { get; set; } = default!;

        [JsonProperty("finish", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string Finish { get; set; } = default!;

        [JsonProperty("nextStep", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string NextStep { get; set; } = default!;

        [JsonProperty("stock", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string Stock { get; set; } = default!;

        [JsonProperty("critical", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string Critical { get; set; } = default!;

        [JsonProperty("bend", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? Bend { get; set; } = default!;

        [JsonProperty("isPieceMark", Required = Required.Always)]
        public bool IsPieceMark { get; set; } = default!;

        [JsonProperty("description", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(256)]
        public string Description { get; set; } = default!;

        [JsonProperty("shapeId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? ShapeId { get; set; } = default!;

        [JsonProperty("angle", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string Angle { get; set; } = default!;

        [JsonProperty("onHand", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? OnHand { get; set; } = default!;

        [JsonProperty("a", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string A { get; set; } = default!;

        [JsonProperty("b", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string B { get; set; } = default!;

        [JsonProperty("c", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string C { get; set; } = default!;

        [JsonProperty("d", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string D { get; set; } = default!;

        [JsonProperty("e", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string E { get; set; } = default!;

        [JsonProperty("f", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string F { get; set; } = default!;

        [JsonProperty("g", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string G { get; set; } = default!;

        [JsonProperty("h", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string H { get; set; } = default!;

        [JsonProperty("j", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string J { get; set; } = default!;

        [JsonProperty("k", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string K { get; set; } = default!;

        [JsonProperty("o", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string O { get; set; } = default!;

        [JsonProperty("r", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string R { get; set; } = default!;

        [JsonProperty("nonBOM", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool NonBOM { get; set; } = default!;

        [JsonProperty("userAccountClassifier", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserAccountClassifier { get; set; } = default!;

        [JsonProperty("comment", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string Comment { get; set; } = default!;

        [JsonProperty("checkedById", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? CheckedById { get; set; } = default!;

        [JsonProperty("dateReleased", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string DateReleased { get; set; } = default!;

        [JsonProperty("revNo", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string RevNo { get; set; } = default!;

        [JsonProperty("revDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string RevDate { get; set; } = default!;

        [JsonProperty("pinSizeId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? PinSizeId { get; set; } = default!;

        [JsonProperty("userCField1", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField1 { get; set; } = default!;

        [JsonProperty("userCField2", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField2 { get; set; } = default!;

        [JsonProperty("userCField3", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField3 { get; set; } = default!;

        [JsonProperty("userCField4", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField4 { get; set; } = default!;

        [JsonProperty("userCField5", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField5 { get; set; } = default!;

        [JsonProperty("userCField6", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField6 { get; set; } = default!;

        [JsonProperty("userCField7", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField7 { get; set; } = default!;

        [JsonProperty("userCField8", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField8 { get; set; } = default!;

        [JsonProperty("userCField9", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField9 { get; set; } = default!;

        [JsonProperty("userCField10", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField10 { get; set; } = default!;

        [JsonProperty("userIField1", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? UserIField1 { get; set; } = default!;

        [JsonProperty("userIField2", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? UserIField2 { get; set; } = default!;

        [JsonProperty("userIField3", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? UserIField3 { get; set; } = default!;

        [JsonProperty("userIField4", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? UserIField4 { get; set; } = default!;

        [JsonProperty("userIField5", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? UserIField5 { get; set; } = default!;

        [JsonProperty("userDblField1", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? UserDblField1 { get; set; } = default!;

        [JsonProperty("userDblField2", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? UserDblField2 { get; set; } = default!;

        [JsonProperty("userDblField3", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? UserDblField3 { get; set; } = default!;

        [JsonProperty("userDblField4", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? UserDblField4 { get; set; } = default!;

        [JsonProperty("userDblField5", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? UserDblField5 { get; set; } = default!;

        [JsonProperty("userBitField1", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? UserBitField1 { get; set; } = default!;

        [JsonProperty("userBitField2", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? UserBitField2 { get; set; } = default!;

        [JsonProperty("userBitField3", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? UserBitField3 { get; set; } = default!;

        [JsonProperty("userBitField4", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? UserBitField4 { get; set; } = default!;

        [JsonProperty("userBitField5", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? UserBitField5 { get; set; } = default!;

        [JsonProperty("creatorUserId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? CreatorUserId { get; set; } = default!;

        [JsonProperty("lastModifierUserId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? LastModifierUserId { get; set; } = default!;

        [JsonProperty("active", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool Active { get; set; } = default!;

        [JsonProperty("programArea", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ProgramArea { get; set; } = default!;

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; } = default!;

        [JsonProperty("isPTSqlError", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsPTSqlError { get; set; } = default!;

        [JsonProperty("tenantId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int TenantId { get; set; } = default!;

        [JsonProperty("isDeleted", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsDeleted { get; set; } = default!;

        [JsonProperty("userId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long UserId { get; set; } = default!;

        [JsonProperty("lastChanged", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long LastChanged { get; set; } = default!;

        [JsonProperty("id", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long Id { get; set; } = default!;
    }
}
