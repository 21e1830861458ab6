/*
 * Adds no data of its own: Parse forwards only index 0 to the base class and GetAttributes returns
 * the base list unchanged.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{    
public class IfcAngularDimension : IfcDimensionCurveDirectedCallout 
{
    public IfcAngularDimension() {}
    
    #region --------- parser

    /// <summary>
    /// Every other index is ignored here.
    /// </summary>
    public override void Parse(object attribute, int atbIndex)            
    {
        switch(atbIndex)
        {
        case 0: base.Parse(attribute, atbIndex); break;
        }  
    }
    #endregion --------- parser

    #region --------- output

    public override List<object> GetAttributes()
    {                               
        return base.GetAttributes();
    }
    #endregion --------- output
}
}
