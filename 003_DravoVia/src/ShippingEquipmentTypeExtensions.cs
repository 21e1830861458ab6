using DravoVia.Core;

namespace DravoVia;

/// <summary>
/// The tree image a shipping item is marked with: the one ShippingTool gives the trailer and the equipment entities it makes.
/// </summary>
public static class ShippingEquipmentTypeExtensions
{
    public static string GetUIRep(this eShippingEquipmentType type) => type switch
    {
        eShippingEquipmentType.Trailer => ale.jnh("", 60815),
        eShippingEquipmentType.Equipment => ale.jnh("", 58582),
        _ => null
    };
}
