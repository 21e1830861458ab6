/*
 * Holds the shapes and label of one calibration target; ToString returns the circle's Name, or an
 * empty string when Circle is null.
 */
using System.Windows.Controls;
using System.Windows.Shapes;

namespace DravoVia
{
    public class CalibrationTargetContainer
    {
        public Ellipse Circle;
        public Line VerticalLine;
        public Line HorizontalLine;
        public TextBlock Text;
        public Ellipse TouchCircle;

        public override string ToString()
        {
            if (Circle != null)
                return Circle.Name;
            return "";
        }
    }
}
