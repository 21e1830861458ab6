/*
 * Stores twelve double values read from one array: CGX, CGY, CGZ, Volume, Area, Mass and the IXX
 * to IYZ terms.
 */
namespace DravoVia.Geometry
{
    public class XcMassProperties
    {
        public double CGX { get; set; }
        public double CGY { get; set; }
        public double CGZ { get; set; }
        public double Volume { get; set; }
        public double Area { get; set; }
        public double Mass { get; set; }
        public double IXX { get; set; }
        public double IYY { get; set; }
        public double IZZ { get; set; }
        public double IXY { get; set; }
        public double IZX { get; set; }
        public double IYZ { get; set; }

        /// <summary>
        /// The array is read by fixed position, indexes 0 to 11 in the order of the properties
        /// above. A shorter array throws IndexOutOfRangeException, and any extra entries are
        /// ignored.
        /// </summary>
        public XcMassProperties(double []vals)
        {
            this.CGX = vals[0];
            this.CGY = vals[1];
            this.CGZ = vals[2];
            this.Volume = vals[3];
            this.Area = vals[4];
            this.Mass = vals[5];
            this.IXX = vals[6];
            this.IYY = vals[7];
            this.IZZ = vals[8];
            this.IXY = vals[9];
            this.IZX = vals[10];
            this.IYZ = vals[11];
        }
    }
}
