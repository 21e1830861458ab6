/*
 * Holds a solid swept by revolving a profile. Indices 0 and 1 go to the swept-area base class,
 * index 2 sets the axis and index 3 the angle. GetAttributes appends Axis and then Angle after the
 * base attributes.
 */
namespace DravoVia.IFC.IFC2x3
{
    public class IfcRevolvedAreaSolid : IfcSweptAreaSolid
    {
        public IfcAxis1Placement Axis;
        public IfcPlaneAngleMeasure Angle;

        public IfcRevolvedAreaSolid()
        {

        }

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
                    if (attribute != null)
                        Axis = (IfcAxis1Placement)attribute;
                    break;
                case 3:
                    if (attribute != null)
                    {
                        // The angle arrives either as an IfcPlaneAngleMeasure or as a boxed
                        // double. A boxed 90.0 becomes new IfcPlaneAngleMeasure(90.0), and any
                        // other boxed numeric type throws InvalidCastException.
                        if (attribute is IfcPlaneAngleMeasure)
                            Angle = attribute as IfcPlaneAngleMeasure;
                        else
                            Angle = new IfcPlaneAngleMeasure((double)attribute);
                    }
                    break;
            }
        }

        public override System.Collections.Generic.List<object> GetAttributes()
        {
            System.Collections.Generic.List<object> atbs = base.GetAttributes();
            atbs.Add(Axis);
            atbs.Add(Angle);
            return atbs;
        }
    }
}
