/*
 * Holds a structural analysis model as a system. Parse forwards indices 0 to 4 to IfcSystem, reads
 * a model type enum at 5 and a plane placement at 6, and turns the lists at 7 and 8 into typed
 * load group and result group lists. While doing so it adds this model to each group's
 * back-reference list. GetAttributes appends the four values after the base list, with the two
 * lists as they are.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcStructuralAnalysisModel : IfcSystem
    {
        public IfcAnalysisModelTypeEnum? PredefinedType;
        public IfcAxis2Placement3D OrientationOf2DPlane;
        /// <summary>
        /// Both lists stay null until Parse receives them, so GetAttributes adds null entries in
        /// their positions until then.
        /// </summary>
        public List<IfcStructuralLoadGroup> LoadedBy;
        public List<IfcStructuralResultGroup> HasResults;

        public IfcStructuralAnalysisModel() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    base.Parse(attribute, atbIndex);
                    return;
                case 1:
                    base.Parse(attribute, atbIndex);
                    return;
                case 2:
                    base.Parse(attribute, atbIndex);
                    return;
                case 3:
                    base.Parse(attribute, atbIndex);
                    return;
                case 4:
                    base.Parse(attribute, atbIndex);
                    return;
                case 5:
                    if (attribute == null)
                        PredefinedType = null;
                    else
                        PredefinedType = (IfcAnalysisModelTypeEnum)Enum.Parse(typeof(IfcAnalysisModelTypeEnum), attribute.ToString());
                    return;
                case 6:
                    if (attribute != null)
                    {
                        OrientationOf2DPlane = (IfcAxis2Placement3D)attribute;
                    }
                    return;
                case 7:
                    if (attribute != null)
                    {
                        // The attribute must be a List<object>. Anything else makes list null and
                        // the foreach throws NullReferenceException, and an element of another
                        // type throws InvalidCastException.
                        List<object> list = attribute as List<object>;
                        // A fresh list replaces any earlier one, while back-references on the
                        // groups are only appended. Parsing index 7 twice with the same groups
                        // therefore adds this model to their LoadGroupFor twice.
                        LoadedBy = new List<IfcStructuralLoadGroup>();
                        foreach (IfcStructuralLoadGroup item in list)
                        {
                            // Null elements are kept in LoadedBy, so positions match the input,
                            // but they are skipped for the back-reference.
                            LoadedBy.Add(item);
                            // Locking on the shared IfcDocument.ConcListLock serialises the add to
                            // a group's list with other Parse calls that take the same lock.
                            lock (IfcDocument.ConcListLock)
                            {
                                if (item != null)
                                    item.LoadGroupFor.Add(this);
                            }
                        }
                    }
                    return;
                case 8:
                    if (attribute != null)
                    {
                        // Index 8 follows the same steps for result groups, adding this model to
                        // the ResultGroupFor list of each non-null group.
                        List<object> list2 = attribute as List<object>;
                        HasResults = new List<IfcStructuralResultGroup>();
                        foreach (IfcStructuralResultGroup item2 in list2)
                        {
                            HasResults.Add(item2);
                            lock (IfcDocument.ConcListLock)
                            {
                                if (item2 != null)
                                    item2.ResultGroupFor.Add(this);
                            }
                        }
                    }
                    return;
                default:
                    // An unknown index ends the method with nothing stored, the same outcome as
                    // the return used by the other cases.
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> atbs = base.GetAttributes();
            atbs.Add(PredefinedType);
            atbs.Add(OrientationOf2DPlane);
            atbs.Add(LoadedBy);
            atbs.Add(HasResults);
            return atbs;
        }
    }
}
