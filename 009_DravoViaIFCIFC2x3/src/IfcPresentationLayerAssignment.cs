/*
 * Holds layer assignment entities, which parse their attributes one position at a time and write
 * them back out in the same order. When the assigned items are parsed, every item that is a
 * representation item gets this assignment added to its LayerAssignments list, so the link can be
 * followed from both sides. The styled subclass hands positions 0 to 3 to the assignment parser
 * and reads its own flags and styles from positions 4 to 7. Writes to the other object's list
 * happen under the document-wide lock.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    //Type = ENTITY
    //Super = IfcSuper
    public class IfcPresentationLayerAssignment : IfcSuper
    {
        public IfcLabel Name;
        public IfcText Description;
        public List<IfcLayeredItem> AssignedItems;
        public IfcIdentifier Identifier;
        public IfcPresentationLayerAssignment()
        {
        }
        /// <summary>
        /// A null attribute leaves the field unchanged. Text attributes arrive either already
        /// wrapped or as a raw string that is wrapped here; a value of any other type throws
        /// InvalidCastException.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    if (attribute != null)
                    {
                        if (attribute is IfcLabel) Name = attribute as IfcLabel;
                        else Name = new IfcLabel((string)attribute);
                    }
                    break;
                case 1:
                    if (attribute != null)
                    {
                        if (attribute is IfcText) Description = attribute as IfcText;
                        else Description = new IfcText((string)attribute);
                    }
                    break;
                case 2:
                    if (attribute != null)
                    {
                        // The attribute must be a List<object> whose elements all cast to
                        // IfcLayeredItem; otherwise list is null or the cast fails, and the loop
                        // throws. Null elements are kept in AssignedItems but get no back-link,
                        // because the is test is false for null.
                        var list = attribute as List<object>;
                        AssignedItems = new List<IfcLayeredItem>();
                        foreach (IfcLayeredItem item in list)
                        {
                            AssignedItems.Add(item);
                            // The lock serializes appends to the item's LayerAssignments, which
                            // other entities' Parse calls may also write to. Parsing index 2 again
                            // replaces AssignedItems but appends this to each item's list a second
                            // time.
                            lock (IfcDocument.ConcListLock)
                            {
                                if (item is IfcRepresentationItem) (item as IfcRepresentationItem).LayerAssignments.Add(this);
                            }
                        }
                    }
                    break;
                case 3:
                    if (attribute != null)
                    {
                        if (attribute is IfcIdentifier) Identifier = attribute as IfcIdentifier;
                        else Identifier = new IfcIdentifier((string)attribute);
                    }
                    break;
            }
        }
        public override List<object> GetAttributes()
        {
            List<object> retList = base.GetAttributes();
            // The four fields are appended after the base output in the same order as Parse cases
            // 0 to 3, and unset fields are added as null so the positions still line up.
            retList.Add(Name); retList.Add(Description); retList.Add(AssignedItems); retList.Add(Identifier);
            return retList;
        }
    }
    //Type = ENTITY
    //Super = IfcPresentationLayerAssignment
    public class IfcPresentationLayerWithStyle : IfcPresentationLayerAssignment
    {
        public bool? LayerOn;
        public bool? LayerFrozen;
        public bool? LayerBlocked;
        public List<IfcPresentationStyleSelect> LayerStyles;
        public IfcPresentationLayerWithStyle() : base()
        {
        }
        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0://Name IfcLabel
                    base.Parse(attribute, atbIndex);
                    break;
                case 1://Description IfcText
                    base.Parse(attribute, atbIndex);
                    break;
                case 2://AssignedItems IfcLayeredItem
                    base.Parse(attribute, atbIndex);
                    break;
                case 3:
                    base.Parse(attribute, atbIndex);
                    break;
                case 4://LayerOn : OPTIONAL BOOLEAN
                    // The cast unboxes a boxed bool; a value of any other type throws
                    // InvalidCastException, and null keeps the previous flag.
                    if (attribute != null) LayerOn = (bool?)attribute;
                    break;
                case 5://LayerFrozen : OPTIONAL BOOLEAN
                    if (attribute != null) LayerFrozen = (bool?)attribute;
                    break;
                case 6://LayerBlocked : OPTIONAL BOOLEAN
                    if (attribute != null) LayerBlocked = (bool?)attribute;
                    break;
                case 7://LayerStyles : OPTIONAL IfcPresentationStyleSelect
                    if (attribute != null)
                    {
                        var list = attribute as List<object>;
                        LayerStyles = new List<IfcPresentationStyleSelect>();
                        foreach (IfcPresentationStyleSelect item in list)
                        {
                            LayerStyles.Add(item);
                        }
                    }
                    break;
            }
            return;
        }
        public override List<object> GetAttributes()
        {
            List<object> retList = base.GetAttributes();
            retList.Add(LayerOn); retList.Add(LayerFrozen); retList.Add(LayerBlocked);
            retList.Add(LayerStyles);
            return retList;
        }
    }
}
