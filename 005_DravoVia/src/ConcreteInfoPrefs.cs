namespace DravoVia
{
    /// <summary>
    /// Both limits are in feet. Default struct construction leaves each at 0.
    /// </summary>
    public struct ConcreteInfoPrefs
    {
        public float MinBlockoutLengthFeet;
        public float MinBlockoutWidthFeet;

        /// <summary>
        /// Words (upper case) of a concrete dimension set's tree name that put the set in the first or the second step
        /// (AutoDimensionBuilder.NewConcreteDimSet). No other file holds them: each is its member's name.
        /// </summary>
        public const string FIRST_WORD = "FIRST_WORD";
        public const string SECOND_WORD = "SECOND_WORD";
    }
}
