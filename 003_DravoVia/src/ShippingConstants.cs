// The type key and the equipment value the shipping tool marks a trailer's equipment with (Constants.TYPE and
// Constants.TYPE_EQUIPMENT, ShippingTool.EquipmentAndTrailer.cs). The program writes them as the equipment's hidden strings
// (ShippingTool.CreateEntities.cs, GetCreateEquipmentEnt), which this part's table holds, so they extend 005's Constants here.
using DravoVia.Core;

namespace DravoVia;

public static class ShippingConstants
{
    extension(Constants)
    {
        public static string TYPE => ale.jnh("", 62655);
        public static string TYPE_EQUIPMENT => ale.jnh("", 58902);
    }
}
