// Constant holders that only the managers name as X.Name (see ConstantHolders.cs): each value is the member's own name.

namespace DravoVia
{
    /// <summary>
    /// Icon of the show-blockouts command (BlockoutManager.cs)
    /// </summary>
    public static class ResourceD
    {
        public const string blockoutsIcon = "blockoutsIcon";
    }

    /// <summary>
    /// Layer name and texts of the show-connections command (ConnectionManager.cs)
    /// </summary>
    public static class ConnectionDropDownMenu
    {
        public const string STR022 = "STR022";
        public const string STR025 = "STR025";
        public const string STR057 = "STR057";
    }
}
