namespace DravoVia.Core
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    public class
    XcTree
    {
        private eTreeStyle                              _style;

        private ObservableCollection<XcEntity>  _items = new ObservableCollection<XcEntity>();

        public
        XcTree(eTreeStyle treeType)
        {
            _style = treeType;
        }

        public eTreeStyle
        Style
        {
            get { return _style; }
        }

        public ObservableCollection<XcEntity>
        Items
        {
            get { return _items; }
        }


        /// <summary>
        /// Convert the tree into a list for easy iteration.
        /// </summary>
        public List<XcEntity>
        GetFlatTreeItems()
        {
            List<XcEntity>  ents = new List<XcEntity>();

            RecursiveBuildFlatTreeItems(Items, ents, false);

            return ents;
        }

        /// <summary>
        /// Convert the tree into a list for easy iteration.
        /// Also includes a parameter for whether to include entities marked as not visible in the tree, otherwise ends up faster to iterate through them
        /// </summary>
        public List<XcEntity>
        GetFlatTreeItems(bool includeInvisible)
        {
            List<XcEntity>  ents = new List<XcEntity>();

            RecursiveBuildFlatTreeItems(Items, ents, includeInvisible);

            return ents;
        }

        /// <summary>
        /// Add this item to the flat collection
        /// </summary>
        private void
        RecursiveBuildFlatTreeItems(IEnumerable<XcEntity> items, List<XcEntity> entsCollection, bool includeInvisible)
        {
            foreach (XcEntity ent in items)
            {
                if (ent.IsVisibleInTree || includeInvisible)
                {
                    entsCollection.Add(ent);
                    RecursiveBuildFlatTreeItems(ent.Children, entsCollection, includeInvisible);
                }
            }
        }

        /// <summary>
        /// Return a dictionary: full hierarchy path => XcEntity.
        /// Only includes entities visible in the tree.
        /// </summary>
        public Dictionary<string, XcEntity>
        GetDictionary()
        {
            Dictionary<string, XcEntity>    entities = new Dictionary<string, XcEntity>();

            foreach (XcEntity entity in GetFlatTreeItems())
            {
                entities.Add(XcUtils.GetFullHierarchy(entity.IfcObj), entity);
            }
            return entities;
        }

        public override string
        ToString()
        {
            return @"[" + _style.ToString() + @" " + _items.Count.ToString();
        }
    }
}
