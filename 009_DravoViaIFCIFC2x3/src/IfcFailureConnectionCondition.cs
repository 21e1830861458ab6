/*
 * Holds the six force limits at which a structural connection fails, in tension and in compression
 * along X, Y and Z. Position 0 goes to the base connection condition. Positions 1 to 3 fill the
 * tension limits and 4 to 6 the compression limits, in X, Y, Z order. GetAttributes appends the
 * six limits in that same order.
 */
namespace DravoVia.IFC.IFC2x3
{

    //TYPE IfcFailureConnectionCondition = ENTITY
    //  IfcStructuralConnectionCondition;
    //    TensionFailureX                 : IfcForceMeasure;
    //  TensionFailureY                 : IfcForceMeasure;
    //    TensionFailureZ                 : IfcForceMeasure;
    //  CompressionFailureX             : IfcForceMeasure;
    //    CompressionFailureY             : IfcForceMeasure;
    //  CompressionFailureZ             : IfcForceMeasure;
    //  END_ENTITY;
    public class IfcFailureConnectionCondition : IfcStructuralConnectionCondition
    {
        #region Attributes
        public IfcForceMeasure TensionFailureX;
        public IfcForceMeasure TensionFailureY;
        public IfcForceMeasure TensionFailureZ;
        public IfcForceMeasure CompressionFailureX;
        public IfcForceMeasure CompressionFailureY;
        public IfcForceMeasure CompressionFailureZ;
        #endregion




        #region Constructor

        public IfcFailureConnectionCondition() : base() { }

        #endregion

        #region Methods

        /// <summary>
        /// A position outside 0 to 6 is ignored. A null value leaves the matching limit unset, so
        /// it is later listed as null.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch (System.Convert.ToInt32(atbIndex))
            {
                case 0:
                    base.Parse(attribute, atbIndex);
                    break;
                case 1:
                    if (attribute != null)
                    {
                        // Every force case follows the same rule: an IfcForceMeasure is kept as
                        // is, and a boxed double is wrapped. For example, 12.5 at position 2
                        // becomes TensionFailureY = new IfcForceMeasure(12.5). A boxed int 12 or a
                        // string fails the cast with InvalidCastException.
                        if (attribute is IfcForceMeasure)
                            TensionFailureX = attribute as IfcForceMeasure;
                        else
                            TensionFailureX = new IfcForceMeasure((double)attribute);
                    }
                    break;
                case 2:
                    if (attribute != null)
                    {
                        if (attribute is IfcForceMeasure)
                            TensionFailureY = attribute as IfcForceMeasure;
                        else
                            TensionFailureY = new IfcForceMeasure((double)attribute);
                    }
                    break;
                case 3:
                    if (attribute != null)
                    {
                        if (attribute is IfcForceMeasure)
                            TensionFailureZ = attribute as IfcForceMeasure;
                        else
                            TensionFailureZ = new IfcForceMeasure((double)attribute);
                    }
                    break;
                case 4:
                    if (attribute != null)
                    {
                        if (attribute is IfcForceMeasure)
                            CompressionFailureX = attribute as IfcForceMeasure;
                        else
                            CompressionFailureX = new IfcForceMeasure((double)attribute);
                    }
                    break;
                case 5:
                    if (attribute != null)
                    {
                        if (attribute is IfcForceMeasure)
                            CompressionFailureY = attribute as IfcForceMeasure;
                        else
                            CompressionFailureY = new IfcForceMeasure((double)attribute);
                    }
                    break;
                case 6:
                    if (attribute != null)
                    {
                        if (attribute is IfcForceMeasure)
                            CompressionFailureZ = attribute as IfcForceMeasure;
                        else
                            CompressionFailureZ = new IfcForceMeasure((double)attribute);
                    }
                    break;
                default: break;
            }
        }

        /// <summary>
        /// All six slots are added even when null, so a reader can rely on their positions after
        /// the base values.
        /// </summary>
        public override System.Collections.Generic.List<object> GetAttributes()
        {
            System.Collections.Generic.List<object> objs = base.GetAttributes();
            objs.Add(TensionFailureX);
            objs.Add(TensionFailureY);
            objs.Add(TensionFailureZ);
            objs.Add(CompressionFailureX);
            objs.Add(CompressionFailureY);
            objs.Add(CompressionFailureZ);
            return objs;
        }

        #endregion
    }
}
