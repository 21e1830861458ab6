using System.Collections.Generic;

namespace DravoVia.UI
{
    /// <summary>
    /// An item of a DuplicateableEditableItemControl: it can be copied, selected and grouped by one of its properties.
    /// </summary>
    public interface IDuplicatableEditableItem
    {
        List<string> GroupByProperties { get; set; }

        bool IsSelected { get; set; }

        IDuplicatableEditableItem Duplicate();
    }
}
