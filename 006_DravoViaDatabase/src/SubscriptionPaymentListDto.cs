
namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PaymentInfoDto 
    {
        private EditionSelectDto _edition;
        private double _additionalPrice;

        [Newtonsoft.Json.JsonPropertyAttribute("edition", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public EditionSelectDto Edition { get { return _edition; } set { _edition = value; } }
    
        [Newtonsoft.Json.JsonPropertyAttribute("additionalPrice", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double AdditionalPrice { get { return _additionalPrice; } set { _additionalPrice = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class CancelPaymentDto 
    {
        private string _paymentId;
        private SubscriptionPaymentGatewayType _gateway;

        [Newtonsoft.Json.JsonPropertyAttribute("paymentId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PaymentId { get { return _paymentId; } set { _paymentId = value; } }
    
        [Newtonsoft.Json.JsonPropertyAttribute("gateway", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public SubscriptionPaymentGatewayType Gateway { get { return _gateway; } set { _gateway = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class SubscriptionPaymentListDto 
    {
        private string _gateway;
        private double _amount;
        private int _editionId;
        private int _dayCount;
        private string _paymentPeriodType;
        private string _externalPaymentId;
        private string _payerId;
        private string _status;
        private string _editionDisplayName;
        private int _tenantId;
        private string _invoiceNo;
        private System.Nullable<System.DateTimeOffset> _lastModificationTime;
        private System.Nullable<long> _lastModifierUserId;
        private System.DateTimeOffset _creationTime;
        private System.Nullable<long> _creatorUserId;
        private int _id;

        [Newtonsoft.Json.JsonPropertyAttribute("gateway", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Gateway { get { return _gateway; } set { _gateway = value; } }
    
        [Newtonsoft.Json.JsonPropertyAttribute("amount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double Amount { get { return _amount; } set { _amount = value; } }
    
        [Newtonsoft.Json.JsonPropertyAttribute("editionId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int EditionId { get { return _editionId; } set { _editionId = value; } }
    
        [Newtonsoft.Json.JsonPropertyAttribute("dayCount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int DayCount { get { return _dayCount; } set { _dayCount = value; } }
    
        [Newtonsoft.Json.JsonPropertyAttribute("paymentPeriodType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PaymentPeriodType { get { return _paymentPeriodType; } set { _paymentPeriodType = value; } }
    
        [Newtonsoft.Json.JsonPropertyAttribute("externalPaymentId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ExternalPaymentId { get { return _externalPaymentId; } set { _externalPaymentId = value; } }
    
        [Newtonsoft.Json.JsonPropertyAttribute("payerId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PayerId { get { return _payerId; } set { _payerId = value; } }
    
        [Newtonsoft.Json.JsonPropertyAttribute("status", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Status { get { return _status; } set { _status = value; } }
    
        [Newtonsoft.Json.JsonPropertyAttribute("editionDisplayName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string EditionDisplayName { get { return _editionDisplayName; } set { _editionDisplayName = value; } }
    
        [Newtonsoft.Json.JsonPropertyAttribute("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId { get { return _tenantId; } set { _tenantId = value; } }
    
        [Newtonsoft.Json.JsonPropertyAttribute("invoiceNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string InvoiceNo { get { return _invoiceNo; } set { _invoiceNo = value; } }
    
        [Newtonsoft.Json.JsonPropertyAttribute("lastModificationTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> LastModificationTime { get { return _lastModificationTime; } set { _lastModificationTime = value; } }
    
        [Newtonsoft.Json.JsonPropertyAttribute("lastModifierUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> LastModifierUserId { get { return _lastModifierUserId; } set { _lastModifierUserId = value; } }
    
        [Newtonsoft.Json.JsonPropertyAttribute("creationTime", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset CreationTime { get { return _creationTime; } set { _creationTime = value; } }
    
        [Newtonsoft.Json.JsonPropertyAttribute("creatorUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> CreatorUserId { get { return _creatorUserId; } set { _creatorUserId = value; } }
    
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Id { get { return _id; } set { _id = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PagedResultDtoOfSubscriptionPaymentListDto 
    {
        private int _totalCount;
        private System.Collections.Generic.ICollection<SubscriptionPaymentListDto> _items;

        [Newtonsoft.Json.JsonPropertyAttribute("totalCount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TotalCount { get { return _totalCount; } set { _totalCount = value; } }
    
        [Newtonsoft.Json.JsonPropertyAttribute("items", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<SubscriptionPaymentListDto> Items { get { return _items; } set { _items = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PaymentGatewayModel 
    {
        private SubscriptionPaymentGatewayType _gatewayType;
        private bool _supportsRecurringPayments;

        [Newtonsoft.Json.JsonPropertyAttribute("gatewayType", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public SubscriptionPaymentGatewayType GatewayType { get { return _gatewayType; } set { _gatewayType = value; } }
    
        [Newtonsoft.Json.JsonPropertyAttribute("supportsRecurringPayments", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool SupportsRecurringPayments { get { return _supportsRecurringPayments; } set { _supportsRecurringPayments = value; } }
    }

}
