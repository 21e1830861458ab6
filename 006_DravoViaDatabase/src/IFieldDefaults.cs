namespace DravoVia.Database
{
    /// <summary>
    /// Default field values; IError goes in a PtResult's time slot when a call fails (no time measured).
    /// </summary>
    public static class IFieldDefaults
    {
        public const long IError = -1;
    }
}
