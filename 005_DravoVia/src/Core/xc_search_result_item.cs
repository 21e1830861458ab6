/*
 * Groups entities under a name, alongside a search text string. CountString turns the size of the
 * group into a display label.
 */
namespace DravoVia.Core
{
    using System.Collections.Generic;

    public class
    XcSearchResultItem
    {
        private string                  _groupName;

        private List<XcEntity>  _groupedEnts = new List<XcEntity>();

        private string                  _searchText;

        public string
        GroupName
        {
            get { return _groupName; }

            set { _groupName = value; }
        }

        public List<XcEntity>
        GroupedEnts
        {
            get { return _groupedEnts; }
        }

        public string
        CountString
        {
            // Built on each read from the live list; for example, four entities give "Group Number
            // = 4 (open to expand)".
            get { return @"Group Number = " + GroupedEnts.Count.ToString() + @" (open to expand)"; }
        }

        public string
        SearchText
        {
            get { return _searchText; }

            set { _searchText = value; }
        }
    }
}
