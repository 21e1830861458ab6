/*
 * Holds a filter type, adding only its predefined kind to the inherited treatment device type.
 * Positions 0 to 8 go to IfcFlowTreatmentDeviceType, and position 9 sets PredefinedType.
 * GetAttributes appends the kind last, after the base values.
 */
using System;

namespace DravoVia.IFC.IFC2x3
{
    //TYPE IfcFilterType = ENTITY
    //  IfcFlowTreatmentDeviceType
    //    SUBTYPE OF(IfcDistributionFlowElementType);
    //      PredefinedType                  : IfcFilterTypeEnum;
    //    END_ENTITY;
    public class IfcFilterType : IfcFlowTreatmentDeviceType
    {
        #region Attributes
        public IfcFilterTypeEnum? PredefinedType;
        #endregion



        #region Constructor

        public IfcFilterType() : base() { }

        #endregion

        #region Methods

        /// <summary>
        /// Positions 0 to 8 are forwarded unchanged, position 9 is handled here, and anything
        /// higher is dropped.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch (Convert.ToInt32(atbIndex))
            {
                case 0: base.Parse(attribute, atbIndex); break;
                case 1: base.Parse(attribute, atbIndex); break;
                case 2: base.Parse(attribute, atbIndex); break;
                case 3: base.Parse(attribute, atbIndex); break;
                case 4: base.Parse(attribute, atbIndex); break;
                case 5: base.Parse(attribute, atbIndex); break;
                case 6: base.Parse(attribute, atbIndex); break;
                case 7: base.Parse(attribute, atbIndex); break;
                case 8: base.Parse(attribute, atbIndex); break;
                case 9:
                    // Null clears the kind explicitly. Otherwise the text must match an
                    // IfcFilterTypeEnum member name with the same case, or be a form Enum.Parse
                    // accepts such as a number. Any other text throws ArgumentException.
                    if (attribute == null)
                        PredefinedType = null;
                    else
                        PredefinedType = (IfcFilterTypeEnum)Enum.Parse(typeof(IfcFilterTypeEnum),
                            attribute.ToString());
                    break;
                default: break;
            }
            
        }

        public override System.Collections.Generic.List<object> GetAttributes()
        {
            System.Collections.Generic.List<object> objs = base.GetAttributes();
            objs.Add(PredefinedType);
            return objs;
        }

        #endregion
    }
}
