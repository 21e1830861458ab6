namespace DravoVia.Database {
    using Microsoft.Data.SqlClient;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Reflection;
    using DravoVia.API;
    using Newtonsoft.Json;
    
    
    #pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
    #pragma warning disable 114 // Disable "CS0114 '{derivedDto}.RaisePropertyChanged(String)' hides inherited member 'dtoBase.RaisePropertyChanged(String)'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword."
    #pragma warning disable 472 // Disable "CS0472 The result of the expression is always 'false' since a value of type 'Int32' is never equal to 'null' of type 'Int32?'
    #pragma warning disable 1573 // Disable "CS1573: Parameter '...' has no matching param tag in the XML comment for ...
    #pragma warning disable 1591 // Disable "CS1591: Missing XML comment for publicly visible type or member ..."
    #pragma warning disable 8073 // Disable "CS8073: The result of the expression is always 'false' since a value of type 'T' is never equal to 'null' of type 'T?'"
    #pragma warning disable 3016 // Disable "CS3016: Arrays as attribute arguments is not CLS-compliant"
    #pragma warning disable 8603 // Disable "CS8603: Possible null reference return"
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTErectionPiecesGetLoadDetailsForWidgetDto
    {
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("loads", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Loads { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("loadInstructions", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LoadInstructions { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTErectionPiecesListGetPieceDetailsLoadingDailyWidgetDto
    {
        [Newtonsoft.Json.JsonPropertyAttribute("erectionPieceId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long ErectionPieceId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("manufacturingPieceId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long ManufacturingPieceId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("controlNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ControlNumber { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("markId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? MarkId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("loadNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? LoadNo { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("gantryCrane", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string GantryCrane { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("gantryCraneId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? GantryCraneId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("loadDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? LoadDate { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("qualityControlStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string QualityControlStatus { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("qcTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string QcTextColor { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("trailerNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TrailerNo { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("trailerId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? TrailerId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("loadInstructions", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LoadInstructions { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("loadPaymentId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? LoadPaymentId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("stackLocation", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string StackLocation { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("piecePreAssigned", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? PiecePreAssigned { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("downStack", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool DownStack { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("truckId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? TruckId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("haulerId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? HaulerId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("driverId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? DriverId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("jobId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long JobId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("loadQuantity", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int LoadQuantity { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("hasChild", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? HasChild { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("plusTrailerId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? PlusTrailerId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("plantId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? PlantId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("lastChangedManufacturingPiece", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChangedManufacturingPiece { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("lastChangedTrailer", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChangedTrailer { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("lastChangedLoadPayment", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChangedLoadPayment { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTErectionRenumberPieceDto
    {
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("craneId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? CraneId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("craneName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CraneName { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("startPieceNo", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double StartPieceNo { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTErectionRequiredPieceMarkDto
    {
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("jobNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string JobNumber { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("jobProductId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long JobProductId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("productCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProductCode { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("markNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MarkNumber { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("requiredPieces", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int RequiredPieces { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("planPieces", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int PlanPieces { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTRowMetadataCellLink
    {
        [Newtonsoft.Json.JsonPropertyAttribute("href", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Href { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("clickArgs", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<object> ClickArgs { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTRowMetadata
    {
        [Newtonsoft.Json.JsonPropertyAttribute("cellDisabled", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.IDictionary<string, bool> CellDisabled { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("cellLocalize", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.IDictionary<string, bool> CellLocalize { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("cellLocalizeArgs", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.IDictionary<string, System.Collections.Generic.ICollection<string>> CellLocalizeArgs { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("cellStyles", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.IDictionary<string, System.Collections.Generic.IDictionary<string, string>> CellStyles { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("cellLink", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.IDictionary<string, PTRowMetadataCellLink> CellLink { get; set; }
    }
}

#pragma warning restore 1591
#pragma warning restore 1573
#pragma warning restore 472
#pragma warning restore 114
#pragma warning restore 108
#pragma warning restore 3016
#pragma warning restore 8603
