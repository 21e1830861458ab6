/*
 * Groups a list of step rules under a name, together with the AutoStepsSettings it belongs to.
 * GroupedEnts has no setter, so callers fill or clear the list in place.
 */
using System.Collections.Generic;

namespace DravoVia.Settings
{
    public class AutoStepsGroupedItem
    {
        private string _groupname;
        private AutoStepsSettings settings;
        private List<StepRule> _groupedents = new List<StepRule>();

        public AutoStepsGroupedItem(AutoStepsSettings settings) => this.settings = settings;

        public AutoStepsSettings Settings
        {
            get => this.settings;
            set => this.settings = value;
        }

        public string GroupName
        {
            get => this._groupname;
            set => this._groupname = value;
        }

        public List<StepRule> GroupedEnts
        {
            get => this._groupedents;
        }

        /// <summary>
        /// Built fresh on each read, so it always matches the current list size: three rules give
        /// "[Count = 3]". Nothing raises a change notification for it.
        /// </summary>
        public string CountString => "[Count = " + this.GroupedEnts.Count.ToString() + "]";
    }
}
