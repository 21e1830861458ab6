/*
 * A task that moves something between two spatial structure elements, with a list of text items.
 * Parse forwards indices 0 to 9 to IfcTask, stores the from and to places at 10 and 11, and
 * converts the strings at index 12 into IfcText values. GetAttributes appends these three after
 * the base list.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcMove : IfcTask
    {
        public IfcSpatialStructureElement MoveFrom;
        public IfcSpatialStructureElement MoveTo;
        public List<IfcText> PunchList;

        public IfcMove() {}

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    base.Parse(attribute, atbIndex);
                break;
                case 1:
                    base.Parse(attribute, atbIndex);
                break;
                case 2:
                    base.Parse(attribute, atbIndex);
                break;
                case 3:
                    base.Parse(attribute, atbIndex);
                break;
                case 4:
                    base.Parse(attribute, atbIndex);
                break;
                case 5:
                    base.Parse(attribute, atbIndex);
                break;
                case 6:
                    base.Parse(attribute, atbIndex);
                break;
                case 7:
                    base.Parse(attribute, atbIndex);
                break;
                case 8:
                    base.Parse(attribute, atbIndex);
                break;
                case 9:
                    base.Parse(attribute, atbIndex);
                break;
                case 10:
                    // The places are stored only if they are IfcSpatialStructureElement objects;
                    // other types give null, and a null attribute keeps the earlier value.
                    if (attribute != null)
                    {
                        MoveFrom = attribute as IfcSpatialStructureElement;
                    }
                break;
                case 11:
                    if (attribute != null)
                    {
                        MoveTo = attribute as IfcSpatialStructureElement;
                    }
                break;
                case 12:
                    if (attribute != null)
                    {
                        List<object> lst = attribute as List<object>;
                        PunchList = new List<IfcText>();
                        // Unlike the other list attributes, elements are iterated as strings: each
                        // must be a string or the foreach cast throws InvalidCastException, and
                        // each is turned into an IfcText through that type's conversion from
                        // string.
                        foreach (string item_ in lst)
                        {
                            PunchList.Add((IfcText)item_);
                        }
                    }
                break;
            }
        }

        public override List<object> GetAttributes()
        {
            var baseAttributes = base.GetAttributes();
            baseAttributes.Add(MoveFrom);
            baseAttributes.Add(MoveTo);
            // PunchList stays null unless index 12 was parsed, so the last entry may be null.
            baseAttributes.Add(PunchList);
            return baseAttributes;
        }

    }
}
