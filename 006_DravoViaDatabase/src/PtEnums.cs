namespace DravoVia.Database
{
    // Filter enums of the tracking server's API, with the members this client passes. They go on the query string by name.

    public enum EPTActiveState
    {
        All,
        Active,
        True,
    }

    public enum EPTIsDeleted
    {
        All,
        NotDeleted,
    }

    public enum EMPLSelectType
    {
        SELTYPENORMAL,
    }

    public enum ECompositeSelType
    {
        AllMarks,
    }

    public enum EPTJobSelectType
    {
        Default,
    }

    public enum EProductMarkSelectType
    {
        Normal,
    }

    public enum EPTErectionPieceType
    {
        All,
    }

    public enum EPTErectionPieceSelectType
    {
        ErectionPiece,
    }

    public enum EPTErectionPieceStartOption
    {
        LastSetDay,
    }

    public enum EPTErectionPieceSearchOption
    {
        All,
    }
}
