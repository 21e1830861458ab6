using Microsoft.Data.SqlClient;
using Microsoft.Identity.Client;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;

namespace DravoVia.Database
{
    /// <summary>
    /// Represents a collection of pieces that are unset and unshipped, along with the
    /// maximum load numbers.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTErectionUnsetUnshippedPiecesDto 
    {
        private System.Collections.Generic.ICollection<PTErectionUnsetUnshippedPieceDto> _pieces;
        private double _maxLoadNo;
        private double _maxOtherLoadNo;

        [Newtonsoft.Json.JsonProperty("pieceUnsetUnshipped", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PTErectionUnsetUnshippedPieceDto> PieceUnsetUnshipped
        { 
            get { return _pieces; } 
            set { _pieces = value; } 
        }

        [Newtonsoft.Json.JsonProperty("maxLoadNo", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double MaxLoadNo
        { 
            get { return _maxLoadNo; }
            set { _maxLoadNo = value; }
        }

        [Newtonsoft.Json.JsonProperty("maxOtherLoadNo", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double MaxOtherLoadNo
        {
            get { return _maxOtherLoadNo; }
            set { _maxOtherLoadNo = value; }
        }


    }

    /// <summary>
    /// Represents a piece count by type, job number and product code, together with
    /// the engineering piece count and the differences between them.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTErectionPieceCountDto 
    {
        private string _type;
        private string _jobNumber;
        private string _productCode;
        private int _pieces;
        private int _difference2;
        private int _engPieces;
        private int _difference;

        [Newtonsoft.Json.JsonProperty("type", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Type
        { 
            get { return _type; }
            set { _type = value; }
        }

        [Newtonsoft.Json.JsonProperty("jobNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string JobNumber
        {
            get { return _jobNumber; }
            set { _jobNumber = value; }
        }

        [Newtonsoft.Json.JsonProperty("productCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }

        [Newtonsoft.Json.JsonProperty("pieces", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Pieces
        {
            get { return _pieces; }
            set { _pieces = value; }
        }

        [Newtonsoft.Json.JsonProperty("difference2", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Difference2 
        {
            get { return _difference2; }
            set { _difference2 = value; }
        }

        [Newtonsoft.Json.JsonProperty("engPieces", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int EngPieces
        {
            get { return _engPieces; }
            set { _engPieces = value; }
        }

        [Newtonsoft.Json.JsonProperty("difference", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Difference
        {
            get { return _difference; }
            set { _difference = value; }
        }


    }

    /// <summary>
    /// Represents color settings for various job status indicators within the PackageTrackingAPI.
    /// </summary>
    /// <remarks>Each property holds the color used to display pieces in a given status for a job.</remarks>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTErectionJobColorsDto 
    {
        private long _jobId;
        private string _loadedPieceColor;
        private string _loadedPieceTextColor;
        private string _shippedPieceColor;
        private string _shippedPieceTextColor;
        private string _frozenPieceColor1;
        private string _frozenPieceColor2;
        private string _frozenPieceColor3;
        private string _frozenPieceColor4;
        private string _frozenPieceColor5;
        private string _frozenPieceColor6;
        private string _frozenPieceColor7;
        private string _frozenPieceTextColor;
        private string _singleEscortPieceColor;
        private string _doubleEscortPieceColor;
        private string _pourDateLatePieceColor;
        private string _pourDateLatePieceTextColor;
        private string _projectedLoadPieceColor;
        private string _projectedLoadTextColor;
        private string _multiPieceLoadTextColor;
        private string _stretchPieceColor;
        private string _piecePreAssignedColor;
        private string _pieceArrivedAtSiteColor;
        private string _pieceArrivedAtSiteTextColor;
        private string _madePieceOutstandingRepairColor;
        private string _madePieceOutstandingRepairTextColor;
        private string _loadedPieceOutstandingRepairColor;
        private string _shippedPieceOutstandingRepairColor;
        private string _pieceOutstandingRepairIssuedTextColor;
        private string _shippedPieceLateColor;
        private string _shippedPieceLateTextColor;
        private string _pieceStatusTextColor;
        private long _lastChanged;

        [Newtonsoft.Json.JsonProperty("jobId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long JobId 
        {
            get { return _jobId; }
            set { _jobId = value; }
        }

        [Newtonsoft.Json.JsonProperty("loadedPieceColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LoadedPieceColor
        {
            get { return _loadedPieceColor; }
            set { _loadedPieceColor = value; }
        }

        [Newtonsoft.Json.JsonProperty("loadedPieceTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LoadedPieceTextColor
        {
            get { return _loadedPieceTextColor; }
            set { _loadedPieceTextColor = value; }
        }

        [Newtonsoft.Json.JsonProperty("shippedPieceColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ShippedPieceColor
        {
            get { return _shippedPieceColor; }
            set { _shippedPieceColor = value; }
        }

        [Newtonsoft.Json.JsonProperty("shippedPieceTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ShippedPieceTextColor
        {
            get { return _shippedPieceTextColor; }
            set { _shippedPieceTextColor = value; }
        }

        [Newtonsoft.Json.JsonProperty("frozenPieceColor1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FrozenPieceColor1
        {
            get { return _frozenPieceColor1; }
            set { _frozenPieceColor1 = value; }
        }

        [Newtonsoft.Json.JsonProperty("frozenPieceColor2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FrozenPieceColor2
        {
            get { return _frozenPieceColor2; }
            set { _frozenPieceColor2 = value; }
        }

        [Newtonsoft.Json.JsonProperty("frozenPieceColor3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FrozenPieceColor3
        {
            get { return _frozenPieceColor3; }
            set { _frozenPieceColor3 = value; }
        }

        [Newtonsoft.Json.JsonProperty("frozenPieceColor4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FrozenPieceColor4
        {
            get { return _frozenPieceColor4; }
            set { _frozenPieceColor4 = value; }
        }

        [Newtonsoft.Json.JsonProperty("frozenPieceColor5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FrozenPieceColor5
        {
            get { return _frozenPieceColor5; }
            set { _frozenPieceColor5 = value; }
        }

        [Newtonsoft.Json.JsonProperty("frozenPieceColor6", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FrozenPieceColor6
        {
            get { return _frozenPieceColor6; }
            set { _frozenPieceColor6 = value; }
        }

        [Newtonsoft.Json.JsonProperty("frozenPieceColor7", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FrozenPieceColor7
        {
            get { return _frozenPieceColor7; }
            set { _frozenPieceColor7 = value; }
        }

        [Newtonsoft.Json.JsonProperty("frozenPieceTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FrozenPieceTextColor
        {
            get { return _frozenPieceTextColor; }
            set { _frozenPieceTextColor = value; }
        }

        [Newtonsoft.Json.JsonProperty("singleEscortPieceColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SingleEscortPieceColor
        {
            get { return _singleEscortPieceColor; }
            set { _singleEscortPieceColor = value; }
        }

        [Newtonsoft.Json.JsonProperty("doubleEscortPieceColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DoubleEscortPieceColor
        {
            get { return _doubleEscortPieceColor; }
            set { _doubleEscortPieceColor = value; }
        }

        [Newtonsoft.Json.JsonProperty("pourDateLatePieceColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PourDateLatePieceColor
        {
            get { return _pourDateLatePieceColor; }
            set { _pourDateLatePieceColor = value; }
        }

        [Newtonsoft.Json.JsonProperty("pourDateLatePieceTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PourDateLatePieceTextColor
        {
            get { return _pourDateLatePieceTextColor; }
            set { _pourDateLatePieceTextColor = value; }
        }

        [Newtonsoft.Json.JsonProperty("projectedLoadPieceColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProjectedLoadPieceColor
        {
            get { return _projectedLoadPieceColor; }
            set { _projectedLoadPieceColor = value; }
        }

        [Newtonsoft.Json.JsonProperty("projectedLoadTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProjectedLoadTextColor
        {
            get { return _projectedLoadTextColor; }
            set { _projectedLoadTextColor = value; }
        }

        [Newtonsoft.Json.JsonProperty("multiPieceLoadTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MultiPieceLoadTextColor
        {
            get { return _multiPieceLoadTextColor; }
            set { _multiPieceLoadTextColor = value; }
        }

        [Newtonsoft.Json.JsonProperty("stretchPieceColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string StretchPieceColor
        {
            get { return _stretchPieceColor; }
            set { _stretchPieceColor = value; }
        }

        [Newtonsoft.Json.JsonProperty("piecePreAssignedColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PiecePreAssignedColor
        {
            get { return _piecePreAssignedColor; }
            set { _piecePreAssignedColor = value; }
        }

        [Newtonsoft.Json.JsonProperty("pieceArrivedAtSiteColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PieceArrivedAtSiteColor
        {
            get { return _pieceArrivedAtSiteColor; }
            set { _pieceArrivedAtSiteColor = value; }
        }

        [Newtonsoft.Json.JsonProperty("pieceArrivedAtSiteTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PieceArrivedAtSiteTextColor
        {
            get { return _pieceArrivedAtSiteTextColor; }
            set { _pieceArrivedAtSiteTextColor = value; }
        }

        [Newtonsoft.Json.JsonProperty("madePieceOutstandingRepairColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MadePieceOutstandingRepairColor
        {
            get { return _madePieceOutstandingRepairColor; }
            set { _madePieceOutstandingRepairColor = value; }
        }

        [Newtonsoft.Json.JsonProperty("madePieceOutstandingRepairTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MadePieceOutstandingRepairTextColor
        {
            get { return _madePieceOutstandingRepairTextColor; }
            set { _madePieceOutstandingRepairTextColor = value; }
        }

        [Newtonsoft.Json.JsonProperty("loadedPieceOutstandingRepairColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LoadedPieceOutstandingRepairColor
        {
            get { return _loadedPieceOutstandingRepairColor; }
            set { _loadedPieceOutstandingRepairColor = value; }
        }

        [Newtonsoft.Json.JsonProperty("shippedPieceOutstandingRepairColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ShippedPieceOutstandingRepairColor
        {
            get { return _shippedPieceOutstandingRepairColor; }
            set { _shippedPieceOutstandingRepairColor = value; }
        }

        [Newtonsoft.Json.JsonProperty("pieceOutstandingRepairIssuedTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PieceOutstandingRepairIssuedTextColor
        {
            get { return _pieceOutstandingRepairIssuedTextColor; }
            set { _pieceOutstandingRepairIssuedTextColor = value; }
        }

        [Newtonsoft.Json.JsonProperty("shippedPieceLateColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ShippedPieceLateColor
        {
            get { return _shippedPieceLateColor; }
            set { _shippedPieceLateColor = value; }
        }

        [Newtonsoft.Json.JsonProperty("shippedPieceLateTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ShippedPieceLateTextColor
        {
            get { return _shippedPieceLateTextColor; }
            set { _shippedPieceLateTextColor = value; }
        }

        [Newtonsoft.Json.JsonProperty("pieceStatusTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PieceStatusTextColor
        {
            get { return _pieceStatusTextColor; }
            set { _pieceStatusTextColor = value; }
        }

        [Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged
        {
            get { return _lastChanged; }
            set { _lastChanged = value; }
        }


    }

    /// <summary>
    /// Represents a color definition for QC status.
    /// </summary>
    /// <remarks>This class encapsulates the properties needed to define a color, including its display name, underlying
    /// name, background color, and text color. It also includes metadata such as tenant ID, deletion status, user ID, and timestamps for tracking changes.</remarks>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTColorDto 
    {
        private string _displayName;
        private string _name;
        private string _backColor;
        private string _textColor;
        private int _tenantId;
        private bool _isDeleted;
        private long _userId;
        private long _lastChanged;
        private long _id;

        [Newtonsoft.Json.JsonProperty("displayName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [Newtonsoft.Json.JsonProperty("backColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BackColor
        {
            get { return _backColor; }
            set { _backColor = value; }
        }

        [Newtonsoft.Json.JsonProperty("textColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TextColor
        {
            get { return _textColor; }
            set { _textColor = value; }
        }

        [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId
        {
            get { return _tenantId; }
            set { _tenantId = value; }
        }

        [Newtonsoft.Json.JsonProperty("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsDeleted
        {
            get { return _isDeleted; }
            set { _isDeleted = value; }
        }

        [Newtonsoft.Json.JsonProperty("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        [Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged
        {
            get { return _lastChanged; }
            set { _lastChanged = value; }
        }

        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }


    }

    /// <summary>
    /// Represents an object that can provide the color pertaining to QC statuses on job colors.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTErectionQCStatusColorDto
    {
        private string _key;
        private PTColorDto _value;

        [Newtonsoft.Json.JsonProperty("key", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        [Newtonsoft.Json.JsonProperty("value", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public PTColorDto Value
        {
            get { return _value; }
            set { _value = value; }
        }

    }
}
