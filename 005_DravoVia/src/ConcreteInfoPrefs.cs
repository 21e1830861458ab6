namespace DravoVia
{
    /// <summary>
    /// Both limits are in feet. Default struct construction leaves each at 0.
    /// </summary>
    public struct ConcreteInfoPrefs
    {
        public float MinBlockoutLengthFeet;
        public float MinBlockoutWidthFeet;
    }
}
