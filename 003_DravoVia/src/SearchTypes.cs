namespace DravoVia
{
    // The kinds of search result lists, as TreeManager.SearchGroupByIndex holds them. Indices 0 to 4 are the groupings
    // TreeManager.UpdateFilteredSearchItems makes (none, code, construction package, object type, top-level concrete
    // parent); a list of hidden objects comes after them.
    public enum SearchTypes
    {
        hiddenObjects = 5
    }
}
