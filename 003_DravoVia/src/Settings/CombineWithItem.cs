/*
 * Holds one name entry for a step rule's combine-with list. Name and NameType hold the entry's
 * values. ToString returns Name, so StepRule.CombineWithText can join entries directly. NameTypes
 * offers three fixed enum names as choices.
 */
using System.Collections.Generic;
using DravoVia.UI;

namespace DravoVia.Settings
{
    public class CombineWithItem
    {
        public string Name { get; set; } = ale.jnh("", 57536);

        public string NameType { get; set; } = ale.jnh("", 62384);

        /// <summary>
        /// StepRule.CombineWithText relies on this through String.Join to render each entry as its
        /// Name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        public List<string> NameTypes
        {
            // Builds a new list on every read, holding the names of three eAutoStepsNameType
            // values in a fixed order.
            get
            {
                return new List<string>()
                {
                    Core.eAutoStepsNameType.AUTOSTEP_NAME_CRGROUP_MATERIAL.ToString(),
                    Core.eAutoStepsNameType.AUTOSTEP_NAME_ANGLE_LEVEL.ToString(),
                    Core.eAutoStepsNameType.AUTOSTEP_NAME_FABTABTYPE_LEVEL.ToString()
                };
            }
        }

        public CombineWithItem Clone()
        {
            // Copies the two strings into a new, independent entry.
            var item = new CombineWithItem();
            item.Name = this.Name;
            item.NameType = this.NameType;

            foreach (string type in this.NameTypes)
            {
                item.NameTypes.Add(type);
            }

            return item;
        }
    }
}
