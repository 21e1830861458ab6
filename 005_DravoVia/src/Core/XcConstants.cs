namespace DravoVia.Core
{
    /// <summary>
    /// Numeric constants of the core.
    /// </summary>
    public static class XcConstants
    {
        // tolerance of the equality comparers of the core collections
        public const float TOLERANCE = 0.0001f;
    }
}
