namespace DravoVia
{
    /// <summary>
    /// Names of the scene's layers (the geometry layer is the one CloseActiveDoc removes as "ModelLayer").
    /// </summary>
    public static class LayerName
    {
        public const string GEOMETRY = "ModelLayer";
    }
}
