using DravoVia.API;
using Newtonsoft.Json;
using Microsoft.Data.SqlClient;

namespace DravoVia.Database;

[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
public class PTGetManufacturingPieceListInputJsDates
{
    private System.Collections.Generic.ICollection<long> plantIds;

    private System.Collections.Generic.ICollection<long> jobIds;

    private System.Collections.Generic.ICollection<long> productIds;

    private System.Collections.Generic.ICollection<long> markIds;

    private System.Collections.Generic.ICollection<long> pourIds;

    private string? bedNo;

    private System.DateTimeOffset? planDate;

    private string? control;

    private EMPLSelectType selectType;

    private long id;

    private int tenantId;

    private long userId;

    private bool isDeleted;

    private EPTActiveState activeState;

    [Newtonsoft.Json.JsonPropertyAttribute("plantIds", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Collections.Generic.ICollection<long> PlantIds
    {
        get
        {
            return plantIds;
        }

        set
        {
            plantIds = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("jobIds", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Collections.Generic.ICollection<long> JobIds
    {
        get
        {
            return jobIds;
        }

        set
        {
            jobIds = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("productIds", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Collections.Generic.ICollection<long> ProductIds
    {
        get
        {
            return productIds;
        }

        set
        {
            productIds = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("markIds", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Collections.Generic.ICollection<long> MarkIds
    {
        get
        {
            return markIds;
        }

        set
        {
            markIds = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("pourIds", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Collections.Generic.ICollection<long> PourIds
    {
        get
        {
            return pourIds;
        }

        set
        {
            pourIds = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("bedNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? BedNo
    {
        get
        {
            return bedNo;
        }

        set
        {
            bedNo = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("planDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.DateTimeOffset? PlanDate
    {
        get
        {
            return planDate;
        }

        set
        {
            planDate = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("control", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? Control
    {
        get
        {
            return control;
        }

        set
        {
            control = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("selectType", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public EMPLSelectType SelectType
    {
        get
        {
            return selectType;
        }

        set
        {
            selectType = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public long Id
    {
        get
        {
            return id;
        }

        set
        {
            id = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public int TenantId
    {
        get
        {
            return tenantId;
        }

        set
        {
            tenantId = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public long UserId
    {
        get
        {
            return userId;
        }

        set
        {
            userId = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public bool IsDeleted
    {
        get
        {
            return isDeleted;
        }

        set
        {
            isDeleted = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("activeState", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public EPTActiveState ActiveState
    {
        get
        {
            return activeState;
        }

        set
        {
            activeState = value;
        }
    }
}
