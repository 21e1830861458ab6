/*
 * Holds a fill area style as a list of fill choices, which can be hatchings, tiles, external hatch
 * styles or any other IfcFillStyleSelect. Position 0 goes to IfcPresentationStyle and position 1
 * fills FillStyles. GetAttributes appends FillStyles after the base values.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{

    //TYPE IfcFillAreaStyle = ENTITY
    //  IfcPresentationStyle;
    //    FillStyles                        : SET[1:?] OF IfcFillStyleSelect;
    //  WHERE
    //    WR21 : (SIZEOF(QUERY(fill <* SIZEOF(FillStyles) | 
    //      (SIZEOF([IfcFillAreaStyleHatching, IfcExternallyDefinedHatchStyle] * 
    //        TYPEOF(fill)) > 0))) <= 1);
    //    WR22 : (SIZEOF(QUERY(fill <* SIZEOF(FillStyles) | 
    //      (SIZEOF([IfcFillAreaStyleTiles] * 
    //        TYPEOF(fill)) > 0))) <= 1);
    //  END_ENTITY;
    public class IfcFillAreaStyle : IfcPresentationStyle, IfcPresentationStyleSelect
    {
        #region Attributes

        public List<IfcFillStyleSelect> FillStyles;

        #endregion

        #region Constructor

        public IfcFillAreaStyle() : base() { }

        #endregion

        #region Methods

        /// <summary>
        /// A null value at position 1 leaves FillStyles as it was, and positions above 1 are
        /// ignored.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch (System.Convert.ToInt32(atbIndex))
            {
                case 0: base.Parse(attribute, atbIndex); break;
                case 1: if (attribute != null)
                    {
                        // The value must be a List<object>. Each element is cast to the
                        // IfcFillStyleSelect interface, so any class implementing it is accepted
                        // and others throw InvalidCastException. FillStyles is rebuilt on every
                        // call, and the count limits in the WHERE rules above are not checked
                        // here.
                        var atb = attribute as List<object>;
                        FillStyles = new List<IfcFillStyleSelect>();
                        foreach (var item in atb)
                        {
                            FillStyles.Add((IfcFillStyleSelect)item);
                        }
                    }
                    break;
                default: break;
            }
        }

        public override System.Collections.Generic.List<object> GetAttributes()
        {
            List<object> objs = base.GetAttributes();
            objs.Add(FillStyles);
            return objs;
        }

        #endregion
    }

}
