using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    /// A person or organization taking part in the project: TheActor at index 5, after the five
    /// IfcObject attributes.
    /// </summary>
    public class IfcActor : IfcObject
    {
        public IfcActorSelect TheActor;

        // inverse attributes
        public List<IfcRelAssignsToActor> IsActingUpon = new List<IfcRelAssignsToActor>();

        public IfcActor() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 5:
                    if (attribute != null)
                        TheActor = (IfcActorSelect)attribute;
                    break;
                default:
                    base.Parse(attribute, atbIndex);
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributeList = base.GetAttributes();
            attributeList.Add(TheActor);
            return attributeList;
        }
    }
}
