/*
 * Holds one bill-of-materials line as plain mutable properties with no validation, and renders it
 * as a one-line text summary through ToString.
 */
namespace DravoVia.Database;

public class PtBOMItem
{
    public PtBOMItem()
    {
    }

    private bool nonBomItem;
    /// <summary>
    /// String fields start as empty strings rather than null, so readers get an empty value until
    /// one is assigned.
    /// </summary>
    private string parentName = string.Empty;
    private string itemName = string.Empty;
    private float quantity;
    private int foundInDatabase;
    private string description = string.Empty;
    private string objectType = string.Empty;
    private string imgSource = string.Empty;
    /// <summary>
    /// Starts at -1 rather than zero until a value is assigned.
    /// </summary>
    private long ptCloudId = -1L;

    public bool NonBOMItem
    {
        get => nonBomItem;
        set => nonBomItem = value;
    }

    public string ParentName
    {
        get => parentName;
        set => parentName = value;
    }

    public string ItemName
    {
        get => itemName;
        set => itemName = value;
    }

    public string Description
    {
        get => description;
        set => description = value;
    }

    public string ObjectType
    {
        get => objectType;
        set => objectType = value;
    }

    public string ImgSource
    {
        get => imgSource;
        set => imgSource = value;
    }

    public float Quantity
    {
        get => quantity;
        set => quantity = value;
    }

    public int FoundInDatabase
    {
        get => foundInDatabase;
        set => foundInDatabase = value;
    }

    public long PtCloudId
    {
        get => ptCloudId;
        set => ptCloudId = value;
    }

    public override string ToString()
    {
        // The format 0.### keeps at most three decimals and drops trailing zeros, so 2.5 prints as
        // 2.5, 1.23456 as 1.235 and 4 as 4; FoundInDatabase prints as its integer and NonBOMItem
        // as True or False.
        return ItemName + " Qty: " + Quantity.ToString("0.###") + "  In Database? " + FoundInDatabase.ToString() +
               "   Non BOM Item? " + NonBOMItem.ToString();
    }
}
